/*
 * Turns minute and hour hands from fixed starting angles while the PC GUI is not paused.
 */
using UnityEngine;

public class ClockController : MonoBehaviour
{
    public GameObject minHand;
    public GameObject hourHand;
    public GameObject gtManObj;
    public GameTimeManager gtMan;

	// Use this for initialization
	void Start ()
    {
        gtManObj = GameObject.Find("GameTimeManager");
        gtMan = gtManObj.GetComponent<GameTimeManager>();

        minHand.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
        hourHand.transform.localEulerAngles = new Vector3(0f, 180f, 90f);
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(!GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
        {
            // Works out to -360/gameTimeDiff degrees per real second, so a gameTimeDiff of 60
            // gives -6°/s, one full minute-hand turn per 60 seconds; the hour hand turns a twelfth
            // as fast.
            float dT = Time.deltaTime / (gtMan.gameTimeDiff / 3600f) * -360f / 3600f;

            minHand.transform.Rotate(0f, 0f, dT);
            hourHand.transform.Rotate(0f, 0f, dT / 12f);
        }
	}
}
