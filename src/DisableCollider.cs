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
		if(GameObject.Find("Player").GetComponent<PlayerStatus>().isRaging)
		{
			((BoxCollider)transform.GetComponent<BoxCollider>()).enabled = false;
		}

		else
		{
			((BoxCollider)transform.GetComponent<BoxCollider>()).enabled = true;
		}
	}
}
