/*
 * Slides a drawer toward its starting local position or a point openAmnt lower on y, depending on
 * isOpen, but only while the player's rageAmnt is positive and the drawer is unlocked.
 */
using UnityEngine;

public class DrawerController : MonoBehaviour 
{
	public bool isOpen, isLocked;
	public float openAmnt = 0.45f;
	Vector3 startPos, endPos;
	public int dir = 1;

	// Use this for initialization
	void Start () 
	{
		startPos = transform.localPosition;
		endPos = new Vector3(transform.localPosition.x, startPos.y - openAmnt, transform.localPosition.z);
	}

	// Update is called once per frame
	void Update () 
	{
		// Rebuilt each frame from the current x and z so only y is driven, and edits to openAmnt
		// take effect at once.
		endPos = new Vector3(transform.localPosition.x, startPos.y - openAmnt, transform.localPosition.z);

		//open/close drawer
        if (GameObject.Find("Player").GetComponent<PlayerStatus>().rageAmnt > 0 && !isLocked)
        {
			if(isOpen)
			{
				transform.localPosition = Vector3.Lerp(transform.localPosition, endPos, 2f*Time.deltaTime);
			}

			else
			{
				transform.localPosition = Vector3.Lerp(transform.localPosition, startPos, 2f*Time.deltaTime);
			}
		}
		
	}
}
