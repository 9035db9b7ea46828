/*
 * Slides a phone model up into view while the event manager reports a boss alert or a text alert,
 * and back down otherwise, showing sender and message text fetched from EventController every
 * frame. Start finds the player, event manager and both text objects by name, so they must exist
 * in the scene, and fixes the lowered and raised local positions. Update eases toward whichever
 * position applies.
 */
using UnityEngine;


public class CellPhoneController : MonoBehaviour 
{

	public GameObject player;
	public GameObject eventMan;
    public GameObject textSender;
    public GameObject textMessage;
	public PlayerStatus playStat;
	public EventController eventCtrl;

	public Vector3 endPos;
	public Vector3 startPos;


	// Use this for initialization
	void Start () 
	{
		player = GameObject.Find("Player");
		playStat = player.GetComponent<PlayerStatus>();
        eventMan = GameObject.Find("EventManager");
        eventCtrl = eventMan.GetComponent<EventController>();
        textSender = GameObject.Find("TextSender");
        textMessage = GameObject.Find("TextMessage");
        
        // Start and end differ only in y, so the phone moves straight up and down.
        startPos = new Vector3(-0.2120986f, 0.3004f, 0.38482f);
        endPos = new Vector3(-0.2120986f, 0.7536759f, 0.38482f);
		transform.localPosition = startPos;

	}
	
	// Update is called once per frame
	void Update () 
	{
        //Get the appropriate values for the text fields
        textSender.GetComponent<TextMesh>().text = eventCtrl.getPersonAlerted();

        textMessage.GetComponent<TextMesh>().text = eventCtrl.getTextMessage();

		// While a screen GUI is open or the player is working, the phone retracts whatever alerts
		// are set.
		if(!playStat.screenGuiActive && !playStat.isWorking)
		{
            if (eventCtrl.bossAlerted && !playStat.isRaging && !GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver)
            {
                // A Lerp factor of 2*deltaTime closes a share of the remaining gap each frame,
                // about 3.3% at 60 fps, so motion slows near the target.
                transform.localPosition = Vector3.Lerp(transform.localPosition, endPos, 2f*Time.deltaTime);
				if (Input.GetButtonDown("Exit"))
                {
                    // Clearing the flag lets the phone drop on later frames unless textAlert is
                    // also set.
                    eventCtrl.bossAlerted = false;
				}
			}
            else if (eventCtrl.textAlert && !playStat.isRaging && !GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver)
            {
                transform.localPosition = Vector3.Lerp(transform.localPosition, endPos, 2f*Time.deltaTime);
				if (Input.GetButtonDown("Exit"))
                {
				}
			}
            else
            {
				transform.localPosition = Vector3.Lerp(transform.localPosition, startPos, 2f*Time.deltaTime);
			}
		}

		else
        {
			transform.localPosition = Vector3.Lerp(transform.localPosition, startPos, 2f*Time.deltaTime);
		}
	}
}
