/*
 * Swings a door toward startRot or a rotation 90 degrees further about y, depending on isOpen, but
 * only while the player's rageAmnt is positive and the door is unlocked.
 */
using UnityEngine;

public class DoorController : MonoBehaviour 
{
	public bool isOpen, isLocked;
	public Vector3 endRot;
	public int dir = 1;
	public Vector3 startRot = new Vector3(0f,0f,0f);
	
	// Use this for initialization
	void Start () 
	{
		// dir picks the swing side; endRot is fixed here, so later edits to startRot or dir leave
		// it unchanged.
		endRot = new Vector3(startRot.x, startRot.y + (dir * 90), startRot.z);
	}

	// Update is called once per frame
	void Update () 
	{
	
			//open/close doors
			if(GameObject.Find("Player").GetComponent<PlayerStatus>().rageAmnt > 0 && !isLocked)
			{
				if(isOpen)
				{
					transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(endRot), 2f*Time.deltaTime);
				}

				else
				{
					transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(startRot), 2f*Time.deltaTime);
				}
			}
	}	
}
