using UnityEngine;

/* 
	This is a second planet for use in Mystory All.
	It is wide in orbit and has other planets circling with it.
*/

public class PlanetScript_2 : MonoBehaviour {
	//Speed of the planet's orbit
	private int speed1 = 75;
	/// <summary>
	/// planet2 turns at twice the rate of this planet and planet3, so pressing a key changes their
	/// spacing along the orbit.
	/// </summary>
	private int speed2 = 150;
	private int speed3 = 75;
	public GameObject sun;

	//For planet 2
	public GameObject planet2;
	public GameObject planet3;

	private int speed1_1;
	/// <summary>
	/// speed2_3 and speed3_3 are never assigned or read here.
	/// </summary>
	private int speed2_3;
	private int speed3_3;

	//Default speed of the planet if no hit on the map
	private int generic = 10;

	//Global Mask for Raycasting - used to prevent the planet's raycasts from hitting a planet
	private int mask = 256;

	//For camera movement
	public GameObject camera1;
	/// <summary>
	/// Swapped for the object named "Camloc3_3" once three hits are seen, and it stays that way
	/// after.
	/// </summary>
	public GameObject cameraloc;

	//Bool that says if the 3rd ray actually hit something
	private bool hit3 = false;
	
	//The raytracer itself. This uses RaycastHits. Raytracer code is read below
	private Ray detector;

	// Use this for initialization
	void Start () {
		//Starts the intial planet rotation since 1 cannot be bothered to make a seperate "planetscript" for each planet
		transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * 100000);
		// Cleared on start so the level 7 camera move waits for a fresh three-hit raycast.
		hit3 = false;
	}
	
	// Update is called once per frame
	void Update () {

		//Sets the default planet rotation speed
		transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * generic);

		//------------------------------------------------
		//NEXT LOCATION RAYTRACING
		//Creates a new ray with a position at the planet's position. Direction is the planet's position - sun's position.
		detector = new Ray(transform.position, transform.position - sun.transform.position); 

		//We create an array of RaycastHits. This handles hits we get from our Ray above. Mask can be applied here as well.
		RaycastHit[] hits = Physics.RaycastAll(detector, 50f, mask);

		//Check if we have 2 hits while NOT on the "planet level with both planets"
		//When the hit amounts reach 2, we switch "level" to 5
		if(hits.Length == 2 && sun.GetComponent<Controller>().level != 6 && sun.GetComponent<Controller>().level != 7 && sun.GetComponent<Controller>().level != 8 ){
			// Both level 5 and the camera move hold back while Controller.next is set.
			if(sun.GetComponent<Controller>().level != 6 && !sun.GetComponent<Controller>().next){
				// Reassigned every frame while the ray meets exactly two objects, so the
				// Controller's level stays pinned at 5.
				sun.GetComponent<Controller>().level = 5;

				//Set up the camera movement to see TWO planets at once
				camera1.transform.position = Vector3.Lerp(camera1.transform.position, cameraloc.transform.position, 0.05f);
				// Lerp by 0.05 covers 5% of the remaining gap each frame, so the camera eases in
				// and slows near the target.
				camera1.transform.rotation = Quaternion.Lerp(camera1.transform.rotation, cameraloc.transform.rotation, 0.05f);
				camera1.GetComponent<Camera>().fieldOfView = Mathf.Lerp(camera1.GetComponent<Camera>().fieldOfView, 80, 0.05f);
			}
			//End of NOT LEVEL 6 special case
		}
		else{
			//Further down the line's second planet check. This checks if the third hit was seen, then proceeds with the camera moving.
			if(hit3){
				// hit3 stays true once set, so this runs every frame the ray does not hit two
				// objects, until level 8 or next stops it.
				if(sun.GetComponent<Controller>().level != 8 && !sun.GetComponent<Controller>().next){
					// GameObject.Find searches the scene by name every frame and returns null if
					// no object has that name.
					cameraloc = GameObject.Find("Camloc3_3");
					sun.GetComponent<Controller>().level = 7;
					// A rate of 0.02 makes this move slower than the level 5 move at 0.05.
					Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, cameraloc.transform.position, 0.02f);
					Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, cameraloc.transform.rotation, 0.02f);
					Camera.main.GetComponent<Camera>().fieldOfView = Mathf.Lerp(Camera.main.GetComponent<Camera>().fieldOfView, 80 , 0.02f);
				}
				//End of Level != 8 Check Statement
			}
			//End if Hit3 is TRUE
		}
		//End of RayTracing


		//If we are on the fourth level, do this: 
		if(sun.GetComponent<Controller>().level == 4){
			// Only the first planet's keys move this script; the other planets are driven through
			// planet2 and planet3 here.
			if(sun.GetComponent<Controller>().whichPlanet == 1){
				//Right Key Controls
				if(Input.GetKey(KeyCode.RightArrow))
				{
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1);
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2);
					planet3.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3);
				}

				//Left Key Controls
				if(Input.GetKey(KeyCode.LeftArrow))
				{
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1 * (-1));
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2 * (-1));
					planet3.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3 * (-1));
				}
			}
		}
		//End of level 4 code

		//Check for 3 hit in this raycast. If we have gotten 3 we can move on to the next camera (since we know there are 3 planets rotating)
		if(hits.Length == 3){
			// Set after the camera check above, so a three-hit frame takes effect on the next
			// frame's Update.
			hit3 = true;
		}

		//If we are on the sixth level, do this: 
		if(sun.GetComponent<Controller>().level == 6){
			// Same controls as level 4, so level 6 lets the player move this group again.
			if(sun.GetComponent<Controller>().whichPlanet == 1){
				//Right Key Controls
				if(Input.GetKey(KeyCode.RightArrow))
				{
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1);
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2);
					planet3.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3);
				}

				//Left Key Controls
				if(Input.GetKey(KeyCode.LeftArrow))
				{
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1 * (-1));
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2 * (-1));
					planet3.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3 * (-1));
				}
			}
		}
		//End of level 6 code
	}
}
