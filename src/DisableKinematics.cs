using UnityEngine;

public class DisableKinematics : MonoBehaviour 
{
	public bool kinematicOn = true;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The flag is reapplied every frame, so changing kinematicOn takes effect on the next
		// Update.
		if(!kinematicOn)
		{
			rigidbody.isKinematic = false;
		}

		else
		{
			rigidbody.isKinematic = true;
		}
	}
}
