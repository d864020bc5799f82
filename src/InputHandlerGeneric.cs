/*
 * Polls the mouse every frame. It turns GUI-layer hits seen through the GUI camera into
 * SendMessage calls such as OnButtonPress, OnButtonRelease, OnButtonCancel, StartDragging and
 * DroppedObject. Ground-layer hits seen through the main camera, drags and scroll become C#
 * events. objectToDrag and objectToClick carry a press from button-down to button-up across
 * frames. Mouse-over, drag and click detection rely on guiCamera and layerGUI, which Awake sets
 * only when detectGUIEvents is on. Ground events likewise need detectGameEvents set before Awake.
 */
using System;
using UnityEngine;

public class InputHandlerGeneric : MonoBehaviour
{
	public delegate void OnGroundClick(Vector3 targetPoint);

	public delegate void OnGroundRightClick(Vector3 targetPoint);

	public delegate void OnZoomChange(float zoomDelta);

	public delegate void OnDragRelative(Vector3 dragDelta);

	public delegate void OnDragAbsolute(Vector3 dragPos);

	public delegate void OnDrop();

	public bool detectGUIEvents;
	private Camera guiCamera;
	private LayerMask layerGUI;
	public bool detectGameEvents;
	private Camera mainCamera;
	public bool detectZoom;
	private bool zooming;
	private Touch touchZoom;
	private float zoomSqrDistance;
	private float zoomLastSqrDistance;
	public bool detectDrag;
	private Transform objectToDrag;
	private Vector3 initialMousePos;
	private Vector3 lastMousePos;
	public bool detectClicks;
	private Transform objectToClick;
	public bool detectMouseOver;
	private Transform objectBeingMousedOver;
	private Ray ray;
	private RaycastHit hit;
	private RaycastHit[] hits;
	private LayerMask layerGroundTarget;
	private Touch touch;
	private static InputHandlerGeneric instance;

	public static InputHandlerGeneric Instance
	{
		get
		{
			if (instance == null)
			{
				instance = UnityEngine.Object.FindObjectOfType(typeof(InputHandlerGeneric)) as InputHandlerGeneric;
			}
			return instance;
		}
	}

	public event OnGroundClick onGroundClick;

	public event OnGroundRightClick onGroundRightClick;

	public event OnZoomChange onZoomChange;

	public event OnDragRelative onDragRelative;

	public event OnDragAbsolute onDragAbsolute;

	public event OnDrop onDrop;

	private void Awake()
	{
		// Awake overwrites whatever the getter found, and OnDestroy clears it, so the getter
		// searches the scene again afterwards.
		instance = this;
		if (detectGUIEvents)
		{
			guiCamera = GameObject.Find("GUICamera").GetComponent<Camera>();
			// Five named layers are ORed into one mask. A name missing from the project gives -1,
			// and in C# 1 << -1 sets bit 31.
			layerGUI = (1 << LayerMask.NameToLayer("GUILayer")) | (1 << LayerMask.NameToLayer("Draggable")) | (1 << LayerMask.NameToLayer("IngameIcons")) | (1 << LayerMask.NameToLayer("FrontGUI")) | (1 << LayerMask.NameToLayer("BackGUI"));
		}
		if (detectGameEvents)
		{
			mainCamera = Camera.main;
			layerGroundTarget = 1 << LayerMask.NameToLayer("GroundTargeting");
		}
	}

	private void OnDestroy()
	{
		instance = null;
	}

	private void Update()
	{
		PCController();
	}

