/*
 * Holds the player's shared state and runs the rage meter, which drains one unit per second while
 * the game is neither paused nor over. A heartbeat grows louder as the meter nears zero, and at
 * zero the player enters rage mode: office audio stops and the rage track fades in. Other scripts
 * read and write its public fields, such as drag, cigDegrade, rageShake and isRaging. During rage
 * mode, the countdown that ends it is kept by the Rage Screen's RageController, and this script
 * checks it each frame.
 */
using UnityEngine;

public class PlayerStatus : MonoBehaviour {
	public string pastState = " ";
	public string currState = "Walking";
	public bool isWorking = false;
	public bool isAtDesk = false;
	/// <summary>
	/// Starts full, so at one unit per second it reaches zero after 100 unpaused seconds.
	/// </summary>
	public float rageAmnt = 100;
	public float MaxRageAmnt = 100;
	public int currPO = 1;
	public int numOfCigs;

	/// <summary>
	/// Oscillation values that RageController steps while rage is low and resets to 0 above its
	/// threshold.
	/// </summary>
	public float rageShake;
	public float rageShake2;

	public bool cigActive = false;
	public float cigDegrade = 0;
	public GameObject activeCig;
	public bool drag = false;
	public bool cigInPos = false;
	public Vector3 cigStartPos;

	public bool screenGuiActive = false;
	public GameObject player;

	public bool isRaging = false;

	public float dailyBudget;
	public float totalSpent;
	public int strikes;
	public int approvedPOs;
	public bool rageCheck = false;

	//Initial setup
	void Start () {
		player = GameObject.Find("Player");
		activeCig = GameObject.Find("ActiveCig");
		activeCig.SetActive(true);
		cigStartPos = activeCig.transform.localPosition;

		currPO = 1;

		// The integer overload of Random.Range is used, so the budget is a whole number from 1000
		// to 4999.
		dailyBudget = Random.Range(1000, 5000);
		totalSpent = 0;
		strikes = 0;
		approvedPOs = 0;

		isRaging = false;
	}
	
	// Update is called once per frame
	void Update () {

		if(isRaging && GameObject.Find("Rage Screen").GetComponent<RageController>().rageTime > 0 && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
		{
			player.GetComponent<CharacterController>().collider.enabled = true;
		    GameObject.Find("EventManager").GetComponent<EventController>().meetActive = false;
		    GameObject.Find("EventManager").GetComponent<EventController>().bossAlerted = false;
		    GameObject.Find("EventManager").GetComponent<EventController>().meetReq = false;
			Screen.lockCursor = true;
			Screen.showCursor =  false;
			// rageCheck makes the move to height 1.1 happen once per rage, not on every frame.
			if(!rageCheck)
			{
				rageCheck = true;
				player.transform.position = new Vector3(player.transform.position.x, 1.1f, player.transform.position.z);
			}
		}
		else if(isRaging && GameObject.Find("Rage Screen").GetComponent<RageController>().rageTime <= 0 && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
		{
			player.transform.position = player.transform.position;
		}

		// An x at or below -20.24559 counts as outside, and SprinklerController uses the same
		// boundary. The outdoor track starts, then its volume rises by 0.5 per second.
		if(player.transform.position.x <= -20.24559f)
		{
			if(!GameObject.Find("OutsideSound").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("OutsideSound").GetComponent<AudioSource>().Play();
			}
			else
			{
				GameObject.Find("OutsideSound").GetComponent<AudioSource>().volume += .5f * Time.deltaTime;
			}
		}
		else if(player.transform.position.x > -20.24559f)
		{
			if(GameObject.Find("OutsideSound").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("OutsideSound").GetComponent<AudioSource>().Stop();
			}
			else
			{
				GameObject.Find("OutsideSound").GetComponent<AudioSource>().volume -= .5f * Time.deltaTime;
			}
		}

		if(rageAmnt <= 30 && !isRaging)
		{
			// Example: at 30 the volume is about 0.001, at 15 about 0.5 and at 0 about 1.
			GameObject.Find("HeartBeat").GetComponent<AudioSource>().volume = 1 - (rageAmnt * .0333f);
		}

		//decreases the player's rage meter if the meter is larger than 0 and the game is not paused
		if(rageAmnt > 0f && !GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
			rageAmnt -= 1 * Time.deltaTime;

		

		//checks if the player's rage meter is equal to or less than 0.
		//If so, it activates the rage mode by setting the appropriate conditions
		if(rageAmnt <= 0){
			// These flags are cleared on every frame the meter is at zero, not just on entry, so
			// work and desk state cannot return while raging.
			GameObject.Find("HeartBeat").GetComponent<AudioSource>().volume = 0;
			cigDegrade = 0;
			isWorking = false;
			isAtDesk = false;
			screenGuiActive = false;
			if(!isRaging)
			{
				isRaging = true;
				player.transform.position = new Vector3(player.transform.position.x, 1.06f, player.transform.position.z);
				GameObject.Find("BossSound").GetComponent<AudioSource>().Stop();
				GameObject.Find("OfficeSound").GetComponent<AudioSource>().Stop();
				GameObject.Find("OutsideSound").GetComponent<AudioSource>().Stop();
				GameObject.Find("RageSound").GetComponent<AudioSource>().Play();
				// The rage track starts silent, and the block below raises it by 0.1 per second
				// until it reaches 0.5, which takes about five seconds.
				GameObject.Find("RageSound").GetComponent<AudioSource>().volume = 0;
			}
		}

		if(isRaging && GameObject.Find("RageSound").GetComponent<AudioSource>().isPlaying)
		{
			if(GameObject.Find("RageSound").GetComponent<AudioSource>().volume < .5f)
			{
				GameObject.Find("RageSound").GetComponent<AudioSource>().volume += .1f * Time.deltaTime;
			}
		}
	}
}
