using UnityEngine;

public class DisableRender : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Mirrors the parent's renderer state. A parent with a renderer is required.
		if(gameObject.transform.parent.gameObject.renderer.enabled)
		{
			gameObject.renderer.enabled = true;
		}
		
		else
		{
			gameObject.renderer.enabled = false;
		}
	}
}
