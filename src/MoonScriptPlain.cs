using UnityEngine;

/// <summary>
/// Moon that just circles its planet at 10 degrees per second.
/// </summary>
public class MoonScriptPlain : MonoBehaviour {
	public GameObject planet;
	int generic = 10;
	// Use this for initialization
	void Start () {
		// Parenting lets the moon follow the planet's orbit.
		transform.parent = planet.transform;
	}

	// Update is called once per frame
	void Update () {
		transform.position = planet.transform.position + (transform.position - planet.transform.position);
		transform.RotateAround (planet.transform.position, Vector3.up, Time.deltaTime * generic);
	}
}
