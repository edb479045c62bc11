using UnityEngine;

/// <summary>
/// Orbits this planet around the sun each frame and, on levels 4 and 6, turns it with its linked
/// planets from the arrow keys.
/// </summary>
public class PlanetScript3 : MonoBehaviour {
	//Speed of the planet's orbit
	private int speed1 = 75;
	/// <summary>
	/// planet1 turns at speed1 and planet2 at speed2 while the second planet is chosen; both are
	/// 75, so they keep step with each other.
	/// </summary>
	private int speed2 = 75;
	//Manually reverse the rotation speed. Plug in a positive int here and negate it in the Code Below
	private int speed3 = 225;
	public GameObject sun;
	public GameObject planet1;
	public GameObject planet2;
	public GameObject planet4;

	/// <summary>
	/// Never assigned, so it stays 0 and planet1 does not turn from the arrow keys while the third
	/// planet is chosen.
	/// </summary>
	private int speed1_1;
	private int speed2_1 = 75;
	//Reverse the rotation speed. Plug in a positive int here and it will perform the opposite action
	private int speed3_1 = 75;

	//Default speed of the planet if no hit on the map
	private int generic = 10;

	//Global Mask for Raycasting
	private int mask = 256;

	private Ray detector;



	// Use this for initialization
	void Start () {
		// Resets the idle orbit to 10 degrees per second when the scene starts.
		generic = 10;
	}
	
	// Update is called once per frame
	void Update () {
		// Idle orbit runs every frame on every level, before any key input is added on top.
		transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * generic);
		

		//If we are on the fourth level, do this: 

		if(sun.GetComponent<Controller>().level == 4){
			
			//If we are on the SECOND planet, do this:
			if(sun.GetComponent<Controller>().whichPlanet == 2){
				//Right Key --> Reverse Rotation of planets at speed speed3 ==> seen with positive speed3
				if(Input.GetKey(KeyCode.RightArrow))
				{
					// Multiplying by Time.deltaTime makes the speed degrees per second, so at
					// speed3 = 225 and 60 fps this is about 3.75 degrees a frame.
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3);
					planet1.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1);
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2);
				}
				
				//Left Key --> Should bring the rings back to a forward rotation ==> speed3 turn negative
				if(Input.GetKey(KeyCode.LeftArrow))
				{
					// Same turn as the right key with the sign flipped; holding both keys cancels
					// out.
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3 * (-1));
					planet1.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1 * (-1));
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2 * (-1));
				}
			}

			//If we are on the THIRD planet, do this:
			if(sun.GetComponent<Controller>().whichPlanet == 3){
				//Right Key --> Reverse Rotation of planets at speed speed3 ==> seen with positive speed3
				if(Input.GetKey(KeyCode.RightArrow))
				{
					// Third-planet case uses the _1 speeds: this planet and planet2 both turn at
					// 75 degrees per second.
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3_1);
					planet1.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1_1);
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2_1);
				}
				
				//Left Key --> Should bring the rings back to a forward rotation ==> speed3 turn negative
				if(Input.GetKey(KeyCode.LeftArrow))
				{
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3_1 * (-1));
					planet1.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1_1 * (-1));
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2_1 * (-1));
				}
			}
		}
		//End of level 4 code

		//If we are on the sixth level, do this: 
		if(sun.GetComponent<Controller>().level == 6){
			
			//If we are on the SECOND planet, do this:
			if(sun.GetComponent<Controller>().whichPlanet == 2){
				//Right Key --> Reverse Rotation of planets at speed speed3 ==> seen with positive speed3
				if(Input.GetKey(KeyCode.RightArrow))
				{
					// Level 6 repeats the level 4 controls exactly, so a change to one level's
					// speeds should be copied to the other.
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3);
					planet1.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1);
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2);
				}
				
				//Left Key --> Should bring the rings back to a forward rotation ==> speed3 turn negative
				if(Input.GetKey(KeyCode.LeftArrow))
				{
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3 * (-1));
					planet1.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1 * (-1));
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2 * (-1));
				}
			}
			
			//If we are on the THIRD planet, do this:
			if(sun.GetComponent<Controller>().whichPlanet == 3){
				//Right Key --> Reverse Rotation of planets at speed speed3 ==> seen with positive speed3
				if(Input.GetKey(KeyCode.RightArrow))
				{
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3_1);
					planet1.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1_1);
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2_1);
				}
				
				//Left Key --> Should bring the rings back to a forward rotation ==> speed3 turn negative
				if(Input.GetKey(KeyCode.LeftArrow))
				{
					transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed3_1 * (-1));
					planet1.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed1_1 * (-1));
					planet2.transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * speed2_1 * (-1));
				}
			}
		}
		//End of level 6 code

	}
}
