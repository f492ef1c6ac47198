using UnityEngine;

public class TrigTest : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only prints a message to the console.
	/// </summary>
	public void Clicks()
	{
		print ("Clicked");
	}
}
