/*
 * Spawns one enemy on each child spawn point of this object when it starts. The pool of enemies it
 * picks from grows with PlayerAnimations.Distance. Start maps the distance to EnemyCount and finds
 * the child cubes and the nine enemy prefabs by name. It then shuffles the indices below
 * EnemyCount through UniqueRandom and instantiates one enemy per child at the shared
 * ObjSetsCrea.Rotation. The static Once flag swaps one spawn for Enemies8.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CubeObjs1 : MonoBehaviour 
{
	public  GameObject[] Enemies ;
	public  GameObject[] Cube;
      int i,Children,EnemyCount ;
	  public static int Once;
	public List<int> RandomNumbers_List = new List<int>();
	public static bool RandomNumPatrn = true;
	void Start()
	{
		RandomNumPatrn = true;
		
		// Distance bands: below 1000 gives 1 enemy type, 1000–1499 gives 2, 1500–1999 gives 5, and
		// 2000 or more gives 8.
		if(PlayerAnimations.Distance < 1000 )
		{
			 EnemyCount = 1 ;

		}
		if(PlayerAnimations.Distance >= 1000 && PlayerAnimations.Distance < 1500)
		{
		     EnemyCount = 2 ;

		}

		if(PlayerAnimations.Distance >= 1500 && PlayerAnimations.Distance < 2000)
		{
			 EnemyCount = 5 ;
		}
		if(PlayerAnimations.Distance >= 2000)
		{
			 EnemyCount = 8 ;
		}

		Children = transform.childCount;

		Enemies = new GameObject[9];
		Cube = new GameObject[Children];

		for( i= 0 ; i < Children ; i++)
		{
			Cube[i] = GameObject.Find( name +   "/" + "Cube"+i );
		}

		for( i= 0 ; i < 9 ; i++)
		{
			Enemies[i] = GameObject.Find( "Enemies"+i );
		}


		if(RandomNumPatrn)
		{
		
			RandomNumbers_List.Clear();
			foreach(int rand in UniqueRandom(0 , EnemyCount))
			{
				RandomNumbers_List.Add(rand);
			}

			RandomNumPatrn = false;
		
		}
		for(int i = 0 ; i < Children ; i++)
		{
				
			
				if(Once == 0)
				{
				  // With EnemyCount 2 the list is a shuffle of 0 and 1, so each cube gets Enemies0
				  // or Enemies1.
				  Instantiate ( Enemies[ RandomNumbers_List[Random.Range(0,EnemyCount)]] , Cube[i].transform.position , Quaternion.Euler(0,ObjSetsCrea.Rotation,0));
				}
				
				// This is checked after the Once == 0 branch. A cube reached while Once is 1 gets
				// only Enemies8, and the cubes after it go back to random picks.
				if(Once == 1)
				{
					Instantiate ( Enemies[8] , Cube[i].transform.position , Quaternion.Euler(0,ObjSetsCrea.Rotation,0));
					Once = 0;
				}

				
		}
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Yields each integer from minInclusive up to maxExclusive exactly once, in random order, by
	/// removing every pick from the candidates.
	/// </summary>
	IEnumerable<int> UniqueRandom(int minInclusive,int maxExclusive)
	{
		List<int> candidates = new List<int>();
		for(int i=minInclusive;i<maxExclusive;i++)
		{
			candidates.Add(i);
		}
		System.Random rnd = new System.Random();
		while(candidates.Count>0)
		{
			int index = rnd.Next(candidates.Count);
			yield return candidates[index];
			candidates.RemoveAt(index);
		}
	}
}
