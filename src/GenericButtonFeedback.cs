/*
 * Gives a button visual and audio feedback. On enable it records the colors of the child sprites
 * and labels, or of one chosen sprite, and the object's scale. Hover, press, release and cancel
 * handlers then tint toward target colors and back, shrink and restore the scale, play particles
 * and play sound groups. isBeingClicked and isOnMouseOver are shared between the hover and press
 * paths, so when one of them ends it can choose the right color for the other. Press, release and
 * cancel are ignored while ButtonActive is false, but hover is not.
 */
using UnityEngine;

public class GenericButtonFeedback : MonoBehaviour {
    /// <summary>
    /// Write-only gate: when false, press, release and cancel do nothing, but hover tinting still
    /// runs.
    /// </summary>
    private bool buttonActive = true;
    public bool ButtonActive {
        set {
            buttonActive = value;
        }
    }

    private UISprite[] mySprite;
    private UILabel[] myLabel;
    /// <summary>
    /// Indexed in step with mySprite; when both specific flags are set, it holds only
    /// tweenColorObject's color at index 0.
    /// </summary>
    private Color[] originalColor;
    private Color[] originalColorLabel;

    public bool tweenColor;
    public bool tweenColorSpecificObject;
    public UISprite tweenColorObject;
    public Color tweenColorTarget = new Color(0.25f, 0.25f, 0.25f, 1f);
    public float tweenColorTime = 0.1f;
    /// <summary>
    /// Set only when tweenColor is on; it lets hover-end return to the press tint instead of the
    /// original color.
    /// </summary>
    private bool isBeingClicked;

    public bool tweenColorMouseOver;
    public bool tweenColorMouseOverSpecificObject;
    public Color tweenColorMouseOverTarget = Color.gray;
    public float tweenColorMouseOverTime = 0.1f;
    /// <summary>
    /// Set only when tweenColorMouseOver is on; it lets release return to the hover tint instead of
    /// the original color.
    /// </summary>
    private bool isOnMouseOver;

    private GameObject myGameObject;
    private Transform myTransform;
    private Vector3 originalScale;
    public bool tweenScale;
    public float tweenScaleTime = 0.1f;
    public float tweenScaleMultiplier = 0.9f;

    public bool playSound = true;
    public bool playOnClick = true;
    public bool playOnRelease = true;
    public string soundGroupStartName = "Generic-Click-Start";
    public string soundGroupEndName = "Generic-Click-End";
    public string soundGroupCancelName = "Generic-Click-Cancel";

    public bool particleFeedback;
    public ParticleHandler particleOnClick;

    public bool playOnCancel;

    private void OnEnable() {
        //if its both active for specific objects, doesnt even bother
        if (!tweenColorSpecificObject || !tweenColorMouseOverSpecificObject) {
            // Gathers the sprites and labels on this object and its children so each is tinted on
            // its own; inactive children are skipped by default and will not be tinted.
            mySprite = GetComponentsInChildren<UISprite>();
            myLabel = GetComponentsInChildren<UILabel>();

            originalColor = new Color[mySprite.Length];

            for (byte i = 0; i < mySprite.Length; i++) {
                originalColor[i] = mySprite[i].color;
            }

            originalColorLabel = new Color[myLabel.Length];
            for (byte i = 0; i < myLabel.Length; i++) {
                originalColorLabel[i] = myLabel[i].color;
            }
        }
        else {
            // Only the single chosen sprite's color is recorded here and mySprite and myLabel are
            // not gathered; every loop over them is behind a non-specific flag that is false in
            // this case.
            originalColor = new Color[1];
            originalColor[0] = tweenColorObject.color;
        }

        //make sure both sent sound groups exist
        if (playSound) {
            // A missing sound group switches its flag off, so later plays are skipped; the flag
            // stays off on later enables even if the group appears.
            if (playOnClick && !MasterAudio.SoundGroupExists(soundGroupStartName)) {
                playOnClick = false;
            }

            if (playOnRelease && !MasterAudio.SoundGroupExists(soundGroupEndName)) {
                playOnRelease = false;
            }

            if(playOnCancel && !MasterAudio.SoundGroupExists(soundGroupCancelName)) {
                playOnCancel = false;
            }
        }

        myGameObject = gameObject;
        myTransform = transform;
        // Scale is captured at each enable and is the base for both the press shrink and the
        // release restore.
        originalScale = myTransform.localScale;

    }

    private void OnStartMouseOver() {
        if (tweenColorMouseOver) {
            isOnMouseOver = true;

            // While pressed, the press tint keeps priority and hovering only records state.
            if (!isBeingClicked) {
                if (!tweenColorMouseOverSpecificObject) {
                    for (byte i = 0; i < mySprite.Length; i++) {
                        TweenColor.Begin(mySprite[i].gameObject, tweenColorMouseOverTime, tweenColorMouseOverTarget);
                    }

                    for (byte i = 0; i < myLabel.Length; i++) {
                        TweenColor.Begin(myLabel[i].gameObject, tweenColorMouseOverTime, tweenColorMouseOverTarget);
                    }
                }
                else {
                    TweenColor.Begin(tweenColorObject.gameObject, tweenColorMouseOverTime, tweenColorMouseOverTarget);
                }
            }
        }
    }

