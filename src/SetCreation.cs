/*
 * Spawns a numbered set prefab from Resources at a CreateSet trigger's parent position under
 * Creator, removes older sets on SetDestry triggers, and sets camrotation.CamRot. num picks the
 * prefab and numb names the instance; both advance with each spawn.
 */
using UnityEngine;

public class SetCreation : MonoBehaviour {

    private GameObject[] sets;
    private GameObject Creator;

    public int num;
    public int numb;

    public static bool Rand = true;

    // Use this for initialization
    void Start () {
	    numb = 5; 
	    // Integer Random.Range excludes its max, so num starts at 1 or 2.
	    num = Random.Range(1, 3);
	    Creator = GameObject.Find ("Creator");
	}
	
	// Update is called once per frame
	void Update () {
	    if( num > 3)
	    {
			num = Random.Range(0, 2);
		    
		}

	}

	void OnTriggerEnter (Collider Other)
	{
		if (Other.gameObject.tag == "CreateSet")
	    {
			camrotation.CamRot = true;
		    if (Other.gameObject.transform.parent != null)
		    {
				Destroy(Other.gameObject);
			    GameObject instance = Instantiate(Resources.Load("Set" + num), Other.gameObject.transform.parent.position, Quaternion.identity) as GameObject;
				instance.gameObject.name = "Set" + numb;
				instance.transform.parent = Creator.transform;

				num++;
				numb++;
			}
	    }

		if (Other.gameObject.tag == "SetDestry")
	    {
			// After spawns named Set5 and Set6, numb is 7, so Set5 is destroyed.
			Destroy (GameObject.Find ("Set" + (numb - 2)));
			Destroy (GameObject.Find("SetG"));
		}

		if(Other.gameObject.tag == "Destroy")
		{
			Destroy(Other.gameObject);
		   camrotation.CamRot = true;
		} 
	}
}
