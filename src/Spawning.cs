using UnityEngine;

public class Spawning : MonoBehaviour {
	public Transform[] pick;
	public GameObject cylinder;
	public Transform[] Drop;
	public GameObject passangers;
	public void OnTriggerEnter(Collider Objec)

	{
		// A pick marker spawns a passenger at a random drop point, and a drop marker spawns a
		// cylinder at a random pick point. The touched marker goes after 2 s.
		if (Objec.gameObject.tag =="pick")
		{

			int a=Random.Range(0, Drop.Length);
			Destroy(Objec.gameObject,2);
			Instantiate(passangers, Drop [a].position, Drop [a].rotation);
		}
		if(Objec.gameObject.tag =="dropp")
		{
			int b=Random.Range(0, pick.Length);
			Destroy(Objec.gameObject,2);
			Instantiate(cylinder, pick [b].position, pick [b].rotation);
		} 
	}
	
}
