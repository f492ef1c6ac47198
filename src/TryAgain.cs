using UnityEngine;

public class TryAgain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// timeScale is global and survives a scene load, so it is reset in case the game was left
		// paused.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.A)){
		Time.timeScale = 1;
		}
	}
	
	
	public void facebookButton()
	{
	}
	public void Achievements()
	{
	}
	public void LeaderBoard()
	{

	}
    public void moregames()
    {
        
    }
	
	public void Menu()
	{
		Application.LoadLevel("Menu");
	}
	
	public void Tryagain()
	{	
		// The scene name must match a scene in the build settings.
		Application.LoadLevel("PlayAreaPage");
	}
}
