/*
 * Orbits this moon around its planet and watches for a layer-9 object lying outward from the
 * planet. For the next 200 frames with a hit it hides all three moons, unparents the camera and
 * eases it toward cameraloc, holding the sun's Controller at level 0. It then sets level 2. At
 * level 1 the arrow keys spin the chosen moon together with moon2.
 */
using UnityEngine;

public class MoonScript : MonoBehaviour {
	public GameObject sun;
	public GameObject planet;
	public GameObject moon2;
	public GameObject moon3;
	public GameObject camera1;
	public GameObject cameraloc;
	Ray detector;
	int counter;

	int mask = 512;
	int generic = 10;
	int speed1 = 100;
	int speed2 = 50;
	int speed3 = 200;

	// Use this for initialization
	void Start () {
		transform.parent = planet.transform;
		counter = 0;
	}
	// Update is called once per frame
	void Update () {
		// The ray starts at the moon, points away from the planet, reaches 50 units and tests only
		// layer 9 (mask 512).
		detector = new Ray (transform.position, transform.position - planet.transform.position);


		RaycastHit[] hit =Physics.RaycastAll(detector,50,mask);
		transform.position = planet.transform.position + (transform.position - planet.transform.position);
		transform.RotateAround(planet.transform.position, Vector3.up, Time.deltaTime * generic);
		print (hit.Length);
		// Level 0 is written every frame of the transition, which blocks the arrow handling below.
		// On the 200th frame level becomes 2 right after. At 1% a frame, about 0.99^200 ≈ 13% of
		// the camera's starting gap is still left then.
		if (hit.Length > 0 && counter < 200) {
			GetComponent<MeshRenderer> ().enabled = false;
			moon2.GetComponent<MeshRenderer> ().enabled = false;
			moon3.GetComponent<MeshRenderer> ().enabled = false;
			camera1.GetComponent<Camera> ().cullingMask = -1;
			camera1.transform.position = Vector3.Lerp (camera1.transform.position, cameraloc.transform.position, 0.01f);
			camera1.transform.rotation = Quaternion.Lerp (camera1.transform.rotation, cameraloc.transform.rotation, 0.01f);
			counter++;
			sun.GetComponent<Controller> ().level = 0;
			camera1.transform.parent=null; 
			if (counter == 200) {
				sun.GetComponent<Controller>().level = 2;
			}
		}



		if (sun.GetComponent<Controller> ().level == 1) {
			if (planet.GetComponent<EarthController> ().whichPlanet == 1) {
				if (Input.GetKey (KeyCode.RightArrow)) {
					// With planet 1 chosen this moon turns 50 and moon2 100 degrees per second
					// while an arrow is held; with planet 2 this moon uses 200.
					transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * speed2);
					moon2.transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * speed1);
				}
				if (Input.GetKey (KeyCode.LeftArrow)) {
					transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * -speed2);
					moon2.transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * -speed1);
				}
			} else if (planet.GetComponent<EarthController> ().whichPlanet == 2) {
				if (Input.GetKey (KeyCode.RightArrow)) {
					transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * speed3);
					moon2.transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * speed1);
				}
				if (Input.GetKey (KeyCode.LeftArrow)) {
					transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * -speed3);
					moon2.transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * -speed1);
				}
			}
		} else if (sun.GetComponent<Controller> ().level == 2) {
			
		}
	}
}
