/*
 * Spawns enemies along a path segment when a trigger tagged Left, whose parent is named after a
 * direction, enters this object. Start finds Enemy0 to Enemy7, and Update builds a shuffled order
 * of 0 to 7. OnTriggerEnter places up to five enemies from that order at even fractions along 430
 * units.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResourcesCreation: MonoBehaviour {
	public List<int> RandomNumbers_List = new List<int> ();
	GameObject[] Enemy;
	int i;
	int Rotation;
	int L;
	float xvalue;
	float zvalue;
	float angle;
	float sign;
	float xvalue2;
	float zvalue2;
	float Val;
	bool RandomNumPatrn = true;
	
	// Use this for initialization
	void Start ()
	{
		Enemy = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			Enemy [i] = GameObject.Find ("Enemy" + i);
		}
	}
	
	void Update ()
	{
		// RandomNumPatrn is never set again, so every trigger reuses the single order drawn on the
		// first frame.
		if (RandomNumPatrn) {
			RandomNumbers_List.Clear ();
			foreach (int i in UniqueRandom(0,8)) {
				RandomNumbers_List.Add(i);
			}
			RandomNumPatrn = false;
		}
	}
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
	void OnTriggerEnter(Collider Other){
		if (Other.gameObject.tag == "Left") {
			if (Other.gameObject.transform.parent != null) {
				Destroy(Other.gameObject);
				switch (Other.gameObject.transform.parent.name) {
				case "NegX":
					// L is 4, 5 or 6, and the loop reads list entries 1 to L-1, so entry 0 is
					// never spawned.
					L = UnityEngine.Random.Range (4, 7);
					Rotation = -90;
					xvalue = 430;
					xvalue2 = 0;
					zvalue = 1;
					zvalue2 = 0;
					sign = -1;
					Val = -1.5f;
					break;
				case "PosZ":
					L = UnityEngine.Random.Range (4, 7);
					Rotation = 0;
					xvalue = 0;
					xvalue2 = 430;
					zvalue = 0;
					zvalue2 = 1;
					sign = 1;
					Val = -1.5f;
					break;
				case "PosX":
					L = UnityEngine.Random.Range (4, 7);
					Rotation = 90;
					xvalue = 430;
					xvalue2 = 0;
					zvalue = 1;
					zvalue2 = 0;
					sign = 1;
					Val = -1.5f;
					
					break;
				default:
					break;
				}
				i = 1;
				while (i < L) {
					// Example for PosZ with L 4 and i 1: z = parent.z + 430/4 + 0 - 1.5 = parent.z
					// + 106, and x = parent.x + 1 - 1.5 = parent.x - 0.5.
					Instantiate (Enemy [RandomNumbers_List [i]], new Vector3 ((Other.gameObject.transform.parent.position.x + sign * xvalue * i / L + zvalue2) + Val, Other.gameObject.transform.parent.position.y, Other.gameObject.transform.parent.position.z + i * sign * xvalue2 / L + zvalue + Val), Quaternion.Euler (0f, Rotation, 0f));
					i++;
				}
			}
		}
	}
}