	private void PCController()
	{
		// Exactly one transform is tracked. When the hit changes, the old one gets OnEndMouseOver
		// before the new one gets OnStartMouseOver. Hitting no GUI collider clears the tracked
		// transform and sets cursorOverride to -1.
		if (detectMouseOver)
		{
			ray = guiCamera.ScreenPointToRay(Input.mousePosition);
			hit = default(RaycastHit);
			if (Physics.Raycast(ray, out hit, float.PositiveInfinity, layerGUI))
			{
				CursorHandler.Instance.cursorOverride = (int)CursorHandler.Cursors.Regular;
				if (objectBeingMousedOver != hit.collider.transform)
				{
					if (objectBeingMousedOver != null)
					{
						objectBeingMousedOver.SendMessage("OnEndMouseOver", SendMessageOptions.DontRequireReceiver);
					}
					objectBeingMousedOver = hit.collider.transform;
					objectBeingMousedOver.SendMessage("OnStartMouseOver", SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				CursorHandler.Instance.cursorOverride = -1;
				if (objectBeingMousedOver != null)
				{
					objectBeingMousedOver.SendMessage("OnEndMouseOver", SendMessageOptions.DontRequireReceiver);
					objectBeingMousedOver = null;
				}
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			// The first hit tagged Draggable among all GUI hits becomes the drag target. The press
			// position is stored both as the origin and as the last position for relative deltas.
			if (detectDrag)
			{
				ray = guiCamera.ScreenPointToRay(Input.mousePosition);
				hits = Physics.RaycastAll(ray, float.PositiveInfinity, layerGUI);
				if (hits.Length > 0)
				{
					for (int i = 0; i < hits.Length; i++)
					{
						if (hits[i].collider.tag == "Draggable")
						{
							objectToDrag = hits[i].collider.transform;
							initialMousePos = Input.mousePosition;
							lastMousePos = Input.mousePosition;
							break;
						}
					}
				}
			}
			if (detectClicks)
			{
				// The nearest GUI hit becomes the pending click and receives OnButtonPress at
				// once.
				ray = guiCamera.ScreenPointToRay(Input.mousePosition);
				hit = default(RaycastHit);
				if (Physics.Raycast(ray, out hit, float.PositiveInfinity, layerGUI))
				{
					objectToClick = hit.collider.transform;
					objectToClick.SendMessage("OnButtonPress", SendMessageOptions.DontRequireReceiver);
				}
			}
			// A pending GUI click consumes the whole frame. Ground clicks, drag updates, zoom and
			// release handling are all skipped until the next Update.
			if (objectToClick != null)
			{
				return;
			}
		}
		if (detectGameEvents)
		{
			if (Input.GetMouseButtonDown(0))
			{
				ray = mainCamera.ScreenPointToRay(Input.mousePosition);
				hit = default(RaycastHit);
				// Ground clicks fire only when the ray meets the GroundTargeting layer and at
				// least one subscriber exists.
				if (Physics.Raycast(ray, out hit, float.PositiveInfinity, layerGroundTarget) && this.onGroundClick != null)
				{
					this.onGroundClick(hit.point);
				}
			}
			// The right button, index 1, raises onGroundRightClick.
			if (Input.GetMouseButtonDown(1))
			{
				ray = mainCamera.ScreenPointToRay(Input.mousePosition);
				hit = default(RaycastHit);
				if (Physics.Raycast(ray, out hit, float.PositiveInfinity, layerGroundTarget) && this.onGroundRightClick != null)
				{
					this.onGroundRightClick(hit.point);
				}
			}
		}
		if (Input.GetMouseButton(0))
		{
			if (objectToDrag != null)
			{
				// With no drag subscribers, StartDragging is sent and the pending click is
				// cancelled. This check runs on every held frame, so StartDragging is sent each
				// frame the cursor is off the press point.
				if (this.onDragRelative == null && this.onDragAbsolute == null && initialMousePos != Input.mousePosition)
				{
					objectToDrag.gameObject.SendMessage("StartDragging", SendMessageOptions.DontRequireReceiver);
					if (objectToClick != null)
					{
						objectToClick.SendMessage("OnButtonCancel", SendMessageOptions.DontRequireReceiver);
						objectToClick = null;
					}
				}
				if (this.onDragRelative != null)
				{
					// The delta is in screen pixels since the previous frame. For example, last
					// (100,200) and now (110,195) give (10,-5,0), and then last becomes (110,195).
					this.onDragRelative(Input.mousePosition - lastMousePos);
					lastMousePos = Input.mousePosition;
				}
				if (this.onDragAbsolute != null)
				{
					// The screen position is converted to a world point through the GUI camera,
					// not the main camera.
					this.onDragAbsolute(guiCamera.ScreenToWorldPoint(Input.mousePosition));
				}
			}
		}
		else if (Input.GetAxis("MScroll") != 0f && this.onZoomChange != null)
		{
			// Scroll is read only while the left button is up, so scrolling during a drag is
			// ignored.
			this.onZoomChange(Input.GetAxis("MScroll"));
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (detectDrag && objectToDrag != null)
			{
				// A drop target is looked up only when drag events are subscribed. onDrop fires
				// either way, and then the drag target is cleared.
				if (this.onDragRelative != null || this.onDragAbsolute != null)
				{
					ray = guiCamera.ScreenPointToRay(Input.mousePosition);
					hit = default(RaycastHit);
					if (Physics.Raycast(ray, out hit, float.PositiveInfinity, layerGUI))
					{
						hit.collider.transform.SendMessage("DroppedObject", SendMessageOptions.DontRequireReceiver);
					}
				}
				if (this.onDrop != null)
				{
					this.onDrop();
				}
				objectToDrag = null;
			}
			if (detectClicks && objectToClick != null)
			{
				ray = guiCamera.ScreenPointToRay(Input.mousePosition);
				hit = default(RaycastHit);
				// Releasing over the pressed transform sends OnButtonRelease. Releasing over any
				// other collider or over nothing sends OnButtonCancel. The pending click is
				// cleared in every case.
				if (Physics.Raycast(ray, out hit, float.PositiveInfinity, layerGUI))
				{
					if (hit.collider.transform == objectToClick)
					{
						objectToClick.SendMessage("OnButtonRelease", SendMessageOptions.DontRequireReceiver);
					}
					else
					{
						objectToClick.SendMessage("OnButtonCancel", SendMessageOptions.DontRequireReceiver);
					}
				}
				else
				{
					objectToClick.SendMessage("OnButtonCancel", SendMessageOptions.DontRequireReceiver);
				}
				objectToClick = null;
			}
		}
	}
}
