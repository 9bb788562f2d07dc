/*
 * Moves a passenger toward the nearer of two bus doors, and while it walks it plays a walk
 * animation chosen by gender and zeroes the bus's horizontal velocity. Within 2 units of the door
 * it is parented to the bus and deactivated. After boarding, the static
 * Femalecollision.DropPassenger flag hides it at once; otherwise it idles for disappearAfter
 * seconds, marks destReached, then deactivates.
 */
using UnityEngine;

public class PassengerScript : MonoBehaviour
{
    public enum gender { Male, Female };

    public GameObject bus;
    public Transform[] busDoor;
    public int moveToward;
    public float speedMoving;
    public bool inBus;
    public bool destReached;
    public float disappearAfter;
    public float stopDistance;
    public gender Gender;

    /// <summary>
    /// Seconds spent in the idle branch, compared against disappearAfter.
    /// </summary>
    float time;

    void Start()
    {
        if (bus == null)
        {
            bus = GameObject.FindGameObjectWithTag("Player");
        }
        // busDoor needs at least two slots; empty ones are filled from scene objects named Door1
        // and Door2.
        if (busDoor[0] == null)
        {
            busDoor[0] = GameObject.Find("Door1").transform;
        }
        if (busDoor[1] == null)
        {
            busDoor[1] = GameObject.Find("Door2").transform;
        }

        // Ties go to door 1; for example, distances 3 and 5 pick index 0.
        if (Vector3.Distance(transform.position, busDoor[0].position) < Vector3.Distance(transform.position, busDoor[1].position))
        {
            moveToward = 0;
        }
        else
        {
            moveToward = 1;
        }
    }


    void Update()
    {
        // The 2.0 here is the boarding radius shared with the next branch.
        if (Vector3.Distance(transform.position, busDoor[moveToward].position) > 2.0f && inBus == false)
        {
            transform.position = Vector3.MoveTowards(transform.position, busDoor[moveToward].position, Time.deltaTime * speedMoving);

            if (Gender == gender.Female)
            {
                GetComponent<Animation>().Play("walk"); 
            }
            else
            {
                GetComponent<Animation>().Play("maleWalk"); 
            }
            transform.LookAt(busDoor[moveToward]);

            Vector3 vel = bus.GetComponent<Rigidbody>().velocity;
            // Keeps only the vertical velocity, so the bus stays in place while any passenger is
            // still walking.
            vel.z = 0; vel.x = 0;
            bus.GetComponent<Rigidbody>().velocity = vel;
        }

        else if (Vector3.Distance(transform.position, busDoor[moveToward].position) <= 2.0f && inBus == false)
        {
            inBus = true;
            // Parenting lets the passenger ride along with the bus transform.
            transform.parent = bus.transform;
            gameObject.SetActive(false);

        }
        else if (Femalecollision.DropPassenger)
        {
            
            if (Gender == gender.Female)
            {
                GetComponent<Animation>().Play("walk"); 
                gameObject.SetActive(false);
            }
            else
            {
                GetComponent<Animation>().Play("maleWalk"); 
                gameObject.SetActive(false);
            }
        }
        else if (disappearAfter > time)
        {
            time += Time.deltaTime;
            if (Gender == gender.Female)
            {
                GetComponent<Animation>().Play("idle"); 
            }
            else
            {
                GetComponent<Animation>().Play("maleIdle"); 
            }
            destReached = true;
        }
        else
        {
            gameObject.SetActive(false);
        }

    }
}
