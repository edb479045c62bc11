using UnityEngine;

/// <summary>
/// Circles the sun at 10 degrees per second.
/// </summary>
public class PlanetPlain : MonoBehaviour {
	public GameObject sun;
	int generic = 10;
	// Use this for initialization
	void Start () {
		generic = 10;
	}

	// Update is called once per frame
	void Update () {
		transform.RotateAround(sun.transform.position, Vector3.up, Time.deltaTime * generic);
	}
}
