using UnityEngine;

/// <summary>
/// Controls the normal-mode level list. Each LevelX button handler hides the list, shows the
/// loading screen, loads the gameplay scene and records which level was picked.
/// </summary>
public class NORMAL_LS : MonoBehaviour {
    public GameObject LevelSelection; // is the reference to the NORMAL LEVEL selection menu
    public GameObject difficultySelection; // is the reference to the difficulty selection menu
    public GameObject Loading; // is the reference to the loading screen
    /// <summary>
    /// Static, so the value outlives the menu scene and can still be read once the gameplay scene
    /// has loaded. It stays 0 until a level button is pressed, and nothing here resets it.
    /// </summary>
    public static int LevelSelected = 0; // is the instance of the selected level

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Only swaps which menu is visible; LevelSelected keeps its previous value.
    /// </summary>
    public void Back_level_normal() // to go back to difficulty selection menu
    {
        LevelSelection.SetActive(false);
        difficultySelection.SetActive(true);
    }

    // each level scripts
    // to Load corresponding levels
    public void LevelOne()
    {
        // Every LevelX method runs these same steps and differs only in the number stored in
        // LevelSelected, from 1 to 15. A new level needs a new method with the next number and a
        // button wired to it.
        LevelSelection.SetActive(false); // to switch off the level selection menu
        Loading.SetActive(true); // to switch on the loading screen
        // Index 4 must match the gameplay scene's position in the build settings. The scene switch
        // completes on a later frame, so LevelSelected below is already set when the new scene's
        // objects start.
        Application.LoadLevel(4); //unity is using a number to call for the right scene, this is the gameplay scene
        LevelSelected = 1; // insert the value to the variable corresponding to the selected level
        AdsManager.Instance.ShowInterstitial(); // call Interstitial ad
    }

    public void LevelTwo()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 2;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelThree()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 3;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelFour()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 4;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelFive()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 5;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelSix()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 6;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelSeven()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 7;
        AdsManager.Instance.ShowInterstitial();
    }
    
    public void LevelEight()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 8;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelNine()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 9;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelTen()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 10;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelEleven()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 11;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelTwelve()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 12;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelThirteen()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 13;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelFourteen()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 14;
        AdsManager.Instance.ShowInterstitial();
    }

    public void LevelFifteen()
    {
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(4);
        LevelSelected = 15;
        AdsManager.Instance.ShowInterstitial();
    }
}
