using UnityEngine;

public class GoogleCall : MonoBehaviour {

    public GameObject playServi;
	// Use this for initialization
	void Start () {
        
        // Creates the services prefab only if none exists, so revisiting this scene keeps a single
        // instance.
        if (GameObject.Find("GooglePlayServices") == null)
        {
            playServi = (GameObject)Instantiate(Resources.Load("GooglePlayServices"));
            // Renaming drops the "(Clone)" suffix so the Find above matches on later loads.
            playServi.name = "GooglePlayServices";
				
        }
        PowerBoatPlayService.FunAddOneTime2 = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
