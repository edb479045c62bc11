using UnityEngine;

public class SunLight : MonoBehaviour {
	public GameObject camera1;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// Turns the light's forward axis toward the camera every frame.
		transform.LookAt(camera1.transform.position);

	}
}
