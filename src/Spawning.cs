/*
 * Touching a pick marker destroys it after 2 seconds and spawns passangers at a random Drop point;
 * touching a dropp marker does the reverse, spawning cylinder at a random pick point.
 */
using UnityEngine;

public class Spawning : MonoBehaviour {
	public Transform[] pick;
	public GameObject cylinder;
	public Transform[] Drop;
	public GameObject passangers;
	public void OnTriggerEnter(Collider other)

	{
		if (other.gameObject.tag =="pick")
		{

			int a=Random.Range(0, Drop.Length);
			Destroy(other.gameObject,2);
			Instantiate(passangers, Drop [a].position, Drop [a].rotation);
		}
		if(other.gameObject.tag =="dropp")
		{
			int b=Random.Range(0, pick.Length);
			Destroy(other.gameObject,2);
			Instantiate(cylinder, pick [b].position, pick [b].rotation);
		} 
	}
	
}
