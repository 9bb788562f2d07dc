/*
 * Checks the free-roam scene, reached from the main menu or by loading scene 2 directly.
 * Passengers pay per pickup and per drop with no level end. Spawned pickup cylinders and
 * passengers appear at the named pick and drop points. Places collects the positions of active
 * objects with a given name, so spawns can be matched against those points.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FreeModeTests : Play
{
    static Vector3[] Places(string name) => Engine.objects.Where(o => o.name == name && o.activeInHierarchy).Select(o => o.transform.position).ToArray();

    [Fact]
    public void PassengersPayWithNoLevelEnd()
    {
        // Free mode is reached through Play, next and freemode in the main menu.
        Do("load 1", "press MainMenu.Play", "press MainMenu.next", "press MainMenu.freemode", "enter pickm3");
        Assert.EndsWith("sound: m3picksound\n", Output);
        Assert.True(Shown("Fifty") && Shown("dropstop3") && !Engine.objects.Any(o => o.name == "pickm3"));
        Assert.Equal(1, Find("M3").GetComponent<PassengerScript>().moveToward);
        Do("wait 3");
        Assert.True(!Shown("M3") && !Shown("Fifty"));
        Do("enter dropm3");
        Assert.True(Shown("MD3") && Shown("Hundred") && !Shown("Drop"));
        // Pickup and drop of M3 pay 30 in total, and a second pair with M1 brings the saved total
        // to 60.
        Assert.Equal(30, CoinsColletts.currentLevelCoins);
        Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
        Do("wait 2.1");
        Assert.False(Shown("MD3"));
        Do("wait 3", "enter pickm1", "enter dropm1");
        Assert.Equal(60, PlayerPrefs.GetInt("TotalCoins"));
        Do("wait 4");
        Assert.Equal(1, Time.timeScale);
        // Only the log after the FreeMode scene line is searched, so ads logged in the menu do not
        // count.
        Assert.DoesNotContain("ad: ", Output.Substring(Output.IndexOf("scene: FreeMode")));
    }

    [Fact]
    public void CylindersAndPassengersSpawnAtTheirRandomPoints()
    {
        Do("load 2", "wait 0.1");
        var picks = Places("PickPoint1").Concat(Places("PickPoint2")).Concat(Places("PickPoint3")).ToArray();
        var drops = Places("DropPoint1").Concat(Places("DropPoint2")).Concat(Places("DropPoint3")).ToArray();
        // Exactly one cylinder clone exists, and it sits on one of the pick points.
        Assert.Contains(Assert.Single(Places("cylinder(Clone)")), picks);
        // 1.9 s after a pickup, a passenger clone stands at a drop point while the cylinder
        // lingers; 0.2 s later the cylinder is gone.
        Do("enter pick", "wait 1.9");
        Assert.Contains(Assert.Single(Places("passangers(Clone)")), drops);
        Assert.Single(Places("cylinder(Clone)"));
        Do("wait 0.2");
        Assert.Empty(Places("cylinder(Clone)"));
        Do("enter dropp", "wait 2.1");
        // A drop plus 2.1 s spawns a fresh cylinder at a pick point. After a second full cycle, no
        // passenger clone remains.
        Assert.Contains(Assert.Single(Places("cylinder(Clone)")), picks);
        Do("enter pick", "wait 2.1", "enter dropp", "wait 2.1");
        Assert.Contains(Assert.Single(Places("cylinder(Clone)")), picks);
        Assert.Empty(Places("passangers(Clone)"));
    }

    [Fact]
    public void MarkersAndTheCrashWorkAsOnTheCareerScenes()
    {
        Do("load 2", "enter pickm");
        Assert.True(Shown("Drop") && !Shown("Parking"));
        Do("enter dropm", "hit GameOver");
        Assert.True(Shown("Parking") && Shown("Crash"));
        Do("wait 1.6");
        Assert.True(Shown("LevelFail") && Time.timeScale == 0);
    }
}
