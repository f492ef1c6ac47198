/*
 * Shows each of two first-run tutorial panels once, pausing the game. This happens when the
 * matching tagged collider enters the object named FirstSlide or SecondSlide.
 */
using UnityEngine;

public class RaycastCube : MonoBehaviour
{
	RaycastHit Check;
	public static int FirstHelp1;
	public static int FirstHelp2;
	
	// Use this for initialization
	void Start ()
	{
		FirstHelp1 = PlayerPrefs.GetInt ("FirstHelp1");
		FirstHelp2 = PlayerPrefs.GetInt ("FirstHelp2");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	void OnTriggerEnter (Collider Other)
	{
		// The saved pref, not the static copy, decides whether the panel shows. Saving 1 after
		// SideSwipe springs in keeps it from showing again, and timeScale 0 stops time-scaled play
		// while the panel is up.
		if (Other.gameObject.tag == "Destroy" && PlayerPrefs.GetInt ("FirstHelp1") == 0 && gameObject.name == "FirstSlide") {
			SpringPanel.Begin (GameObject.Find ("SideSwipe"), new Vector3 (0f, 48f, 0f), 3f);
			PlayerPrefs.SetInt("InTut",1);
			FirstHelp1 = 1;
			Time.timeScale = 0f;
			PlayerPrefs.SetInt ("FirstHelp1", FirstHelp1);
		}
		if (Other.gameObject.tag == "Ship" && PlayerPrefs.GetInt ("FirstHelp2") == 0 && gameObject.name == "SecondSlide") {
			SpringPanel.Begin (GameObject.Find ("SideSwipe2"), new Vector3 (0f, 48f, 0f), 3f);
			FirstHelp2 = 1;
			PlayerPrefs.SetInt ("InTut",1);
			Time.timeScale = 0f;
			PlayerPrefs.SetInt ("FirstHelp2", FirstHelp2);
		}
	}


}
