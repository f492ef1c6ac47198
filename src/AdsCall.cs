using UnityEngine;

public class AdsCall : MonoBehaviour
{
	public GameObject ads;

	// Use this for initialization
	void Start ()
	{
	
		if (GameObject.Find("Ads") == null)
		{
			ads = (GameObject)Instantiate(Resources.Load("ChartboostAdsPrefab"));
			// The name must match the Find above, or every Start adds another.
			ads.name = "Ads";
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
