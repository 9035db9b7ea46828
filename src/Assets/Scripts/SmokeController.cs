using UnityEngine;

public class SmokeController : MonoBehaviour {
	public GameObject player;
	public PlayerStatus playStat;
	public ParticleSystem smoke;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		playStat = player.GetComponent<PlayerStatus>();
	}
	
	// Update is called once per frame
	void Update () {
		// Smoke shows only while the player is dragging and cigDegrade is above zero.
		if(playStat.drag && playStat.cigDegrade > 0)
		{
			gameObject.particleSystem.enableEmission = true;
		}
		else
		{
			gameObject.particleSystem.enableEmission = false;
		}
	}
}
