/*
 * Drives a light's intensity: on the UI layer it pulses between 0 and 8 in steps of emberAmnt per
 * frame, elsewhere it eases toward 8 while the player's drag flag is set and toward 0 otherwise.
 */
using UnityEngine;

public class EmberController : MonoBehaviour
{
    public GameObject player;
    public PlayerStatus playStat;
    bool peak;
    public float emberAmnt = 0.05f;

	// Use this for initialization
	void Start ()
    {
        player = GameObject.Find("Player");
        playStat = player.GetComponent<PlayerStatus>();

		if(gameObject.layer == LayerMask.NameToLayer("UI"))
        {
			// peak marks a falling pulse, so a light starting at 8 fades first.
			if(light.intensity == 8)
			{
				peak = true;
			}

			else
			{
				peak = false;
			}
		}
        else
        {
            // Non-UI embers start dark and only brighten while dragging.
            light.intensity = 0;
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(gameObject.layer == LayerMask.NameToLayer("UI"))
		{
            //intensity pulsing
            if (light.intensity < 8 && !peak)
            {
				light.intensity += emberAmnt;
				
				if(light.intensity == 8)
				{
					peak = true;
				}
			}

			else if(light.intensity > 0 && peak)
			{
				light.intensity -= emberAmnt;
				
				if(light.intensity == 0)
				{
					peak = false;
				}
			}
		}

		else 
        {
            if(playStat.drag)
            {
                // A factor of 1*deltaTime closes about 1.7% of the gap per frame at 60 fps.
                light.intensity = Mathf.Lerp(light.intensity, 8f, 1f*Time.deltaTime);
            }

            else
            {
                light.intensity = Mathf.Lerp(light.intensity, 0f, 1f*Time.deltaTime);
            }
		}
	}
}
