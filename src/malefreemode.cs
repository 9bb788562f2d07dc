/*
 * Handles male passenger pickups and drops with coin rewards, without ending the level. Start
 * disables every PassengerScript and hides the drop-off objects. A pickm tag plays a sound,
 * flashes Fifty, enables the pickup script, adds 10 coins, shows the matching dropstop entry and
 * destroys the trigger. A matching dropm tag plays the drop sound, flashes Hundred, shows and
 * enables the drop-off script, adds 20 coins, destroys the trigger and hides Drop. A drop brings
 * no pause and no completion panel. Anim hides both popups one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class malefreemode : MonoBehaviour 
{

    #region Declaring Variables

    public PassengerScript M1;
    public PassengerScript MD1;
    public PassengerScript M2;
    public PassengerScript MD2;
    public PassengerScript M3;
    public PassengerScript MD3;


	/// <summary>
	/// Static, so all malefreemode instances share it; it holds false from a pickup until the next
	/// drop sets it true.
	/// </summary>
	public static bool DropPassenger ;

	public AudioClip m1picksound;
	public AudioClip m2picksound;
	public AudioClip m3picksound;
	public AudioClip m1dropsound;

	public GameObject Drop;
	public GameObject Fifty;
	public GameObject Hundred;

	/// <summary>
	/// Indexes 0 to 2 go with passengers 1 to 3; an unassigned entry throws on that pickup.
	/// </summary>
	public GameObject[] dropstop = new GameObject[3];

    #endregion

    #region Start Methods

    // Use this for initialization
    void Start () 
	{
		MD1.transform.gameObject.SetActive (false);
		MD2.transform.gameObject.SetActive (false);
		MD3.transform.gameObject.SetActive (false);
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
            // Coins go to both the level and the total counter: 10 per pickup and 20 per drop, 30
            // per full trip.
            CoinsColletts.currentLevelCoins += 10;
            CoinsColletts.totalCoins += 10;
            // Destroying the trigger object stops the same tag from paying out twice.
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
            // No coroutine follows the drop here, so the game keeps running after a passenger is
            // delivered.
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
			Drop.SetActive(false);
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Every call hides both popups, so a pickup and a drop within one second leave the second
    /// popup up for less than a second.
    /// </summary>
    IEnumerator Anim()
	{
		yield return new WaitForSeconds (1);
		Fifty.SetActive (false);
		Hundred.SetActive (false);
	}


}
