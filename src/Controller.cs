/*
 * Runs the level state machine that the camera, planet and moon scripts read through the public
 * level field, and highlights the selected orbit sprite. Levels 3, 5 and 7 wait three seconds,
 * then glide the camera toward a location for a fixed number of frames before snapping it there
 * and moving on to 4, 6 or 8. Level 8 swings all three suns around one point while growing them.
 * The arrow keys move whichPlanet between 1 and planetNumber.
 */
using UnityEngine;

public class Controller : MonoBehaviour {
	public int level ;
	public GameObject orbit1;
	public GameObject orbit2;
	public GameObject orbit3;
	public GameObject camera1;

	public GameObject cameraloc;
	public bool next;
	public bool next2;
	GameObject sun1;
	GameObject sun2;
	GameObject sun3;
	int counter;
	float timer;
	public int whichPlanet = 1;
	public int planetNumber = 2;

	SpriteRenderer sr1;
	SpriteRenderer sr2;
	SpriteRenderer sr3;
	/// <summary>
	/// Layer mask applied at level 8; 32 is bit 5, so the camera then draws only layer 5.
	/// </summary>
	int finalmask = 32; //32

	Vector3 centroid;
	float speed;
	Vector3 size1;
	Vector3 size2;
	Vector3 size3;

	// Use this for initialization
	void Start () {
		sr1 = orbit1.GetComponent<SpriteRenderer> ();
		sr2 = orbit2.GetComponent<SpriteRenderer> ();
		sr3 = orbit3.GetComponent<SpriteRenderer> ();
		level = 1;
		next = false;
		next2 = false;
		counter = 0;
		timer = 3f;
		sun1 = GameObject.Find ("Sun");
		sun2 = GameObject.Find ("Sun_2");
		sun3 = GameObject.Find ("Sun_3");
		// Target sizes for level 8 are three times each sun's starting scale, captured here before
		// anything rescales them.
		size1 = 3 * sun1.transform.localScale;
		size2 = 3 * sun2.transform.localScale;
		size3 = 3 * sun3.transform.localScale;
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			Application.Quit ();
		}
		transform.Rotate (Vector3.up * Time.deltaTime * 5);
		if (level == 1) {
			// 256 + 256 = 512 is bit 9, limiting the view to layer 9 at level 1; level 2 uses -1
			// to draw every layer. Other levels keep whatever mask was last set.
			camera1.GetComponent<Camera> ().cullingMask = (256 + 256);
		} else if (level == 2) {
			camera1.GetComponent<Camera> ().cullingMask = -1;
		}

		//arrow controlkeys for map
		if (Input.GetKeyDown (KeyCode.UpArrow) && whichPlanet < planetNumber) {

			whichPlanet++;

		}
		if (Input.GetKeyDown (KeyCode.DownArrow) && whichPlanet > 1) {
			
			whichPlanet--;
		}

		// The selected orbit gets (86, 55, 55) and the rest get (58, 58, 86); a whichPlanet
		// outside 1 to 3 changes no colour.
		if (whichPlanet == 1) {
			sr1.color = new Color32 (86, 55, 55, 255);
			sr2.color = new Color32 (58, 58, 86, 255);
			sr3.color = new Color32 (58, 58, 86, 255);
		}

		if (whichPlanet == 2) {
			
			sr1.color = new Color32 (58, 58, 86, 255);
			sr2.color = new Color32 (86, 55, 55, 255);
			sr3.color = new Color32 (58, 58, 86, 255);

		}
		if (whichPlanet == 3) {

			sr1.color = new Color32 (58, 58, 86, 255);
			sr2.color = new Color32 (58, 58, 86, 255);
			sr3.color = new Color32 (86, 55, 55, 255);

		}

