/*
 * Keeps a tip object offset along x from a base object by an amount proportional to the player's
 * rage on the UI layer (world space) or cigDegrade elsewhere (local space). Start picks the base
 * by name and sets incAmnt so that a zero value puts the tip at the base's x and a full value back
 * at the tip's starting x.
 */
using UnityEngine;


public class CigTipController : MonoBehaviour
{
    GameObject player;
    GameObject cigBase;
    PlayerStatus playStat;
    Vector3 startPos;
    float incAmnt;

	// Use this for initialization
	void Start ()
    {
        startPos = transform.position;
        cigBase = GameObject.Find("cigBac");
        player = GameObject.Find("Player");
        playStat = player.GetComponent<PlayerStatus>();

        if (gameObject.layer == LayerMask.NameToLayer("UI"))
        {
            cigBase = GameObject.Find("cigBac");
            incAmnt = (cigBase.transform.position.x - transform.position.x)/playStat.MaxRageAmnt;
        }
        else
        {
            cigBase = GameObject.Find("cigMid");
            // Full is three quarters of MaxRageAmnt here, the same scale the non-UI base uses for
            // shrinking.
            incAmnt = (cigBase.transform.localPosition.x - transform.localPosition.x)/(playStat.MaxRageAmnt * 0.75f);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (gameObject.layer == LayerMask.NameToLayer("UI"))
        {
            transform.position = new Vector3(cigBase.transform.position.x - playStat.rageAmnt*incAmnt, transform.position.y, transform.position.z);
        }
        else
        {
            transform.localPosition = new Vector3(cigBase.transform.localPosition.x - playStat.cigDegrade*incAmnt, transform.localPosition.y, transform.localPosition.z);
        }
	}
}
