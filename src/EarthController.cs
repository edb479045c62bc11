/*
 * Highlights one of the orbit sprites to match whichPlanet, which the up and down arrows move
 * within 1 to planetNumber. MoonScript reads whichPlanet to choose which moon the left and right
 * arrows steer.
 */
using UnityEngine;

public class EarthController : MonoBehaviour {
	public GameObject orbit1;
	public GameObject orbit2;
	public GameObject orbit3;
	SpriteRenderer sr1;
	SpriteRenderer sr2;
	SpriteRenderer sr3;
	public int whichPlanet = 1;
	public int planetNumber = 2;
	public int level = 1;
	
	// Use this for initialization
	void Start () {
		sr1 = orbit1.GetComponent<SpriteRenderer> ();
		sr2 = orbit2.GetComponent<SpriteRenderer> ();
		sr3 = orbit3.GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {

		//arrow controlkeys for map
		if (Input.GetKeyDown (KeyCode.UpArrow) && whichPlanet < planetNumber) {
			
			whichPlanet++;

		}
		if (Input.GetKeyDown (KeyCode.DownArrow) && whichPlanet > 1) {
			
			whichPlanet--;
		}
		// Only the values 1 and 2 recolour; if planetNumber is raised so whichPlanet reaches 3,
		// the colours stay as they were.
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

	}
}
