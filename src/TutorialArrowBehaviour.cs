using UnityEngine;

public class TutorialArrowBehaviour : MonoBehaviour {

    public Vector3 offset;

    private GameObject myGameObject;
    private TweenPosition tweenPos;
    void Awake()
    {
        myGameObject = gameObject;
    }

    void OnEnable()
    {
        // Target is computed from the current local position each enable, so re-enabling mid-tween
        // shifts the resting point.
        tweenPos = TweenPosition.Begin(myGameObject, 1f, transform.localPosition + offset);
        tweenPos.method = UITweener.Method.EaseInOut;
        // PingPong repeats back and forth between start and target.
        tweenPos.style = UITweener.Style.PingPong;
    }
}
