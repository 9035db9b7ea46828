/*
 * Runs a smoke alarm: smoking indoors fills alarmTime, which otherwise drains. A fuller alarmTime
 * makes the warning chirps faster, and reaching alarmMax sets off the alarm and sprinklers and
 * ends the game.
 */
using UnityEngine;

public class SprinklerController : MonoBehaviour {
	public float alarmTime = 0;
	public float alarmMax = 4;
	public bool enabled = false;
	public float resetDelay = 2;
	private PlayerStatus playStat;
	private GameObject showers;

	private GameObject player;
	public float chirpDelay = 0;

	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		playStat = player.GetComponent<PlayerStatus>();

		showers = GameObject.Find("ShowerParticles");
		showers.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {

		if(playStat.drag && player.transform.position.x > -20.24559f)
		{
			alarmTime += Time.deltaTime;
		}
		else if(alarmTime > 0f && !enabled)
		{
			// Drains at 1/resetDelay of real time, so with a delay of 2 it takes twice as long to
			// empty as to fill. Once the alarm has triggered, it stops draining.
			alarmTime -= Time.deltaTime/resetDelay;
		}

		chirpDelay += Time.deltaTime;
		if(alarmTime >= 1)
		{
			// The interval works out to 2/alarmTime: at 1 there is a chirp every 2 s, at 2 every 1
			// s and at 4 every 0.5 s.
			if(chirpDelay > 8/((alarmTime * 4)))
			{
				if(playStat.drag)
				{
					if(player.transform.position.x > -20.24559f)
					{
						GameObject.Find("Chirp").GetComponent<AudioSource>().Play();
					}
				}
				// The timer resets when the interval passes even if no chirp played.
				chirpDelay = 0;
			}
		}
		else
		{
			if(chirpDelay > 15)
			{
				if(playStat.drag)
				{
					if(player.transform.position.x > -20.24559f)
					{
						GameObject.Find("Chirp").GetComponent<AudioSource>().Play();
					}
				}
				chirpDelay = 0;
			}
		}



		if(alarmTime >= alarmMax)
		{
			if(!GameObject.Find("Alarm").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("Alarm").GetComponent<AudioSource>().Play();
			}

			if(!GameObject.Find("Sprinkler").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("Sprinkler").GetComponent<AudioSource>().Play();
			}
			// enabled latches, so the showers stay on after the alarm fires.
			enabled = true;
			showers.SetActive(true);
			GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver = true;
			if (Input.GetButtonDown("Exit") && GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver)
			{
				GameObject.Find("FadeToBlack").GetComponent<TransitionController>().restart = true;
			}
		}
		else
		{
			if(!enabled)
			{
				showers.SetActive(false);
			}
		}
	}
}
