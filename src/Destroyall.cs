using UnityEngine;

public class Destroyall : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Removes whatever enters this trigger. The collider must be marked as a trigger.
	/// </summary>
	void OnTriggerEnter ( Collider  Other )
	{
		Destroy ( Other.gameObject);
	}
}
