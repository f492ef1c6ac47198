using UnityEngine;

public class HealthBar : MonoBehaviour 
{
	
	// insert the skin created with the Editor here
	public GUIStyle progress_empty;
	public GUIStyle progress_full;
	public GUIStyle progress_final;

	// remember to adapt these values 
	public float xPos_I;
	public float yPos_I;
	public float xSize_I;
	public float ySize_I;
	
	// remember to adapt these values 
	public float yPos_II;
	public float xPos_II;
	public float xSize_II;
	public float ySize_II;
	
	public Texture2D emptyTex;
	public Texture2D fullTex;
	public Texture2D finalTex;



    //Player Health

	public static float MaxHealth, Health;

		void Start () {

		// Health starts at 13 and drains one unit per scaled second while Positives is 0, so it
		// lasts about 13 seconds. At timeScale 0 it does not drain.
		MaxHealth = 13;
		Health = MaxHealth;

        xPos_I = 3.4f;
        yPos_I = 5f;
        xSize_I = 13f;
        ySize_I = 70f;

        xPos_II = 3.99f;
        yPos_II = 6.39f;
        xSize_II = 10f;
        ySize_II = 50f;
	}
	


	void Update () {

				if (PlayerCollision.Positives == 0)
						Health -= Time.deltaTime;

				// Clamps Health into 0 to MaxHealth after any changes made elsewhere.
				if (Health < 0) {
						Health = 0;
				}

				if (Health > MaxHealth) {
						Health = MaxHealth;
				}


	
		}

}
