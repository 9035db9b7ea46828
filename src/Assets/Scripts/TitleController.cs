/*
 * Runs the title screen. It grows the title object toward a fixed scale, then draws Start, Options
 * and Quit buttons with IMGUI; Start saves the mouse sensitivity and sets gameStart. Update then
 * fades a background panel in, hides the main screen and steps through nine timed tutorial panels,
 * which returning players can skip with the left mouse button. Once tutorialComplete is set, the
 * FadeToBlack alpha rises to 1, progress keys are written to PlayerPrefs and the GameStart scene
 * loads. alphaAmnt is shared by both fades, and the two music tracks cross-fade according to these
 * flags.
 */
using UnityEngine;

public class TitleController : MonoBehaviour 
{
	/// <summary>
	/// Target scale for the grow-in; Start overwrites any inspector value.
	/// </summary>
	public Vector3 endScale;
	public GUISkin titleSkin;
	public Texture2D startButton, startButtonGlow;
	public Texture2D optionsButton, optionsButtonGlow;
	public Texture2D quitButton, quitButtonGlow;
	public bool titleInPos;
	public bool gameStart;
	public GameObject FadeToBlack;
	/// <summary>
	/// Fade progress from 0 to 1. It is shared by the fadeBG fade during gameStart and the later
	/// FadeToBlack fade, and it is set back to 0 between them.
	/// </summary>
	public float alphaAmnt;
	public int fontOffset;
	public bool credits, options;
	public Rect optionsWindow = new Rect (20,20,120,50);
	public Rect creditsWindow = new Rect (20,20,120,50);
	public int fontSize = 20, startFontSize = 10, timeFontSize = 15;
	/// <summary>
	/// Captured once in Start, so AdjustFontSize keeps the same tier even if the resolution changes
	/// later.
	/// </summary>
	Resolution currScreenRes;
	/// <summary>
	/// The options slider keeps this between 1 and 30, and it is written to PlayerPrefs only when
	/// Start is clicked.
	/// </summary>
	public float sensitivity;

	//tutorial
	public GameObject fadeBG;
	public GameObject tutScreen1,tutScreen2,tutScreen3,tutScreen4,tutScreen5,tutScreen6,tutScreen7,tutScreen8,tutScreen9;
	/// <summary>
	/// tut1 to tut9 mark which tutorial panels have finished; tutActive is set while a panel shows
	/// and cleared on skip or at the end.
	/// </summary>
	public bool tutorial, tutorialComplete, tut1, tut2, tut3, tut4, tut5, tut6, tut7, tut8, tut9, tutActive;
	/// <summary>
	/// Seconds the current panel has been visible; reset to 0 when each panel except the last one
	/// ends.
	/// </summary>
	public float tutTimer;
	public AudioSource tutorialSong, officeSong;
	public bool skipTut;
	public GameObject skipIcon;

