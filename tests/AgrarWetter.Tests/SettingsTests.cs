/*
 * Checks the settings screen. Saving stores the wind unit and the remember option, and turning on
 * km/h reloads the weather with km/h values. The regional postcode is validated for length, then
 * against the advisor service. A served postcode is stored, reloads the regional data and survives
 * a restart.
 */
using Android.Emulator;
using Android.Widget;
using Xunit;

namespace AgrarWetter.Tests;

public class SettingsTests : PhoneTest
{
    /// <summary>
    /// Checked reads the checkbox state on the UI thread through Device.Ui.
    /// </summary>
    static bool Checked(string id) => Device.Ui(() => ((CheckBox)View(id)).Checked);

    static void Save()
    {
        Device.Click("settingsAcitivityScreen_saveSettingsButton");
    }

    [Fact]
    public void Settings_StoresTheChoices_AndTheWindUnitChangeReloadsTheWeatherInKmh()
    {
        Start();
        // The place object from before the save is compared by reference afterwards to prove the
        // weather was loaded again.
        var before = WeatherApplication.ActWeatherLocation;
        Menu(7);
        Assert.True(Checked("settingsAcitivityScreen_checkboxLocation"));
        Assert.False(Checked("settingsActivityScreen_checkboxWindSpeed"));
        Assert.Equal("40764", Text("settingsActivityScreen_plzEdit"));

        Device.Click("settingsActivityScreen_checkboxWindSpeed");
        Save();
        Assert.Contains("Die Einstellungen wurden gespeichert.", Screen);
        Device.PressButton("OK");
        // PrefBool gives null for a missing key, so true here means the value was stored as true.
        Assert.True(PrefBool("windSpeedKmh"));
        Assert.True(PrefBool("loadLast"));
        Assert.NotSame(before, WeatherApplication.ActWeatherLocation);

        Menu(0);
        // Tab 1 is the first forecast day. Its eight wind values must now end in km/h;
        // WeatherTests expects m/s when the setting is off.
        Device.Click("weather_indicator", 1);
        var wind = All("weather_forecast_table_wind", "weather_forecast_lbl_speed");
        Assert.Equal(8, wind.Count);
        Assert.All(wind, w => Assert.EndsWith(" km/h", w));
        NoCrash();
    }

    [Fact]
    public void Settings_Postcode_Not5Digits_Unserved_AndServed()
    {
        Start();
        Menu(7);
        // A three-digit postcode fails the five-digit check with an error dialog.
        Device.Type("settingsActivityScreen_plzEdit", "123");
        Save();
        Assert.Equal("Fehler", DialogTitle);
        Assert.Contains("Bitte geben Sie eine gültige fünfstellige Postleitzahl ein.", Screen);
        Device.PressButton("OK");

        // 99999 has five digits but no advisors, so both the field and the stored preference keep
        // 40764.
        Device.Type("settingsActivityScreen_plzEdit", "99999");
        Save();
        Assert.Contains("Für die PLZ 99999 wurden keine Berater gefunden.", Screen);
        Device.PressButton("OK");
        Assert.Equal("40764", Text("settingsActivityScreen_plzEdit"));
        Assert.Equal("40764", PrefString("regionalPlz"));

        // A served postcode is stored and reloads the recommendations for it, and the advisor
        // screen then shows its advisor.
        Device.Type("settingsActivityScreen_plzEdit", "50126");
        Save();
        Assert.Contains("Die Einstellungen wurden gespeichert.", Screen);
        Device.PressButton("OK");
        Assert.Equal("50126", PrefString("regionalPlz"));
        Assert.NotEmpty(WeatherApplication.ActApplicationRecommendations);
        Assert.All(WeatherApplication.ActApplicationRecommendations, r => Assert.Equal("50126", r.ZipCode));
        Menu(2);
        Assert.Equal("Klaus Esser", Text("ContactName"));
        Assert.Equal("Regionalservice für PLZ 50126", Text("WeatherStation"));

        // Restarting with the same data folder must keep the stored postcode.
        Restart();
        Assert.Equal("50126", PrefString("regionalPlz"));
        NoCrash();
    }
}