    private void OnEndMouseOver() {
        if (tweenColorMouseOver) {
            isOnMouseOver = false;
            if (!tweenColorMouseOverSpecificObject) {
                for (byte i = 0; i < mySprite.Length; i++) {
                    // If still pressed when the pointer leaves, go to the press tint rather than
                    // the stored color.
                    if (!isBeingClicked) {
                        TweenColor.Begin(mySprite[i].gameObject, tweenColorMouseOverTime, originalColor[i]);
                    }
                    else {
                        TweenColor.Begin(mySprite[i].gameObject, tweenColorMouseOverTime, tweenColorTarget);
                    }
                }

                for (byte i = 0; i < myLabel.Length; i++) {
                    if (!isBeingClicked) {
                        TweenColor.Begin(myLabel[i].gameObject, tweenColorMouseOverTime, originalColorLabel[i]);
                    }
                    else {
                        TweenColor.Begin(myLabel[i].gameObject, tweenColorMouseOverTime, tweenColorTarget);
                    }
                }
            }
            else {
                if (!isBeingClicked) {
                    TweenColor.Begin(tweenColorObject.gameObject, tweenColorMouseOverTime, originalColor[0]);
                }
                else {
                    TweenColor.Begin(tweenColorObject.gameObject, tweenColorMouseOverTime, tweenColorTarget);
                }
            }
        }
    }

    private void OnButtonPress() {
        if (!buttonActive) {
            return;
        }

        if (tweenColor) {
            isBeingClicked = true;
            if (!tweenColorSpecificObject) {
                for (byte i = 0; i < mySprite.Length; i++) {
                    TweenColor.Begin(mySprite[i].gameObject, tweenColorTime, tweenColorTarget);
                }

                for (byte i = 0; i < myLabel.Length; i++) {
                    TweenColor.Begin(myLabel[i].gameObject, tweenColorTime, tweenColorTarget);
                }
            }
            else {
                TweenColor.Begin(tweenColorObject.gameObject, tweenColorTime, tweenColorTarget);
            }
        }

        if (tweenScale) {
            // With the defaults, a scale of (1,1,1) shrinks to (0.9,0.9,0.9) over 0.1 seconds.
            TweenScale.Begin(myGameObject, tweenScaleTime, originalScale * tweenScaleMultiplier);
        }

        if(playSound && playOnClick) {
            MasterAudio.PlaySoundAndForget(soundGroupStartName);
        }
    }

    private void OnButtonRelease() {
        if (!buttonActive) {
            return;
        }

        PlayOnButtonRelease();
    }

    /// <summary>
    /// Shared by release and cancel: clears the press state, tints back to the hover color if the
    /// pointer is still over the button or else to the recorded colors, restores scale and plays
    /// particles; playThisSound false suppresses only the end sound.
    /// </summary>
    private void PlayOnButtonRelease(bool playThisSound = true) {
        if (tweenColor) {
            isBeingClicked = false;
            if (!tweenColorSpecificObject) {
                for (byte i = 0; i < mySprite.Length; i++) {
                    if (!isOnMouseOver) {
                        TweenColor.Begin(mySprite[i].gameObject, tweenColorTime, originalColor[i]);
                    }
                    else {
                        TweenColor.Begin(mySprite[i].gameObject, tweenColorTime, tweenColorMouseOverTarget);
                    }
                }

                for (byte i = 0; i < myLabel.Length; i++) {
                    if (!isOnMouseOver) {
                        TweenColor.Begin(myLabel[i].gameObject, tweenColorTime, originalColorLabel[i]);
                    }
                    else {
                        TweenColor.Begin(myLabel[i].gameObject, tweenColorTime, tweenColorMouseOverTarget);
                    }
                }
            }
            else {
                if (!isOnMouseOver) {
                    TweenColor.Begin(tweenColorObject.gameObject, tweenColorTime, originalColor[0]);
                }
                else {
                    TweenColor.Begin(tweenColorObject.gameObject, tweenColorTime, tweenColorMouseOverTarget);
                }
            }
        }

        if (tweenScale) {
            TweenScale.Begin(myGameObject, tweenScaleTime, originalScale);
        }

        // Particles also play on cancel, since cancel routes through here.
        if (particleFeedback) {
            particleOnClick.Play(true);
        }

        if (playThisSound && playSound && playOnRelease) {
            MasterAudio.PlaySoundAndForget(soundGroupEndName);
        }
    }

    private void OnButtonCancel() {
        if (!buttonActive) {
            return;
        }

        // Passing false skips the release sound, so only the cancel sound below plays.
        PlayOnButtonRelease(false);

        if (playSound && playOnCancel) {
            MasterAudio.PlaySoundAndForget(soundGroupCancelName);
        }
    }
}
