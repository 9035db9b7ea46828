/*
 * While the player is raging, any collision on this bone climbs to the ancestor named Bip001, or
 * uses this object if it has that name. It then makes every rigidbody under that object
 * non-kinematic, so physics takes over the whole skeleton.
 */
using UnityEngine;

public class RagdollCollision : MonoBehaviour {
	public PlayerStatus playStat;
	// Use this for initialization
	void Start () {
		playStat = GameObject.Find("Player").GetComponent<PlayerStatus>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision)
	{
		playStat = GameObject.Find("Player").GetComponent<PlayerStatus>();
			
		if (playStat.isRaging)
		{
				Rigidbody[] bodies;
				if(this.gameObject.name != "Bip001")
				{
					GameObject check = this.gameObject.transform.parent.gameObject;
					while(check.name != "Bip001")
					{
						check = check.gameObject.transform.parent.gameObject; 
					}
					bodies = check.GetComponentsInChildren<Rigidbody>();
				}
				else
				{
				bodies = this.gameObject.GetComponentsInChildren<Rigidbody>();
				}
				foreach (Rigidbody r in bodies)
				{
					r.isKinematic = false;
				}
		}
	}
}
