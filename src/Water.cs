using UnityEngine;

public class Water : MonoBehaviour {
	public float Offsetspeed = .05f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scrolls the texture diagonally. At 0.05 per second, one full repeat takes 20 seconds.
		float o = Time.time * Offsetspeed;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector3(o,o, 0);
	}
}
