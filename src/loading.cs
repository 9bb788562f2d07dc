using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loading : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		// Loads build index 1 after a fixed 12 seconds.
		StartCoroutine (lod ());
		AdsManager.Instance.ShowStartappSplash ();
		 	AdsManager.Instance.ShownativeaddLargeTopLeft ();
			AdsManager.Instance.ShownativeaddLargeTopRight ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	IEnumerator lod ()
	{
		yield return new WaitForSeconds (12);
		Application.LoadLevel (1);
		
	}
	
	
  
}
