/*
 * Pulses a title-screen light between 0 and 8, adding or subtracting emberAmnt each frame, with
 * peak holding the direction.
 */
using UnityEngine;

public class EmberControllerTitle : MonoBehaviour
{
    bool peak;
    public float emberAmnt = 0.05f;

	// Use this for initialization
	void Start()
    {
        // Starting at 8 makes the first pulse a fade.
        if (light.intensity == 8)
        {
            peak = true;
        }
        else
        {
            peak = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        //intensity pulsing
        if (light.intensity < 8 && !peak)
        {
            // At the default 0.05, a full rise from 0 to 8 takes 160 frames.
            light.intensity += emberAmnt;

            if (light.intensity == 8)
            {
                peak = true;
            }
        }

        else if (light.intensity > 0 && peak)
        {
            light.intensity -= emberAmnt;

            if (light.intensity == 0)
            {
                peak = false;
            }
        }
    }
}
