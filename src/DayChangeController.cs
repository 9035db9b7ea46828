/*
 * Loads the saved day number and sets the fade transition's dayComplete once the time manager's
 * hoursInDay reaches zero.
 */
using UnityEngine;

public class DayChangeController : MonoBehaviour
{
    GameTimeManager gtMan;
    public int currDay;

    void Start()
    {
        gtMan = GameObject.Find("GameTimeManager").GetComponent<GameTimeManager>();

        // GetInt gives 0 for a missing key, so a fresh save takes the else branch and starts at
        // day 1.
        if(PlayerPrefs.GetInt("CurrDay") > 1)
        {
            currDay = PlayerPrefs.GetInt("CurrDay");
        }
        else
        {
            PlayerPrefs.SetInt("CurrDay", 1);
            currDay = 1;
        }
    }

	// Update is called once per frame
    void Update()
    {
        if (gtMan.hoursInDay <= 0)
        {
            GameObject.Find("FadeToBlack").GetComponent<TransitionController>().dayComplete = true;
        }
	}
}
