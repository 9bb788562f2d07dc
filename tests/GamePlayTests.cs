/*
 * Covers the garage driving levels played in the GamePlay scene: level and car choice, the
 * countdown, the arrow and minimap, wall and pedestrian hits, the completion zone and the in-game
 * menu. Tests pick a level with MeneLevelHandler.Levels. They then wait past the instruction
 * period, during which timeScale is 0.2, before checking the clock. Count tallies exactly matching
 * log lines, so repeated sounds and scene loads can be counted.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : Play
{
    /// <summary>
    /// Counts only lines equal to line, not lines that merely contain it.
    /// </summary>
    static int Count(string text, string line) => text.Split('\n').Count(l => l == line);

    [Fact]
    public void ALevelSetsUpItsCarColourMarkerAndClock()
    {
        // Level 9 uses Car1 painted black, with the destination at (90, 4, 100). Level 3 uses
        // Car4, with the destination at (30, 4, 100).
        Do("load 1", "press MeneLevelHandler.Levels 9", "wait 0.1");
        Assert.True(Shown("Level9") && Shown("Car1") && !Shown("Level3") && !Shown("Car4"));
        Assert.Equal(Color.black, Get<LevelHandler>().CarMaterialcolor[0].color);
        Assert.Equal("(90.0, 4.0, 100.0)", Find("DestinationPoint").transform.position.ToString());
        Do("load 1", "press MeneLevelHandler.Levels 3", "wait 5.1");
        Assert.True(Shown("Level3") && Shown("Car4") && !Shown("Level9"));
        Assert.Equal("(30.0, 4.0, 100.0)", Find("DestinationPoint").transform.position.ToString());
        // After 5.1 s the level-3 clock shows 59. 48 s later it shows seconds with two decimals,
        // in red.
        Assert.Equal("59", Text("timerText"));
        Do("wait 48");
        Assert.Matches(@"^10\.\d\d$", Text("timerText"));
        Assert.Equal(Color.red, Find("timerText").GetComponent<Text>().color);
        Do("wait 9.5");
        // The hurry-up sound plays once. Half a second later the clock reads Timer's Up,
        // LevelFailed shows and timeScale drops to 0.0001, with the time-up sound last in the log.
        Assert.Equal(1, Count(Output, "sound: hurry up"));
        Assert.True(Shown("timerText") && !Shown("LevelFailed"));
        Do("wait 0.5");
        Assert.Equal("Timer's Up", Text("timerText"));
        Assert.True(Shown("LevelFailed") && !Engine.objects.Any(o => o.name == "LevelCompleted"));
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.EndsWith("sound: time up\n", Output);
    }

    [Fact]
    public void TheArrowPointsAtTheDestinationAndTheThirdWallHitFails()
    {
        Do("load 1", "press MeneLevelHandler.Levels 3", "wait 5.1");
        // Expected yaw toward x 30, z 100 seen from the origin: atan2(30, 100) in degrees, about
        // 16.7. Only the quaternion's y part is compared, to four places.
        var expected = Quaternion.Euler(0, MathF.Atan2(30, 100) * 180 / MathF.PI, 0);
        Assert.Equal(expected.y, Find("Arrow").transform.rotation.y, 4);
        // After one short step, ITManager has moved to the car's new position.
        Find("Car4").transform.position = new Vector3(3, 0, 4);
        Do("wait 0.02");
        Assert.Equal("(3.0, 0.0, 4.0)", Find("ITManager").transform.position.ToString());
        // Each wall hit turns the next HitImage red and runs the crash camera at timeScale 0.2 for
        // under 3.8 s. The third hit fails the level.
        Do("hit ColliderTag");
        Assert.Equal(Color.red, Find("HitImage1").GetComponent<Image>().color);
        Assert.True(Shown("CrashCamera") && Time.timeScale == 0.2f);
        Do("wait 3.8");
        Assert.True(!Shown("CrashCamera") && Time.timeScale == 1);
        Do("hit ColliderTag", "wait 3.8");
        Assert.Equal(Color.red, Find("HitImage2").GetComponent<Image>().color);
        Assert.False(Shown("LevelFailed"));
        Do("hit ColliderTag");
        Assert.True(Shown("LevelFailed") && !Shown("timerText"));
        Assert.EndsWith("sound: crash\n", Output);
        // Once the level has failed, 4.1 s in the completion zone no longer completes it.
        Do("wait 3.8", "stay LevelCompletedTag 4.1");
        Assert.True(!Shown("LevelCompleted") && Time.timeScale == 0.0001f);
    }

    [Fact]
    public void HittingAPedestrianFails()
    {
        Do("load 1", "press MeneLevelHandler.Levels 1", "wait 5.1", "hit PersonHit");
        Assert.True(Shown("LevelFailed") && !Shown("timerText"));
        Assert.Equal(0.0001f, Time.timeScale);
    }

    [Fact]
    public void FourSecondsInTheZoneCompleteTheLevelAndLeavingResetsTheCount()
    {
        // levelUnlocked starts at 2. Completing level 5 raises it to 5, and completing level 4
        // afterwards leaves it at 5.
        PlayerPrefs.SetInt("levelUnlocked", 2);
        Do("load 1", "press MeneLevelHandler.Levels 5", "wait 5.1", "stay LevelCompletedTag 3");
        Assert.True(Shown("StayText"));
        // After 3 s in the zone the stay counter reads 2. Exiting hides it and restarts the count,
        // so a new 3.9 s stay falls short but 0.2 s more completes the level.
        Assert.Equal("2", Text("StayText"));
        Do("exit LevelCompletedTag");
        Assert.False(Shown("StayText"));
        Do("stay LevelCompletedTag 3.9");
        Assert.False(Shown("LevelCompleted"));
        Do("stay LevelCompletedTag 0.2");
        Assert.True(Shown("LevelCompleted") && !Shown("timerText") && !Shown("StayText"));
        // Completion removes the level's CompletionZone5 object.
        Assert.DoesNotContain(Engine.objects, o => o.name == "CompletionZone5");
        Assert.Equal(5, PlayerPrefs.GetInt("levelUnlocked"));
        Do("load 1", "press MeneLevelHandler.Levels 4", "wait 5.1", "stay LevelCompletedTag 4.1");
        Assert.True(Shown("LevelCompleted"));
        Assert.Equal(5, PlayerPrefs.GetInt("levelUnlocked"));
    }

    [Fact]
    public void TheMenuPausesRetriesGoesHomeAndCyclesSteering()
    {
        Do("load 1", "press MeneLevelHandler.Levels 2", "wait 0.1");
        // The instruction slows time to 0.2 for 5 s. Pause drops timeScale below 0.001, and resume
        // restores it to 1.
        Assert.True(Shown("instruction") && Time.timeScale == 0.2f);
        Do("wait 5");
        Assert.True(!Shown("instruction") && Time.timeScale == 1);
        Do("press GameHandler.PauseBtn");
        Assert.True(Shown("PauseMenuPanel") && Time.timeScale < 0.001f);
        Do("press GameHandler.OnResumeBtn");
        Assert.True(!Shown("PauseMenuPanel") && Time.timeScale == 1);
        // Each steering button hides itself and shows the next. steering switches on accelerometer
        // steering, tlte turns both RCC flags off, and acceration sets steering-wheel steering.
        Do("press GameHandler.Onsteeting");
        Assert.True(Shown("tlte") && !Shown("steering") && RCC_Settings.instance.useAccelerometerForSteering && !RCC_Settings.instance.useSteeringWheelForSteering);
        Do("press GameHandler.Ontlte");
        Assert.True(Shown("acceration") && !Shown("tlte") && !RCC_Settings.instance.useAccelerometerForSteering && !RCC_Settings.instance.useSteeringWheelForSteering);
        Do("press GameHandler.Onacceration");
        Assert.True(Shown("steering") && !Shown("acceration") && RCC_Settings.instance.useSteeringWheelForSteering);
        // Retry shows the loading panel and reloads GamePlay between 0.9 and 1.1 s after the
        // press.
        Do("press GameHandler.OnRetry", "wait 0.9");
        Assert.True(Shown("LoadingPenel"));
        Assert.Equal(1, Count(Output, "scene: GamePlay"));
        Do("wait 0.2");
        Assert.Equal(2, Count(Output, "scene: GamePlay"));
        // Home clears LevelSelectionPanel and lands in Garage within 1.1 s.
        MainMenuButtonHandler.LevelSelectionPanel = true;
        Do("press GameHandler.OnHome", "wait 1.1");
        Assert.Equal("Garage", Engine.scene);
        Assert.False(MainMenuButtonHandler.LevelSelectionPanel);
        Do("load 6", "press GameHandler.OnQuit");
        Assert.EndsWith("quit\n", Output);
    }

    [Fact]
    public void NextLevelReturnsToTheLevelPlaceWithTheCompletedLevelsUnlocked()
    {
        // NextLevel keeps GamePlay for at least 0.4 s. Then the garage opens with the camera near
        // x 40 and the level-3 lock removed.
        Do("load 1", "press MeneLevelHandler.Levels 3", "wait 5.1", "stay LevelCompletedTag 4.1", "press GameHandler.NextLevel", "wait 0.4");
        Assert.Equal("GamePlay", Engine.scene);
        Do("wait 0.2", "wait 2");
        Assert.Equal("Garage", Engine.scene);
        Assert.Equal(40, Find("Camera").transform.position.x, 1);
        Assert.True(!Engine.objects.Any(o => o.name == "LevelLock3") && Shown("LevelLock4"));
    }

    [Fact]
    public void TheMinimapRadiusIsHalfTheSmallerSideAndTheArrowTakesTheRotation()
    {
        Do("load 1", "press MeneLevelHandler.Levels 1", "press InnerMap.getMapRadius");
        // The logged radius is 50, and the map arrow takes the given rotation unchanged.
        Assert.EndsWith("\n50\n", Output);
        var rotation = Quaternion.Euler(0, 0, 45);
        Get<MapArrow>().rotate(rotation);
        Assert.Equal(rotation, Find("MapArrow").transform.rotation);
    }
}
