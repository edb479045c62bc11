using UnityEngine;

public class OrbitScript : MonoBehaviour {
	public GameObject sun;
	int generic = 10;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * generic);
		transform.Rotate (Vector3.forward * Time.deltaTime * generic);
		// Orbit sprites are hidden for good once the sun enters level 0.
		if (sun.GetComponent<Controller> ().level == 0) {
			GetComponent<SpriteRenderer> ().enabled = false;
		}
	}



}
