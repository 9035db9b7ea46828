/*
 * Runs an in-game 12-hour clock from 9:00 AM, advanced by frame time unless the PC GUI is paused.
 * It formats the time and the real system date for display, and EventController reads its hour for
 * the PO deadline.
 */
using UnityEngine;
using System;
using System.Timers;
        
public class GameTimeManager : MonoBehaviour
{

	public int hour = 9;
	public int min;
	public float sec;
	public string tod;

	public float gameTimeDiff;

	public string day, month, year;
	
	public int hoursInDay = 8;

	void Start ()
	{
		hour = 9;
		min = 0;
		sec = 0;
		tod = "AM";
		
		day = DateTime.Now.Day.ToString();
		month = DateTime.Now.Month.ToString();
		year = DateTime.Now.Year.ToString();
	}
	// Update is called once per frame
	void Update ()
	{
			if(!GameObject.Find ("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
				sec += Time.deltaTime/(gameTimeDiff/3600);
			while (sec >= 60) {
				sec -= 60;
				min++;
			}
			// Minutes carry at most one hour per frame. The hour goes from 11 to 12 with AM/PM
			// flipping, then from 12 to 1.
			if (min >= 60) {
				min -= 60;
				print (hoursInDay);
				hoursInDay --;
				if (hour == 12) {
					hour = 1;
				} else if (hour < 11) {
					hour ++;
				} else {
					hour ++;
					if (tod == "AM") {
						tod = "PM";
					} else {
						tod = "AM";
					}
				}
			}
	}
   
	public float getSec ()
	{
		return sec;
	}
 
	public int getMin ()
	{
		return min;
	}
  
	public int getHour ()
	{
		return hour;
	}
  
	public string getTOD ()
	{
		return tod;
	}

	public float getGameTimeDiff ()
	{
		return gameTimeDiff;
	}
  
	public String getGameTime ()
	{
		
		if (min < 10) {
			return hour + ":0" + min + " " + tod;
		}
		
		return hour + ":" + min + " " + tod;
	}

	public String getGameDate ()
	{
		return month + "/" + day + "/" + year;
	}
}