	void Start()
	{
		tutorialSong = GameObject.Find("TutorialMusic").GetComponent<AudioSource>();
		officeSong = GameObject.Find("OfficeMusic").GetComponent<AudioSource>();

		skipIcon = GameObject.Find("LeftClickIcon");
		// The skip icon and all nine panels start hidden, and Update turns the panels on one at a
		// time.
		skipIcon.SetActive(false);
		FadeToBlack = GameObject.Find("FadeToBlack");
		fadeBG = GameObject.Find("FadeBGPanel");
		tutScreen1 = GameObject.Find("Tutorial1");
		tutScreen1.SetActive(false);
		tutScreen2 = GameObject.Find("Tutorial2");
		tutScreen2.SetActive(false);
		tutScreen3 = GameObject.Find("Tutorial3");
		tutScreen3.SetActive(false);
		tutScreen4 = GameObject.Find("Tutorial4");
		tutScreen4.SetActive(false);
		tutScreen5 = GameObject.Find("Tutorial5");
		tutScreen5.SetActive(false);
		tutScreen6 = GameObject.Find("Tutorial6");
		tutScreen6.SetActive(false);
		tutScreen7 = GameObject.Find("Tutorial7");
		tutScreen7.SetActive(false);
		tutScreen8 = GameObject.Find("Tutorial8");
		tutScreen8.SetActive(false);
		tutScreen9 = GameObject.Find("Tutorial9");
		tutScreen9.SetActive(false);

		// The background panel starts fully transparent so the gameStart fade can raise it from 0.
		fadeBG.renderer.material.color = new Color(fadeBG.renderer.material.color.r,
		                                              fadeBG.renderer.material.color.g,
		                                              fadeBG.renderer.material.color.b, 
		                                              0);
		// Starts at zero size; Update grows it toward endScale.
		transform.localScale = new Vector3(0,0,0);
		endScale = new Vector3(8.23457f,2.287924f,0.9162065f);

		titleInPos = false;
		gameStart = false;
		credits = false;
		options = false;
		tutorial = false;

		alphaAmnt = 0;

		currScreenRes = Screen.currentResolution;

		// GetFloat returns 0 for a missing key, and the slider never stores less than 1, so 0
		// means no saved value and the default of 5 is used.
		if(PlayerPrefs.GetFloat("Sensitivity") == 0)
		{
			sensitivity = 5;
		}
		else
		{
			sensitivity = PlayerPrefs.GetFloat("Sensitivity");
		}
	}

