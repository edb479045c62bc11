using UnityEngine;

public class RingScript : MonoBehaviour {
	public GameObject planet;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Copies only the position, not the rotation, in FixedUpdate, so the ring can trail the
		// planet for a frame when it moves in Update.
		transform.position = planet.transform.position;
	}
}
