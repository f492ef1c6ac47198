/*
 * Runs each frame of a run for the player boat. It drains the fuel slider on the HealthBar object,
 * uses the fuel level to flash the overlay and to mute or unmute the low-fuel and engine sounds,
 * adds up distance travelled, and plays the move, swipe, jump and turn animations. A run ends in
 * one of two ways: the tank reaches zero, or OnTriggerEnter meets an enemy, rock, destroy or ship
 * tag. Both set Go false and Fail true, and the fail block at the end of Update then handles the
 * end of the run. Much of the state is static and shared with PlayerTurns, Shifts and
 * GUIMenuScript, so Start resets it at the start of each run.
 */
using UnityEngine;

public class PlayerAnimations : MonoBehaviour {
	public GameObject Player;
	public GameObject JetBoat1;
	public GameObject JetBoat;
	public static int Positives;
	public static int JetSky1 = 0;
	/// <summary>
	/// Loaded from PlayerPrefs and set to 1 after the first fail. It must be 1 before the
	/// high-score popup and the Scores panel appear.
	/// </summary>
	public  int FirstTime;
	public static int AchivValue;
    /// <summary>
    /// NoOfFails persists in PlayerPrefs across runs. It is saved only while it is below 11, so the
    /// stored count stops at 10.
    /// </summary>
    public int i, Oncee, NoOfFails;
    /// <summary>
    /// Times counts the seconds the high-score popup has been shown. Only Start resets it, so the
    /// popup appears at most once per run.
    /// </summary>
    public float Times,x;
    public float Fuel;
    public float Timers;
    /// <summary>
    /// Path length travelled this run, summed frame by frame while the run is live.
    /// </summary>
    public static float Distance;
    public static float HighScore;
    public float PrevDistance;
	public Vector3 previousPosition;

    /// <summary>
    /// Go stays true while the run is live. Fail is set together with Go=false and cleared once the
    /// fail block has run, which keeps that block to a single frame per run end.
    /// </summary>
    public static bool Go;
    public static bool Fail;
    /// <summary>
    /// Latches CubeObjs1.Once=1 the first time fuel drops below 0.6. A fuel pickup re-arms it.
    /// </summary>
    public static bool OnceOnly;
    public static bool FirstHit;
    public static bool FailPage;
	public static bool OneTimeAddCall;
	/// <summary>
	/// Ensures achievement levels are worked out at most once per run.
	/// </summary>
	public static bool OneAchivUpdate;
    bool sound;
    public GameObject PAMusic;
    public GameObject SoundJump;
    public GameObject SoundJetski;
    public GameObject SoundFuellow;
    public GameObject SoundCrash;
    public GameObject SoundSwipe;
    public GameObject SoundJumpSplash;
	public GameObject SoundCollectible;
    void Start()
    {

		OneAchivUpdate=false;
		NoOfFails= PlayerPrefs.GetInt ("NoOfFails");
   Player = GameObject.Find("Player");
   Positives = 0;
   Times = 0;
   Timers = 0;
   previousPosition = transform.position;
   Distance = 0;
   i = 0;
   Oncee = 0;
   Go = true;
   Fail = false;
   FailPage = false;
   OnceOnly = false;
   // The inspector value is the default, so it applies until the key has been saved.
   FirstTime = PlayerPrefs.GetInt("FirstTime", FirstTime);
   Fuel = GameObject.Find("HealthBar").GetComponent<UISlider>().value;
   FirstHit = false;
   CubeObjs1.Once = 0;
   // HighScore is static and still holds the previous run's value. It is the fallback when no
   // PrevDistance is stored.
   PrevDistance = PlayerPrefs.GetFloat("PrevDistance", HighScore);
		OneTimeAddCall = false;
   // Clears any earlier pause, since fail sound muting also checks for timeScale 0.
   Time.timeScale = 1;
   if (GUIMenuScript.IsSound == 1)
   {
       SoundJumpSplash.GetComponent<AudioSource>().Play();
   }
    }

