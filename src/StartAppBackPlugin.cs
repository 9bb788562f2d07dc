using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			// Back press shows an ad if StartApp can; otherwise the app quits.
			bool isStartAppAdDisplayed = StartAppWrapper.onBackPressed(this.gameObject.name);
			if (isStartAppAdDisplayed == false)
				exit();
		}
	}

	void exit() 
	{
		Application.Quit ();
	}
}
