/*
 * Picks one of three skins for the jetski handle when the object starts.
 */
using UnityEngine;

public class JetSkies : MonoBehaviour {

	// Use this for initialization
	public GameObject JetBoat1,JetBoat;
	public Texture2D BoatTex, BoatTex1,BoatTex2;
	public int x;
	void Start () {

		JetBoat1 = GameObject.Find ( name + "/jet boat1");
		// Random.Range with ints excludes the top value, so x is 1, 2 or 3. A 1 keeps the current
		// texture, a 2 uses BoatTex1 and a 3 uses BoatTex2.
		x = Random.Range ( 1, 4);

		if ( x == 2)
      GameObject.Find ( "jet_1:nurbsCircle1/jet_1:handle").GetComponent < Renderer >().material.mainTexture = BoatTex1;
		if ( x == 3)
			GameObject.Find ( "jet_1:nurbsCircle1/jet_1:handle").GetComponent < Renderer >().material.mainTexture = BoatTex2;
		
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
