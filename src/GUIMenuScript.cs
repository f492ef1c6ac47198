/*
 * Drives the main menu. Start loads the static IsSound and IsMusic flags from PlayerPrefs. Update
 * then mirrors them every frame onto the music and sound button sprites, the menu music mute and
 * PlayerPrefs. The button handlers load scenes, open external pages, slide the MoreGames panel and
 * toggle the flags, which GUIFailScript and XmlTest also read.
 */
using UnityEngine;

public class GUIMenuScript : MonoBehaviour {

	/// <summary>
	/// 1 means on and any other value means off. Both start at 1, so a first run with no saved
	/// preference has both on.
	/// </summary>
	public static int IsSound=1, IsMusic=1;
	 /// <summary>
	 /// Guard so MusicOn and SoundOn flip their flag once per call; Update resets it to 0 each
	 /// frame.
	 /// </summary>
	 private int Onetime;
	public GameObject MenuSound, ButtonSound; 
	// Use this for initialization
    void Start()
    {
        // The current value is passed as the default, so a missing key keeps 1.
        IsSound = PlayerPrefs.GetInt("IsSound", IsSound);
        IsMusic = PlayerPrefs.GetInt("IsMusic", IsMusic);
    }
	
	// Update is called once per frame
	void Update () {

		if(IsMusic==1)
		{
			GameObject.Find("MusicButton").GetComponent<UISprite>().spriteName = "music";
			MenuSound.GetComponent<AudioSource>().mute=false;
            PlayerPrefs.SetInt("IsMusic", IsMusic);
            Onetime = 0;
		}
		else
		{
			GameObject.Find("MusicButton").GetComponent<UISprite>().spriteName = "MMute";
			MenuSound.GetComponent<AudioSource>().mute=true;
            PlayerPrefs.SetInt("IsMusic", IsMusic);
            Onetime = 0;
		}

		if(IsSound==1)
		{
			GameObject.Find("SoundButton").GetComponent<UISprite>().spriteName = "Sound";
            PlayerPrefs.SetInt("IsSound", IsSound);
            Onetime = 0;
		}
		else
		{
			GameObject.Find("SoundButton").GetComponent<UISprite>().spriteName = "SMute";
            PlayerPrefs.SetInt("IsSound", IsSound);
            Onetime = 0;
		}


	}
	
	public void  Play()
	{
		Application.LoadLevel("LoadingScreen");
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}

	public void MusicButn()
	{
		MusicOn ();
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	
	}

	void MusicOn( )
	{
		// Without the Onetime check, IsMusic 1 would go to 0 here and straight back to 1 in the
		// next test.
		if(IsMusic==1 && Onetime == 0)
		{
			IsMusic=0;
            Onetime = 1;
		}
		if(IsMusic==0 && Onetime == 0)
		{
			IsMusic=1;
            Onetime = 1;
		}
	}
	void SoundOn( )
	{
		if(IsSound==1 && Onetime == 0)
		{
			IsSound=0;
            Onetime = 1;
		}
		if(IsSound==0 && Onetime == 0)
		{
			IsSound=1;
            Onetime = 1;
		}
	}

    public void LeaderBoard()
    {
        PowerBoatPlayService.ShowLB = true;
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
    }

    public void MoreGames()
    {
        // MoreGames slides in to x = 0; Back returns it to x = -525.
        SpringPanel.Begin(GameObject.Find("MoreGames"), new Vector3(0, -137, 0), 9f);
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
    }

	public void SoundButn()
	{
		// SoundOn runs first, so the click plays only when the new state is on.
		SoundOn ();
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}


    public void Achievement()
    {
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
    }


	public void Facebook()
	{
		Application.OpenURL("https://www.facebook.com/dappugames");
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}

	
	public void GooglePlay()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Elrolix");
	    if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}

	public void MusicLink()
	{
		Application.OpenURL("http://www.freesfx.com/");
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}

	public void Back()
	{
		SpringPanel.Begin(GameObject.Find("MoreGames"), new Vector3(-525, -137, 0), 9f);
        if (IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}




}