    void Update()
    {

        PrevDistance = PlayerPrefs.GetFloat("PrevDistance", HighScore);
        HighScore = PlayerPrefs.GetFloat("Score");
        if (FirstHit== false && Go == true)
        {
      
            // Drains 0.013 per second. A full slider at 1 therefore empties in about 77 seconds (1
            // / 0.013) if no fuel is picked up.
            GameObject.Find("HealthBar").GetComponent<UISlider>().value-= (Time.deltaTime * 0.013f);
        }

        if (GameObject.Find("HealthBar").GetComponent<UISlider>().value < 0.6f && OnceOnly == false)
        {
            CubeObjs1.Once=1;
              OnceOnly=true;
            
        }
        if(GameObject.Find("HealthBar").GetComponent<UISlider>().value<0.2f)
        {
            
            // Below 0.2 fuel, Timers runs from 0 to 0.4 s. The bar is red for the first 0.2 s and
            // blue for the next 0.2 s, then the timer wraps, giving a 0.4 s blink.
            Timers += Time.deltaTime;
            if (Timers < 0.2)
            {
                GameObject.Find("Overlay").GetComponent<UISprite>().spriteName = "BarRed";
				
			
            }
            if (Timers > 0.2)
            {
                GameObject.Find("Overlay").GetComponent<UISprite>().spriteName = "BarBlue";
			
            
			}
            if (Timers > 0.4)
            {
                Timers = 0;
            }



        }
        else
        {
            GameObject.Find("Overlay").GetComponent<UISprite>().spriteName = "BarBlue";
        }

        if (GUIMenuScript.IsSound == 1 && GameObject.Find("HealthBar").GetComponent<UISlider>().value<0.2f && SoundFuellow.GetComponent<AudioSource>().mute == true)
        {
            SoundFuellow.GetComponent<AudioSource>().mute = false;

        }
        // && binds tighter than ||, so fuel above 0.2 mutes the alarm on its own. The second group
        // mutes it on the fail page, while paused, or at an empty tank.
        if (GUIMenuScript.IsSound == 1 && GameObject.Find("HealthBar").GetComponent<UISlider>().value > 0.2f || (GUIMenuScript.IsSound == 1 && (FailPage == true || Time.timeScale == 0 || GameObject.Find("HealthBar").GetComponent<UISlider>().value == 0) && SoundFuellow.GetComponent<AudioSource>().mute == false))
        {
            SoundFuellow.GetComponent<AudioSource>().mute = true;

        }

        if ( GameObject.Find("HealthBar").GetComponent<UISlider>().value == 0 && SoundJetski.GetComponent<AudioSource>().mute == false)
        {
            SoundJetski.GetComponent<AudioSource>().mute = true;

        }

        // At or below 0.05 fuel, speed falls by 10 per second. From 33 it reaches zero in about
        // 3.3 s, and PlayerTurns clamps any negative result to 0.
        if (GameObject.Find("HealthBar").GetComponent<UISlider>().value <= 0.05f && i == 0 )
        {
            PlayerTurns.speed -= Time.deltaTime * 10;
      
        }

        // This runs every frame while the tank is empty, so the panels are re-sprung each frame;
        // OneTimeAddCall keeps the ad, and ending the run as a fail, to once per run.
        if (GameObject.Find("HealthBar").GetComponent<UISlider>().value <= 0)
        {
            PlayerTurns.speed = 0;

            SpringPanel.Begin(GameObject.Find("TryAgainPage"), new Vector3(0f, 0, 0f), 3f);

            SpringPanel.Begin(GameObject.Find("PlayerScore"), new Vector3(0f, 48, 0f), 3f);

            SpringPanel.Begin(GameObject.Find("PlayerHighScore"), new Vector3(0f, -67, 0f), 1.3f);

			if(OneTimeAddCall==false)
			{
				CBUIManager.ShowAd();

				OneTimeAddCall=true;
				// Handing off to the fail block later in this same Update. Its ad call is skipped
				// because OneTimeAddCall is already true.
				Go = false;
				Fail = true;
			}
        }
	
        if (Go == true && Fail == false)
        {
			// Only frame displacement made while the run is live counts. previousPosition is
			// updated every frame regardless, so any movement made after the stop is never added.
			Distance += (transform.position - previousPosition).magnitude;
        }
        previousPosition = transform.position;

	if (Positives < 0)
	{
	}


        // A new best is written to the Score key every frame it grows. Once the player has failed
        // before, the popup springs in for the first 2 s, then slides off to x -500.
        if (Distance > HighScore && Go == true)
        {
            PlayerPrefs.SetFloat("Score", Distance);
            if (Times < 2  && FirstTime==1)
            {
           
                SpringPanel.Begin(GameObject.Find("HighScorePopup"), new Vector3(0f, 271, 0f), 3f);
                Times += Time.deltaTime;
            }

            if(Times > 2 &&  FirstTime == 1)
            {
                SpringPanel.Begin(GameObject.Find("HighScorePopup"), new Vector3(-500, 271f, 0f), 3f);
            }

        }

        // The idle move clip is resumed only when no lane change, jump or corner is in progress
        // and the boat still has speed. This also re-enables the wake particles turned off by a
        // jump.
        if (Player.GetComponent<Animation>().IsPlaying("JB1Left") == false && Player.GetComponent<Animation>().IsPlaying("JB1Right") == false && Player.GetComponent<Animation>().IsPlaying("JB1Jump") == false && Go == true && Fail == false && PlayerTurns.RayCastTrig==true && PlayerTurns.speed!=0)
        {

            Player.GetComponent<Animation>().Play("JB1Move");

            GameObject.Find("Back_Water_Particles/Back_Water_Particles2").GetComponent<ParticleRenderer> ().enabled = true;

        }


	if(Input.GetKeyDown(KeyCode.LeftArrow) || (Shifts.LeftSwipe==1 ))
              {   if(Player.GetComponent<Animation>().IsPlaying("JB1Jump")==false && PlayerTurns.RayCastTrig==true  && Go == true)
            {
                     Player.GetComponent<Animation>().Play("JB1Left");
                Player.GetComponent<Animation>()["JB1Left"].speed = 0.7f;
                // The swipe flag is cleared only when the lane change is accepted. A swipe made
                // during a jump or corner stays pending and fires once that ends.
                Shifts.LeftSwipe=0;
				if (GUIMenuScript.IsSound == 1)
				{
					SoundSwipe.GetComponent<AudioSource>().Play();
				}
            }

	}
	if (Input.GetKeyDown(KeyCode.RightArrow) || (Shifts.RightSwipe==1 ))
    {
        if(Player.GetComponent<Animation>().IsPlaying("JB1Jump")==false && PlayerTurns.RayCastTrig==true  && Go == true){

            Player.GetComponent<Animation>().Play("JB1Right");
                Player.GetComponent<Animation>()["JB1Right"].speed = 0.7f;
                Shifts.RightSwipe=0;
				if (GUIMenuScript.IsSound == 1)
				{
					SoundSwipe.GetComponent<AudioSource>().Play();
				}
            }
	}
		// RayCastTrig is false while PlayerTurns is turning through a corner. The clip speed
		// follows the speed tier: 30 gives 0.23, 33 gives 0.25, 36 gives 0.27 and 39 gives 0.29.
		// Any other speed keeps the clip's current speed.
		if (PlayerTurns.RayCastTrig == false && PlayerTurns.LeftTurn == true)
    {
        Player.GetComponent<Animation>().Play("TurnLeft");
		if(PlayerTurns.speed==30)
		{
        Player.GetComponent<Animation>()["TurnLeft"].speed = 0.23f;
		}
		if (PlayerTurns.speed == 33)
		{
			Player.GetComponent<Animation>()["TurnLeft"].speed = 0.25f;
		}
		if (PlayerTurns.speed == 36)
		{
			Player.GetComponent<Animation>()["TurnLeft"].speed = 0.27f;
		}
		if (PlayerTurns.speed == 39)
		{
			Player.GetComponent<Animation>()["TurnLeft"].speed = 0.29f;
		}



    }
	if (PlayerTurns.RayCastTrig == false && PlayerTurns.RightTurn == true)
    {
        Player.GetComponent<Animation>().Play("TurnRight");
		if(PlayerTurns.speed==30)
		{
			Player.GetComponent<Animation>()["TurnRight"].speed = 0.23f;
		}
		if (PlayerTurns.speed == 33)
		{
			Player.GetComponent<Animation>()["TurnRight"].speed = 0.25f;
		}
		if (PlayerTurns.speed == 36)
		{
			Player.GetComponent<Animation>()["TurnRight"].speed = 0.27f;
		}
		if (PlayerTurns.speed == 39)
		{
			Player.GetComponent<Animation>()["TurnRight"].speed = 0.29f;
		}


    }

	if (Input.GetKeyDown("space") || Shifts.UpSwipe==1)
    {   if(PlayerTurns.OnGround==true  && Go == true && PlayerTurns.RayCastTrig==true){
        // OnGround is set back to true by PlayerTurns once the controller is grounded. Clearing
        // all three swipe flags drops any lane change queued before the jump.
        PlayerTurns.OnGround = false;
        Player.GetComponent<Animation>().Play("JB1Jump");
        Shifts.UpSwipe=0;
			Shifts.LeftSwipe=0;
			Shifts.RightSwipe=0;
            GameObject.Find("Back_Water_Particles/Back_Water_Particles2").GetComponent<ParticleRenderer>().enabled = false;
           
		if (GUIMenuScript.IsSound == 1)
		{
			SoundJump.GetComponent<AudioSource>().Play();
					SoundJumpSplash.GetComponent<AudioSource>().Play();

		}




        }
	}

        if (Input.GetKeyDown(KeyCode.Backspace))
        {
        }
    


        if (Fail == true && Go == false)
        {
			// Runs once per run end, because Fail is cleared at the bottom of this block while Go
			// stays false.
			NoOfFails ++;
			print ("NoOfFails" + NoOfFails);
			if (NoOfFails < 11) {
				PlayerPrefs.SetInt ("NoOfFails", NoOfFails);
			}
						PlayerTurns.speed = 0;
			if(OneTimeAddCall==false)
			{
				CBUIManager.ShowAd();
				
				OneTimeAddCall=true;
			}
			// The distance tiers are 2500 to under 5000 (level 1), 5000 to 10000 (level 2), over
			// 10000 to under 20000 (level 3) and 20000 or more (level 4). Each tier needs the
			// stored level to be lower. For example, 6000 with stored level 1 gives 2, which is
			// saved and raised to the play service. The fail achievement is checked only when no
			// distance level is awarded.
			if (OneAchivUpdate == false) {
				if (Distance >= 2500 && Distance < 5000 && PlayerPrefs.GetInt ("PrevAchivValue") == 0) {
					AchivValue = 1;
				} else if (Distance >= 5000 && Distance <= 10000 && PlayerPrefs.GetInt ("PrevAchivValue") < 2) {
					AchivValue = 2;
				} else if (Distance > 10000 && Distance < 20000 && PlayerPrefs.GetInt ("PrevAchivValue") < 3) {
					AchivValue = 3;
				} else if (Distance >= 20000 && PlayerPrefs.GetInt ("PrevAchivValue") < 4) {
			
					AchivValue = 4;
				} else {
					AchivValue = 0;
				}

				if (AchivValue > PlayerPrefs.GetInt ("PrevAchivValue")) {
			

				
				
					PlayerPrefs.SetInt ("PrevAchivValue", AchivValue);

					PowerBoatPlayService.AchivConnect = true;
				
				} else if (PlayerPrefs.GetInt ("NoOfFails") == 10 && PlayerPrefs.GetInt ("FailAchvmnt") == 0) {
					PlayerPrefs.SetInt ("FailAchvmnt", 1);
					
					PowerBoatPlayService.AchivConnect = true;
					
				}
				OneAchivUpdate=true;
			}


            // The Scores panel appears only when this run beats the stored previous distance and
            // the player has failed before.
            if (Distance > PrevDistance && FirstTime==1)
            {
                SpringPanel.Begin(GameObject.Find("Scores"), new Vector3(0f, 154, 0f), 5f);
            }
            FirstTime=1;
            FailPage = true;
            PlayerPrefs.SetInt("FirstTime", FirstTime);

            if (GUIMenuScript.IsSound == 1)
            {
                SoundCrash.GetComponent<AudioSource>().Play();
                SoundFuellow.GetComponent<AudioSource>().mute = true;
            }
            if (Shifts.Mid && Player.GetComponent<Animation>().IsPlaying("JB1Jump") == false)
            {
                            // With integer arguments, Random.Range returns 0, 1 or 2. That makes
                            // CrashRight twice as likely as CrashLeft.
                            x = Random.Range(0, 3);
                            if (x == 1 || x == 0)
                            {
                                Player.GetComponent<Animation>().Play("CrashRight");
                                Player.GetComponent<Animation>()["CrashRight"].speed = 0.7f;
                            }
                            if (x == 2)
                            {
                                Player.GetComponent<Animation>().Play("CrashLeft");
                                Player.GetComponent<Animation>()["CrashLeft"].speed = 0.7f;
                            }
                            GameObject.Find("jet_1:nurbsCircle1").SetActive(false);
                       
            }
            else
            {
                SpringPanel.Begin(GameObject.Find("TryAgainPage"), new Vector3(0f, 0, 0f), 9f);

                SpringPanel.Begin(GameObject.Find("PlayerScore"), new Vector3(0f, 48, 0f), 3f);
               
                SpringPanel.Begin(GameObject.Find("PlayerHighScore"), new Vector3(0f, -67, 0f), 3f);
            
            }
            if (Shifts.RightShift && Player.GetComponent<Animation>().IsPlaying("JB1Jump") == false)
            {
                
                      
                            Player.GetComponent<Animation>().Play("CrashRight");
                            Player.GetComponent<Animation>()["CrashRight"].speed = 0.7f;

                            GameObject.Find("jet_1:nurbsCircle1").SetActive(false);
                            SpringPanel.Begin(GameObject.Find("TryAgainPage"), new Vector3(0f, 0, 0f), 3f);

                            SpringPanel.Begin(GameObject.Find("PlayerScore"), new Vector3(0f, 48, 0f), 3f);
                           
                            SpringPanel.Begin(GameObject.Find("PlayerHighScore"), new Vector3(0f, -67, 0f), 3f);
       
            }
            else
            {
                SpringPanel.Begin(GameObject.Find("TryAgainPage"), new Vector3(0f, 0, 0f), 9f);

                SpringPanel.Begin(GameObject.Find("PlayerScore"), new Vector3(0f, 48, 0f), 3f);

                SpringPanel.Begin(GameObject.Find("PlayerHighScore"), new Vector3(0f, -67, 0f), 3f);
            
            }

            if (Shifts.LeftShift && Player.GetComponent<Animation>().IsPlaying("JB1Jump") == false)
            {
                          
                    Player.GetComponent<Animation>().Play("CrashLeft");
                    Player.GetComponent<Animation>()["CrashLeft"].speed = 0.7f;
                    GameObject.Find("jet_1:nurbsCircle1").SetActive(false);
                    SpringPanel.Begin(GameObject.Find("TryAgainPage"), new Vector3(0f, 0, 0f), 3f);
                    SpringPanel.Begin(GameObject.Find("PlayerScore"), new Vector3(0f, 48, 0f), 3f);
                 
                    SpringPanel.Begin(GameObject.Find("PlayerHighScore"), new Vector3(0f, -67, 0f), 3f);
         
            }
            else
            {
                SpringPanel.Begin(GameObject.Find("TryAgainPage"), new Vector3(0f, 0, 0f), 9f);

                SpringPanel.Begin(GameObject.Find("PlayerScore"), new Vector3(0f, 48, 0f), 3f);

                SpringPanel.Begin(GameObject.Find("PlayerHighScore"), new Vector3(0f, -67, 0f), 3f);
            
            }

            // Muted whatever the sound setting, so no engine or alarm sound carries onto the
            // result screen.
            SoundFuellow.GetComponent<AudioSource>().mute = true;
            SoundJetski.GetComponent<AudioSource>().mute = true;

            Fail = false;

        }

    
    
 
    }

