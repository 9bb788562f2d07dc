/*
 * Runs three female passenger trips from trigger contacts. Each passenger has a pickup
 * PassengerScript (f1 to f3) and a drop-off one (FD1 to FD3). Start disables all of them and hides
 * the drop-off objects. Touching a pickf tag plays a sound, enables the pickup script, shows the
 * matching dropstop entry and destroys the trigger. Touching the matching dropf tag shows and
 * enables the drop-off script, then starts complete. After three seconds complete pauses the game,
 * shows comp and calls the ads manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Femalecollision : MonoBehaviour
{

    #region Declaring Variables

    public PassengerScript f1;
    public PassengerScript FD1;
    public PassengerScript f2;
    public PassengerScript FD2;
    public PassengerScript f3;
    public PassengerScript FD3;

    public AudioClip f1picksound;
    public AudioClip f2picksound;
    public AudioClip f3picksound;
    public AudioClip f1dropsound;

    /// <summary>
    /// Static, so one value is shared by every Femalecollision instance; it is false from a pickup
    /// until a drop sets it true.
    /// </summary>
    public static bool DropPassenger;

	public GameObject comp;


	/// <summary>
	/// Index 0, 1, 2 belongs to passenger 1, 2, 3; the scene must assign all three or the matching
	/// pickup throws.
	/// </summary>
	public GameObject[] dropstop = new GameObject[3];

    #endregion

    #region Start Methods

    // Use this for initialization
    void Start()
    {
        FD1.transform.gameObject.SetActive(false);
        FD2.transform.gameObject.SetActive(false);
        FD3.transform.gameObject.SetActive(false);
        f1.enabled = false;
        f2.enabled = false;
        f3.enabled = false;
        FD1.enabled = false;
        FD2.enabled = false;
        FD3.enabled = false;
    }

    #endregion

    #region Update Methods

    // Update is called once per frame
    void Update()
    {

    }

    #endregion

    #region TriggerEnter

    public void OnTriggerEnter(Collider other)
    {
        #region pickf1
        if (other.gameObject.tag == "pickf1")
        {
            AudioSource.PlayClipAtPoint(f1picksound, transform.position);

            f1.enabled = true;
            DropPassenger = false;
            // Destroying the trigger keeps the same pickup from firing again on a later contact.
            Destroy(other.gameObject);
            dropstop[0].SetActive(true);
        }
        #endregion

        #region pickf2
        if (other.gameObject.tag == "pickf2")
        {
            AudioSource.PlayClipAtPoint(f2picksound, transform.position);

            f2.enabled = true;
            DropPassenger = false;
            Destroy(other.gameObject);
            dropstop[1].SetActive(true);
        }
        #endregion

        #region pickf3
        if (other.gameObject.tag == "pickf3")
        {
            AudioSource.PlayClipAtPoint(f3picksound, transform.position);

            f3.enabled = true;
            DropPassenger = false;
            Destroy(other.gameObject);
            dropstop[2].SetActive(true);
        }
        #endregion

        #region dropf1
        if (other.gameObject.tag == "dropf1")
        {
            FD1.transform.gameObject.SetActive(true);
            FD1.enabled = true;
            DropPassenger = true;
            Destroy(other.gameObject);
            AudioSource.PlayClipAtPoint(f1dropsound, transform.position);
			StartCoroutine (complete ());
        }
        #endregion

        #region dropf2
        if (other.gameObject.tag == "dropf2")
        {
            FD2.transform.gameObject.SetActive(true);
            FD2.enabled = true;
            DropPassenger = true;
            Destroy(other.gameObject);
            AudioSource.PlayClipAtPoint(f1dropsound, transform.position);
			StartCoroutine (complete ());
        }
        #endregion

        #region dropf3
        if (other.gameObject.tag == "dropf3")
        {
            FD3.transform.gameObject.SetActive(true);
            FD3.enabled = true;
            DropPassenger = true;
            Destroy(other.gameObject);
            AudioSource.PlayClipAtPoint(f1dropsound, transform.position);
			StartCoroutine (complete ());
        }
        #endregion
    }
    #endregion

	IEnumerator complete ()
	{
		// WaitForSeconds runs on scaled time, so this three-second wait finishes before the next
		// line sets timeScale to 0.
		yield return new WaitForSeconds (3);
		Time.timeScale = 0;
        comp.SetActive(true);
        AdsManager.Instance.ShowHeyzapAdmobUnityStartapp();
        AdsManager.Instance.ShownativeaddLargeBottomRight();
    }

	
}
