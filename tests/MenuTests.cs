/*
 * Walks the splash and garage menus: panel navigation, quit prompts, store links, vehicle browsing
 * and buying, mode and level lists, lock images, audio settings and the camera move to the level
 * place. State goes in through PlayerPrefs values set before loading. It comes out through shown
 * objects, button states, saved keys, static fields and the Output log.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void BackKeyOnTheSplashQuitsWhenNoAdShows()
    {
        // On the splash, Escape with no ad showing logs the no-ad back press and then quits.
        Do("load 0");
        Assert.Contains("ad: StartApp loadAd", Output);
        Do("key Escape");
        Assert.Contains("ad: StartApp onBackPressed, no ad shown\nquit", Output);
    }

    [Fact]
    public void MainMenuPanelsLeadToTheLevelListsAndBack()
    {
        Do("load 1", "press MainMenu.Play");
        Assert.True(Shown("CarSelction") && !Shown("MainPanel"));
        Do("press MainMenu.next", "press MainMenu.career", "press MainMenu.medium");
        Assert.True(Shown("LevelSelection_normal") && !Shown("difficultySelection") && !Shown("modeSelection"));
        Do("press NORMAL_LS.Back_level_normal", "press MainMenu.hard");
        Assert.True(Shown("LevelSelection_hard"));
        Do("press HARD_LS.Back_level_hard", "press MainMenu.Back_diff");
        Assert.True(Shown("modeSelection") && !Shown("difficultySelection"));
        Do("press MainMenu.Back_Mode");
        Assert.True(Shown("CarSelction") && !Shown("modeSelection"));
        Do("press MainMenu.Back_CAR", "press MainMenu.seting");
        Assert.True(Shown("Setting") && !Shown("MainPanel") && !Shown("CarSelction"));
        Do("press MainMenu.Back_seting");
        Assert.True(Shown("MainPanel") && !Shown("Setting"));
        // The menu round trip logs an interstitial, a native ad and a second interstitial, in that
        // order.
        Assert.Contains("ad: ShowInterstitial\nad: ShownativeaddLargeBottomRight\nad: ShowInterstitial", Output);
        Do("press MainMenu.Play", "press MainMenu.next", "press MainMenu.freemode");
        Assert.Equal("FreeMode", Engine.scene);
    }

    [Fact]
    public void EscapeAsksBeforeQuittingAndTheStoreButtonsOpenAddresses()
    {
        Do("load 1", "key Escape");
        Assert.True(Shown("Quitpanel"));
        // Escape shows Quitpanel with an ad, and No hides it again. More and Rateus each log one
        // store page open without quitting, and Yes quits.
        Assert.EndsWith("ad: ShowHeyzapAdmobUnityStartapp\n", Output);
        Do("press MainMenu.No");
        Assert.True(!Shown("Quitpanel") && Shown("MainPanel"));
        Do("press MainMenu.More", "press MainMenu.Rateus");
        Assert.Equal(2, Output.Split('\n').Count(l => l.StartsWith("open: https://play.google.com/store/apps/")));
        Assert.DoesNotContain("quit", Output);
        Do("key Escape", "press MainMenu.Yes");
        Assert.EndsWith("quit\n", Output);
    }

    [Fact]
    public void BrowsingShowsOneVehicleWithItsPriceAndStopsAtTheEnds()
    {
        // Browse order is Vehicle1, then left to Vehicle2 at 1000, Vehicle3 at 3000 and Vehicle4.
        // Vehicle4 is owned because VehicleSel3 is 1, so its Unlock button and price are hidden.
        PlayerPrefs.SetInt("TotalCoins", 250);
        PlayerPrefs.SetInt("VehicleSel3", 1);
        Do("load 1", "press MainMenu.Play");
        Assert.Equal("Total Score:250", Text("totalscorecounter"));
        Do("press vehicle_selection.press_left");
        Assert.True(Shown("Vehicle2") && !Shown("Vehicle1") && Shown("Unlock"));
        Assert.Equal("1000", Text("coin_value"));
        Do("press vehicle_selection.press_left");
        Assert.Equal("3000", Text("coin_value"));
        Assert.True(Find("right").GetComponent<Button>().interactable);
        Do("press vehicle_selection.press_left");
        Assert.True(Shown("Vehicle4") && !Shown("Unlock") && !Find("coin_value").GetComponent<Text>().enabled);
        // left is disabled on the last vehicle and right on the first, so three right presses
        // return to Vehicle1.
        Assert.False(Find("left").GetComponent<Button>().interactable);
        Do("press vehicle_selection.press_right", "press vehicle_selection.press_right", "press vehicle_selection.press_right");
        Assert.True(Shown("Vehicle1") && !Shown("Unlock"));
        Assert.True(Find("left").GetComponent<Button>().interactable);
        Assert.False(Find("right").GetComponent<Button>().interactable);
        // gun_select takes a zero-based index: 3 is Vehicle4, and 1 is Vehicle2 at 1000.
        Do("press vehicle_selection.gun_select 3");
        Assert.True(Shown("Vehicle4") && !Shown("Vehicle1"));
        Do("press vehicle_selection.gun_select 1");
        Assert.Equal("1000", Text("coin_value"));
    }

    [Fact]
    public void BuyingDeductsTheShownPriceOrShowsTheCoinBarWhenCoinsAreShort()
    {
        // Index 2 costs 3000. With 2500 the unlock fails, shows coin_bar for under 3 s and changes
        // nothing; with 3500 it leaves 500 and sets VehicleSel2.
        PlayerPrefs.SetInt("TotalCoins", 2500);
        Do("load 1", "press MainMenu.Play", "press vehicle_selection.gun_select 2", "press vehicle_selection.unlock");
        Assert.Equal(0, PlayerPrefs.GetInt("VehicleSel2"));
        Assert.Equal(2500, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Shown("coin_bar") && Shown("Unlock"));
        Do("wait 3");
        Assert.False(Shown("coin_bar"));
        PlayerPrefs.SetInt("TotalCoins", 3500);
        Do("press vehicle_selection.unlock");
        Assert.Equal(1, PlayerPrefs.GetInt("VehicleSel2"));
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("500", Text("Coin_text"));
        Assert.False(Shown("Unlock"));
        // 500 cannot buy index 1 at 1000. With 6000, index 3 leaves 1000, so it costs 5000.
        Do("press vehicle_selection.gun_select 1", "press vehicle_selection.unlock");
        Assert.Equal(0, PlayerPrefs.GetInt("VehicleSel1"));
        PlayerPrefs.SetInt("TotalCoins", 6000);
        Do("press vehicle_selection.gun_select 3", "press vehicle_selection.unlock");
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void ConfirmingLoadsFreeModeForAnOwnedVehicleOnly()
    {
        PlayerPrefs.SetInt("VehicleSel1", 1);
        // Confirming an unowned vehicle shows coin_bar and stays in Garage. An owned one shows
        // Loading and switches to FreeMode between 1 and 1.2 s after the press.
        Do("load 1", "press MainMenu.Play", "press vehicle_selection.gun_select 2", "press vehicle_selection.VehicleSelSelect");
        Assert.True(Shown("coin_bar") && !Shown("Loading"));
        Do("wait 3");
        Assert.False(Shown("coin_bar"));
        Assert.Equal("Garage", Engine.scene);
        Do("press vehicle_selection.gun_select 1", "press vehicle_selection.VehicleSelSelect");
        Assert.True(Shown("Loading") && Find("Canvas").GetComponent<Canvas>().enabled);
        Do("wait 1");
        Assert.Equal("Garage", Engine.scene);
        Do("wait 0.2");
        Assert.Equal("FreeMode", Engine.scene);
    }

    [Fact]
    public void EachLevelListLoadsItsModeWithTheLevelChosen()
    {
        // Each difficulty list loads its own scene (Easy, Normal, Hard) and stores the level
        // number in its static LevelSelected.
        Career("easy", "LevelFour");
        Assert.Equal("Easy", Engine.scene);
        Assert.Equal(4, EASY_LS.LevelSelected);
        Assert.EndsWith("ad: ShowInterstitial\nscene: Easy\n", Output);
        Career("medium", "LevelFifteen");
        Assert.Equal("Normal", Engine.scene);
        Assert.Equal(15, NORMAL_LS.LevelSelected);
        Career("hard", "LevelOne");
        Assert.Equal("Hard", Engine.scene);
        Assert.Equal(1, HARD_LS.LevelSelected);
    }

    [Fact]
    public void LockImagesHideUpToTheSavedLevelOfEachMode()
    {
        // Lock images hide for levels below the saved value. level 4 hides EasyLock1 to EasyLock3,
        // levelnormal 2 hides NormalLock1, and hard with no saved key keeps HardLock1.
        PlayerPrefs.SetInt("level", 4);
        PlayerPrefs.SetInt("levelnormal", 2);
        Do("load 1", "press MainMenu.Play", "press MainMenu.next", "press MainMenu.career", "press MainMenu.easy");
        Assert.True(!Shown("EasyLock1") && !Shown("EasyLock3") && Shown("EasyLock4"));
        Do("press EASY_LS.Back_level_easy", "press MainMenu.medium");
        Assert.True(!Shown("NormalLock1") && Shown("NormalLock2"));
        Do("press NORMAL_LS.Back_level_normal", "press MainMenu.hard");
        Assert.True(Shown("HardLock1"));
    }

    [Fact]
    public void TheSliderSetsTheVolumeAndTheSoundOffObjectPausesAudio()
    {
        Do("load 1", "press MainMenu.seting");
        // The slider starts at 1 and sets AudioListener.volume. Activating SoundOff pauses audio
        // and sets musicONOFF.isSound, and deactivating it undoes both.
        Assert.Equal(1, Get<Slider>().value);
        Do("press Slider.value 0.4", "wait 0.1");
        Assert.Equal(0.4f, AudioListener.volume);
        Do("press SoundOff.SetActive true");
        Assert.True(AudioListener.pause && musicONOFF.isSound);
        Do("press SoundOff.SetActive false");
        Assert.False(AudioListener.pause || musicONOFF.isSound);
    }

    [Fact]
    public void GarageLevelsSaveTheChoiceAndTheCameraMovesToThePlaceChosen()
    {
        // levelUnlocked 3 removes LevelLock3 and keeps LevelLock4 shown.
        PlayerPrefs.SetInt("levelUnlocked", 3);
        Do("load 1");
        Assert.True(!Engine.objects.Any(o => o.name == "LevelLock3") && Shown("LevelLock4"));
        var camera = Find("Camera").transform;
        // The camera is near x 4 right after LevelPostion is pressed and reaches x 40 about 2 s
        // later.
        Do("press MainMenuButtonHandler.MenuButtonHandler LevelPostion");
        Assert.Equal(4, camera.position.x, 3);
        Do("wait 2");
        Assert.Equal(40, camera.position.x, 1);
        // Choosing a level saves it as SelectedLevel and loads GamePlay.
        Do("press MeneLevelHandler.Levels 9");
        Assert.Equal(9, PlayerPrefs.GetInt("SelectedLevel"));
        Assert.Equal("GamePlay", Engine.scene);
        // With LevelSelectionPanel set, reloading the garage moves the camera to x 40 without any
        // button press.
        MainMenuButtonHandler.LevelSelectionPanel = true;
        Do("load 1", "wait 2");
        Assert.Equal(40, Find("Camera").transform.position.x, 1);
        Do("press MainMenuButtonHandler.QuitBtn");
        Assert.EndsWith("quit\n", Output);
    }
}
