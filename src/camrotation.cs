/*
 * Orbits this object around the object named Cubi in steps of 1.5 degrees per frame until the
 * pending targetAngle reaches zero. Q, or both static flags set, subtracts 60. W, or CamRot alone,
 * adds 60 while the y rotation is under 320, then sets CamRot2 so the next CamRot turns back.
 * Rotation runs opposite to the sign of the pending angle.
 */
using UnityEngine;

public class camrotation : MonoBehaviour {

    public float rDistance = 1f;
	public float rSpeed = .2f;
	const float rotationAmount = 1.5f;
	
	public GameObject targetObject;
	float targetAngle;
	public int rot;
  
    public static bool CamRot, CamRot2;
	
    void Start()
    {
        CamRot = false;
		CamRot2 = false;	
        targetObject = GameObject.Find("Cubi");
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Q) || CamRot && CamRot2)
        {   
            targetAngle -= 60;
			CamRot = false;
			CamRot2 = false;
        }
			
				
        if(Input.GetKeyDown(KeyCode.W) || CamRot && !CamRot2)
        {	
            if(transform.eulerAngles.y < 320)
			{
				targetAngle += 60;
				CamRot = false;
				CamRot2 = true;
			}
        }
        if (targetAngle != 0) Rotate();
    }

    protected void Rotate()
    {
        float distance, speed, circumference, timeToRun;
        distance = rDistance;
        speed = rSpeed;

        circumference = 2 * distance * Mathf.PI;
        timeToRun = speed / circumference * 2 * Mathf.PI;
        // A pending 60 takes 40 frames at 1.5 each. Both values are exact floats, so the angle
        // lands on exactly 0.
        if (targetAngle > 0)
        {
            transform.RotateAround(targetObject.transform.position, Vector3.up, -rotationAmount);
            targetAngle -= rotationAmount;
        }
        else if (targetAngle < 0)
        {
            transform.RotateAround(targetObject.transform.position, Vector3.up, rotationAmount);
            targetAngle += rotationAmount;
        }
    }
}
