using UnityEngine;

public class lookatSun : MonoBehaviour {
	
	
	//Lookat the sun itself
	public GameObject sun;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Points forward at the sun every frame as the object moves.
		transform.LookAt(sun.transform.position);
	}
}
