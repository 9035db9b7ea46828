/*
 * Lets the raging player smash and shove physics objects by touching them with the character
 * controller, but only while PlayerStatus's meter is at or below zero. A kinematic body that is
 * hit is matched by tag, layer or name. The match decides whether the body itself, a named parent
 * group or a whole employee skeleton becomes non-kinematic. A non-kinematic desk unfreezes its
 * children. Then, unless the player was moving steeply downward, the body gets a horizontal
 * velocity along the move direction times pushPower.
 */
using UnityEngine;

/// <summary>
/// The script for most rage mode effects
/// </summary>
public class RageMode : MonoBehaviour {
    /// <summary>
    /// Sets the length of the doors array below.
    /// </summary>
    public const int doorAmnt = 3;

    private GameObject player;
    private PlayerStatus playStat;

    public float pushPower = 25f;
    public GameObject[] doors = new GameObject[doorAmnt];

	void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // The player and its status are looked up on every contact rather than cached at start.
        player = GameObject.Find("Player");
        playStat = player.GetComponent<PlayerStatus>(); 
        if(playStat.rageAmnt <= 0)
        {
	        Rigidbody body = hit.collider.attachedRigidbody;
	        // Both null and kinematic bodies enter this branch. Null ones leave at the early
	        // return, and kinematic ones are checked against the breakable cases.
	        if (body == null || body.isKinematic)
	        {
                    if(body != null)
                    {
	                    Debug.Log(body.gameObject.name);
                        // A door breaks only if it is tagged Door and sits on the Interactive or
                        // BossOffice layer.
                        if (body.gameObject.tag == "Door" && (body.gameObject.layer == LayerMask.NameToLayer("Interactive") || body.gameObject.layer == LayerMask.NameToLayer("BossOffice")))// use tags on the doors!
	                    {
		                    //If the door is a normal door it can be busted
		                    body.isKinematic = false;
	                    }
	                    else if (body.gameObject.name == "workDeskDrawerTop" || body.gameObject.name == "workDeskDrawerBottom")
	                    {
		                    //Misc functions that busts the object
		                    body.isKinematic = false;
	                    }
	                    else if (body.gameObject.name == "ReceptionDesk")
	                    {
		                    // Hitting the desk frees every rigidbody under ReceptionDeskParent,
		                    // not only the one touched.
		                    GameObject check = GameObject.Find("ReceptionDeskParent");
		                    Rigidbody[] bodies = check.GetComponentsInChildren<Rigidbody>();
		                    foreach (Rigidbody r in bodies)
		                    {
			                    //Misc functions that busts an object and all child rigid bodies
			                    r.isKinematic = false;
		                    }
	                    }
	                    else if (body.gameObject.name == "plank1")
	                    {
		                    // Each plank maps to its own bench: plank1 frees Bench1, and so on up
		                    // to plank4 and Bench4.
		                    GameObject check = GameObject.Find("Bench1");
		                    Rigidbody[] bodies = check.GetComponentsInChildren<Rigidbody>();
		                    foreach (Rigidbody r in bodies)
		                    {
			                    //Misc functions that busts an object and all child rigid bodies
			                    r.isKinematic = false;
		                    }
	                    }
	                    else if (body.gameObject.name == "plank2")
	                    {
		                    GameObject check = GameObject.Find("Bench2");
		                    Rigidbody[] bodies = check.GetComponentsInChildren<Rigidbody>();
		                    foreach (Rigidbody r in bodies)
		                    {
			                    //Misc functions that busts an object and all child rigid bodies
			                    r.isKinematic = false;
		                    }
	                    }
	                    else if (body.gameObject.name == "plank3")
	                    {
		                    GameObject check = GameObject.Find("Bench3");
		                    Rigidbody[] bodies = check.GetComponentsInChildren<Rigidbody>();
		                    foreach (Rigidbody r in bodies)
		                    {
			                    //Misc functions that busts an object and all child rigid bodies
			                    r.isKinematic = false;
		                    }
	                    }
	                    else if (body.gameObject.name == "plank4")
	                    {
		                    GameObject check = GameObject.Find("Bench4");
		                    Rigidbody[] bodies = check.GetComponentsInChildren<Rigidbody>();
		                    foreach (Rigidbody r in bodies)
		                    {
			                    //Misc functions that busts an object and all child rigid bodies
			                    r.isKinematic = false;
		                    }
	                    }
	                    else if (body.gameObject.layer == LayerMask.NameToLayer("Employee"))
	                    {
		                    Rigidbody[] bodies;
		                    // Same climb as in RagdollCollision: walk up the parents to the Bip001
		                    // root, then free every rigidbody under it so the whole body ragdolls.
		                    if(body.gameObject.name != "Bip001")
		                    {
			                    GameObject check = body.gameObject.transform.parent.gameObject;
			                    while(check.name != "Bip001")
			                    {
				                    check = check.gameObject.transform.parent.gameObject; 
			                    }
			                    bodies = check.GetComponentsInChildren<Rigidbody>();
		                    }
		                    else
		                    {
			                    bodies = body.gameObject.GetComponentsInChildren<Rigidbody>();
		                    }
		                    foreach (Rigidbody r in bodies)
		                    {
			                    r.isKinematic = false;
		                    }
	                    }
                    }
                    else
                    {
	                    return;//Early return
                    }
	        }
	        else if (body.gameObject.name == "PlayerDesk" || body.gameObject.name == "Desk")
	        {
		        //Busts the desk and all its child rigid bodies
		        Debug.Log("hit desk");
		        Rigidbody[] bodies = body.gameObject.GetComponentsInChildren<Rigidbody>();
		        foreach (Rigidbody r in bodies)
		        {
			        r.isKinematic = false;
		        }
	        }
    
	        // A vertical component below -0.3 means the move was mostly downward, as when stepping
	        // onto the object, so no push is applied.
	        if (hit.moveDirection.y < -0.3f)
	        {
		        return;
	        }
    
	        //Push the hit object back
	        Vector3 forceDirection = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);
	        // Example: a moveDirection of (0.6, -0.1, 0.8) becomes (0.6, 0, 0.8) × 25, a velocity
	        // of (15, 0, 20).
	        body.velocity = forceDirection * pushPower;
        }
    }
}
