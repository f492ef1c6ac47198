using UnityEngine;

public class roadmove : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	
	
	}
	
	// Update is called once per frame
	void Update () 
		{
		// Moves the road toward the player at 6 units per second, or 7 once count passes 25, and
		// only while PMove is set.
		if(Jump.PMove && Jump.count <= 25)
		transform.Translate(-Vector3.forward * Time.deltaTime*6);
			
		if(Jump.PMove && Jump.count > 25)
		transform.Translate(-Vector3.forward * Time.deltaTime*7);
	}
                        
}
