/*
 * Moves the Player object across three lanes from arrow keys or sideways touch swipes, and tracks
 * the lane in the static flags Mid, LeftShift and RightShift. A request marks a pending LeftMoved
 * or RightMoved and sets the matching static swipe value. A later check in the same Update adds a
 * 4.1 unit step on local x once the matching turn clip is not playing, then clears both. A request
 * needs nothing pending, no jump clip playing, and PlayerTurns.RayCastTrig and PlayerAnimations.Go
 * both true.
 */
using UnityEngine;

public class Shifts : MonoBehaviour {

	/// <summary>
	/// Start sets Mid alone, and each lane change in this class sets the new lane's flag and clears
	/// the old one, so exactly one is true here.
	/// </summary>
	public static bool LeftShift, Mid, RightShift;
	
	int x = 0;
	/// <summary>
	/// LeftMoved and RightMoved are 1 while a sideways step is pending and 0 otherwise.
	/// </summary>
	float positiveincrement, RightMoved, LeftMoved, Slide, Jump;

	private Vector2 fp;   // First finger position
	private Vector2 lp;   // Last finger position
	public static int UpSwipe, DownSwipe;
	public static float LeftSwipe, RightSwipe, angle, swipeDistanceX, swipeDistanceY;
	GameObject Player;
	public bool Swiped;
	
	void Start () 
	{	
		Player = GameObject.Find("Player");
		
		UpSwipe = 0;
		LeftSwipe = 0;
		RightSwipe = 0;
		Mid = true;
		RightShift = false;
		LeftShift = false;
		angle = 0;
	}

	void Update () {		
		// The four key checks run in order, and each one sets a pending move, so the zero tests in
		// later checks stop a second lane change in the same frame.
		if(Input.GetKeyDown(KeyCode.RightArrow) && !RightShift && Mid && LeftMoved == 0 && RightMoved == 0 &&!Player.GetComponent<Animation>().IsPlaying("JB1Jump") && PlayerTurns.RayCastTrig && PlayerAnimations.Go)
		{
			RightMoved = 1;
			RightShift = true;
			Mid = false;
			RightSwipe = 1;
		}
		
		// Unlike the swipe checks below, the key checks ignore PlayerAnimations.Fail and
		// Time.timeScale.
		if(Input.GetKeyDown(KeyCode.LeftArrow) && !LeftShift && Mid && RightMoved == 0 && LeftMoved == 0 &&!Player.GetComponent<Animation>().IsPlaying("JB1Jump") && PlayerTurns.RayCastTrig && PlayerAnimations.Go)
		{
			LeftMoved = 1;
			LeftShift = true;
			Mid = false;
			LeftSwipe = 1;
			
		}
		
		
		if(Input.GetKeyDown(KeyCode.LeftArrow) && !Mid && RightShift && RightMoved == 0 && LeftMoved == 0 &&!Player.GetComponent<Animation>().IsPlaying("JB1Jump") && PlayerTurns.RayCastTrig && PlayerAnimations.Go)
		{	
			LeftMoved = 1;
			RightShift = false;
			Mid = true;
			LeftSwipe = 1;
		}
		
		
		if(Input.GetKeyDown(KeyCode.RightArrow) && !Mid && LeftShift && LeftMoved == 0 && RightMoved == 0 &&!Player.GetComponent<Animation>().IsPlaying("JB1Jump") && PlayerTurns.RayCastTrig && PlayerAnimations.Go)
		{
			RightMoved = 1;
			LeftShift = false;
			Mid = true;
			RightSwipe = 1;
		}

		
		  	
		// Applies the pending +4.1 step once JB1Right is not playing, which can happen in the same
		// frame as the request, then clears the pending and swipe values.
		if(RightMoved == 1 && !Player.GetComponent<Animation>().IsPlaying("JB1Right"))
		{
			Player.transform.localPosition = new Vector3(Player.transform.localPosition.x + 4.1f,Player.transform.localPosition.y,
			                         Player.transform.localPosition.z);
			RightMoved = 0;
			RightSwipe = 0;
		}
		
		if(LeftMoved == 1 && !Player.GetComponent<Animation>().IsPlaying("JB1Left"))
		{
			Player.transform.localPosition = new Vector3(Player.transform.localPosition.x - 4.1f,Player.transform.localPosition.y,
			                         Player.transform.localPosition.z);
			LeftMoved = 0;
			LeftSwipe = 0;
		}
		
		
		// fp stays at the touch-down point for the whole drag, so each Moved phase measures
		// distance and angle from that point.
		foreach(Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				fp = touch.position;
				lp = touch.position;
				Swiped = false;
			}
			if (touch.phase == TouchPhase.Moved && PlayerAnimations.Go)
			{
				
				lp = touch.position;  //last touch position

				swipeDistanceX = Mathf.Abs(lp.x-fp.x);
				swipeDistanceY = Mathf.Abs(lp.y-fp.y);
	
				// Atan2(x, y) measures from straight up with clockwise positive, and Rad2Deg
				// converts radians to degrees. A pure right swipe gives 90, a pure left -90 and a
				// pure up 0.
				angle = Mathf.Atan2(lp.x-fp.x, lp.y-fp.y) * Mathf.Rad2Deg;
					
				// Example: a drag of 30 right and 5 up gives about 80.5 degrees and 30 horizontal
				// units, so it counts as a right swipe.
				if(angle > 60 && angle < 120 && swipeDistanceX > 10 && !Player.GetComponent<Animation>().IsPlaying("JB1Jump") && !PlayerAnimations.Fail && PlayerTurns.RayCastTrig && PlayerAnimations.Go && Time.timeScale == 1)
				{
					if(Mid && !RightShift && LeftMoved == 0 && RightMoved == 0)
					{
						RightSwipe = 1;
						RightMoved = 1;
						RightShift = true;
						Mid =false;
						
					}
					if(LeftShift && !Mid && LeftMoved == 0 && RightMoved == 0)
					{
						RightSwipe = 1;
						RightMoved = 1;
						LeftShift = false;
						Mid = true;
						
					}
				
					lp = touch.position;
				}
			
				if(angle < -60 && angle > -120 && swipeDistanceX > 10 && !Player.GetComponent<Animation>().IsPlaying("JB1Jump") && !PlayerAnimations.Fail && PlayerTurns.RayCastTrig && PlayerAnimations.Go && Time.timeScale == 1)
				{
					if(Mid && !LeftShift && LeftMoved == 0 && RightMoved == 0)
					{
						LeftSwipe = 1;
						LeftMoved = 1;
						LeftShift = true;
						Mid = false;
						
					}
					
					if(RightShift && !Mid && LeftMoved == 0 && RightMoved == 0)
					{
						LeftSwipe = 1;
						LeftMoved = 1;
						Mid = true;
						RightShift = false;
						
					}
					
					lp = touch.position;
				}
					
				// An up swipe must lie within 30 degrees of straight up and span over 40 units. In
				// this class only Start resets UpSwipe to 0, and this check needs it at 0.
				if(angle > -30 && angle < 30 && swipeDistanceY > 40 && UpSwipe == 0 && !PlayerAnimations.Fail && PlayerAnimations.Go && Time.timeScale == 1 && !Player.GetComponent<Animation>().IsPlaying("JB1Left")
				&& !Player.GetComponent<Animation>().IsPlaying("JB1Right") && PlayerTurns.RayCastTrig)
				{		
					UpSwipe = 1;
														
					lp = touch.position;	
				}	
			}
			if (touch.phase == TouchPhase.Ended)
				
				Swiped = false;
		}
	}
}
