/*
 * Each frame this copies Jump.count and Jump.Best into four labels, shows a play or pause sprite
 * based on PauseButtPrss, and handles the help page and the Escape key. Pausing is stored both in
 * PauseButtPrss and in Time.timeScale, and every button handler sets the two together. The saved
 * "Help" value decides whether the help objects stay or are destroyed.
 */
using UnityEngine;

public class GUIButton_Script : MonoBehaviour {

    public UISprite sprite;

    public bool PauseButtPrss;
    public int i;

    public int Move;

    void Start() {
        Move = 0;

        // i is read only here, so the 0 that TapHelpButton saves takes effect from the next Start.
        i = PlayerPrefs.GetInt("Help");


    }

	void Update () {

        print(i);

        GameObject.Find("ScoreLabel_playArea").GetComponent<UILabel>().text = Jump.count.ToString();
        GameObject.Find("Steps_Label").GetComponent<UILabel>().text = Jump.count.ToString();
        GameObject.Find("Best_LabelPlayArea").GetComponent<UILabel>().text = Jump.Best.ToString();
        GameObject.Find("Best_Label").GetComponent<UILabel>().text = Jump.Best.ToString();

        if (PauseButtPrss) { GameObject.Find("Pause_play_Button").GetComponent<UISprite>().spriteName = "play3";}
        else {GameObject.Find("Pause_play_Button").GetComponent<UISprite>().spriteName = "pause2";}

        if (i == 1)
        {
            // Once TapHelpButton sets Move to 1, it is called again every frame, so the help page
            // keeps springing toward y 750.
            if (Move == 1)
            {
                TapHelpButton();
            }
        }

        else
        {
            Destroy(GameObject.Find("HelpPage_Texture"));
            Destroy(GameObject.Find("HelpButton"));
        }

        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape pauses only a running game; when already paused it just brings in the exit
            // panel.
            if(Time.timeScale == 1)
            { Time.timeScale = 0; PauseButtPrss = true; }
            
            ExitPanelToCenter();
        }
	}

    public GameObject ExitPanel;

    public void YesButt()
    {
        Time.timeScale = 1;
        PauseButtPrss = false;
        Application.Quit();
    }

    public void CancelButt()
    {
        PauseButtPrss = false;
        Time.timeScale = 1;
        ExitPanelToBack();
    }

    public void HomeButt()
    {
        PauseButtPrss = false;
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }

    void ExitPanelToCenter()
    {
        SpringPanel.Begin(ExitPanel, new Vector3(0, 0, 0), 5f);
    }
    void ExitPanelToBack()
    {
        // An x of 1500 moves the exit panel out of view.
        SpringPanel.Begin(ExitPanel, new Vector3(1500, 0, 0), 5f);
    }

    public void Toggle()
    {
        if(!PauseButtPrss )
        {
            PauseButtPrss = true;
            Time.timeScale = 0;
        }
        else
        {
            PauseButtPrss = false;
            Time.timeScale = 1;
        }
    }

    public void Pause()
    {
        Toggle();
    }


    public void TapHelpButton()
    {
        Move = 1;
        SpringPanel.Begin(GameObject.Find("HelpPage_Texture"), new Vector3(0, 750, 0), 2f);

        PlayerPrefs.SetInt("Help", 0);
    }

}
