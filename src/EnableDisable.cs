/*
 * Both objects start hidden. A pickup tag shows Drop and hides Parking. A drop tag shows Parking
 * and leaves Drop as it is.
 */
using UnityEngine;

public class EnableDisable : MonoBehaviour 
{

	public GameObject Drop;
    public GameObject Parking;

	// Use this for initialization
	void Start () 
	{
		// Hidden at start so neither shows before the first pickup contact.
		Drop.SetActive (false);
        Parking.SetActive(false);
    }

	// Update is called once per frame
	void Update () 
	{
		
	}

	public void OnTriggerEnter(Collider obj)
	{
        #region Female
        if (obj.gameObject.tag == "pickf")
		{
			Drop.SetActive (true);
            Parking.SetActive(false);
        }

		// Female and male tags act alike on the same two objects.
		if (obj.gameObject.tag == "dropf")
		{
            Parking.SetActive(true);
        }
        #endregion

        #region Male
        if (obj.gameObject.tag == "pickm")
        {
            Drop.SetActive(true);
            Parking.SetActive(false);
        }
        if (obj.gameObject.tag == "dropm")
        {
            Parking.SetActive(true);
        }

        #endregion
    }
}
