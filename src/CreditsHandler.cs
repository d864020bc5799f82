/*
 * Scrolls the credits list when the player drags the list or its scroll bar, with the limits read
 * from two marker transforms in Awake. A start method subscribes DragList and StopDragList to the
 * shared input handler until the drop event. Update then eases the list and bar toward their
 * targets.
 */
using UnityEngine;

public class CreditsHandler : MonoBehaviour {

	public Transform creditsContainer;
	public Transform creditsScrollBar;

	public Transform creditsListMax;
	public Transform creditsScrollBarMax;

	private Vector3 creditsListMaxPosition;
	private Vector3 creditsListTargetPosition;

	private Vector3 creditsScrollBarMaxPosition;
	private Vector3 creditsScrollBarTargetPosition;

	private bool draggingScroll;

	void Awake() {
		creditsListMaxPosition = creditsListMax.localPosition;
		creditsScrollBarMaxPosition = creditsScrollBarMax.localPosition;
	}

	public void StartDragList() {
		draggingScroll = false;

		InputHandlerGeneric.Instance.onDragRelative += DragList;
		InputHandlerGeneric.Instance.onDrop += StopDragList;
	}

	public void StartDragScroll() {
		draggingScroll = true;

		InputHandlerGeneric.Instance.onDragRelative += DragList;
		InputHandlerGeneric.Instance.onDrop += StopDragList;
	}

	void StopDragList() {
		if(InputHandlerGeneric.Instance != null) {
			InputHandlerGeneric.Instance.onDragRelative -= DragList;
			InputHandlerGeneric.Instance.onDrop -= StopDragList;
		}
	}

	void DragList(Vector3 dragDelta) {
		if(draggingScroll) {
			// Bar drags scale by -2.1 overall and list drags by 1.4, so the bar moves against the
			// list.
			dragDelta *= -1.5f;
		}

		dragDelta *= 1.4f;

		creditsListTargetPosition.y += dragDelta.y;

		if(creditsListTargetPosition.y > creditsListMaxPosition.y) {
			creditsListTargetPosition.y = creditsListMaxPosition.y;
		}

		if(creditsListTargetPosition.y < 0) {
			creditsListTargetPosition.y = 0;
		}

		// The bar sits at the list's scroll fraction between zero and the bar marker; a target of
		// 50 with a limit of 200 puts it a quarter of the way along.
		creditsScrollBarTargetPosition = Vector3.Lerp(Vector3.zero, creditsScrollBarMax.localPosition, creditsListTargetPosition.y/creditsListMaxPosition.y);
	}

	void Update() {
		creditsScrollBar.localPosition = Vector3.Lerp(creditsScrollBar.localPosition, creditsScrollBarTargetPosition, 0.1f);
		creditsContainer.localPosition = Vector3.Lerp(creditsContainer.localPosition, creditsListTargetPosition, 0.1f);
	}

}
