/*
 * A chat bubble made of a label over a background sprite whose alpha is tweened in and out. Awake
 * sets the starting colors, Fadein picks the normal or shout text color and fades both parts in
 * over 0.2 s, and the Fadeout coroutine fades them out and then deactivates myGameObject.
 */
using UnityEngine;
using System.Collections;

public class ChatText : MonoBehaviour
{
    public UIFollowTarget uiFollow;
    public UILabel cText;
    public UISprite cSprite;
    public GameObject myGameObject;
    public Color backgroundColor;
    public Color regularColor;
    public Color shoutColor;

    void Awake()
    {
        cText.color = regularColor;
        cSprite.color = backgroundColor;
    }

    public void Fadein(bool shout)
    {
        if (shout)
            cText.color = shoutColor;
        else
            cText.color = regularColor;
        TweenAlpha.Begin(cText.gameObject, 0.2f, 1f);
        TweenAlpha.Begin(cSprite.gameObject, 0.2f, 1f);
    }

    public IEnumerator Fadeout()
    {
        TweenAlpha.Begin(cText.gameObject, 0.2f, 0f);
        TweenAlpha.Begin(cSprite.gameObject, 0.2f, 0f);
        // Waits out the 0.2 s fade so it is seen before the object is switched off.
        yield return new WaitForSeconds(0.2f);
        myGameObject.SetActive(false);
    }
}
