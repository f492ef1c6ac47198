using UnityEngine;

/// <summary>
/// Sorts each touch on release by comparing its start and last positions, and stores the result in
/// the static moveleft, moveright and upswipe values.
/// </summary>
public class SwipeControls : MonoBehaviour {

	public Transform player;
	
	private Vector2 fp;   // First finger position
	private Vector2 lp;   // Last finger position
	public static int moveleft, moveright, upswipe = 0;
	public float lerpmovement;
	
	void Update () {
		
		foreach(Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				fp = touch.position;
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Ended)
			{		
				// The horizontal tests come first: a drag 100 left and 200 up counts as left, and
				// a tap with no movement only clears upswipe.
				if(fp.x - lp.x > 80)// left swipe
				{	
					moveleft = 1;
					moveright = 0;
					upswipe = 0;
																
				}
				else if(fp.x - lp.x < -80)//right swipe
				{
					moveright = 1;
					moveleft = 0;
					upswipe = 0;
				}
				
					else if(fp.y - lp.y < -40)//up swipe
				{
					upswipe = 1;
					moveright = 0;
					moveleft = 0;
				}
				
				else if(fp.y  - lp.y > 40)//down swipe
				{	
					upswipe = 0;
					moveright = 0;
					moveleft = 0;	
				}
				else
				{
					upswipe = 0;
				}		
			}
		}
	}
}
