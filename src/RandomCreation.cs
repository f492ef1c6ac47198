/*
 * Spawns rows of three obstacles when a trigger tagged Left, whose parent is named after a
 * direction, enters this object. Start finds the templates obj0 to obj2. Whenever RandomNumPatrn
 * is set, Update refills RandomNumbers_List with a shuffled order of 0 to 2. OnTriggerEnter uses
 * that order for the columns of every row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomCreation: MonoBehaviour{
	public float timer;
	public List<int> RandomNumbers_List = new List<int> ();
	GameObject[] Objects;
	float xvalue;
	float zvalue;
	float angle;
	float sign;
	float xvalue2;
	float zvalue2;
	float sign2;
	int L;
	int S;
	int y;
	int x;
	int PosZ;
	bool RandomNumPatrn = true;
	
	// Use this for initialization
	void Start ()
	{
		Objects = new GameObject[3];
		Objects [0] = GameObject.Find ("obj0");
		Objects [1] = GameObject.Find ("obj1");
		Objects [2] = GameObject.Find ("obj2");
	}
	
	void Update ()
	{
		if (RandomNumPatrn) {
			RandomNumbers_List.Clear ();
			foreach (int i in UniqueRandom(0,3)) {
				RandomNumbers_List.Add(i);
			}
			RandomNumPatrn = false;
		}
	}
	/// <summary>
	/// Yields each integer in the range exactly once, in random order, by drawing without
	/// replacement. For example, (0,3) starts with [0,1,2], and drawing index 1 yields 1 and leaves
	/// [0,2].
	/// </summary>
	IEnumerable<int> UniqueRandom(int minInclusive,int maxExclusive)
	{
		List<int> candidates = new List<int>();
		for (int i = minInclusive; i < maxExclusive; i++)
		{
			candidates.Add(i);
		}
		System.Random rnd = new System.Random();
		while (candidates.Count > 0)
		{
			int index = rnd.Next(candidates.Count);
			yield return candidates[index];
			candidates.RemoveAt(index);
		}      

	}
	void ObstaclesCreation(int NoOfSets){
		for (int i = 0; i < NoOfSets; i++) {
		}
	}
	void OnTriggerEnter(Collider Other){
		if (Other.gameObject.tag == "Left") {
			if(Other.gameObject.transform.parent!=null){
				// Integer Range(2,5) excludes 5, so L is 2, 3 or 4, and L-1 rows are placed.
				L = UnityEngine.Random.Range(2,5);
				print(L);
				Destroy(Other.gameObject);
						// Destroy takes effect after the frame, so the parent can still be read
						// here. An unknown parent name keeps the direction values from the
						// previous trigger, which are all zero at first.
						switch(Other.gameObject.transform.parent.name) {
						case "NegX":
							sign = -1;
							xvalue = 430;
							xvalue2 = 0;
							zvalue = 1;
							zvalue2 = 0;
							angle = -90;
							break;
						case "PosZ":
							sign = 1; 
							xvalue = 0;
							xvalue2 = 430;
							zvalue = 0;
							zvalue2 = 1;
							angle = 90;
							break;
						case "PosX":
							sign = 1;
							xvalue = 430;
							xvalue2 = 0;
							zvalue = 1;
							zvalue2 = 0;
							angle = -180;
							break;
						default:
					break;
				}
				x = 1;
				while(x < L) {
					y = 0;
					PosZ = -3;
					while(y < 3 ) {
						// The reshuffle only happens on the next Update, so all rows from this
						// trigger share one column order.
						RandomNumPatrn = true;
						// Rows sit at fractions x/L of 430 units along the path, and the columns
						// are offset -3, 0 and 3 sideways. Example for NegX with L 3: row 1 is at
						// parent.x - 143.3 and row 2 at parent.x - 286.7.
						Instantiate(Objects[RandomNumbers_List[y]],new Vector3((Other.gameObject.transform.parent.position.x + sign * xvalue* x / L + zvalue2 * PosZ), Other.gameObject.transform.parent.position.y,Other.gameObject.transform.parent.position.z + sign * xvalue2 *x/ L + zvalue*PosZ),Quaternion.Euler(0f,angle,0f));
						PosZ = PosZ + 3;
						y ++;
					}
					x ++;
				}
			}
		}
	}
}
