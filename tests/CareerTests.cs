/*
 * Drives the career scenes through the shared Play harness. Each test starts with Career, given a
 * difficulty and a level name, and feeds scripted steps to Do: trigger entries, waits, hits,
 * presses and scene loads. It then checks what is shown with Shown, saved PlayerPrefs keys,
 * Time.timeScale and the tail of the captured Output log. Later steps in a test rely on
 * PlayerPrefs values written by earlier ones, such as coins from a drop showing up afterwards in
 * the garage shop.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CareerTests : Play
{
    /// <summary>
    /// True when Lev_n is the only shown object among Lev_1 through Lev_15. For example,
    /// OnlyLevel(3) is false if Lev_3 is hidden or if any other of the fifteen is shown.
    /// </summary>
    static bool OnlyLevel(int n) => Enumerable.Range(1, 15).All(i => Shown("Lev_" + i) == (i == n));

    [Fact]
    public void OnlyTheChosenLevelOfTheModeIsActive()
    {
        Career("easy", "LevelThree");
        Do("wait 0.1");
        Assert.True(OnlyLevel(3));
        Career("medium", "LevelSeven");
        Do("wait 0.1");
        Assert.True(OnlyLevel(7));
        Career("hard", "LevelTwelve");
        Do("wait 0.1");
        Assert.True(OnlyLevel(12));
    }

    [Fact]
    public void AMalePassengerPaysBoardsAndHisDropEndsTheLevel()
    {
        Career("easy", "LevelTwo");
        Do("enter pickm1");
        // A pickup in easy level two plays the m1 sound, shows Fifty and the dropstop1 marker, and
        // removes the pickm1 trigger object entirely.
        Assert.EndsWith("sound: m1picksound\n", Output);
        Assert.True(Shown("Fifty") && Shown("dropstop1") && !Engine.objects.Any(o => o.name == "pickm1"));
        // A pickup pays 10 coins, counted both for the level and in the saved total, which starts
        // at zero here.
        Assert.Equal(10, CoinsColletts.currentLevelCoins);
        Assert.Equal(10, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Find("M1").GetComponent<Animation>().IsPlaying("maleWalk"));
        // Fifty is gone by 1.1 s after boarding, and by 2.1 s M1 is hidden and parented under Bus.
        Do("wait 1.1");
        Assert.False(Shown("Fifty"));
        Do("wait 1");
        Assert.False(Shown("M1"));
        Assert.Equal("Bus", Find("M1").transform.parent.gameObject.name);
        Do("enter dropm1");
        Assert.True(Shown("MD1") && Shown("Hundred") && !Shown("Drop"));
        // The drop adds 20 more, so the saved total goes from 10 to 30.
        Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
        Do("wait 2.9");
        Assert.True(Find("MD1").GetComponent<Animation>().IsPlaying("maleIdle") && !Shown("MD1"));
        // The level ends between 2.9 and 3.1 s after the drop: timeScale is still 1 at 2.9 s and 0
        // at 3.1 s, and the completion panel shows rather than the game-end panel.
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.2");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("comp") && !Shown("gameend"));
        Assert.EndsWith("ad: ShowHeyzapAdmobUnityStartapp\nad: ShownativeaddLargeBottomRight\n", Output);
    }

    [Fact]
    public void APassengerWalksToTheNearerDoor()
    {
        Career("easy", "LevelOne");
        Do("enter pickm1", "enter pickm2", "enter pickm3");
        // moveToward differs per passenger: M1 gets 0, and M2 and M3 get 1; the test name ties
        // this value to the nearer door.
        Assert.Equal(new[] { 0, 1, 1 }, new[] { "M1", "M2", "M3" }.Select(m => Find(m).GetComponent<PassengerScript>().moveToward));
        // Three pickups at 10 coins each give 30.
        Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
        // Dropping only M3 is enough to complete level one.
        Do("enter dropm3", "wait 3.1");
        Assert.True(Shown("comp"));
    }

    [Fact]
    public void EasyLevelFifteenEndsTheGameInsteadOfShowingTheCompletionPanel()
    {
        Career("easy", "LevelFifteen");
        Do("enter dropm2", "wait 3.1");
        Assert.True(Shown("gameend") && !Shown("comp"));
        // The level key stays 0, so finishing the last easy level saves no unlock.
        Assert.Equal(0, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void AFemalePassengerBoardsAndHerDropEndsTheLevel()
    {
        Career("medium", "LevelFour");
        Do("enter pickf1");
        Assert.EndsWith("sound: f1picksound\n", Output);
        Assert.True(Find("f1").GetComponent<Animation>().IsPlaying("walk"));
        Do("wait 2.5");
        Assert.False(Shown("f1"));
        // Unlike the male pickup, this female pickup adds nothing to the saved total.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Do("enter dropf1");
        var passenger = Find("FD1").GetComponent<PassengerScript>();
        Assert.True(passenger.enabled && passenger.GetComponent<Animation>().IsPlaying("walk") && !Shown("FD1"));
        Do("wait 3");
        Assert.True(Shown("comp") && Time.timeScale == 0);
        // Completing medium level 4 saves 5 under levelnormal, the next level of that mode.
        Assert.Equal(5, PlayerPrefs.GetInt("levelnormal"));
    }

    [Fact]
    public void CoinsEarnedInALevelCanBeSpentInTheShop()
    {
        // Starting from 980, one pickup and drop (10 + 20) makes 1010. press_left moves to the
        // vehicle priced 1000, so unlocking it leaves 10 and marks VehicleSel1 as owned.
        PlayerPrefs.SetInt("TotalCoins", 980);
        Career("hard", "LevelOne");
        Do("enter pickm1", "enter dropm1", "load 1", "press MainMenu.Play");
        Assert.Equal("Total Score:1010", Text("totalscorecounter"));
        Do("press vehicle_selection.press_left", "press vehicle_selection.unlock");
        Assert.Equal(10, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("VehicleSel1"));
    }

    [Fact]
    public void CompletingALevelUnlocksTheNextOfItsModeAndReplayingNeverLowersIt()
    {
        Career("hard", "LevelFive");
        Do("enter dropm1", "wait 3.1");
        // Completing hard level 5 saves 6 under levelhard. Replaying hard level 2 leaves it at 6,
        // and the easy and medium keys stay 0.
        Assert.Equal(6, PlayerPrefs.GetInt("levelhard"));
        Career("hard", "LevelTwo");
        Do("enter dropf2", "wait 3.1");
        Assert.Equal(6, PlayerPrefs.GetInt("levelhard"));
        Assert.Equal(0, PlayerPrefs.GetInt("level") + PlayerPrefs.GetInt("levelnormal"));
        Do("load 1", "press MainMenu.Play", "press MainMenu.next", "press MainMenu.career", "press MainMenu.hard");
        // In the hard list, lock images up to HardLock5 are hidden and HardLock6 stays shown.
        Assert.True(!Shown("HardLock5") && Shown("HardLock6"));
    }

    [Fact]
    public void PickupsShowTheDropMarkerAndDropsShowParking()
    {
        Career("easy", "LevelOne");
        Do("wait 0.1");
        // Neither marker shows before any pickup. A pickup shows Drop and hides Parking; a drop
        // shows Parking again.
        Assert.False(Shown("Drop") || Shown("Parking"));
        Do("enter pickm");
        Assert.True(Shown("Drop") && !Shown("Parking"));
        Do("enter dropm");
        Assert.True(Shown("Drop") && Shown("Parking"));
        Do("enter pickf");
        Assert.True(Shown("Drop") && !Shown("Parking"));
        Do("enter dropf");
        Assert.True(Shown("Parking"));
    }

    [Fact]
    public void TheClockRunsOutIntoTheFailScreen()
    {
        Career("easy", "LevelOne");
        Do("wait 0.5");
        // The clock reads 2:59 after half a second and shows seconds unpadded. Setting 65 s and
        // waiting half a second reads 1:4, that is 64 s, and a further 64.6 s runs it out.
        Assert.Equal("2:59", Text("timeText"));
        Do("press Timer.startTime 65", "wait 0.5");
        Assert.Equal("1:4", Text("timeText"));
        Do("wait 64.6");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("LevelFail"));
    }

    [Fact]
    public void HittingAnObstacleShowsTheCrashThenTheFailScreen()
    {
        Career("medium", "LevelOne");
        Do("hit GameOver");
        // The crash image shows first. By 1.6 s it gives way to the fail panel, timeScale 0 and
        // the same two ad lines as the completion path.
        Assert.True(Shown("Crash") && !Shown("LevelFail"));
        Do("wait 1.6");
        Assert.True(!Shown("Crash") && Shown("LevelFail"));
        Assert.Equal(0, Time.timeScale);
        Assert.EndsWith("ad: ShowHeyzapAdmobUnityStartapp\nad: ShownativeaddLargeBottomRight\n", Output);
    }
}
