/*
 * Hides the crosshair's renderer while the player is working, a meeting is active or the fade
 * transition is resetting, and shows it otherwise.
 */
using UnityEngine;

public class CrossHairController : MonoBehaviour
{
	public GameObject player;
	public PlayerStatus playStat;
    public EventController eventCtrl;
    public TransitionController transCtrl;

	// Use this for initialization
	void Start ()
	{
		player = GameObject.Find("Player");
		playStat = player.GetComponent<PlayerStatus>();
        eventCtrl = GameObject.Find("EventManager").GetComponent<EventController>();
        transCtrl = GameObject.Find("FadeToBlack").GetComponent<TransitionController>();
	}
	
	// Update is called once per frame
	void Update ()
	{
        // Checked every frame, so visibility follows these flags without separate reset code.
        if (playStat.isWorking || eventCtrl.meetActive || transCtrl.reset)
        {
			renderer.enabled = false;
		}	
        else
        {
			renderer.enabled = true;
		}

	}
}
