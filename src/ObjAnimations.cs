/*
 * Picks animation clips by the object's tag: Enemies1 plays ShaSwim and Enemies0 plays PirSwim at
 * start. When an object named RayCube enters the trigger, they switch to ShaJump or PirJump. Other
 * tags get no clip.
 */
using UnityEngine;

public class ObjAnimations : MonoBehaviour
{
    private void Start()
    {
        if (base.gameObject.tag == "Enemies1")
        {
            base.gameObject.GetComponent<Animation>().Play("ShaSwim");
        }
        if (base.gameObject.tag == "Enemies0")
        {
            base.gameObject.GetComponent<Animation>().Play("PirSwim");
        }
    }

    private void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "RayCube")
        {
            if (base.gameObject.tag == "Enemies1")
            {
                // Only Enemies1 is raised 1.5 units before its jump clip.
                base.gameObject.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 1.5f, base.transform.position.z);
                base.gameObject.GetComponent<Animation>().Play("ShaJump");
            }
            if (base.gameObject.tag == "Enemies0")
            {
                base.gameObject.GetComponent<Animation>().Play("PirJump");
            }
        }
    }

    private RaycastHit checkforward;

    private bool Raycast = true;

    private bool Raycast2 = true;
}
