/*
 * Runs three male passenger trips from trigger contacts and awards coins for them. Start disables
 * every PassengerScript and hides the drop-off objects. A pickm tag plays a sound, flashes Fifty,
 * enables the pickup script, adds 10 coins, shows the matching dropstop entry and destroys the
 * trigger. A matching dropm tag flashes Hundred, shows and enables the drop-off script, adds 20
 * coins, hides Drop and starts complete. After three seconds complete pauses the game and shows
 * gameend on level 15, or comp otherwise. Anim hides both coin popups one second after each
 * contact.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class MaleCollision : MonoBehaviour
{


    #region Declaring Variables

    public PassengerScript M1;
    public PassengerScript MD1;
    public PassengerScript M2;
    public PassengerScript MD2;
    public PassengerScript M3;
    public PassengerScript MD3;


	/// <summary>
	/// Static and shared by every MaleCollision instance: false after a pickup, true after a drop.
	/// </summary>
	public static bool DropPassenger ;

	public AudioClip m1picksound;
	public AudioClip m2picksound;
	public AudioClip m3picksound;
	public AudioClip m1dropsound;

	public GameObject comp;
	public GameObject gameend;


	public GameObject Drop;
	public GameObject Fifty;
	public GameObject Hundred;

	/// <summary>
	/// Entry 0, 1, 2 goes with passenger 1, 2, 3 and is shown at that passenger's pickup; each must
	/// be assigned.
	/// </summary>
	public GameObject[] dropstop = new GameObject[3];

    #endregion

    #region Start Methods

    // Use this for initialization
    void Start () 
	{
		MD1.transform.gameObject.SetActive(false);
		MD2.transform.gameObject.SetActive(false);
		MD3.transform.gameObject.SetActive(false);
		M1.enabled = false;
		M2.enabled = false;
		M3.enabled = false;
		MD1.enabled = false;
		MD2.enabled = false;
		MD3.enabled = false;
	}

    #endregion
	
    #region Update Methods

    // Update is called once per frame
    void Update () 
	{
		
	}

    #endregion

    #region TriggerEnter

    public void OnTriggerEnter(Collider other)
	{
        #region pickm1
        if (other.gameObject.tag == "pickm1")
        {
            AudioSource.PlayClipAtPoint(m1picksound, transform.position);
            Fifty.SetActive(true);
            StartCoroutine(Anim());

            M1.enabled = true;
            DropPassenger = false;
            // Both counters get the same amount. A full trip is 10 here plus 20 at drop, so 30
            // coins.
            CoinsColletts.currentLevelCoins += 10;
            CoinsColletts.totalCoins += 10;
            Destroy(other.gameObject);
            dropstop[0].SetActive(true);
        }
        #endregion

        #region pickm2
        if (other.gameObject.tag == "pickm2")
        {
            AudioSource.PlayClipAtPoint(m2picksound, transform.position);
            Fifty.SetActive(true);
            StartCoroutine(Anim());

            M2.enabled = true;
            DropPassenger = false;
            CoinsColletts.currentLevelCoins += 10;
            CoinsColletts.totalCoins += 10;
            Destroy(other.gameObject);
            dropstop[1].SetActive(true);
        }
        #endregion

        #region pickm3
        if (other.gameObject.tag == "pickm3")
        {
            AudioSource.PlayClipAtPoint(m3picksound, transform.position);
            Fifty.SetActive(true);
            StartCoroutine(Anim());

            M3.enabled = true;
            DropPassenger = false;
            CoinsColletts.currentLevelCoins += 10;
            CoinsColletts.totalCoins += 10;
            Destroy(other.gameObject);
            dropstop[2].SetActive(true);
        }
        #endregion

        #region dropm1

        if (other.gameObject.tag == "dropm1")
        {
            AudioSource.PlayClipAtPoint(m1dropsound, transform.position);
            MD1.transform.gameObject.SetActive(true);
            Hundred.SetActive(true);
            StartCoroutine(Anim());
            MD1.enabled = true;
            DropPassenger = true;
            CoinsColletts.currentLevelCoins += 20;
            CoinsColletts.totalCoins += 20;
            Destroy(other.gameObject);
            StartCoroutine(complete());
            Drop.SetActive(false);
        }
        #endregion

        #region dropm2
        if (other.gameObject.tag == "dropm2")
        {
            AudioSource.PlayClipAtPoint(m1dropsound, transform.position);
            Hundred.SetActive(true);
            StartCoroutine(Anim());
            MD2.transform.gameObject.SetActive(true);
            MD2.enabled = true;
            DropPassenger = true;
			CoinsColletts.currentLevelCoins += 20;
			CoinsColletts.totalCoins += 20;
			Destroy(other.gameObject);
			StartCoroutine(complete());
			Drop.SetActive(false);
            
        }
        #endregion

        #region dropm3

        if (other.gameObject.tag == "dropm3")
        {
            AudioSource.PlayClipAtPoint(m1dropsound, transform.position);
            Hundred.SetActive(true);
            StartCoroutine(Anim());
            MD3.transform.gameObject.SetActive(true);
            MD3.enabled = true;
            DropPassenger = true;
			CoinsColletts.currentLevelCoins += 20;
			CoinsColletts.totalCoins += 20;
			Destroy(other.gameObject);
			StartCoroutine(complete());
			Drop.SetActive(false);
        }
        #endregion
    }
    #endregion

    IEnumerator complete ()
	{
		// Anim's one-second wait ends before this three-second wait. Both popups are therefore
		// hidden before timeScale reaches 0 and freezes scaled waits.
		yield return new WaitForSeconds (3);
        Time.timeScale = 0;
        // An EASY_LS.LevelSelected of 15 picks the gameend panel; any other value picks comp.
        if (EASY_LS.LevelSelected == 15)
        {
            gameend.SetActive(true);
            AdsManager.Instance.ShowHeyzapAdmobUnityStartapp();
            AdsManager.Instance.ShownativeaddLargeBottomRight();
        }
        else
        {
            comp.SetActive(true);
        }
        AdsManager.Instance.ShowHeyzapAdmobUnityStartapp();
        AdsManager.Instance.ShownativeaddLargeBottomRight();
    }

    /// <summary>
    /// Every call hides both popups. If a pickup and a drop land within one second, the first
    /// coroutine hides both, so the second popup shows for less than a second.
    /// </summary>
    IEnumerator Anim()
	{
		yield return new WaitForSeconds (1);
		Fifty.SetActive (false);
		Hundred.SetActive (false);
	}

	
}
