using UnityEngine;

public class TutorialArrowBehaviour : MonoBehaviour {

    public Vector3 offset;

    private GameObject myGameObject;
    private TweenPosition tweenPos;
    private Vector3 restPosition;
    void Awake()
    {
        myGameObject = gameObject;
        restPosition = transform.localPosition;
    }

    void OnEnable()
    {
        // Starts from the resting point each enable, so re-enabling mid-tween does not shift it.
        transform.localPosition = restPosition;
        tweenPos = TweenPosition.Begin(myGameObject, 1f, transform.localPosition + offset);
        tweenPos.method = UITweener.Method.EaseInOut;
        // PingPong repeats back and forth between start and target.
        tweenPos.style = UITweener.Style.PingPong;
    }
}
