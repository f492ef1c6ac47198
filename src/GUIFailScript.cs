/*
 * Runs the in-game HUD. Each frame it writes the rounded distance and high score to labels, shows
 * the pause and audio state on sprites, applies the music and sound mutes, and stores both flags
 * in PlayerPrefs. Button handlers toggle pause, slide panels with SpringPanel, change scenes and
 * flip the shared GUIMenuScript audio flags. PauseButtPrss is static state read by Update, Pause
 * and the swipe handlers. Pausing is blocked while the InTut preference holds anything but 0.
 */
using UnityEngine;

public class GUIFailScript : MonoBehaviour {

	float Play;

    /// <summary>
    /// True while the pause screen is shown; Start clears it so each load of this scene begins
    /// unpaused.
    /// </summary>
    public static bool PauseButtPrss;
    /// <summary>
    /// Guard for MusicOn and SoundOn; Update sets it back to 0 every frame.
    /// </summary>
    private int Onetime;

	public GameObject MenuSound, JetskiSound;
    public GameObject ButtonSound;
	// Use this for initialization
	void Start () {
        PauseButtPrss = false;
        PowerBoatPlayService.AssignLeadrFun = true;
	}
	
	// Update is called once per frame
	void Update () {

		GameObject.Find("Distance/Score").GetComponent<UILabel> ().text = Mathf.Round(PlayerAnimations.Distance).ToString();
		GameObject.Find("PlayerScore/Score2").GetComponent<UILabel>().text = Mathf.Round(PlayerAnimations.Distance).ToString();
        GameObject.Find("PlayerHighScore/HighScore").GetComponent<UILabel>().text = Mathf.Round(PlayerAnimations.HighScore).ToString();

		if (PauseButtPrss)
			GameObject.Find("Pause").GetComponent<UISprite>().spriteName = "Play";
		else
			GameObject.Find("Pause").GetComponent<UISprite>().spriteName = "pause";


		if(GUIMenuScript.IsMusic==1)
		{
			GameObject.Find ("MusicPA").GetComponent<UISprite>().spriteName = "musicPA";
			MenuSound.GetComponent<AudioSource>().mute=false;
            // Stored under the key "GUIMenuScript.IsMusic", while MusicOn and GUIMenuScript write
            // the key "IsMusic".
            PlayerPrefs.SetInt("GUIMenuScript.IsMusic", GUIMenuScript.IsMusic);
            Onetime = 0;
		}
		else
		{
			GameObject.Find ("MusicPA").GetComponent<UISprite>().spriteName = "MMusicPA";
			MenuSound.GetComponent<AudioSource>().mute=true;
            PlayerPrefs.SetInt("GUIMenuScript.IsMusic", GUIMenuScript.IsMusic);
            Onetime = 0;
		}

		if(GUIMenuScript.IsSound==1)
		{
			GameObject.Find ("SoundPA").GetComponent<UISprite>().spriteName = "soundPA";
		    PlayerPrefs.SetInt("GUIMenuScript.IsSound", GUIMenuScript.IsSound);
			// The jetski is unmuted only while play runs: not paused, not on the fail page, and
			// the HealthBar slider not at zero.
			if(!PauseButtPrss && !PlayerAnimations.FailPage && GameObject.Find("HealthBar").GetComponent<UISlider>().value != 0)
			{
				JetskiSound.GetComponent<AudioSource>().mute=false;
			}
            Onetime = 0;
		}

		else
		{
			GameObject.Find ("SoundPA").GetComponent<UISprite>().spriteName = "MSoundPA";
            PlayerPrefs.SetInt("GUIMenuScript.IsSound", GUIMenuScript.IsSound);
			JetskiSound.GetComponent<AudioSource>().mute=true;
            Onetime = 0;
		}
	}

	public void sound()
	{
	}


    public void LeaderBoard()
    {
        PowerBoatPlayService.ShowLB = true;
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
    }

	public void Score()
	{
		GameObject.Find ( "Distance/Score").GetComponent<UILabel> ().text = PlayerAnimations.Distance.ToString();
	}
	public void PauseButton()
	{
        print("TUT" + PlayerPrefs.GetInt("InTut"));
        // Pausing by button happens only when InTut is 0.
        if (PlayerPrefs.GetInt("InTut") == 0)
        {
            Pause();
        }
		Play=0;
	}

	public void PausePlay()
	{
		Play = 0;
	}

