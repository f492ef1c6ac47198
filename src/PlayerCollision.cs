/*
 * Counts Positives-tagged pickups up and Negatives-tagged ones down in a static total, destroying
 * each object touched. Update resets any negative total to zero on the next frame.
 */
using UnityEngine;

public class PlayerCollision : MonoBehaviour {
	public static float Positives=0;
	public static float Collisions=0;
	public static float Collisions2=0; 
	// Use this for initialization
	void Start () {
		Positives=0;
	}
	
	// Update is called once per frame
	void Update () {
	 if (Positives < 0)
		{
		  	Positives=0;	
		}
	}

	void OnTriggerEnter(Collider other)
		{
		if (other.gameObject.tag == "Positives")
	    		{
		    	Positives=Positives+1;
			 
		 		Destroy(other.gameObject);
			
	    		}

		if (other.gameObject.tag == "Negatives")
	    		{
		    	Positives=Positives-1;
			 
		 		Destroy(other.gameObject);
			
	    		}
	}


	}
