using UnityEngine;

public class DisableCollider : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The box collider is off while the player rages and back on otherwise. Player is looked
		// up every frame.
		if(GameObject.Find("Player").GetComponent<PlayerStatus>().isRaging)
		{
			transform.GetComponent<BoxCollider>().enabled = false;
		}

		else
		{
			transform.GetComponent<BoxCollider>().enabled = true;
		}
	}
}