		if (level == 3 || level == 5 || level == 7 ) {
			timer = timer - Time.deltaTime;
		}
		// After three seconds spent in level 3, 5 or 7, next becomes true and the timer refills.
		// Next then stays true until a transition below clears it. PlanetScript's camera nudging
		// checks next, so control of the camera passes here.
		if (timer < 0) {
			next = true;
			timer = 3f;
		}
		if (level == 3 && next) {
			//When we want to start moving to the new location, camera is given new position
			camera1.transform.position = Vector3.Lerp (camera1.transform.position, cameraloc.transform.position, 0.05f);
			camera1.transform.rotation = Quaternion.Lerp (camera1.transform.rotation, cameraloc.transform.rotation, 0.05f);

			camera1.GetComponent<Camera> ().fieldOfView = Mathf.Lerp (camera1.GetComponent<Camera> ().fieldOfView, 80f, 0.03f);
			counter++;
			//After 100 cycles reposition camera
			if (counter == 100) {
				// Hands the camera over: its CameraControl now targets the Sun2 object, whose own
				// Controller is set to level 4 with three selectable planets.
				camera1.GetComponent<CameraControl> ().sun = GameObject.FindGameObjectWithTag("Sun2");
				GameObject.FindGameObjectWithTag ("Planet2").GetComponent<PlanetScript_2> ().camera1= camera1;
				camera1.GetComponent<CameraControl> ().sun.GetComponent<Controller> ().level = 4;
				camera1.GetComponent<CameraControl> ().sun.GetComponent<Controller>().planetNumber = 3;
				camera1.transform.position = cameraloc.transform.position;
				level = 4;
				next = false;
				counter = 0;
			}
		} else if (level == 5 && next) {
			//When we want to start moving to the new location, camera is given new position
			cameraloc = GameObject.Find ("Camloc2_3");
			print (cameraloc.transform.position);
			Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, cameraloc.transform.position, 0.05f);
			Camera.main.transform.rotation = Quaternion.Lerp (Camera.main.transform.rotation, cameraloc.transform.rotation, 0.05f);

			counter++;
			//After 200 cycles reposition camera
			if (counter == 200) {
				Camera.main.GetComponent<CameraControl> ().sun = GameObject.FindGameObjectWithTag("Sun3");
				GameObject.FindGameObjectWithTag ("Planet3").GetComponent<PlanetScript_2> ().camera1= camera1;
				Camera.main.GetComponent<CameraControl> ().sun.GetComponent<Controller> ().level = 6;
				Camera.main.GetComponent<CameraControl> ().sun.GetComponent<Controller>().planetNumber = 3;
				Camera.main.transform.position = cameraloc.transform.position;
				level = 6;
				next = false;
				counter = 0;
			}
		} else if ( level == 7 && next) {
			//When we want to start moving to the new location, camera is given new position
			cameraloc = GameObject.Find ("Camera2");
			Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, cameraloc.transform.position, 0.05f);
			Camera.main.transform.rotation = Quaternion.Lerp (Camera.main.transform.rotation, cameraloc.transform.rotation, 0.05f);
			camera1.GetComponent<Camera> ().fieldOfView = Mathf.Lerp (camera1.GetComponent<Camera> ().fieldOfView, 66.4f, 0.05f);
			 
			counter++;
			//After 150 cycles reposition camera
			if (counter == 150) {
				Camera.main.transform.position = cameraloc.transform.position;
				Camera.main.transform.rotation = cameraloc.transform.rotation;

				Camera.main.GetComponent<Camera> ().cullingMask = finalmask;
				level = 8;
				next = false;
				counter = 0;
			}
		} else if (level == 8) {
			centroid = new Vector3 (180,0,312);
			// Lerp with fixed arguments always yields 1 + 499 * 0.005 = 3.495, so the suns turn at
			// about 3.5 degrees per second around (180, 0, 312).
			speed = Mathf.Lerp (1, 500, 0.005f);
			sun1.transform.RotateAround (centroid, Vector3.up, Time.deltaTime * speed);
			sun2.transform.RotateAround (centroid, Vector3.up, Time.deltaTime * speed);
			sun3.transform.RotateAround (centroid, Vector3.up, Time.deltaTime * speed);
			sun1.transform.localScale = Vector3.Lerp (sun1.transform.localScale, size1, 0.05f);
			sun2.transform.localScale = Vector3.Lerp (sun2.transform.localScale, size2, 0.05f);
			sun3.transform.localScale = Vector3.Lerp (sun3.transform.localScale, size3, 0.05f);

		}
	}
}
