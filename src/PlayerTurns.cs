/*
 * Drives the player forward through a CharacterController at the static speed and turns it by 90
 * degrees at corners. FixedUpdate looks 32 units ahead from RayCastCube. Hitting RightTurnCub or
 * LeftTurnCub sets the matching flag and clears RayCastTrig. Update turns that flag into a target
 * angle and rotates toward it, restoring RayCastTrig once the angle is reached. Movement and
 * turning happen only while PlayerAnimations.Go is true, and speed steps up with the distance
 * travelled.
 */
using UnityEngine;

public class PlayerTurns : MonoBehaviour {
    public static GameObject LeftTurnCub;
    public static GameObject RightTurnCub;
	public GameObject TurnSound;
	public static GameObject RayCastCube;
	public static GameObject Player;
	public static GameObject  RightTurnCub2;
	public static float distance2;
	public static float LerpAngle;
	public static float AngleToTurn;
	RaycastHit checkforward;
	float RaycastDistance;
	Vector3 WantedRot_1;
public static bool RayCastTrig=true;
	public static bool RightTurn;
	public static bool  LeftTurn;
	public static bool Leftpos;
	public static bool Rightpos;
	public static bool RightTurn2;
	public static bool OnGround;
	public  bool FrontRight;
	public  bool FrontLeft;
	public static float speed;
	public static float Distance;
	public float jumpSpeed = 25.0f;
	public float Jump;
	public float gravity = 2.0f;
	private Vector3 moveDirection = Vector3.zero;
    // Use this for initialization
    void Start()
    {
		OnGround = true;

		speed = 33f;
        LeftTurnCub = GameObject.Find("LeftTurnCub");
        RightTurnCub = GameObject.Find("RightTurnCub");
		RayCastCube = GameObject.Find("RayCastCube");
		Player = GameObject.Find("Player");
		AngleToTurn = 0;
		Distance = 0;

	}

    void FixedUpdate()
    {

		if (Physics.Raycast(RayCastCube.transform.position, RayCastCube.transform.forward, out checkforward, 32) && RayCastTrig == true)
        {
			if (checkforward.collider.gameObject.name == "RightTurnCub")
            {
                RightTurn = true;
				RayCastTrig = false;
            }

            else if (checkforward.collider.gameObject.name == "LeftTurnCub")
            {
                LeftTurn = true;
				RayCastTrig = false;
            }
		
        }

    
    }

    // Update is called once per frame
    void Update()
    {
		
		if (speed <= 0) {
			speed = 0;
				}
		
		CharacterController controller = GetComponent<CharacterController>(); 

		if (PlayerAnimations.Go == true)
		{
			if(controller.isGrounded)
			{
				OnGround=true;
                moveDirection = transform.forward * speed;
             
                if (Input.GetButton("Jump") || Shifts.UpSwipe==1) 
				{
					if(this.Jump==0 && PlayerAnimations.JetSky1==0)
					{
                    }
                }
            }
         	// The downward velocity builds up in moveDirection.y while airborne and is replaced on
         	// each grounded frame.
         	moveDirection.y -= gravity * Time.deltaTime * 2;
         	controller.Move(moveDirection * Time.deltaTime);

				

			if(PlayerTurns.RightTurn == true)
			{
				AngleToTurn=(transform.eulerAngles.y + 90);
				if (GUIMenuScript.IsSound == 1)
				{
					TurnSound.GetComponent<AudioSource>().Play();

				}

                    PlayerTurns.RightTurn= false;
				}
			
			if(PlayerTurns.LeftTurn == true)
			{
				AngleToTurn=(transform.eulerAngles.y - 90);

				if (GUIMenuScript.IsSound == 1)
				{
					TurnSound.GetComponent<AudioSource>().Play();
					
				}
                PlayerTurns.LeftTurn= false;
			}
			// Turns at speed*2 degrees per second. At speed 33 that is 66 degrees per second, so a
			// 90 degree corner takes about 1.4 s.
			LerpAngle= Mathf.MoveTowardsAngle(transform.eulerAngles.y,AngleToTurn,Time.deltaTime*speed*2f);

			transform.eulerAngles = new Vector3(transform.eulerAngles.x, LerpAngle, transform.eulerAngles.z);
            // eulerAngles.y reads between 0 and 360, but the target can be negative. Turning left
            // from 0 targets -90 while the angle reads 270, and |270-360| = 90 matches |-90|, so
            // the turn still counts as finished.
            if (Mathf.Round (Mathf.Abs(AngleToTurn)) == Mathf.Round (Mathf.Abs(LerpAngle-360)) || Mathf.Round (AngleToTurn) == Mathf.Round(LerpAngle))
			{
				PlayerTurns.RayCastTrig = true;
                this.Jump = 0;
			}	


			// Below 1500 the speed stays at Start's 33. These tiers give the 33, 36 and 39 values
			// that PlayerAnimations maps to turn clip speeds.
			if (PlayerAnimations.Distance > 1500 && PlayerAnimations.Distance < 2500)
			{
				speed = 33;
			}
			if (PlayerAnimations.Distance > 2500 && PlayerAnimations.Distance < 3500)
			{
				speed = 36;
			}
			if (PlayerAnimations.Distance > 3500)
			{
				speed = 39;
			}
        }
    }

    void OnTriggerEnter(Collider other)
    {
      if (other.gameObject.tag == "Mid")
      {
			// Snaps the player onto the trigger's x and z while keeping its height, then removes
			// the trigger so it fires only once.
			this.transform.position = new Vector3(other.transform.position.x,Player.transform.position.y,other.transform.position.z);
          Destroy(other.gameObject);
      } 
  }

}
