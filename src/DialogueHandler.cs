/*
 * Shows short speech bubbles above speakers from a pool of eight ChatText objects built in Awake.
 * A request starts RunDialogueRequest, which claims the next bubble in round-robin order, points
 * its UIFollowTarget at the speaker, sets the text, waits one frame for layout, sizes the
 * background and fades it in. ShowDialogue then waits out the duration, releases the slot and
 * fades the bubble out. At most two bubbles count as active, and requests beyond that are dropped,
 * not queued.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DialogueHandler : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// Bubbles counted as showing; raised per accepted request, lowered by ShowDialogue after its
    /// wait and zeroed by HideDialogues.
    /// </summary>
    int activeTexts = 0;
    List<ChatText> chatText;
    /// <summary>
    /// Next pool slot to hand out; it wraps to 0 after the last bubble.
    /// </summary>
    int chatTextIndex = 0;
    GameObject chatTextPrefab;
    static DialogueHandler instance;
    #endregion

    #region Properties
    /// <summary>
    /// Returns the instance set in Awake, or searches the scene once when it is still null.
    /// </summary>
    public static DialogueHandler Instance 
    {
        get {
            if(instance == null)
                instance = FindObjectOfType(typeof(DialogueHandler)) as DialogueHandler;
            return instance;
        }
    }
    #endregion

    #region Initial Methods
    /// <summary>
    /// The dialogue lists are filled before any request can use them, and the scene needs an object
    /// named Chat-Root, a camera tagged GUICamera and a Resources prefab named ChatTextPrefab,
    /// since each result is used straight away.
    /// </summary>
    void Awake()
    {
        instance = this;
        DialogueDictionary.PopulateDialogues("en"); 
        chatTextPrefab = (GameObject)Resources.Load("ChatTextPrefab");
        GameObject chatRoot = GameObject.Find("Chat-Root");
        Camera gameCamera = Camera.main;
        Camera uiCamera = GameObject.FindGameObjectWithTag("GUICamera").GetComponent<Camera>();
        chatText = new List<ChatText>();

        // The pool holds a fixed eight bubbles; each starts hidden and gets both cameras so it can
        // place itself over a world-space speaker.
        for(int i = 0; i < 8; i++)
        {
            GameObject newChatText = NGUITools.AddChild(chatRoot, chatTextPrefab);
            chatText.Add(newChatText.GetComponent<ChatText>());
            chatText[chatText.Count - 1].uiFollow.gameCamera = gameCamera;
            chatText[chatText.Count - 1].uiFollow.uiCamera = uiCamera;
            chatText[chatText.Count - 1].myGameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        instance = null;
    }
    #endregion

    #region Custom Methods
    /// <summary>
    /// Uses a default vertical offset of 1.5 above the speaker.
    /// </summary>
    public void ReceiveDialogueRequest(Transform speaker, string text, float duration, bool shout = false)
    {
        StartCoroutine(RunDialogueRequest(speaker, text, duration, 1.5f, shout));
    }

    public void ReceiveDialogueRequest(Transform speaker, string text, float duration, float yOffset, bool shout = false)
    {
        StartCoroutine(RunDialogueRequest(speaker, text, duration, yOffset, shout));
    }

    IEnumerator RunDialogueRequest(Transform speaker, string text, float duration, float yOffset, bool shout = false)
    {
        if(activeTexts < 2)
        {
            activeTexts++;
            // The slot is taken now, so a second request before the wait below gets the next one.
            int index = chatTextIndex;
            chatTextIndex++;
            if(chatTextIndex >= chatText.Count)
                    chatTextIndex = 0;
            chatText[index].uiFollow.target = speaker;
            chatText[index].uiFollow.enabled = true;
            chatText[index].uiFollow.offsetToTarget = new Vector3(0, yOffset, 0);
            chatText[index].cText.text = text;
            chatText[index].myGameObject.SetActive(true);
            // Waits one frame so the label has laid out its new text before its height is read.
            yield return null;
            // Example: a label 40 high gives a background of 55 + 40 = 95 and a label y of 3.5 +
            // (40 - 20) * 0.5 = 13.5.
            chatText[index].cSprite.height = Mathf.RoundToInt(55 + chatText[index].cText.height);
            chatText[index].cText.transform.localPosition = new Vector3(chatText[index].cText.transform.localPosition.x,
                                                                                3.5f + (chatText[index].cText.height - 20) * 0.5f,
                                                                                chatText[index].cText.transform.localPosition.z);
            chatText[index].Fadein(shout);
            StartCoroutine(ShowDialogue(duration, index));
        }
    }

    IEnumerator ShowDialogue(float waitTime, int indexToChange)
    {
        yield return new WaitForSeconds(waitTime);
        // The slot is freed as soon as the fade-out starts, not when the bubble is hidden.
        activeTexts--;
        chatText[indexToChange].uiFollow.enabled = false;
        StartCoroutine(chatText[indexToChange].Fadeout());
    }

    /// <summary>
    /// Fades each bubble still following a speaker and resets the active count.
    /// </summary>
    void HideDialogues()
    {
        for(byte i = 0; i < chatText.Count; i++)
        {
            if(chatText[i].uiFollow.enabled)
            {
                chatText[i].uiFollow.enabled = false;
                StartCoroutine(chatText[i].Fadeout());
            }
        }
        activeTexts = 0;
    }
    #endregion
}
