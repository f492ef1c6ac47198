/*
 * Counts seconds since Start. For objects tagged obj0 to obj3 it adds one CubeObjs1 component
 * after 0.5, 1, 1.5 or 2 seconds, and Add stops it from adding again.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

	public float Times;
	public GameObject JetBoat1;
	public bool Add;

	void Start () 
	{	
		JetBoat1 = GameObject.Find(gameObject.name + "/jet boat1");
	
		Times = 0;
		Add = true;
	}
	
	void Update () 
	{	
		Times += Time.deltaTime;
		
		if(gameObject.tag == "obj0")
		{
			if(Times > 0.5f && Add)
			{
				gameObject.AddComponent<CubeObjs1>();
				Add = false;
			}
		}	
		
		if(gameObject.tag == "obj1")
		{
			if(Times > 1f && Add)
			{
				gameObject.AddComponent<CubeObjs1>();
				Add = false;
			}
		}		
		


		if(gameObject.tag == "obj2")
		{
            if(Times > 1.5f && Add)
			{
				gameObject.AddComponent<CubeObjs1>();
				Add = false;
			}
		}	
		
		if(gameObject.tag == "obj3")
		{
			if(Times > 2f && Add)
			{
				gameObject.AddComponent<CubeObjs1>();
				Add = false;
			}
		}	 
		
		
		if(gameObject.tag =="Untagged")
		{
			
		}
		
		// While PlayerAnimations.JetSky1 is 1, this looks up the jet boat1 path under this object
		// and destroys it on every frame.
		if(PlayerAnimations.JetSky1 == 1)
		{
			Destroy(GameObject.Find(gameObject.name + "/jet boat1"));
		}
	}
}
