/*
 * Sets the hardware cursor every frame. Update uses cursorOverride unless it is -1, otherwise
 * defaultCursorIndex, and SetCursor maps that index to a texture and hotspot. The state lives on a
 * singleton that is found or created on first access and is kept across scene loads.
 */
using UnityEngine;

public class CursorHandler : MonoBehaviour 
{
	/// <summary>
	/// The indices that SetCursor takes.
	/// </summary>
	public enum Cursors { Regular, Sword, Crosshair }

	private static CursorHandler instance;
	public static CursorHandler Instance
	{
		get{
			if(instance == null)
			{
				// An existing scene instance is reused, and a bare GameObject is created only when
				// none is found.
				instance = FindObjectOfType(typeof(CursorHandler)) as CursorHandler;
				
				if(instance == null)
				{
					GameObject go = new GameObject();
					instance = go.AddComponent<CursorHandler>();
				}
			}
			
			return instance;
		}
	}
	
	public int defaultCursorIndex;
	public int cursorOverride = -1;
	public Texture2D cursorMenu;
	public Texture2D cursorSword;
	public Texture2D cursorCrosshair;
	
	// Normally we use hotspot = 0,0. But with Crosshair it requires the cursor to be in middle.
	Vector2 defaultCursorOffset = new Vector2(0f, 0f);
	Vector2 cursorCrosshairOffset = new Vector2(32f, 32f);
	
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	void Update()
	{
		if(cursorOverride == -1)
		{
			SetCursor(defaultCursorIndex);
		}
		else
		{
			SetCursor(cursorOverride);
		}
	}
	
	/// <summary>
	/// An index outside the Cursors values matches no branch, so the cursor is left as it was.
	/// </summary>
	void SetCursor(int index)
	{
		if(index == (int)Cursors.Regular)
		{
			Cursor.SetCursor(cursorMenu, defaultCursorOffset, CursorMode.Auto);
		}
		else if(index == (int)Cursors.Sword)
		{
			Cursor.SetCursor(cursorSword, defaultCursorOffset, CursorMode.Auto);
		}
		else if(index == (int)Cursors.Crosshair)
		{
			Cursor.SetCursor(cursorCrosshair, cursorCrosshairOffset, CursorMode.Auto);
		}
	}
}
