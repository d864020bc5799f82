/*
 * Gives an NGUI button colour and scale feedback, plus sounds and particles, on press, release,
 * cancel and hover, and a persistent selected state. Three flags decide which colour each
 * transition returns to: isBeingClicked, isOnMouseOver and isButtonSelected. In Awake each button
 * registers with a GenericListButtonHandler on its parent, adding one if none exists. On release
 * it asks that handler to select its index, which deselects the siblings. Selecting disables the
 * collider, so a selected button receives no NGUI events until it is deselected.
 */
using UnityEngine;

public class GenericListButtonFeedback : MonoBehaviour 
{
	/// <summary>
	/// Filled in OnEnable; originalColor and originalColorLabel are parallel to mySprite and
	/// myLabel. When every tint targets tweenColorObject, originalColor instead holds only that
	/// object's colour at index 0.
	/// </summary>
	private UISprite[] mySprite;
	private UILabel[] myLabel;
	private Color[] originalColor;
	private Color[] originalColorLabel;

	/// <summary>
	/// Tint applied while pressed, and restored when the pointer leaves mid-press.
	/// </summary>
	public Color tweenColorTarget = new Color(0.25f, 0.25f, 0.25f, 1f);

	public bool tweenColor = false;
	public float tweenColorTime = 0.1f;
	
	public bool tweenColorSpecificObject = false;
	public UISprite tweenColorObject;
	/// <summary>
	/// Set on press and cleared on release, and only when tweenColor is on; hover changes check it
	/// so they don't overwrite the pressed tint.
	/// </summary>
	private bool isBeingClicked = false;

	public Color tweenColorMouseOverTarget = Color.gray;
	public bool tweenColorMouseOver = false;
	public float tweenColorMouseOverTime = 0.1f;
	public bool tweenColorMouseOverSpecificObject = false;
	/// <summary>
	/// Updated only when tweenColorMouseOver is on, so otherwise release always returns to the
	/// original colour.
	/// </summary>
	private bool isOnMouseOver = false;

	private GameObject myGameObject;
	private Transform myTransform;
	/// <summary>
	/// Captured in OnEnable. Press tweens to this times tweenScaleMultiplier and release tweens
	/// back to it.
	/// </summary>
	private Vector3 originalScale;
	public float tweenScaleTime = 0.1f;
	public float tweenScaleMultiplier = 0.9f;
	public bool tweenScale = false;

	public bool particleFeedback = false;
	public ParticleHandler particleOnClick;
	
	public bool playSound = true;
	public bool playOnClick = true;
	public bool playOnRelease = true;
	public bool playOnCancel = false;
	public string soundGroupStartName = "Generic-Click-Start";
	public string soundGroupEndName = "Generic-Click-End";
	public string soundGroupCancelName = "Generic-Click-End";
	
	public bool startSelected = false;
	public bool tweenColorSelect = false;
	public bool tweenColorSelectSpecificObject = false;
	public Color tweenColorSelectTarget = Color.gray;
	public float tweenColorSelectTime = 0.1f;
	/// <summary>
	/// While true the collider is off, and release or end-hover keep the current tint instead of
	/// restoring colours.
	/// </summary>
	private bool isButtonSelected = false;

	/// <summary>
	/// Gates only press, release and cancel; hover and SelectButton/DeselectButton ignore it.
	/// </summary>
	private bool buttonActive = true;
	private Collider myCollider;
	private GenericListButtonHandler buttonListHandler;
	/// <summary>
	/// Position in the parent handler's list, passed back to it on release.
	/// </summary>
	private int buttonIndex = -1;

	#region Start and Update
	void Awake()
	{
		// Kept so SelectButton and DeselectButton can toggle input.
		myCollider = collider;
		// All buttons under one parent share a single handler and so form one exclusive group; the
		// first button to find none creates it.
		buttonListHandler = transform.parent.GetComponent<GenericListButtonHandler>();
		if(buttonListHandler == null)
		{
			buttonListHandler = transform.parent.gameObject.AddComponent<GenericListButtonHandler>();
		}
		buttonIndex = buttonListHandler.AddButton(this);
	}

	void Start()
	{
		// OnEnable has already gathered mySprite before Start, so the select tint has targets.
		// This path bypasses the handler, so siblings are not deselected.
		if(startSelected)
		{
			SelectButton();
		}
	}
	
