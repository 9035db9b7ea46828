/*
 * Drives full-screen fades on FadeToBlack through a set of flags, checked each frame in the order
 * gameStart, reset, dayComplete, restart, quit, so only the first true flag acts. The scene opens
 * black and fades in. The other flags fade to black and then reset the player at the desk, advance
 * the saved day, return to the title or quit. alphaAmnt carries the fade between states at 0.2 per
 * second, about 5 seconds per fade.
 */
using UnityEngine;

public class TransitionController : MonoBehaviour 
{
	/// <summary>
	/// Nothing in this class sets reset, dayComplete, restart or quit to true; reset hands over to
	/// gameStart when its fade ends.
	/// </summary>
	public bool gameStart, reset, dayComplete, restart, quit, gameOver;
	public float alphaAmnt;
	public GameObject FadeToBlack;
	public ObjectSelection objSel;

	void Start()
	{
		FadeToBlack = GameObject.Find("FadeToBlack");

		gameStart = true;
		reset = false;
		restart = false;
		quit = false;
		gameOver = false;
		dayComplete = false;
		// Starts fully black so the gameStart branch fades the scene in.
		alphaAmnt = 1;
		objSel = GameObject.Find("Main Camera").GetComponent<ObjectSelection>();
	}

	void Update()
	{
		if(gameStart)
		{
			if(alphaAmnt > 0)
			{
				alphaAmnt -= 0.2f * Time.deltaTime;
			}
			
			FadeToBlack.renderer.material.color = new Color(FadeToBlack.renderer.material.color.r,
			                                                FadeToBlack.renderer.material.color.g,
			                                                FadeToBlack.renderer.material.color.b,
			                                                alphaAmnt);
			
			// Clamping removes the undershoot from the last step and ends the fade-in.
			if(alphaAmnt <= 0)
			{
				alphaAmnt = 0;
				gameStart = false;
			}
		}
		else if(reset)
		{
			if(alphaAmnt < 1)
			{
				alphaAmnt += 0.2f * Time.deltaTime;
			}

			// The boss audio fades 0.25 per second while the screen darkens; it is looked up by
			// name on each use.
			if(GameObject.Find("BossSound").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("BossSound").GetComponent<AudioSource>().volume -= 0.25f * Time.deltaTime;
			}
			
			FadeToBlack.renderer.material.color = new Color(FadeToBlack.renderer.material.color.r,
			                                                FadeToBlack.renderer.material.color.g,
			                                                FadeToBlack.renderer.material.color.b,
			                                                alphaAmnt);
			
			// At black the reset is applied, then gameStart fades back in. The boss sound is
			// stopped and its volume restored to 1 for its next use.
			if(alphaAmnt >=1)
			{
				alphaAmnt = 1;
				objSel.ResetAtDesk();
				GameObject.Find("Player").GetComponent<MouseLook>().delay = 0;
				reset = false;
				gameStart = true;
				
				if(GameObject.Find("BossSound").GetComponent<AudioSource>().isPlaying)
				{
					GameObject.Find("BossSound").GetComponent<AudioSource>().Stop();
					GameObject.Find("BossSound").GetComponent<AudioSource>().volume = 1;
				}
			}
		}
		else if(dayComplete)
		{
			// Set on every frame of this fade, not only once.
			GameObject.Find("UI").GetComponent<HUDUpdate>().dayEnd = true;
			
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
				alphaAmnt = 1;
				// Saves the next day, for example currDay 3 stores 4, then reloads GameStart.
				int currDay = GameObject.Find("DayChangeManager").GetComponent<DayChangeController>().currDay;
				currDay++;
				PlayerPrefs.SetInt("CurrDay", currDay);
				
				Application.LoadLevel("GameStart");
			}
		}
		else if(restart)
		{
			if(GameObject.Find("RageSound").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("RageSound").GetComponent<AudioSource>().volume -= 0.2f * Time.deltaTime;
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
				alphaAmnt = 1;
				// Both restart and quit store day 1 before leaving the scene.
				PlayerPrefs.SetInt("CurrDay", 1);
				
				Application.LoadLevel("TitleScreen");
			}
		}
		else if(quit)
		{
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
				alphaAmnt = 1;
				PlayerPrefs.SetInt("CurrDay", 1);
				
				Application.Quit();
			}
		}
	}
}
