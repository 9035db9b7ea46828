using UnityEngine;

public class MouseLook : MonoBehaviour
{
	public float delay;
	GameObject mainCamera;
	PlayerStatus playStat;
	Vector3 cameraStartPos;
	float lookUp;

	// Use this for initialization
	void Start()
	{
		mainCamera = GameObject.Find("Main Camera");
		playStat = GetComponent<PlayerStatus>();
		cameraStartPos = mainCamera.transform.localPosition;
	}

	// Update is called once per frame
	void Update()
	{
		//same default as the title's options
		float sensitivity = PlayerPrefs.GetFloat("Sensitivity");
		if(sensitivity == 0)
		{
			sensitivity = 5;
		}

		if(delay > 0)
		{
			delay -= Time.deltaTime;
		}
		else if(Screen.lockCursor)
		{
			//turn the player left and right, the camera up and down, no further than straight up or down
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivity, transform.localEulerAngles.z);
			lookUp = Mathf.Clamp(lookUp + Input.GetAxis("Mouse Y") * sensitivity, -90f, 90f);
			mainCamera.transform.localEulerAngles = new Vector3(-lookUp, mainCamera.transform.localEulerAngles.y, mainCamera.transform.localEulerAngles.z);
		}

		//the view shakes as rage runs low
		mainCamera.transform.localPosition = cameraStartPos + new Vector3(playStat.rageShake, playStat.rageShake2, 0);
	}
}