	void OnEnable () 
	{
		// Only when every tint goes to the specific object is tweenColorObject alone recorded and
		// mySprite/myLabel left unset; a tint over all children needs them.
		if(!tweenColorSpecificObject || !tweenColorMouseOverSpecificObject || !tweenColorSelectSpecificObject)
		{
			mySprite = GetComponentsInChildren<UISprite>();
			myLabel = GetComponentsInChildren<UILabel>();
			
			originalColor = new Color[mySprite.Length];
			for(byte spriteCount = 0; spriteCount < mySprite.Length; spriteCount++)
			{
				originalColor[spriteCount] = mySprite[spriteCount].color;
			}
			
			originalColorLabel = new Color[myLabel.Length];
			for(byte labelCount = 0; labelCount < myLabel.Length; labelCount++)
			{
				originalColorLabel[labelCount] = myLabel[labelCount].color;
			}
		}
		else
		{
			// Reached only when all three SpecificObject flags are set, so every tint path uses
			// tweenColorObject and never touches the null child arrays.
			originalColor = new Color[1];
			originalColor[0] = tweenColorObject.color;
		}
		myGameObject = gameObject;
		myTransform = transform;
		originalScale = myTransform.localScale;
	}
	#endregion

	#region NGUI Behaviors
	void OnStartMouseOver()
	{
		if(tweenColorMouseOver)
		{
			isOnMouseOver = true;
			// While pressed, the pressed tint wins over the hover tint.
			if(!isBeingClicked)
			{
				if(!tweenColorMouseOverSpecificObject)
				{
					for(byte spriteCount = 0; spriteCount < mySprite.Length; spriteCount++)
					{
						TweenColor.Begin(mySprite[spriteCount].gameObject, tweenColorMouseOverTime, tweenColorMouseOverTarget);
					}
					for(byte labelCount = 0; labelCount < myLabel.Length; labelCount++)
					{
						TweenColor.Begin(myLabel[labelCount].gameObject, tweenColorMouseOverTime, tweenColorMouseOverTarget);
					}
				}
				else
				{
					TweenColor.Begin(tweenColorObject.gameObject, tweenColorMouseOverTime, tweenColorMouseOverTarget);
				}
			}
		}
	}
	
	void OnEndMouseOver()
	{
		if(tweenColorMouseOver)
		{
			isOnMouseOver = false;
			if(!isButtonSelected)
			{
				if(!tweenColorMouseOverSpecificObject)
				{
					for(byte spriteCount = 0; spriteCount < mySprite.Length; spriteCount++)
					{
						// If the pointer leaves mid-press, the button goes to the pressed tint
						// rather than the original colour.
						if(!isBeingClicked)
						{
							TweenColor.Begin(mySprite[spriteCount].gameObject, tweenColorMouseOverTime, originalColor[spriteCount]);
						}
						else
						{
							TweenColor.Begin(mySprite[spriteCount].gameObject, tweenColorMouseOverTime, tweenColorTarget);
						}
					}
					for(byte labelCount = 0; labelCount < myLabel.Length; labelCount++)
					{
						if(!isBeingClicked)
						{
							TweenColor.Begin(myLabel[labelCount].gameObject, tweenColorMouseOverTime, originalColorLabel[labelCount]);
						}
						else
						{
							TweenColor.Begin(myLabel[labelCount].gameObject, tweenColorMouseOverTime, tweenColorTarget);
						}
					}
				}
				else
				{
					if(!isBeingClicked)
					{
						TweenColor.Begin(tweenColorObject.gameObject, tweenColorMouseOverTime, originalColor[0]);
					}
					else
					{
						TweenColor.Begin(tweenColorObject.gameObject, tweenColorMouseOverTime, tweenColorTarget);
					}
				}
			}
		}
	}
	
	void OnButtonPress()
	{
		// An inactive button gives no press feedback, and its release and cancel are ignored as
		// well.
		if(!buttonActive)
		{
			return;
		}
		
		if(tweenColor)
		{
			isBeingClicked = true;
			if(!tweenColorSpecificObject)
			{
				for(byte spriteCount = 0; spriteCount < mySprite.Length; spriteCount++)
				{
					TweenColor.Begin(mySprite[spriteCount].gameObject, tweenColorTime, tweenColorTarget);
				}
				for(byte labelCount = 0; labelCount < myLabel.Length; labelCount++)
				{
					TweenColor.Begin(myLabel[labelCount].gameObject, tweenColorTime, tweenColorTarget);
				}
			}
			else
			{
				TweenColor.Begin(tweenColorObject.gameObject, tweenColorTime, tweenColorTarget);
			}
		}
		if(tweenScale)
		{
			// For example, a scale of (1,1,1) with multiplier 0.9 tweens to (0.9,0.9,0.9).
			TweenScale.Begin(myGameObject, tweenScaleTime, originalScale * tweenScaleMultiplier);
		}
		if(playSound && playOnClick)
		{
			MasterAudio.PlaySoundAndForget(soundGroupStartName);
		}
	}
	
