/*
 * Drives the hard level-selection panel the same way as the easy one, but loads the scene at build
 * index 5 and records the choice in its own static LevelSelected. Every level handler hides the
 * selection panel, shows the loading panel, starts the load, stores its number and requests an
 * interstitial through AdsManager. LevelUnlock2 later reads the stored number to raise the
 * "levelhard" progress key.
 */
using UnityEngine;

public class HARD_LS : MonoBehaviour {

	public GameObject LevelSelection;
	public GameObject difficultySelection;

	public GameObject Loading;

    /// <summary>
    /// Static, so the choice survives the scene change; it stays 0 until a level handler runs.
    /// Gameply_Menu reads the easy counterpart, not this field.
    /// </summary>
    public static int LevelSelected;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Back button: swaps this panel for the difficulty panel, with no load and no ad.
	/// </summary>
	public void Back_level_hard()
	{
		LevelSelection.SetActive (false);
		difficultySelection.SetActive (true);
	}
	
	public void LevelOne () {

		// Level one alone resets the stored "count" key to 0 before loading.
		PlayerPrefs.SetInt ("count", 0);
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=1;
		// In every handler the ad request comes after both the load call and the static write.
		AdsManager.Instance.ShowInterstitial ();
	}
	/// <summary>
	/// LevelTwo through LevelFifteen differ only in the number they store, e.g. LevelTwelve stores
	/// 12, so adding a level means adding another such handler.
	/// </summary>
	public void LevelTwo(){
		
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=2;
		AdsManager.Instance.ShowInterstitial ();
	}

	public void LevelThree(){
		
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=3;
		AdsManager.Instance.ShowInterstitial ();
	}

	public void LevelFour(){
		
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=4;
		AdsManager.Instance.ShowInterstitial ();
	}

	public void LevelFive(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=5;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelSix(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=6;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelSeven(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=7;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelEight(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=8;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelNine(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=9;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelTen(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=10;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelEleven(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=11;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelTwelve(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=12;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelThirteen(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=13;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelFourteen(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=14;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void LevelFifteen(){
		LevelSelection.SetActive (false);
		Loading.SetActive(true);
		Application.LoadLevel(5);
		LevelSelected=15;
		AdsManager.Instance.ShowInterstitial ();
	}
}
