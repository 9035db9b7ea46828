/*
 * Drives the rage overlay's alpha on this object's renderer and the two shake values in
 * PlayerStatus. Below a fraction of max rage, the alpha pulses between limits that rise as the
 * meter falls, and both shake values swing back and forth. Above that fraction they are zeroed.
 * During rage mode it also runs the 30-second countdown that ends the game.
 */
using UnityEngine;

public class RageController : MonoBehaviour {
	public float alphaAmnt;
	public float rageThreshold = .25f;
	public float pulseMin;
	public float pulseMax = .2f;
	public float shakeMax = .01f;
	public float shakeMin = -.01f;
	private float shakeMult = 1f;
	public float rageTime = 30;
	private bool peak = false;
	private bool shakePeak = false;
	private bool shakePeak2 = false;
	

	private GameObject player;
    private PlayerStatus playStat;

	void Start () {
		player = GameObject.Find("Player");
        playStat = player.GetComponent<PlayerStatus>();
		rageTime = 30;
	}
	
	// Update is called once per frame
	void Update () {
		if(playStat.isRaging)
		{
			if(!GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
			{
				rageTime -= Time.deltaTime;
			}

			if(rageTime <= 0)
			{
				rageTime = 0;

				GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver = true;
				if (Input.GetButtonDown("Exit") && GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver)
				{
					GameObject.Find("FadeToBlack").GetComponent<TransitionController>().restart = true;
				}
			}
		}
		// With the defaults the threshold is 0.25 × 100 = 25, split into bands of 5: below 5 the
		// alpha pulses from 0.8 to 1, below 10 from 0.6 to 0.8, below 15 from 0.4 to 0.6 and below
		// 20 from 0.2 to 0.4. From 20 to 25 the last limits set stay in place.
		if(playStat.rageAmnt < (rageThreshold * playStat.MaxRageAmnt))
		{
		
		if(playStat.rageAmnt < (rageThreshold/5) * 1 * playStat.MaxRageAmnt)
		{
				pulseMin = .8f;
				pulseMax = 1f;
				// shakeMult is set only in this band and the third one, so the other bands keep
				// whatever value was set last.
				shakeMult = 3f;
				if(alphaAmnt < pulseMin)
				{
					alphaAmnt = pulseMin;
					peak = false;
				}
		}
		else if(playStat.rageAmnt < ((rageThreshold/5) * 2 * playStat.MaxRageAmnt))
		{
				pulseMin = .6f;
				pulseMax = .8f;
				if(alphaAmnt < pulseMin)
				{
					alphaAmnt = pulseMin;
					peak = false;
				}
		}
		else if(playStat.rageAmnt < ((rageThreshold/5) * 3 * playStat.MaxRageAmnt))
		{
				pulseMin = .4f;
				pulseMax = .6f;
				shakeMult = 2f;
				if(alphaAmnt < pulseMin)
				{
					alphaAmnt = pulseMin;
					peak = false;
				}
		}
		else if(playStat.rageAmnt < ((rageThreshold/5) * 4 * playStat.MaxRageAmnt))
		{
				pulseMin = .2f;
				pulseMax = .4f;
				if(alphaAmnt < pulseMin)
				{
					alphaAmnt = pulseMin;
					peak = false;
				}
		}

		// Steps are per frame and not scaled by deltaTime, so the pulse speed depends on the frame
		// rate.
		if(alphaAmnt < pulseMax && !peak)
		{
			alphaAmnt += .005f;
			if(alphaAmnt >= pulseMax)
			{
				peak = true;
			}
		}
		else if(alphaAmnt > pulseMin && peak)
		{
			alphaAmnt -= .005f;
			if(alphaAmnt <= pulseMin)
			{
				peak = false;
			}
		}

		// At 0.0001 per frame, a full swing from -0.01 to 0.01 takes 200 frames.
		if(playStat.rageShake < shakeMax && !shakePeak)
		{
			playStat.rageShake += .0001f;
			if(playStat.rageShake >= shakeMax)
			{
				shakePeak = true;
			}
		}
		else if(playStat.rageShake > shakeMin && shakePeak)
		{
			playStat.rageShake -= .0001f;
			if(playStat.rageShake <= shakeMin)
			{
				shakePeak = false;
			}
		}

		if(playStat.rageShake2 < shakeMax && !shakePeak2)
		{
			playStat.rageShake2 += .00005f * shakeMult;
			if(playStat.rageShake2 >= shakeMax)
			{
				shakePeak2 = true;
			}
		}
		else if(playStat.rageShake2 > shakeMin && shakePeak2)
		{
			playStat.rageShake2 -= .00005f * shakeMult;
			if(playStat.rageShake2 <= shakeMin)
			{
				shakePeak2 = false;
			}
		}
		}
		// At exactly the threshold neither branch runs, so the values stay as they are.
		if(playStat.rageAmnt > (rageThreshold * playStat.MaxRageAmnt))
		{
			playStat.rageShake = 0;
			playStat.rageShake2 = 0;
			alphaAmnt = 0;
		}
		Color thisColor = renderer.material.color;
		renderer.material.color = new Color(thisColor.r, thisColor.g, thisColor.b, alphaAmnt);
	}
}
