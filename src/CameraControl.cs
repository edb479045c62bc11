/*
 * Moves the camera each frame according to the level held by the Controller on the object in sun.
 * At level 1 it orbits the planet it is parented to and looks at that planet. At levels 2, 4 and 6
 * it aims at the sun object and orbits that instead. In these levels the scroll wheel moves the
 * camera along its view direction, and keeping the mouse near a side edge spins it around the
 * current target.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraControl : MonoBehaviour {

	public GameObject sun;
	public GameObject sun2;
	public GameObject sun3;
	public GameObject planet;
	/// <summary>
	/// Sets the automatic orbit at level 1: Time.deltaTime * 2 * -10 gives -20 degrees per second
	/// around world up.
	/// </summary>
	int generic = -10;

	public int correction;
	// Use this for initialization
	void Start () {
		// Parenting makes the camera move with the planet; MoonScript clears this parent when the
		// moon transition begins.
		transform.parent = planet.transform;

	}

	// Update is called once per frame
	void Update () {
		if (sun.GetComponent<Controller> ().level == 1) {
		
			transform.position = planet.transform.position + (transform.position - planet.transform.position);
			transform.LookAt (planet.transform.position);
			transform.RotateAround(planet.transform.position, Vector3.up, Time.deltaTime * 2 * generic);
			if (Input.GetAxis ("Mouse ScrollWheel") > 0) {
				transform.Translate (Vector3.forward * Time.deltaTime * 100);
			}
			if (Input.GetAxis ("Mouse ScrollWheel") < 0) {
				transform.Translate (Vector3.forward * Time.deltaTime * -100);
			}
			// Edge scrolling: on a 1920-pixel-wide screen the right zone starts past x = 1728 and
			// the left zone below x = 192, each turning 50 degrees per second in opposite
			// directions.
			if (Input.mousePosition.x > (Screen.width * 0.9)) {
				transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * -(50));
			}
			if (Input.mousePosition.x < (Screen.width * 0.1)) {
				transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * 50);
			}
		} else if (sun.GetComponent<Controller> ().level == 2 ) {
			// The target is whatever sun currently holds; Controller reassigns it to the Sun2 and
			// Sun3 tagged objects, so levels 4 and 6 aim at those.
			transform.LookAt (sun.transform.position);
			if (Input.GetAxis ("Mouse ScrollWheel") > 0) {
				transform.Translate (Vector3.forward * Time.deltaTime * 100);
			}
			if (Input.GetAxis ("Mouse ScrollWheel") < 0) {
				transform.Translate (Vector3.forward * Time.deltaTime * -100);
			}
			if (Input.mousePosition.x > (Screen.width * 0.9)) {
				transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * -(50));
			}
			if (Input.mousePosition.x < (Screen.width * 0.1)) {
				transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * 50);
			}
		}else if (sun.GetComponent<Controller> ().level == 3) {
			
		} else if (sun.GetComponent<Controller> ().level == 4) {
			transform.LookAt (sun.transform.position);
			if (Input.GetAxis ("Mouse ScrollWheel") > 0) {
				transform.Translate (Vector3.forward * Time.deltaTime * 100);
			}
			if (Input.GetAxis ("Mouse ScrollWheel") < 0) {
				transform.Translate (Vector3.forward * Time.deltaTime * -100);
			}
			if (Input.mousePosition.x > (Screen.width * 0.9)) {
				transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * -(50));
			}
			if (Input.mousePosition.x < (Screen.width * 0.1)) {
				transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * 50);
			}

		} else if (sun.GetComponent<Controller> ().level == 6) {
			transform.LookAt (sun.transform.position);
			if (Input.GetAxis ("Mouse ScrollWheel") > 0) {
				transform.Translate (Vector3.forward * Time.deltaTime * 100);
			}
			if (Input.GetAxis ("Mouse ScrollWheel") < 0) {
				transform.Translate (Vector3.forward * Time.deltaTime * -100);
			}
			if (Input.mousePosition.x > (Screen.width * 0.9)) {
				transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * -(50));
			}
			if (Input.mousePosition.x < (Screen.width * 0.1)) {
				transform.RotateAround (sun.transform.position, Vector3.up, Time.deltaTime * 50);
			}
		}
	}
}
