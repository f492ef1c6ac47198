/*
 * Builds the level ahead as this object enters tagged triggers. A CreateSet or CreateCave trigger
 * that has a parent spawns a Set prefab at the parent's position, named Set plus numb, and
 * destroys the set numbered two back. Caves always load Set1, while CreateSet loads Set plus num.
 * CreateSet turns the point light on and Cave turns it off.
 */
using UnityEngine;

public class createworld : MonoBehaviour {
	
	GameObject Lights;
	GameObject[] Sets;
	
	public int num, numb;
	
	// Use this for initialization
	void Start () 
	{
		numb = 2;
		num = 3;
		
		Lights = GameObject.Find("Point light");
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if(num > 5)
		{
			// After Set5 is loaded num reaches 6, and the integer Random.Range excludes 5, so num
			// restarts at 2, 3 or 4.
			num = Random.Range(2,5);

		}
	}
	    
	void OnTriggerEnter(Collider Other )
	{
		
		if(Other.gameObject.tag == "CreateCave")
		{
			if(Other.gameObject.transform.parent != null)
			{
				PlayerAnimations.OnceOnly = false;
			
				Destroy(Other.gameObject);
				// For example, with numb at 4 this removes Set2, keeps Set3 and adds Set4.
				Destroy(GameObject.Find("Set" + (numb-2)));
			
				GameObject go2 = Instantiate(Resources.Load("Set" + 1), Other.gameObject.transform.parent.position, Quaternion.identity)
					as GameObject;	
            	        go2.gameObject.name = "Set" + numb;
				numb++;	
			}	
		}
		
		if(Other.gameObject.tag == "CreateSet")
		{
			PlayerAnimations.OnceOnly = false;
			if(Other.gameObject.transform.parent != null)
			{	
				Lights.GetComponent<Light>().enabled = true;
				
				Destroy(Other.gameObject);
				Destroy(GameObject.Find("Set" + (numb-2)));
				Destroy(GameObject.Find("Set"));
				
				GameObject go3 = Instantiate(Resources.Load("Set" + num),Other.gameObject.transform.parent.position, Quaternion.identity)
					as GameObject;	
            	        go3.gameObject.name = "Set" + numb;
				
				num++;
                numb++;
                 
			}	
		}
		
		if(Other.gameObject.tag == "DestroySet")
		{
			Destroy(Other.gameObject);
		}
		
		if(Other.gameObject.tag == "Cave")
		{
			Lights.GetComponent<Light>().enabled = false;
		}
	}    	
}
