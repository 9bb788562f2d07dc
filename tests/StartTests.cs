/*
 * Checks that the splash scene requests three ads in order and stays put at 11.9 seconds, then
 * switches to the Garage with only the main panel shown.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void SplashAsksForAdsThenLoadsTheMainMenuAfterTwelveSeconds()
    {
        Do("load 0", "wait 11.9");
        Assert.Contains("ad: ShowStartappSplash\nad: ShownativeaddLargeTopLeft\nad: ShownativeaddLargeTopRight", Output);
        Assert.Equal("Splash", Engine.scene);
        // Brings the total to 12.1 seconds, past the switch point.
        Do("wait 0.2");
        Assert.Equal("Garage", Engine.scene);
        Assert.True(Shown("MainPanel"));
        Assert.False(Shown("CarSelction"));
    }
}