	void OnButtonRelease()
	{
		if(!buttonActive)
		{
			return;
		}
		
		// This runs before the colour restore, so by then isButtonSelected is true. The restore is
		// then skipped and the select tint stays.
		buttonListHandler.SelectButton(buttonIndex);
		
		PlayOnButtonRelease();
	}
	
	/// <summary>
	/// Cancel passes false so the end sound isn't played along with the cancel sound.
	/// </summary>
	void PlayOnButtonRelease(bool playThisSound = true)
	{
		if(tweenColor)
		{
			isBeingClicked = false;
			if(!isButtonSelected)
			{
				if(!tweenColorSpecificObject)
				{
					for(byte spriteCount = 0; spriteCount < mySprite.Length; spriteCount++)
					{
						// If the pointer is still over the button, it returns to the hover tint
						// instead of the original.
						if(!isOnMouseOver)
						{
							TweenColor.Begin(mySprite[spriteCount].gameObject, tweenColorTime, originalColor[spriteCount]);
						}
						else
						{
							TweenColor.Begin(mySprite[spriteCount].gameObject, tweenColorTime, tweenColorMouseOverTarget);
						}
					}
					for(byte labelCount = 0; labelCount < myLabel.Length; labelCount++)
					{
						if(!isOnMouseOver)
						{
							TweenColor.Begin(myLabel[labelCount].gameObject, tweenColorTime, originalColorLabel[labelCount]);
						}
						else
						{
							TweenColor.Begin(myLabel[labelCount].gameObject, tweenColorTime, tweenColorMouseOverTarget);
						}
					}
				}
				else
				{
					if(!isOnMouseOver)
					{
						TweenColor.Begin(tweenColorObject.gameObject, tweenColorTime, originalColor[0]);
					}
					else
					{
						TweenColor.Begin(tweenColorObject.gameObject, tweenColorTime, tweenColorMouseOverTarget);
					}
				}
			}
		}
		if(tweenScale)
		{
			// Scale is restored even for a selected button; only colour depends on selection.
			TweenScale.Begin(myGameObject, tweenScaleTime, originalScale);
		}
		if(particleFeedback)
		{
			particleOnClick.Play(true);
		}
		if(playThisSound && playSound && playOnRelease)
		{
			MasterAudio.PlaySoundAndForget(soundGroupEndName);
		}
	}
	
	void OnButtonCancel()
	{
		if(!buttonActive)
		{
			return;
		}
		// Undoes the press feedback without selecting the button.
		PlayOnButtonRelease(false);
		if(playSound && playOnCancel)
		{
			MasterAudio.PlaySoundAndForget(soundGroupCancelName);
		}
	}
	#endregion
	
	#region Custom Functions
	public void SelectButton()
	{
		// Selecting an already selected button does nothing, so repeated handler calls are
		// harmless.
		if(!isButtonSelected)
		{
			// Stops further clicks on the selected button until the handler deselects it.
			myCollider.enabled = false;
			isButtonSelected = true;
			if(tweenColorSelect)
			{
				if(!tweenColorSelectSpecificObject)
				{
					for(byte spriteCount = 0; spriteCount < mySprite.Length; spriteCount++)
					{
						TweenColor.Begin(mySprite[spriteCount].gameObject, tweenColorSelectTime, tweenColorSelectTarget);
					}
					for(byte labelCount = 0; labelCount < myLabel.Length; labelCount++)
					{
						TweenColor.Begin(myLabel[labelCount].gameObject, tweenColorSelectTime, tweenColorSelectTarget);
					}
				}
				else
				{
					TweenColor.Begin(tweenColorObject.gameObject, tweenColorSelectTime, tweenColorSelectTarget);
				}
			}
		}
	}
	
	public void DeselectButton()
	{
		if(isButtonSelected)
		{
			myCollider.enabled = true;
			isButtonSelected = false;
			if(tweenColorSelect)
			{
				if(!tweenColorSelectSpecificObject)
				{
					for(byte spriteCount = 0; spriteCount < mySprite.Length; spriteCount++)
					{
						// The restore uses tweenColorTime, not tweenColorSelectTime.
						TweenColor.Begin(mySprite[spriteCount].gameObject, tweenColorTime, originalColor[spriteCount]);
					}
					for(byte labelCount = 0; labelCount < myLabel.Length; labelCount++)
					{
						TweenColor.Begin(myLabel[labelCount].gameObject, tweenColorTime, originalColorLabel[labelCount]);
					}
				}
				else
				{
					TweenColor.Begin(tweenColorObject.gameObject, tweenColorTime, originalColor[0]);
				}
			}
		}
	}

	/// <summary>
	/// Write-only. Setting false blocks click feedback and selection-by-release but leaves hover
	/// tints working.
	/// </summary>
	public bool ButtonActive
	{
		set
		{
			buttonActive = value;
		}
	}
	#endregion
}
