/*
 * Freezes every child rigidbody at start and gives each one a RagdollCollision for contact.
 */
using UnityEngine;

public class RagdollController : MonoBehaviour {
	 
	Rigidbody[] bones; 
	 
	void Start () 
	{
		bones = GetComponentsInChildren<Rigidbody>(); 
		
		foreach (Rigidbody b in bones) 
		{ 
			b.isKinematic = true;
			b.gameObject.AddComponent<RagdollCollision>();
		} 
	} 
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
