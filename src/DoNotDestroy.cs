using UnityEngine;

public class DoNotDestroy : MonoBehaviour {

	// Use this for initialization
    void Awake()
    {
		// Called in Awake so this object survives every later scene load.
		DontDestroyOnLoad(transform.gameObject);
    }
}
