/*
 * Checks app start-up. An online start loads the default place and all shared regional data before
 * the weather screen opens. A restart reopens the last searched place unless remembering is off,
 * in which case a Keine Daten alert leads to an empty weather screen. An offline start shows the
 * offline screen, whose reload works only when online.
 */
using Android.Emulator;
using Xunit;

namespace AgrarWetter.Tests;

public class StartTests : PhoneTest
{
    [Fact]
    public void Start_Online_LoadsTheDefaultPlaceAndTheRegionalData_ThenOpensTheWeather()
    {
        Start();

        Assert.Equal("WeatherActivity", Top);
        // A null TopDialog means start-up finished with no dialog left open.
        Assert.Null(Device.TopDialog);
        Assert.Equal("Langenfeld (Rheinland) (40764)", Text("weather_current_lbl_station"));
        Assert.Equal("40764", PrefString("regionalPlz"));
        Assert.NotEmpty(WeatherApplication.ActWeatherMaps);
        Assert.NotEmpty(WeatherApplication.ActWeatherMovies);
        Assert.NotEmpty(WeatherApplication.ActAdvisors);
        Assert.NotEmpty(WeatherApplication.ActApplicationRecommendations);
        NoCrash();
    }

    [Fact]
    public void Start_LoadsTheLastPlace_UnlessRememberIsOff_ThenNoPlaceGivesTheNoWorkAlert_AndReloadLoadsTheLastPlace()
    {
        Start();
        Search("Oberstdorf");
        Restart();
        Assert.Equal("Oberstdorf (87561)", Text("weather_current_lbl_station"));

        Menu(7);
        // This unchecks the option to remember the last place; saving and OK store it before the
        // restart.
        Device.Click("settingsAcitivityScreen_checkboxLocation");
        Device.Click("settingsAcitivityScreen_saveSettingsButton");
        Device.PressButton("OK");
        Restart();

        // With remembering off, start-up stops on LoaderActivity behind the Keine Daten dialog.
        // Pressing OK leads to a weather screen without details.
        Assert.Equal("LoaderActivity", Top);
        Assert.Equal("Keine Daten", DialogTitle);
        Device.PressButton("OK");
        Assert.Equal("WeatherActivity", Top);
        Assert.True(Shown("lblNoDetails"));
        Assert.False(Shown("weather_pager"));

        // Reload without a place loads the last one searched.
        Device.Click("actionbar_actions", 0);
        Assert.Equal("Oberstdorf (87561)", Text("weather_current_lbl_station"));
        NoCrash();
    }

    [Fact]
    public void OfflineScreen_ReloadDoesNothingOffline_CloseFinishes_ReloadOnlineStartsTheApp()
    {
        // Boot is called without Start so the network can be turned off before Launch.
        Boot();
        Device.Online = false;
        Device.Launch();
        Assert.Equal("OfflineActivity", Top);
        Assert.Equal("Keine Internetverbindung", Text("actionbar_title"));

        Device.Click("offline_actionbar_reload");
        // A reload while still offline stays on the offline screen.
        Assert.Equal("OfflineActivity", Top);
        Device.Click("offline_actionbar_close");
        // Closing finishes the offline screen and leaves no activity on top.
        Assert.Null(Top);

        // A fresh launch while still offline reopens the offline screen, so its reload can be
        // pressed once the network is back.
        Device.Launch();
        Device.Online = true;
        Device.Click("offline_actionbar_reload");
        Assert.Equal("WeatherActivity", Top);
        Assert.Equal("Langenfeld (Rheinland) (40764)", Text("weather_current_lbl_station"));
        NoCrash();
    }
}
