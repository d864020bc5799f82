using UnityEngine;
using System.Collections;

public class TempScriptMouse : MonoBehaviour 
{
	public UILabel counterText;

	// Texture that is displayed, point-wise (or 0-vector) is the point if this is not given at Start.
	public Texture2D[] cursorTex;
	
	// default value of off-set is point-wise (0,0)
	Vector2 defaultCursorOffset = new Vector2(0f, 0f);
	
	int counter = 5;

	int lastCursorIndex = -1;
	int newCursor = -1;
	
	void Awake()
	{
		StartCoroutine(ChangeMouse());
		counterText.text = counter.ToString();
	}

	IEnumerator ChangeMouse()
	{
		while(true)
		{
			// Picks an index different from the last one, so it needs at least two textures.
			while(newCursor == lastCursorIndex)
			{
				newCursor = Random.Range(0, cursorTex.Length);
			}

			lastCursorIndex = newCursor;

			// Counts down from 5 once per second, then resets to 5 and switches the cursor.
			while(counter > 0)
			{
				yield return new WaitForSeconds(1);
				counter--;
				counterText.text = counter.ToString();
			}
			
			counter = 5;
			counterText.text = counter.ToString();
		}
	}
	
	void Update()
	{
		// -1 means no cursor has been picked yet.
		if(newCursor != -1)
		{
			Cursor.SetCursor(cursorTex[newCursor], defaultCursorOffset, CursorMode.Auto);
		}
	}
}
