using UnityEngine;

public class Camera123 : MonoBehaviour {

	// Use this for initialization
	 GameObject CamCube ;
	void Start ()
	{
		  CamCube = GameObject.Find (  "CamCube");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Copies CamCube's pose every frame. CamCube must exist when Start runs.
		transform.position = new Vector3 ( CamCube.transform.position.x, CamCube.transform.position.y, CamCube.transform.position.z);
		transform.eulerAngles = new Vector3( CamCube.transform.eulerAngles.x,CamCube.transform.eulerAngles.y, CamCube.transform.eulerAngles.z);
	}

}
