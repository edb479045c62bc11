/*
 * Keeps an orbit highlight in step with whichPlanet, which the up and down arrows move between 1
 * and planetNumber, and slowly spins its object about its up axis. Holding Space sets next. At
 * level 3 that resets the selection to the first planet and, after 100 such frames, moves to level
 * 4.
 */
using UnityEngine;

public class Controller_2 : MonoBehaviour {
	public int level ;
	public GameObject orbit1;
	public GameObject orbit2;
	public GameObject orbit3;
	public bool next;
	int counter;
	public int whichPlanet = 1;
	public int planetNumber = 2;
	SpriteRenderer sr1;
	SpriteRenderer sr2;
	SpriteRenderer sr3;

	// Use this for initialization
	void Start () {
		sr1 = orbit1.GetComponent<SpriteRenderer> ();
		sr2 = orbit2.GetComponent<SpriteRenderer> ();
		sr3 = orbit3.GetComponent<SpriteRenderer> ();
		level = 1;
		next = false;
		counter = 0;
	}

	// Update is called once per frame
	void Update () {
		transform.Rotate (Vector3.up * Time.deltaTime * 5);

		//arrow controlkeys for map
		if (Input.GetKeyDown (KeyCode.UpArrow) && whichPlanet < planetNumber) {

			whichPlanet++;

		}
		if (Input.GetKeyDown (KeyCode.DownArrow) && whichPlanet > 1) {

			whichPlanet--;
		}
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


		//If Space is pressed when we are in the first planet
		if (Input.GetKey(KeyCode.Space)) {
			// GetKey is true while Space is held, and next stays set until level 4 is reached.
			next = true;
		}
		if (level == 3 && next) {
			whichPlanet = 1;
			counter++;
			// counter is not reset afterwards, so this step to level 4 can happen only once.
			if (counter == 100) {
				level = 4;
				next = false;
			}
		}
	}
}