	void Update()
	{
		// Reapplied every frame so the cursor stays free on the menu; the tutorial branch hides it
		// again below.
		Screen.lockCursor = false;
		Screen.showCursor = true;

		// Lerp by deltaTime closes that fraction of the remaining gap each frame, for example
		// about 1.7% at 60 fps. The scale approaches endScale without reaching it, so the test
		// below uses y >= 2.26 rather than the exact 2.287924.
		transform.localScale = Vector3.Lerp(transform.localScale, endScale, Time.deltaTime);

		if(transform.localScale.y >= 2.26f)
		{
			titleInPos = true;
		}

		Debug.Log(tutorial);

		// Tutorial is checked before gameStart. gameStart stays true, so this branch takes over
		// once the background fade has set tutorial.
		if(tutorial)
		{
			Screen.showCursor = false;

			// Only players with SeenTutorial saved as 1 get the skip icon, and holding the left
			// button ends the tutorial at once.
			if(PlayerPrefs.GetInt("SeenTutorial") == 1)
			{
				skipIcon.SetActive(true);
				
				if(Input.GetMouseButton(0))
				{
					tutorialComplete = true;
					tutActive = false;
				}
			}
			// One panel is handled per frame, chosen by the first unfinished flag. Panels show for
			// 10, 7, 7, 7, 7, 7, 7, 10 and 5 seconds, 67 seconds in all, before the fade begins.
			if(!tutorialComplete)
			{
				if(!tut1)
				{
					tutScreen1.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					if(tutTimer >= 10)
					{
						tutTimer = 0;
						tut1 = true;
						tutScreen1.SetActive(false);
					}
				}
				else if(!tut2)
				{
					tutScreen2.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					if(tutTimer >= 7)
					{
						tutTimer = 0;
						tut2 = true;
						tutScreen2.SetActive(false);
					}
				}
				else if (!tut3)
				{
					tutScreen3.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					if(tutTimer >= 7)
					{
						tutTimer = 0;
						tut3 = true;
						tutScreen3.SetActive(false);
					}
				}
				else if (!tut4)
				{
					tutScreen4.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					if(tutTimer >= 7)
					{
						tutTimer = 0;
						tut4 = true;
						tutScreen4.SetActive(false);
					}
				}
				else if (!tut5)
				{
					tutScreen5.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					if(tutTimer >= 7)
					{
						tutTimer = 0;
						tut5 = true;
						tutScreen5.SetActive(false);
					}
				}
				else if (!tut6)
				{
					tutScreen6.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					if(tutTimer >= 7)
					{
						tutTimer = 0;
						tut6 = true;
						tutScreen6.SetActive(false);
					}
				}
				else if (!tut7)
				{
					tutScreen7.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					if(tutTimer >= 7)
					{
						tutTimer = 0;
						tut7 = true;
						tutScreen7.SetActive(false);
					}
				}
				else if (!tut8)
				{
					tutScreen8.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					if(tutTimer >= 10)
					{
						tutTimer = 0;
						tut8 = true;
						tutScreen8.SetActive(false);
					}
				}
				else if (!tut9)
				{
					tutScreen9.SetActive(true);
					tutActive = true;
					tutTimer += Time.deltaTime;
					
					// The last panel stays visible and its timer is not reset, because the scene
					// changes after the fade.
					if(tutTimer >= 5)
					{
						tut9 = true;
						tutorialComplete = true;
						tutActive = false;
					}
				}
			}
			else 
			{
				// Alpha rises 0.2 per second, about 5 seconds from clear to black. While this
				// branch runs, the tutorialComplete block below also raises alphaAmnt in the same
				// frame.
				if(alphaAmnt < 1)
				{
					alphaAmnt += 0.2f * Time.deltaTime;
				}
				
				FadeToBlack.renderer.material.color = new Color(FadeToBlack.renderer.material.color.r,
				                                                FadeToBlack.renderer.material.color.g,
				                                                FadeToBlack.renderer.material.color.b,
				                                                alphaAmnt);
				
				if(alphaAmnt >= 1)
				{
					PlayerPrefs.SetInt("CurrDay", 1);
					Application.LoadLevel("GameStart");
				}
			}
		}
		else if(gameStart)
		{
			// Before the tutorial, gameStart fades fadeBG in over about 5 seconds from the 0 set
			// in Start.
			if(alphaAmnt < 1)
			{
				alphaAmnt += 0.2f * Time.deltaTime;
			}

			fadeBG.renderer.material.color = new Color(fadeBG.renderer.material.color.r,
			                                              fadeBG.renderer.material.color.g,
			                                              fadeBG.renderer.material.color.b,
			                                              alphaAmnt);
			// At full alpha the menu gives way to the tutorial. Setting tutorial stops this branch
			// from running again; MainScreen is hidden, this object moves to z 10, and alphaAmnt
			// returns to 0 so the FadeToBlack fade starts from clear.
			if(alphaAmnt >= 1)
			{
				tutorial = true;
				
				GameObject.Find("MainScreen").SetActive(false);
				transform.position = new Vector3(transform.position.x, transform.position.y, 10);

				if(PlayerPrefs.GetInt("SeenTutorial") == 1)
				{
					skipIcon.SetActive(true);
					
					if(Input.GetMouseButton(0))
					{
						tutorialComplete = true;
						tutActive = false;
					}
				}
				alphaAmnt = 0;
				fadeBG.renderer.material.color = new Color(fadeBG.renderer.material.color.r,
				                                              fadeBG.renderer.material.color.g,
				                                              fadeBG.renderer.material.color.b,
				                                              alphaAmnt);
			}
		}
		
		// Runs after either a skip or the last panel. The tutorial music falls 0.5 per second (2
		// seconds from full) while the screen goes black. Then SeenTutorial is stored so later
		// runs offer the skip, CurrDay is set to 1 and GameStart loads.
		if(tutorialComplete)
		{
			if(tutorialSong.volume > 0)
			{
				tutorialSong.volume -= 0.5f * Time.deltaTime;
			}
			if(alphaAmnt < 1)
			{
				alphaAmnt += 0.2f * Time.deltaTime;
			}
			
			FadeToBlack.renderer.material.color = new Color(FadeToBlack.renderer.material.color.r,
			                                                FadeToBlack.renderer.material.color.g,
			                                                FadeToBlack.renderer.material.color.b,
			                                                alphaAmnt);
			
			if(alphaAmnt >= 1)
			{
				PlayerPrefs.SetInt("CurrDay", 1);
				PlayerPrefs.SetInt("SeenTutorial", 1);
				Application.LoadLevel("GameStart");
			}
		}

		// While starting, the office music falls out in 2 seconds and the tutorial music rises
		// over 4. On the menu, the office music rises instead. Neither block runs once
		// tutorialComplete is set.
		if(gameStart && !tutorialComplete)
		{
			if(officeSong.volume > 0)
			{
				officeSong.volume -= 0.5f * Time.deltaTime;
			}
			if(tutorialSong.volume < 1)
			{
				tutorialSong.volume += 0.25f * Time.deltaTime;
			}
		}
		else if(!gameStart && !tutorialComplete)
		{
			if(officeSong.volume < 1)
			{
				officeSong.volume += 0.25f * Time.deltaTime;
			}
		}
	}

