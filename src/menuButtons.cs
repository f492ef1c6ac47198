/*
 * Runs the main menu. The PlayerPrefs key Vol, with 1 meaning muted, controls the menu music and
 * the sound button sprite. Escape springs the exit panel to the origin, Cancel sends it back to x
 * -1500, and play loads PlayAreaPage.
 */
using UnityEngine;

public class menuButtons : MonoBehaviour {
	
	/// <summary>
	/// True when muted, and Update copies it to the button sprite on every frame.
	/// </summary>
	bool VolButtPrss;
	public static int Help;
	
	public GameObject ExitPanel;
	
	
	// Use this for initialization
	void Start () 
	{	
		// A missing Vol key reads as 0, so sound starts on.
		if(PlayerPrefs.GetInt("Vol") == 1)
		{
			GameObject.Find("Sounds_MenuSound").GetComponent<AudioSource>().mute = true;
			GameObject.Find("Sound_Button").GetComponent<UISprite>().spriteName = "mute";
			VolButtPrss = true;
		}	
		else
		{
			GameObject.Find("Sound_Button").GetComponent<UISprite>().spriteName = "sound";
			GameObject.Find("Sounds_MenuSound").GetComponent<AudioSource>().mute = false;
			GameObject.Find("Sounds_MenuSound").GetComponent<AudioSource>().playOnAwake = true;
			GameObject.Find("Sounds_MenuSound").GetComponent<AudioSource>().Play();
			VolButtPrss = false;
		}
		Help = 0;
	
	}

	void Update () 
	{	
		if(VolButtPrss)
		{	
			GameObject.Find("Sound_Button").GetComponent<UISprite>().spriteName = "mute";
		}
		else
		{
			GameObject.Find("Sound_Button").GetComponent<UISprite>().spriteName = "sound";
		}
		
		if(Input.GetKeyDown ( KeyCode.Escape)){
			ExitPanelToCenter();	
		}
	}
	
	public void YesButt()
	{
		Application.Quit();
	}
	
	public void CancelButt()
	{
		ExitPanelToBack();
	}
	
	private void ExitPanelToCenter()
	{
		SpringPanel.Begin(ExitPanel, new Vector3(0f,0f,0f),5f);
	}
	
	private void ExitPanelToBack()
	{
		SpringPanel.Begin(ExitPanel, new Vector3(-1500f,0f,0f),5f);
	}
	
	public void play()
	{
		Application.LoadLevel("PlayAreaPage");
		// Help becomes 1, both in the static field and in PlayerPrefs, after the scene load is
		// requested.
		Help = 1;
		PlayerPrefs.SetInt("Help",1);
	}

	/// <summary>
	/// Flips the mute state, stores it under Vol so the next Start restores it, and restarts the
	/// music when unmuting.
	/// </summary>
	public void Toggle()
	{
		if(!VolButtPrss)
		{
			VolButtPrss = true;
			PlayerPrefs.SetInt("Vol",1);
			GameObject.Find("Sounds_MenuSound").GetComponent<AudioSource>().mute = true;
		}
		else
		{
			VolButtPrss = false;
			PlayerPrefs.SetInt("Vol",0);
			GameObject.Find("Sounds_MenuSound").GetComponent<AudioSource>().mute = false;
			GameObject.Find("Sounds_MenuSound").GetComponent<AudioSource>().Play();
		}
	}
	
	public void Vol()
	{
		Toggle();
	}
	
    public void moregames()
	{
		
	}

    public void credits()
	{
	
	}

    public void sound()
	{
	
	}
}
