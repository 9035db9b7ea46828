/*
 * Builds outlined screen text from GUIText objects. Outline creates a named text object under
 * TextCreator, plus four child copies in the outline colour nudged left, right, up and down.
 * DestroyOutline removes the set by name. Start must run first, since it finds the parent and the
 * UI camera that Outline uses.
 */
using UnityEngine;

public class GuiTextCreate : MonoBehaviour
{

	public Vector2 actTextSize;
	public Rect actScreenSize;
	public float screenRes;
	private GameObject parent, guiCam;
	
	public string gameObjName = " ";
    public string text = " ";
	public Vector3 textPos = new Vector3(0.0f, 0.0f, 0.0f);

	public Color textColor = Color.white, outlineColor = Color.black;
	public int fontSize = 40;

	// Use this for initialization
	void Start ()
	{
		parent = GameObject.Find ("TextCreator");
		guiCam = GameObject.Find ("UI Camera");
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// GUIText positions are in viewport coordinates (0–1), so the 0.001 offsets move the copies
	/// about one pixel on a 1000-pixel-wide view. Layer 5 is Unity's built-in UI layer. The
	/// measured text size and the camera's pixel width and rect are kept in the public fields.
	/// </summary>
	public void Outline(string GameObjName, string outlineText, Vector3 textPos, Color textColor, Color outlineColor, int fontSize, Font guiFont, TextAnchor anchor)
	{
				GameObject gameObj1 = new GameObject ();
				gameObj1.name = GameObjName;
				gameObj1.transform.parent = parent.transform;
				gameObj1.transform.gameObject.layer = 5;
				gameObj1.AddComponent<GUIText> ();
				gameObj1.guiText.text = outlineText;
				gameObj1.guiText.fontSize = fontSize;
				gameObj1.guiText.color = textColor;
				gameObj1.guiText.font = guiFont;
				gameObj1.guiText.anchor = anchor;
				GUIStyle myStyle = new GUIStyle();
				myStyle.font = gameObj1.guiText.font;
				Vector2 size=myStyle.CalcSize(new GUIContent(gameObj1.guiText.text));
			
				actTextSize = size;
				screenRes = guiCam.camera.pixelWidth;


				size = new Vector2 (size.x / guiCam.camera.pixelWidth, size.y / guiCam.camera.pixelHeight);
				actScreenSize = guiCam.camera.pixelRect;

				gameObj1.transform.position = textPos;

				GameObject[] gameObj;
				gameObj = new GameObject[4];
				for (int i = 0; i < 4; i++) {
						gameObj [i] = new GameObject ();
						gameObj [i].name = GameObjName + "Outline" + (i + 1);
						gameObj [i].transform.parent = gameObj1.transform;
						gameObj [i].transform.gameObject.layer = 5;
						gameObj [i].AddComponent<GUIText> ();
						gameObj [i].guiText.text = outlineText;
						gameObj [i].guiText.fontSize = fontSize;
						gameObj [i].guiText.color = outlineColor;
						gameObj [i].guiText.font = guiFont;
						gameObj [i].guiText.anchor = anchor;
				}
				gameObj [0].transform.position = new Vector3 (textPos.x + 0.001f, textPos.y, textPos.z);
				gameObj [1].transform.position = new Vector3 (textPos.x - 0.001f, textPos.y, textPos.z);
				gameObj [2].transform.position = new Vector3 (textPos.x, textPos.y + 0.001f, textPos.z);
				gameObj [3].transform.position = new Vector3 (textPos.x, textPos.y - 0.001f, textPos.z);
		}

	/// <summary>
	/// Finds the four copies and the parent by name, so names must be unique among active objects,
	/// since GameObject.Find returns the first match.
	/// </summary>
	public void DestroyOutline(string GameObjName){
		for (int i = 0; i < 4; i++) {
			Destroy (GameObject.Find (GameObjName + "Outline" + (i + 1)));
		}
		Destroy (GameObject.Find (GameObjName));
	}

}