	void OnGUI()
	{
		// Font sizes are recomputed on every GUI event from the resolution stored in Start.
		AdjustFontSize();
		// The menu appears only once the title is nearly full size, and it disappears as soon as
		// Start is clicked.
		if(titleInPos && !gameStart)
		{
			GUI.skin.box.normal.background = null;
			GUI.Box(new Rect(0, Screen.height - 100, Screen.width, Screen.height),"");

			// IMGUI reads the skin at each draw call, so the button backgrounds are swapped just
			// before each button.
			GUI.skin = titleSkin;
			GUI.skin.button.normal.background = startButton;
			GUI.skin.button.hover.background = startButtonGlow;
			GUI.skin.button.active.background = startButtonGlow;

			// Start is centred horizontally and sits 20 pixels above the bottom edge; Options and
			// Quit are placed relative to its texture size.
			if(GUI.Button(new Rect(Screen.width/2 - startButton.width/2, Screen.height - startButton.height - 20, startButton.width, startButton.height), ""))
			{
				// This is the only place sensitivity reaches PlayerPrefs. Play starts the tutorial
				// music, which the Update cross-fade then raises.
				PlayerPrefs.SetFloat("Sensitivity", sensitivity);
				gameStart = true;
				tutorialSong.Play();
			}

			GUI.skin.button.normal.background = optionsButton;
			GUI.skin.button.hover.background = optionsButtonGlow;
			GUI.skin.button.active.background = optionsButtonGlow;

			if(GUI.Button(new Rect(Screen.width/2 - startButton.width/2 - optionsButton.width - 30, Screen.height - startButton.height - 20, optionsButton.width - 30, optionsButton.height), ""))
			{
				options = true;
			}

			GUI.skin.button.normal.background = quitButton;
			GUI.skin.button.hover.background = quitButtonGlow;
			GUI.skin.button.active.background = quitButtonGlow;
			
			if(GUI.Button(new Rect(Screen.width/2 + startButton.width/2 + 110, Screen.height - startButton.height - 18, quitButton.width + 20, quitButton.height - 15), ""))
			{
				Application.Quit();
			}

			if(options)
			{
				// Both windows are recomputed each frame at the screen centre, 30% wide and 40%
				// tall; at 1920x1080 that gives x 672, y 324, 576 by 432. IDs 0 and 1 keep the two
				// windows distinct.
				optionsWindow = GUI.Window(0, new Rect(Screen.width/2 - 0.3f*Screen.width/2, Screen.height/2 - 0.4f*Screen.height/2, 0.3f*Screen.width, 0.4f*Screen.height), DoOptionsWindow, "OPTIONS");
			}

			if(credits)
			{
				creditsWindow = GUI.Window(1, new Rect(Screen.width/2 - 0.3f*Screen.width/2, Screen.height/2 - 0.4f*Screen.height/2, 0.3f*Screen.width, 0.4f*Screen.height), DoCreditsWindow, "CREDITS");
			}
		}
		else
		{

		}
	}