	public void Swipe1()
	{
		// Slides the first swipe panel off to x = -500 and sets InTut to 0 so pausing works again.
		// It resumes time unless the game is paused.
		SpringPanel.Begin (GameObject.Find("SideSwipe"), new Vector3 (-500, 48, 0), 9f);
        PlayerPrefs.SetInt("InTut", 0);
        if (!PauseButtPrss)
        {
            PlayerAnimations.Go = true;
            Time.timeScale = 1;
        }
	}

	public void Swipe2()
	{
        SpringPanel.Begin(GameObject.Find("SideSwipe2"), new Vector3(-500, 48, 0), 9f);
        PlayerPrefs.SetInt("InTut", 0);
        if (!PauseButtPrss)
        {
            PlayerAnimations.Go = true;
            Time.timeScale = 1;
        }
	}

    void OnApplicationPause(bool pauseStatus)
    {

        print("TUTPAUSE" + PlayerPrefs.GetInt("InTut"));
        // Acts only when the fail page is not up and InTut is 0. PauseButtPrss takes pauseStatus
        // before Pause() reads it, so the value passed here chooses Pause's branch.
        if (!PlayerAnimations.FailPage && PlayerPrefs.GetInt("InTut") == 0)
        {
            PauseButtPrss = pauseStatus;
            Pause();

            print("Paused..........");
        }
    }

	void Pause()
	{
        // While CBBinding reports a visible impression, the call changes nothing and plays no
        // click.
        if (Chartboost.CBBinding.isImpressionVisible())
        {

        }
        else
        {

            if (!PauseButtPrss)
            {
                // Pausing happens only when time runs at scale 1; otherwise this press changes
                // nothing but the click sound.
                if (Time.timeScale == 1)
                {
                    PauseButtPrss = true;
                    Time.timeScale = 0;
                    // Slides PauseScreen to x = 0 to show it; resuming sends it back to x = 661.
                    SpringPanel.Begin(GameObject.Find("PauseScreen"), new Vector3(0, 48, 0), 6f);
                    JetskiSound.GetComponent<AudioSource>().mute = true;
                }

            }

            else
            {
                PauseButtPrss = false;
                Time.timeScale = 1;
                SpringPanel.Begin(GameObject.Find("PauseScreen"), new Vector3(661, 48, 0), 6f);
                JetskiSound.GetComponent<AudioSource>().mute = false;
                // Resuming also sets PlayerAnimations.Go so play carries on.
                PlayerAnimations.Go = true;
            }
            if (GUIMenuScript.IsSound == 1)
            {
                ButtonSound.GetComponent<AudioSource>().Play();
            }
        }
	}

	public void Replay()
	{
	
		// Marks the fail page before reloading through the LoadingScreen scene.
		PlayerAnimations.FailPage = true;
		Application.LoadLevel("LoadingScreen");
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}

	public void Home()
	{
        Application.LoadLevel("MenuScene");
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}

	public void SubmitYes()
	{
		SpringPanel.Begin(GameObject.Find("Scores"), new Vector3(0,847,0), 5f);
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
        // Only the Yes path sets funCallOneTime; both paths slide Scores to y = 847.
        PowerBoatPlayService.funCallOneTime = true;
	}

	public void SubmitNo()
	{
		SpringPanel.Begin(GameObject.Find("Scores"), new Vector3(0,847,0), 5f);
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}
    public void MusicOn()
    {
        // Trace: IsMusic 1 with Onetime 0 takes this branch, which sets IsMusic to 0 and Onetime
        // to 1. The next check then fails, so the value stays toggled.
        if (GUIMenuScript.IsMusic == 1 && Onetime == 0)
        {
            GUIMenuScript.IsMusic = 0;
            PlayerPrefs.SetInt("IsMusic", GUIMenuScript.IsMusic);
            Onetime = 1;
        }
        if (GUIMenuScript.IsMusic == 0 && Onetime == 0)
        {
            GUIMenuScript.IsMusic = 1;

            PlayerPrefs.SetInt("IsMusic", GUIMenuScript.IsMusic);
            Onetime = 1;
        }
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
    }

    public void SoundOn()
    {
        if (GUIMenuScript.IsSound == 1 && Onetime == 0)
        {
            GUIMenuScript.IsSound = 0;
            PlayerPrefs.SetInt("IsSound", GUIMenuScript.IsSound);
            Onetime = 1;
        }
        if (GUIMenuScript.IsSound == 0 && Onetime == 0)
        {
            GUIMenuScript.IsSound = 1;
            PlayerPrefs.SetInt("IsSound", GUIMenuScript.IsSound);
            Onetime = 1;
        }

        // This is checked after the toggle, so turning sound on plays the click and turning it off
        // stays silent.
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
    }
}
