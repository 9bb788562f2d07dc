/*
 * Runs the main menu as a set of panels, where each button handler turns one panel off and the
 * next one on. The path goes from the main panel to car selection, mode, difficulty, and then one
 * of three level-selection panels; the free-mode handler instead loads the scene at build index 2.
 * The menu also drives native and interstitial ads through AdsManager at start, on some
 * transitions, and when Escape opens the quit panel.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{

    public GameObject MainPanel;
    public GameObject CarSelction;
    public GameObject modeSelection;
    public GameObject difficultySelection;
    public GameObject LevelSelection_easy;
    public GameObject LevelSelection_normal;
    public GameObject LevelSelection_hard;
    public GameObject Setting;
    public GameObject Quitpanel;
    public GameObject Loading;




    void Start()
    {
      
        // Clears the large top native ads and shows the small top ones and the large bottom-right
        // one. AdsManager.Instance must exist when this scene starts.
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.ShownativeaddsmallTopLeft();
        AdsManager.Instance.ShownativeaddsmallTopRight();
        AdsManager.Instance.ShownativeaddLargeBottomRight();
     }
    void Update()
    {


        // Escape, which Unity also raises for the Android back key, opens the quit panel and
        // requests an ad. The check runs every frame, so repeated presses repeat the ad call.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Quitpanel.SetActive(true);
            AdsManager.Instance.ShowHeyzapAdmobUnityStartapp();
        }

    }
    public void Play()
    {
        MainPanel.SetActive(false);
        CarSelction.SetActive(true);
        // The large bottom-right native ad is removed when leaving the main panel here and in
        // seting, and shown again by Back_CAR and Back_seting.
        AdsManager.Instance.DestroyNativeLargeBottomRight();
    }
    public void next()
    {
        CarSelction.SetActive(false);
        modeSelection.SetActive(true);
    }
    public void seting()
    {
        MainPanel.SetActive(false);
        Setting.SetActive(true);
        AdsManager.Instance.DestroyNativeLargeBottomRight();
    }
    public void freemode()
    {
        modeSelection.SetActive(false);
        Application.LoadLevel(2);
    }
    public void career()
    {
        modeSelection.SetActive(false);
        difficultySelection.SetActive(true);

    }
    public void easy()
    {
        difficultySelection.SetActive(false);
        LevelSelection_easy.SetActive(true);
    }
    public void medium()
    {
        difficultySelection.SetActive(false);
        LevelSelection_normal.SetActive(true);
    }
    public void hard()
    {
        difficultySelection.SetActive(false);
        LevelSelection_hard.SetActive(true);
    }
    public void Back_CAR()
    {
        CarSelction.SetActive(false);
        MainPanel.SetActive(true);
        AdsManager.Instance.ShownativeaddLargeBottomRight();
        AdsManager.Instance.ShowInterstitial();
    }
    public void Back_Mode()
    {
        modeSelection.SetActive(false);
        CarSelction.SetActive(true);
        AdsManager.Instance.ShowInterstitial();
    }
    public void Back_seting()
    {
        Setting.SetActive(false);
        MainPanel.SetActive(true);
        AdsManager.Instance.ShownativeaddLargeBottomRight();
        AdsManager.Instance.ShowInterstitial();
    }
    public void Back_diff()
    {
        difficultySelection.SetActive(false);
        modeSelection.SetActive(true);
    }
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Alsalix+Gaming+Studio");

    }
    public void Rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alsalix.tourist.bus");
    }
    public void Yes()
    {
        // Ends the application; inside the editor this call has no effect.
        Application.Quit();
    }
    public void No()
    {
        Quitpanel.SetActive(false);
        MainPanel.SetActive(true);
    }
}
