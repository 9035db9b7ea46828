/*
 * Scales an object's local z depth with the player's status, following rageAmnt on the UI layer
 * and cigDegrade elsewhere. Start sets shrinkAmnt to the starting z per unit, so a value of zero
 * gives zero depth.
 */
using UnityEngine;


public class CigBaseController : MonoBehaviour
{
    GameObject player;
    PlayerStatus playStat;
    float shrinkAmnt;

	// Use this for initialization
	void Start ()
    {
        player = GameObject.Find("Player");
        playStat = player.GetComponent<PlayerStatus>();

		if(gameObject.layer == LayerMask.NameToLayer("UI"))
		{
            shrinkAmnt = transform.localScale.z/playStat.MaxRageAmnt;
        }
        else
        {
            // Off the UI layer, the starting depth is reached at three quarters of MaxRageAmnt;
            // e.g. z 1 with a max of 100 gives 1/75 per unit.
            shrinkAmnt = transform.localScale.z/(playStat.MaxRageAmnt * 0.75f);
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (gameObject.layer == LayerMask.NameToLayer("UI"))
        {
            transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, playStat.rageAmnt*shrinkAmnt);
        }
        else
        {
            transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, playStat.cigDegrade * shrinkAmnt);
        }
	}
}
