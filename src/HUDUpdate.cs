using UnityEngine;

public class HUDUpdate : MonoBehaviour
{
	public GameObject action1Icon, action2Icon, exitIcon, exitIcon2;
	public float iconFlash, icon2Flash, icon3Flash;
	public string action1Text = " ";
	public bool dayEnd;
	GuiTextCreate textCreator;
	string shownText = string.Empty;

	// Use this for initialization
	void Start()
	{
		textCreator = GameObject.Find("TextCreator").GetComponent<GuiTextCreate>();
		dayEnd = false;
	}

	// Update is called once per frame
	void Update()
	{
		string text = string.Empty;

		//the prompt shows while its icon does, and not after the day is over
		if(action1Icon.renderer.enabled && !dayEnd)
		{
			text = action1Text;
		}

		if(text != shownText)
		{
			if(shownText != string.Empty)
			{
				textCreator.DestroyOutline("ActionText");
			}
			if(text != string.Empty)
			{
				textCreator.Outline("ActionText", text, textCreator.textPos, textCreator.textColor, textCreator.outlineColor, textCreator.fontSize, null, TextAnchor.MiddleCenter);
			}
			shownText = text;
		}
	}
}