	void OnTriggerEnter(Collider other)
	{
		// Enemy tags only end the run. Rocks, destroy and ship tags also spawn two fire effects
		// from Resources, one at the player and one 2 units above.
		if ((other.gameObject.tag == "Enemies0") || (other.gameObject.tag == "Enemies1")) {
			Go = false;
			Fail = true;
		}
	
		if ((other.gameObject.tag == "Rocks") || (other.gameObject.tag == "Destroy"))
       {
			Go = false;
			Fail = true;
			Instantiate (Resources.Load ("Fire1"), new Vector3 (transform.position.x, transform.position.y + 2, transform.position.z), Quaternion.identity);
			Instantiate (Resources.Load ("Fire2"), new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);

	}
		if (other.gameObject.tag == "Ship")
       {
			Go = false;
			Fail = true;
			Instantiate (Resources.Load ("Fire1"), new Vector3 (transform.position.x, transform.position.y + 2, transform.position.z), Quaternion.identity);
			Instantiate (Resources.Load ("Fire2"), new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		}
		if (other.gameObject.tag == "Fuel")
       {
            // Each pickup adds a quarter of the bar and re-arms the 0.6 fuel latch.
            GameObject.Find("HealthBar").GetComponent<UISlider>().value += 0.25f;
            OnceOnly = false;
			if (GUIMenuScript.IsSound == 1)
			{
				SoundCollectible.GetComponent<AudioSource>().Play();
			}

			Destroy(other.gameObject);
       }



		}

	void OnGUI()
	{




	}
}