	/// <summary>
	/// Draws the options contents in window coordinates. Clearing the button backgrounds gives
	/// plain text buttons, and this change stays on the skin until OnGUI reassigns it next frame.
	/// </summary>
	void DoOptionsWindow(int windowID)
	{
		GUI.SetNextControlName("OptionsWindow");

		GUI.skin.button.normal.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.button.active.background = null;

		// The close box sits at the window's top-right corner, since the window is 0.3 of the
		// screen wide.
		if(GUI.Button(new Rect(0.3f*Screen.width-20,0,20,20),"X"))
		{
			options = false;
		}

		GUI.skin.label.fontSize = fontSize;
		GUI.skin.button.fontSize = fontSize;

		if(GUI.Button(new Rect(0,50,0.3f*Screen.width,40), "MOUSE SENSITIVITY"))
		{

		}
		// The slider is inset by 10% of the window width on each side and clamps sensitivity to
		// 1..30.
		sensitivity = GUI.HorizontalSlider(new Rect(0.3f*Screen.width*0.1f,100,0.3f*Screen.width-0.3f*Screen.width*0.2f,40),sensitivity,1f,30f);

		// Switches to the credits window; these buttons never leave both flags set at once.
		if(GUI.Button(new Rect(0,150,0.3f*Screen.width,40), "CREDITS"))
		{
			credits = true;
			options = false;
		}

		// Placed 90 pixels above the window bottom, since the window is 0.4 of the screen tall;
		// closes both windows.
		if(GUI.Button(new Rect(0,0.4f*Screen.height-90,0.3f*Screen.width,40), "BACK"))
		{
			credits = false;
			options = false;
		}
	}

	/// <summary>
	/// Draws fixed credit labels. BACK returns to options, while X closes credits only.
	/// </summary>
	void DoCreditsWindow(int windowID)
	{
		GUI.SetNextControlName("CreditsWindow");

		GUI.skin.button.normal.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.button.active.background = null;
		
		if(GUI.Button(new Rect(0.3f*Screen.width-20,0,20,20),"X"))
		{
			credits = false;
		}
		
		GUI.skin.label.fontSize = fontSize;
		GUI.skin.button.fontSize = fontSize;

		GUI.Label(new Rect(0,50,0.3f*Screen.width,40), "Alex Morgan");
		GUI.Label(new Rect(0,100,0.3f*Screen.width,40), "alex.morgan@mail.example");
		GUI.Label(new Rect(0,150,0.3f*Screen.width,40), "&");
		GUI.Label(new Rect(0,200,0.3f*Screen.width,40), "Sam Rivera");
		GUI.Label(new Rect(0,250,0.3f*Screen.width,40), "sam.rivera@mail.example");

		if(GUI.Button(new Rect(0,0.4f*Screen.height-90,0.3f*Screen.width,40), "BACK"))
		{
			credits = false;
			options = true;
		}
	}

	/// <summary>
	/// Picks fontSize from the stored screen height using tiers at 1080, 900, 720 and 600, then
	/// derives the other sizes with integer truncation. At 1080, fontSize 30 gives startFontSize 30
	/// - 9 = 21 and timeFontSize 30 - 15 = 15; below 600, fontSize 18 gives 13 and 9. fontOffset is
	/// 10 in every tier.
	/// </summary>
	public void AdjustFontSize()
	{
		if (currScreenRes.height >= 1080) 
		{
			fontSize = 30;
			startFontSize = fontSize - (int)(0.33f*fontSize);
			timeFontSize = fontSize - (int)(0.5f*fontSize);
			fontOffset = 10;
		} 
		else if (currScreenRes.height >= 900) 
		{
			fontSize = 27;
			startFontSize = fontSize - (int)(0.33f*fontSize);
			timeFontSize = fontSize - (int)(0.5f*fontSize);
			fontOffset = 10;
		} 
		else if (currScreenRes.height >= 720) 
		{
			fontSize = 24;
			startFontSize = fontSize - (int)(0.33f*fontSize);
			timeFontSize = fontSize - (int)(0.5f*fontSize);
			fontOffset = 10;
		} 
		else if (currScreenRes.height >= 600) 
		{
			fontSize = 21;
			startFontSize = fontSize - (int)(0.33f*fontSize);
			timeFontSize = fontSize - (int)(0.5f*fontSize);
			fontOffset = 10;
		} 
		else 
		{
			fontSize = 18;
			startFontSize = fontSize - (int)(0.33f*fontSize);
			timeFontSize = fontSize - (int)(0.5f*fontSize);
			fontOffset = 10;
		}
	}

}
