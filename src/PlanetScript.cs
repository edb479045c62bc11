/*
 * Orbits the planet around the sun and starts the move to the second system. When a layer-8 ray
 * cast outward from the planet, away from the sun, returns more than one hit, it sets the sun's
 * Controller to level 3 and eases the camera toward cameraloc. At level 2, with the first orbit
 * selected, the arrow keys push this planet and both planet2 objects around the sun.
 */
using UnityEngine;

public class PlanetScript : MonoBehaviour {
	public GameObject sun;
	public GameObject planet2;
	public GameObject planet2duplex;
	public GameObject planet3;
	public GameObject camera1;
	public GameObject cameraloc;
	int speed3;
	Ray detector;
	int speed1=50;
	int speed2=150;
	int generic = 10;
	int mask = 256;
	// Use this for initialization
	void Start () {
		// A one-time jump around the sun whose size depends on the first frame's deltaTime; for
		// example, 0.02 s gives 2000 degrees.
		transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * 100000);
	}

	void Update () {
		transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * generic);
		detector = new Ray (transform.position, transform.position - sun.transform.position);
		RaycastHit[] hit =Physics.RaycastAll(detector,5000,mask);
		// This nudging runs only until Controller's three-second timer sets next, and never at
		// level 4, so it stops after the hand-off.
		if (hit.Length > 1 && !sun.GetComponent<Controller> ().next && sun.GetComponent<Controller>().level != 4) {
	
			sun.GetComponent<Controller> ().level = 3;
			camera1.transform.position = Vector3.Lerp (camera1.transform.position, cameraloc.transform.position, 0.04f);
			camera1.transform.rotation = Quaternion.Lerp (camera1.transform.rotation, cameraloc.transform.rotation, 0.04f);
			camera1.GetComponent<Camera> ().fieldOfView = Mathf.Lerp (camera1.GetComponent<Camera> ().fieldOfView, 80f, 0.04f);
		}

		if (sun.GetComponent<Controller> ().level == 2) {
			if (sun.GetComponent<Controller> ().whichPlanet == 1) {
				if (Input.GetKey (KeyCode.RightArrow)) {
					//if right arrow is pressed the planet rotates one way, the other planet and its duplex rotate with it
					transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * speed1);
					// planet2 and planet2duplex move three times as fast as this planet: 150
					// against 50 degrees per second.
					planet2.transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * speed2);
					planet2duplex.transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * speed2);
				}
				if (Input.GetKey (KeyCode.LeftArrow)) {
					//the same if left arrow is pressed, the result is against the previous one
					transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * -speed1);
					planet2.transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * -speed2);
					planet2duplex.transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * -speed2);
				}
			}
		}
	}
}
