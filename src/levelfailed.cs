/*
 * On hitting an object tagged GameOver, shows Crash, then after 1.5 seconds swaps it for the
 * LevelFail panel, freezes time and requests ads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class levelfailed : MonoBehaviour {

	public GameObject LevelFail;
	public GameObject Crash;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnCollisionEnter (Collision coll) {
		if(coll.gameObject.tag == "GameOver")
		{
			Crash.SetActive (true);

			StartCoroutine(Failcoroutine ());
		}
	}
	
	IEnumerator Failcoroutine ()
	{
		yield return new WaitForSeconds (1.5f);
		Crash.SetActive (false);
		LevelFail.SetActive (true);
		// Set after the wait, since WaitForSeconds uses scaled time and would not finish at a
		// scale of zero.
		Time.timeScale = 0;		
		AdsManager.Instance.ShowHeyzapAdmobUnityStartapp ();
		AdsManager.Instance.ShownativeaddLargeBottomRight ();
		
	}
}
