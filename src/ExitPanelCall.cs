/*
 * Pressing Escape springs the exit panel to the origin, plays a click when GUIMenuScript.IsSound
 * is 1, and stops the player in the RunOnWater scene. The button handlers send the panel back,
 * quit the application or load MenuScene.
 */
using UnityEngine;

public class ExitPanelCall : MonoBehaviour
{
	public GameObject ExitPanel;
	public GameObject ButtonSound;
	
	void Awake()
	{
		// The panel is looked up by name, replacing any value assigned in the Inspector.
		ExitPanel = GameObject.Find("ExitPanel");
	}

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{	
			if(GUIMenuScript.IsSound == 1)
			{
				ButtonSound.GetComponent<AudioSource>().Play();
			}
			
			if (Application.loadedLevelName == "RunOnWater") 
			{
				PlayerAnimations.Go = false;
			}
			SpringPanel.Begin(ExitPanel,new Vector3(0.0f,0.0f,0),5f);
		}
	}


	public void ExitNo()
	{		
         SpringPanel.Begin(ExitPanel,new Vector3(520.0f,0.0f,0),7f);
		// Movement resumes only when no fail page is showing.
		if(!PlayerAnimations.FailPage)
		{
			PlayerAnimations.Go = true;
		}
		if(GUIMenuScript.IsSound == 1)
		{
			ButtonSound.GetComponent<AudioSource>().Play();
		}
	}
	public void ExitYes()
	{
		Application.Quit();
		SpringPanel.Begin(ExitPanel,new Vector3(520.0f,0.0f,0),7f);
		if(GUIMenuScript.IsSound == 1)
		{
			ButtonSound.GetComponent<AudioSource>().Play();
		}
	}
	public void Home()
	{
		Application.LoadLevel("MenuScene");
		GUIFailScript.PauseButtPrss = false;
		if(GUIMenuScript.IsSound == 1)
		{
			ButtonSound.GetComponent<AudioSource>().Play();
		}
	}
	
}
