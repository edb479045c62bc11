using UnityEngine;

public class PlanetScript2 : MonoBehaviour {
	public GameObject sun;
	public GameObject planet1;
	public GameObject planet3;
	public GameObject ring;
	int speed3;
	int speed1=100;
	int speed2=50;
	int generic = 10;
	int mask = 256;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Spin and orbit both use 10 degrees per second.
		transform.Rotate(Vector3.up*Time.deltaTime*generic); // this will rotate planet itself
		transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * generic); //this will let planet move around sun in circle, Time.deltaTime - frame time, generic -speed

		// Only in the system view with planet 2 selected do arrows move this planet at speed2 and
		// planet1 at speed1, changing their alignment.
		if (sun.GetComponent<Controller> ().level == 2) { 
			if (sun.GetComponent<Controller> ().whichPlanet == 2) { //if planet number 2 is selected
				if (Input.GetKey (KeyCode.RightArrow)) {
					transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * speed2); // the same way as with the previous planet, if the arrow is pressed it will rotate
					planet1.transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * speed1);
				}
				if (Input.GetKey (KeyCode.LeftArrow)) {
					transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * -speed2); 
					planet1.transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * -speed1);
				}
			}
		}
	}
}
