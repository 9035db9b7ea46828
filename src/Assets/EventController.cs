/*
 * Drives the office workday. Start rolls the day's random conditions (smoke area door, coffee pot,
 * purchase-order target and deadline) and schedules the first event. Update, every frame, advances
 * the event clock, escalates boss summons from strikes, checks the PO deadline, and drains the
 * player's rage while alerts or events run. It also draws random events from a bag of twelve ids.
 * Events live in five parallel arrays filled by InitEventArrays; each id can be chosen at most
 * once until completedEvents reaches twelve and the table resets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EventController : MonoBehaviour
{

	/// <summary>
	/// Number of event slots. It sizes the parallel arrays and the id bag, and completedEvents
	/// resets once it reaches this count.
	/// </summary>
	public const int maxEvents = 12;
	/// <summary>
	/// Parallel arrays indexed by event id. randEvent holds the name Update matches on, and
	/// eventComplete marks ids already drawn this cycle. eventActive marks ids still draining rage,
	/// and eventDiff is the amount left to drain. eventLoc is the player state the event needs.
	/// </summary>
	private string[] randEvent = new string[maxEvents];
	private bool[] eventComplete = new bool[maxEvents];
	private bool[]
		eventActive = new bool[maxEvents];
	private float[] eventDiff = new float[maxEvents];
	private string[] eventLoc = new string[maxEvents];
	/// <summary>
	/// Start rolls 1–9 (Range's int upper bound is exclusive) and closes the smoke area only above
	/// this value, so 7 gives a 2-in-9 chance. coffeeChance works the same way, and 5 gives a
	/// 4-in-9 chance of an empty pot.
	/// </summary>
	public byte smokeAreaChance = 7;
	public byte coffeeChance = 5;
	public GameObject player;
	public PlayerStatus playStat;
	/// <summary>
	/// Bag of ids not yet drawn. Update removes one at random per draw and refills it with 0–11
	/// when empty, so ids come out without repeats within a pass.
	/// </summary>
	private List<int> randNums = new List<int> ();
	public DayChangeController dayCtrl;
	public TransitionController transCtrl;
	public float hoursInDay = 8;
	public int secInHour = 90;
	public int baseNumOfEvents = 3;
	public GameObject ceilingTile;
	public GameObject ceilingHole;
	public GameObject poComplete;
	public GameObject poFailed;

	public float timeSinceLastEvent, timeTillNextEvent;
	public int completedEvents;

	/// <summary>
	/// Events per location, recounted by InitEventArrays. When a location's completed count reaches
	/// its total, the draw loop gives up.
	/// </summary>
	private int workEvents, deskEvents, walkEvents, textEvents;

	public bool ceilingTriggered;
	public bool chairTriggered;
	public bool smokeAreaTriggered;
	public bool coffeeTriggered;
	public bool poTriggered;
	public bool smokeAreaClosed;

	public bool outOfCoffee;
	private int currStrikes, prevStrikes;

	/// <summary>
	/// Green and blue channel of the cigarette material, kept between 37/255 and 200/255; lower
	/// values look redder.
	/// </summary>
	public float colorFade = 200f / 255f;
	public bool bossAlerted;
	public bool meetReq;
	public bool meetActive;
	public float bossTimer;
	public float bossBaseTimerAmnt = 40f;
	public int maxStrikes = 3;
	/// <summary>
	/// Unanswered boss summons. Each one moves the message a step and shortens the next countdown,
	/// and an active meeting zeroes it.
	/// </summary>
	public int ignoreCount = 0;
	public int poAmnt;
	/// <summary>
	/// poTime is the PO deadline hour on a 12-hour clock; Start only produces 1, 2, 11 or 12.
	/// </summary>
	public int poTime, poMin, poMax;



	//Messages
	public string personAlerted, alertMessage, textMessage;
	/// <summary>
	/// Seconds of pending alert drain. While it is positive, and the player isn't raging, paused or
	/// at game over, it falls by 5 per second and takes the same amount off rage, so adding 25
	/// costs 25 rage over 5 seconds.
	/// </summary>
	public float alertTimer;
	public bool textAlert = false;

	private float baseTimeTillEvent;
	/// <summary>
	/// Set by any drain during this frame and cleared at the top of Update. It decides whether the
	/// cigarette colour fades toward red or back.
	/// </summary>
	private bool rageDrain;

	public Texture emptyCoffee;
	public Texture fullCoffee;

	public Material cigMat;
	public Color cigDrain;
	public Color cigOrig;

	void Start ()
	{
		player = GameObject.Find ("Player");
		playStat = player.GetComponent<PlayerStatus> ();
		transCtrl = GameObject.Find ("FadeToBlack").GetComponent<TransitionController> ();
		dayCtrl = GameObject.Find ("DayChangeManager").GetComponent<DayChangeController> ();
		currStrikes = playStat.strikes;
		prevStrikes = currStrikes;
		
		cigMat.color = new Color (200f / 255f, 200f / 255f, 200f / 255f, 1f);
		colorFade = 200f / 255f;
		//boss
		bossAlerted = false;
		meetReq = false;
		meetActive = false;
		bossTimer = 0;
		ignoreCount = 0;
		personAlerted = string.Empty;
		alertMessage = string.Empty;
		alertTimer = 0;
		textAlert = false;
		completedEvents = 0;

		InitEventArrays ();
		// Average gap between events: 8 hours × 90 s / 3 events = 240 s with the default values.
		// CalcNextEvent then divides this by the current day.
		baseTimeTillEvent = hoursInDay * secInHour / baseNumOfEvents;
		timeSinceLastEvent = 0;
		CalcNextEvent ();
		// The first gap of the day is cut to 80%, so 144–312 s on day 1 becomes about 115–250 s.
		timeTillNextEvent *= 0.8f;
		
		//ceiling
		poTriggered = false;
		chairTriggered = false;
		ceilingTriggered = false;
		ceilingTile = GameObject.Find ("CeilingTile");
		ceilingHole = GameObject.Find ("blackSpot");
		ceilingTile.SetActive (false);
		ceilingHole.SetActive (false);

		//Smoke Area
		UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;
		int chance = UnityEngine.Random.Range (1, 10);

		if (chance > smokeAreaChance) {
			smokeAreaClosed = true;
			GameObject.Find ("SmokeAreaDoor").GetComponent<DoorController> ().isLocked = true;
		}

		UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;
		chance = UnityEngine.Random.Range (1, 10);
		
		if (chance > coffeeChance) {
			outOfCoffee = true;
			GameObject.Find ("coffeePotEmpty").SetActive (true);
			GameObject.Find ("coffeePotFull").SetActive (false);
		}
		else {
			outOfCoffee = false;
			GameObject.Find ("coffeePotEmpty").SetActive (false);
			GameObject.Find ("coffeePotFull").SetActive (true);
		}
		
		UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;
		// Target number of POs to approve. Range excludes poMax, and the current day number is
		// added, so later days demand more.
		poAmnt = UnityEngine.Random.Range (poMin, poMax);
		poAmnt += PlayerPrefs.GetInt ("CurrDay");

		// Two-step roll: a first result of 2 picks a late deadline of 11 or 12, and otherwise the
		// deadline is 1 or 2.
		poTime = UnityEngine.Random.Range (1, 3);
		if (poTime == 2) {

			UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;
			poTime = UnityEngine.Random.Range (11, 13);
		} else {
			UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;
			poTime = UnityEngine.Random.Range (1, 3);
		}
		GameObject.Find ("poAmnt").GetComponent<TextMesh> ().text = "* Approve " + poAmnt;
		// Labels the deadline: 9–11 read as am, and 1–5 or 12 as pm, so 12 shows "12 pm".
		if (poTime >= 9 && poTime <= 11) {
			GameObject.Find ("poTime").GetComponent<TextMesh> ().text = poTime + " am";			
		} else if (poTime >= 1 && poTime <= 5 || poTime == 12) {
			GameObject.Find ("poTime").GetComponent<TextMesh> ().text = poTime + " pm";						
		}
		// Both PO markers must be found before they are hidden, since GameObject.Find skips
		// inactive objects. Update later shows at most one of them.
		poComplete = GameObject.Find ("poComplete");
		poFailed = GameObject.Find ("poFailed");
		poComplete.SetActive (false);
		poFailed.SetActive (false);
	}

	void Update ()
	{
		rageDrain = false;
		// The event clock only runs while the PC GUI isn't paused.
		if (!GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().paused)
			timeSinceLastEvent += Time.deltaTime;
		// Reaching maxStrikes summons the boss unless the player is raging or a meeting is under
		// way. Strikes go back to 0 so this fires once per escalation.
		if (playStat.strikes >= maxStrikes) {
			if (!playStat.isRaging && !meetActive) {
				GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
				if (!playStat.isWorking) {
					print ("VIBRATE");
					GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
				}
					
				playStat.strikes = 0;
				
				bossAlerted = true;
				meetReq = true;

				personAlerted = "BOSS";
				// The wording escalates for ignoreCount 0–3 and falls back to the first message
				// after that.
				if (ignoreCount == 0) {
					alertMessage = "Get to my office NOW!!!";
					textMessage = "Get in here\nNOW!!!!";
				} else if (ignoreCount == 1) {
					alertMessage = "I said NOW!!!!";
					textMessage = "I said\nNOW?!?!";
				} else if (ignoreCount == 2) {
					alertMessage = "GET IN HERE!!!!";
					textMessage = "NOW!!!!";
				} else if (ignoreCount == 3) {
					alertMessage = "What's taking so long?!?!";
					textMessage = ">:(";
				} else {
					alertMessage = "Get to my office NOW!!!";
					textMessage = "Get in here\nNOW!!!!";
				}
				alertTimer += 5;
					
				// The countdown shrinks by a quarter of the base per ignored summons. With base 40
				// it runs 40, 30, 20, 10, then 0, which the clamp below lifts back to 10.
				bossTimer = bossBaseTimerAmnt - (0.25f * bossBaseTimerAmnt) * ignoreCount;
				ignoreCount++;
				if (bossTimer <= 0) {
					bossTimer = bossBaseTimerAmnt * 0.25f;
				}	
			}
		}
		int hour = GameObject.Find ("GameTimeManager").GetComponent<GameTimeManager> ().hour;
		// The deadline check runs only until poTriggered is set by either failure or completion,
		// so at most one outcome is shown after Start.
		if (playStat.approvedPOs < poAmnt && !poTriggered) {
			// Morning and afternoon deadlines are compared separately because the hour wraps from
			// 12 to 1. With poTime 1, hours 9–12 match neither branch, and the failure fires once
			// the clock reads 1.
			if (hour >= 9 && poTime >= 9) {
				if (hour >= poTime) {
					GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
					poFailed.SetActive (true);
					textAlert = true;
					poTriggered = true;
					bossAlerted = true;
					personAlerted = "BOSS";
					alertMessage = "I needed those PO Reports by " + poTime + "!";
					textMessage = "Where are my\nPO Reports?!";
					// A missed deadline queues 25 seconds of drain, five times what a boss summons
					// adds.
					alertTimer += 25;
				}
			}  else if (hour <= 5 && poTime <= 5) {
				if (hour >= poTime) {
					GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
					poFailed.SetActive (true);
					textAlert = true;
					poTriggered = true;
					bossAlerted = true;
					personAlerted = "BOSS";
					alertMessage = "I needed those PO Reports by " + poTime + "!";
					textMessage = "Where are my\nPO Reports?!";
					alertTimer += 25;
				}
				
			}
		} else if (playStat.approvedPOs >= poAmnt && !poTriggered) {
			poTriggered = true;
			poComplete.SetActive (true);	
			
		}

		// While the meeting runs, the boss doors are kept open and the boss sound restarts
		// whenever it stops. The countdown, ignore count and strikes are zeroed every frame.
		if (meetActive) {
			if(!GameObject.Find ("BossSound").GetComponent<AudioSource>().isPlaying){
				GameObject.Find ("BossSound").GetComponent<AudioSource>().Play();
			}
			
			Meeting ();
			bossTimer = 0;
			ignoreCount = 0;
			playStat.strikes = 0;
		}
		// An unanswered summons counts down in real seconds. At zero, strikes are forced to
		// maxStrikes, so the escalation above fires again with the next message and a shorter
		// timer.
		if (meetReq && !meetActive) {
			bossTimer -= 1f * Time.deltaTime;
			if (bossTimer <= 0) {
				playStat.strikes = maxStrikes;
			}
		}
		
		// The PC GUI's internet check and game check each add 5 seconds of drain once, guarded by
		// their triggered flags.
		if (GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().internetCheck && 
			!GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().internetTriggered) {
			GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().internetTriggered = true;
			alertTimer += 5;
		}
		if (GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().gameCheck && 
			!GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().gameTriggered) {
			GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().gameTriggered = true;
			alertTimer += 5;
		}
		if (!playStat.isRaging && alertTimer > 0 && !GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().paused
		    && !GameObject.Find ("FadeToBlack").GetComponent<TransitionController> ().gameOver) {
			
			playStat.rageAmnt -= 5f * Time.deltaTime;
			alertTimer -= 5f * Time.deltaTime;
			rageDrain = true;
		}

		// Each active event drains its own eventDiff and rage at 5 per second until the value
		// reaches zero, so a difficulty of 10 lasts 2 seconds.
		for (int i = 0; i < maxEvents; i++) {
			if (eventActive [i]) {
				if (eventDiff [i] > 0) {
					if (!playStat.isRaging && !GameObject.Find ("FadeToBlack").GetComponent<TransitionController> ().gameOver) {
						playStat.rageAmnt -= 5f * Time.deltaTime;
						eventDiff [i] -= 5f * Time.deltaTime;
						rageDrain = true;
					}
					
				} else
					eventActive [i] = false;
			}
		}
		
		// An event is due when the gap has elapsed and fewer than 12 events have been used this
		// cycle. CalcNextEvent restarts the gap first, so a skipped draw still waits a full gap.
		if (timeSinceLastEvent >= timeTillNextEvent &&
			completedEvents < maxEvents && 
			!GameObject.Find ("FadeToBlack").GetComponent<TransitionController> ().gameOver &&
			!GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().paused) {
			CalcNextEvent ();
			int rand = 0;
			bool nextEventValid = false;
			bool needToSkip = false;
			
			// Draws ids from the bag until one is unused and valid, or until needToSkip ends the
			// search with no event.
			do {
				
				if (randNums.Count <= 0)
					InitList ();
				UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;
				rand = UnityEngine.Random.Range (0, randNums.Count);
				int temp = randNums [rand];
				randNums.RemoveAt (rand);
				rand = temp;

				// Working events need the player working, Desk events at the desk and not working,
				// Walking events away from the desk, and Text events only need the player not
				// working. When a location's events are all complete, needToSkip is set.
				if (playStat.isWorking && eventLoc [rand] == "Working") {
					nextEventValid = true;
					int e = 0;
					for (int i = 0; i < maxEvents; i++) {
						if (eventLoc [i] == "Working" && eventComplete [i])
							e++;
					}
					if (e >= workEvents)
						needToSkip = true;
				} else if (playStat.isAtDesk && !playStat.isWorking && eventLoc [rand] == "Desk") {
					nextEventValid = true;
					int e = 0;
					for (int i = 0; i < maxEvents; i++) {
						if (eventLoc [i] == "Desk" && eventComplete [i])
							e++;
					}
					if (e >= deskEvents)
						needToSkip = true;
				} else if (!playStat.isWorking && (!playStat.isAtDesk) && eventLoc [rand] == "Walking") {
					nextEventValid = true;
					int e = 0;
					for (int i = 0; i < maxEvents; i++) {
						if (eventLoc [i] == "Walking" && eventComplete [i])
							e++;
					}
					if (e >= walkEvents)
						needToSkip = true;
				} else if (!playStat.isWorking && eventLoc [rand] == "Text") {
					nextEventValid = true;
					int e = 0;
					for (int i = 0; i < maxEvents; i++) {
						if (eventLoc [i] == "Text" && eventComplete [i])
							e++;
					}
					if (e >= textEvents)
						needToSkip = true;
				}
				
				print ("Skip " + needToSkip);
				print ("Work:" + workEvents + " Desk:" + deskEvents + " Walk:" + walkEvents + " Text:" + textEvents);
				print ("playStat.isWorking && workEvents==0" + (playStat.isWorking && workEvents == 0));
				print ("(playStat.isAtDesk && !playStat.isWorking)  && (deskEvents==0 && textEvents==0))" + ((playStat.isAtDesk && !playStat.isWorking) && (deskEvents == 0 && textEvents == 0)));
				print ("((!playStat.isAtDesk && !playStat.isWorking) && (walkEvents==0&& textEvents==0)))" + ((!playStat.isAtDesk && !playStat.isWorking) && (walkEvents == 0 && textEvents == 0)));
				// Also gives up when the player's current state has no events at all. With the
				// default table (3 Working, 9 Text) this never holds, because Text covers both
				// non-working states.
				if ((playStat.isWorking && workEvents == 0) ||
			
				         ((playStat.isAtDesk && !playStat.isWorking) && (deskEvents == 0 && textEvents == 0)) ||
			
				         ((!playStat.isAtDesk && !playStat.isWorking) && (walkEvents == 0 && textEvents == 0))) {
					needToSkip = true;
				}	
				print ("Skip " + needToSkip);
				if (!eventComplete [rand] && nextEventValid) {
					break;
				}
			} while(!needToSkip);
			print ("Skip " + needToSkip);
			// The chosen event is counted and marked complete, so it can't be drawn again this
			// cycle. It is also marked active so the drain loop above picks it up.
			if (!needToSkip) {
				completedEvents++;
				
				print (randEvent [rand] + " event  chosen!");
				eventComplete [rand] = true;
				eventActive [rand] = true;
				print ("What the???");

				//working event handling
				if (eventLoc [rand] == "Working") {
					// BrokenPC only raises the PC GUI's system error and adds nothing to
					// alertTimer; its drain comes from eventActive alone.
					if (randEvent [rand] == "BrokenPC") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI> ().systemError = true;

					} else if (randEvent [rand] == "ChairBreak" && !chairTriggered) {
						GameObject.Find ("Crash").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						playStat.screenGuiActive = false;
						chairTriggered = true;
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "ChairBreak" && chairTriggered)
						timeSinceLastEvent = timeTillNextEvent;

					else if (randEvent [rand] == "CeilingFall" && !ceilingTriggered) {
						GameObject.Find ("Crash").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						ceilingTriggered = true;
						print ("ceiling");
						ceilingTile.SetActive (true);
						ceilingHole.SetActive (true);
						GameObject.Find ("Main Camera").GetComponent<ObjectSelection> ().objectLock = false;
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "CeilingFall" && ceilingTriggered)
						timeSinceLastEvent = timeTillNextEvent;
					//desk event handling
				} else if (eventLoc [rand] == "Desk") {
					print ("in desk");
				}


				//text event handling
				if (eventLoc [rand] == "Text") {
		
					
					// Each text event plays the groan and vibrate sounds and sets the sender and
					// message read through the getters. It adds its eventDiff of 10 to alertTimer
					// on top of its own active drain.
					if (randEvent [rand] == "WifeLeaving") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Wife";
						textMessage = "Im leaving you for\nthe Milk Man!";
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "Bank") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Bank";
						textMessage = "Your account has\nbeen overdrawn";
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "CarCrash") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Son";
						textMessage = "So.. I wrecked\nthe car...\nsry  :/";
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "Doctor") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Doctor";
						textMessage = "Prognosis not good\nProbably should\nstop smoking";
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "Water") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Water Co";
						textMessage = "Bill not paid\nWater cut off";
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "InLaws") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Wife";
						textMessage = "So...\nMy parents are\nstaying with us";
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "LeakInCeiling") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Wife";
						textMessage = "Found a leak in the\nceiling. Going to \ncost $5000 to fix";
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "BlackWidow") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Wife";
						textMessage = "Our house is infested\nwith Black Widows!";
						alertTimer += eventDiff [rand];
					} else if (randEvent [rand] == "Pregnant") {
						GameObject.Find ("Ugh").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Vibrate").GetComponent<AudioSource> ().Play ();
						textAlert = true;
						personAlerted = "Lover";
						textMessage = "...I'm Pregnant...";
						alertTimer += eventDiff [rand];
					}
					
				}
				
			}
		} else if (completedEvents >= maxEvents) {
			// Once all 12 ids have been used, this resets the table, bag and count for a new
			// cycle.
			InitEventArrays ();
			completedEvents = 0;
		}
		
		
		// The colour moves 0.01 per frame, not per second, so a full fade from 200/255 down to
		// 37/255 takes about 64 frames.
		if (rageDrain) {
			if (colorFade > 37f / 255f) {
				colorFade -= 0.01f;
			} else {
				colorFade = 37f / 255f;
			}
		} else {
			if (colorFade < 200f / 255f) {
				colorFade += 0.01f;
			} else {
				colorFade = 200f / 255f;
			}
		}
		// Red stays at 200/255 while green and blue follow colorFade, which tints the cigarette
		// red during drain.
		cigMat.color = new Color (200f / 255f, colorFade, colorFade, 1f);		
	}
	
	public string getPersonAlerted ()
	{
		return personAlerted;
	}

	public string getAlertMessage ()
	{
		return alertMessage;
	}

	public string getTextMessage ()
	{
		return textMessage;
	}
	
	/// <summary>
	/// Opens both boss office doors; Update calls it every frame while meetActive is set.
	/// </summary>
	public void Meeting ()
	{
		GameObject.Find ("BossDoorL").GetComponent<DoorController> ().isOpen = true;
		GameObject.Find ("BossDoorR").GetComponent<DoorController> ().isOpen = true;
	}
	
	/// <summary>
	/// Restarts the gap timer and picks the next gap between 60% and 130% of the base, divided by
	/// the current day. A 240 s base gives 144–312 s on day 1 and 72–156 s on day 2.
	/// </summary>
	public void CalcNextEvent ()
	{
		timeSinceLastEvent = 0;
		timeTillNextEvent = UnityEngine.Random.Range (0.6f * baseTimeTillEvent / PlayerPrefs.GetInt ("CurrDay"), 1.3f * baseTimeTillEvent / PlayerPrefs.GetInt ("CurrDay"));
	}
	
	/// <summary>
	/// Appends ids 0–11 without clearing, so callers refill only an empty or cleared bag.
	/// </summary>
	public void InitList ()
	{
		for (int i = 0; i < maxEvents; i++) {
			randNums.Add (i);
		}
	}
	
	/// <summary>
	/// Resets the event table, with every id uncompleted and inactive. Ids 0, 10 and 11 are Working
	/// events and 1–9 are Text events; BrokenPC and the Text events drain 10, while CeilingFall and
	/// ChairBreak drain 15.
	/// </summary>
	public void InitEventArrays ()
	{
		randEvent [0] = "BrokenPC";
		eventComplete [0] = false;
		eventActive [0] = false;
		eventDiff [0] = 10f;
		eventLoc [0] = "Working";
		
		randEvent [1] = "Bank";
		eventComplete [1] = false;
		eventActive [1] = false;
		eventDiff [1] = 10f;
		eventLoc [1] = "Text";

		randEvent [2] = "WifeLeaving";
		eventComplete [2] = false;
		eventActive [2] = false;
		eventDiff [2] = 10f;
		eventLoc [2] = "Text";
		
		randEvent [3] = "CarCrash";
		eventComplete [3] = false;
		eventActive [3] = false;
		eventDiff [3] = 10f;
		eventLoc [3] = "Text";
		
		randEvent [4] = "Doctor";
		eventComplete [4] = false;
		eventActive [4] = false;
		eventDiff [4] = 10f;
		eventLoc [4] = "Text";
		
		randEvent [5] = "Water";
		eventComplete [5] = false;
		eventActive [5] = false;
		eventDiff [5] = 10f;
		eventLoc [5] = "Text";
		randEvent [6] = "InLaws";
		eventComplete [6] = false;
		eventActive [6] = false;
		eventDiff [6] = 10f;
		eventLoc [6] = "Text";
		randEvent [7] = "LeakInCeiling";
		eventComplete [7] = false;
		eventActive [7] = false;
		eventDiff [7] = 10f;
		eventLoc [7] = "Text";
		
		randEvent [8] = "BlackWidow";
		eventComplete [8] = false;
		eventActive [8] = false;
		eventDiff [8] = 10f;
		eventLoc [8] = "Text";
		
		randEvent [9] = "Pregnant";
		eventComplete [9] = false;
		eventActive [9] = false;
		eventDiff [9] = 10f;
		eventLoc [9] = "Text";
		
		randEvent [10] = "CeilingFall";
		eventComplete [10] = false;
		eventActive [10] = false;
		eventDiff [10] = 15f;
		eventLoc [10] = "Working";
		
		randEvent [11] = "ChairBreak";
		eventComplete [11] = false;
		eventActive [11] = false;
		eventDiff [11] = 15f;
		eventLoc [11] = "Working";
		
		
		// Refills the bag and recounts events per location, which gives 3 Working, 9 Text and 0
		// Desk or Walking with this table.
		randNums.Clear ();
		InitList ();
		workEvents = deskEvents = walkEvents = textEvents = 0;
		for (int i = 0; i < maxEvents; i++) {
			if (eventLoc [i] == "Working") {
				workEvents++;
			} else if (eventLoc [i] == "Desk") {
				deskEvents++;
			} else if (eventLoc [i] == "Walking") {
				walkEvents++;
			} else if (eventLoc [i] == "Text") {
				textEvents++;
			}
			print(eventLoc[i]);
			print(randEvent[i]);
		}
	}
}
