/*
 * Places enemies at marker cubes when a trigger tagged Left, whose parent is named after a
 * direction, enters this object. Update looks up the templates obj0 to obj2 every frame.
 * OnTriggerEnter copies the positions of the 29 markers named for that direction and instantiates
 * enemies at the first ones.
 */
using System;
using UnityEngine;

public class Randomm2: MonoBehaviour{
	GameObject[] enemies;
	public Vector3[] positions;
	float[] Posx;
	// Use this for initialization
	void Start ()
	{
		enemies = new GameObject[3];
		Posx = new float[3];
		Posx [0] = transform.position.z + 3f;
		Posx [1] = transform.position.z;
		Posx [2] = transform.position.z - 3f;
		positions = new Vector3[30];
	}
	
	// Update is called once per frame
	void Update ()
	{
		for (int i = 0; i < 3; i++) {
			enemies [i] = GameObject.Find ("obj" + i);
		}
	}
	void OnTriggerEnter(Collider Other){
		if (Other.gameObject.tag == "Left") {
			if(Other.gameObject.transform.parent!=null){

				Destroy(Other.gameObject);
				switch(Other.gameObject.transform.parent.name) {
					case "NegX":
					for(int i=0;i<29;i++){
						positions[i] = GameObject.Find("Cube"+i).transform.position;
					}
					// The loop bound calls Random.Range(20,29) on every check, so the count is
					// re-rolled each pass. Only positions 0 to 28 are filled.
					for(int i=0;i<UnityEngine.Random.Range(20,29);i++){
						Instantiate(enemies[UnityEngine.Random.Range(0,3)],positions[i],Quaternion.Euler(0f,-90f,0f));
						// Collisions2 is reset to 0 for each enemy spawned in the NegX and PosZ
						// cases.
						PlayerCollision.Collisions2 = 0;
					}
					break;
					case "PosZ":
					for(int i=0;i<29;i++){
						positions[i] = GameObject.Find("Cubee"+i).transform.position;
					}
					for(int i=0;i<UnityEngine.Random.Range(20,29);i++){
						// Range(0,2) picks only obj0 or obj1 here, while NegX picks from all
						// three.
						Instantiate(enemies[UnityEngine.Random.Range(0,2)],positions[i],Quaternion.Euler(0f,0f,0f));
						PlayerCollision.Collisions2 = 0;
					}
					break;
					case "PosX":
					for(int i=0;i<29;i++){
						positions[i] = GameObject.Find("Cubeee"+i).transform.position;
					}
					for(int i=0;i<UnityEngine.Random.Range(20,29);i++){
						Instantiate(enemies[UnityEngine.Random.Range(0,2)],positions[i],Quaternion.Euler(0f,90f,0f));
						
					}
					break;
					default:
					break;
				}
			}
		}
	}
}
