/*
 * Checks the weather screen. The current page shows the station, federal state, update time,
 * temperature, pressure and status. It is followed by one pager page per forecast day, each with
 * eight time, rain and wind entries plus sun and frost labels. Reloading returns to the first
 * page, and the status image is loaded only once. Adding a favourite needs a name, stores it and
 * removes the add action, which stays gone after navigating away and back.
 */
using System.Globalization;
using Android.Emulator;
using Android.Graphics.Drawables;
using Android.Widget;
using Xunit;

namespace AgrarWetter.Tests;

public class WeatherTests : PhoneTest
{
    [Fact]
    public void Weather_ShowsTheCurrentPageAndOnePagePerForecastDay_ReloadShowsTheFirstPage()
    {
        Start();

        Assert.Equal("Langenfeld (Rheinland) (40764)", Text("weather_current_lbl_station"));
        Assert.Equal("Nordrhein-Westfalen", Text("weather_current_lbl_federalState"));
        Assert.StartsWith("Gemessen am ", Text("weather_current_lbl_update"));
        Assert.EndsWith(" °C", Text("weather_current_lbl_temperature"));
        Assert.EndsWith(" hPA", Text("weather_current_lbl_barometer"));
        Assert.NotEmpty(Text("weather_current_lbl_status"));
        var tabs = Tabs("weather_indicator");
        Assert.Equal("*Aktuell", tabs[0]);
        Assert.True(tabs.Count > 1);
        // Each forecast tab after Aktuell must be a German weekday name, taken from the de-CH
        // culture's day names.
        Assert.All(tabs.Skip(1), t => Assert.Contains(t, CultureInfo.GetCultureInfo("de-CH").DateTimeFormat.DayNames));

        Device.Click("weather_indicator", 1);
        Assert.Equal("Langenfeld (Rheinland)", Text("weather_forecast_lbl_station"));
        Assert.Equal("Temperatur min / max", Text("weather_forecast_lbl_title"));
        // A forecast day has eight time slots, and the rain and wind tables below must have the
        // same count.
        Assert.Equal(8, All("weather_forecast_table_time", "weather_forecast_lbl_time").Count);
        Assert.Equal(8, All("weather_forecast_table_rain", "weather_forecast_lbl_fall").Count);
        var wind = All("weather_forecast_table_wind", "weather_forecast_lbl_speed");
        Assert.Equal(8, wind.Count);
        // With the default settings, wind speeds are shown in m/s.
        Assert.All(wind, w => Assert.EndsWith(" m/s", w));
        Assert.EndsWith(" Uhr", Text("weather_forecast_sun_lbl_sun_rise"));
        // An ordinal comparison of equally formatted times orders them in time, so sunset must
        // come before the start of darkness.
        Assert.True(string.CompareOrdinal(Text("weather_forecast_sun_lbl_sun_set"), Text("weather_forecast_sun_lbl_darkness")) < 0);
        Assert.Contains(Text("weather_forecast_condition_lbl_frost"), new[] { "Ja", "Nein" });

        // Action 0 reloads, and the pager returns to its first page with no dialog left open.
        Device.Click("actionbar_actions", 0);
        Assert.Equal("*Aktuell", Tabs("weather_indicator")[0]);
        Assert.Null(Device.TopDialog);
        NoCrash();
    }

    [Fact]
    public void Weather_ImagesLoadOnce_ASecondVisitShowsTheCachedImage()
    {
        Start();
        var image = Device.Ui(() => ((ImageView)View("weather_current_image_status")).Drawable);
        // The status image is a bitmap once the first load completes.
        Assert.IsType<BitmapDrawable>(image);

        Device.Click("actionbar_actions", 0);
        // Assert.Same compares references, so the reload must reuse the cached drawable rather
        // than load the image again.
        Assert.Same(image, Device.Ui(() => ((ImageView)View("weather_current_image_status")).Drawable));
        NoCrash();
    }

    [Fact]
    public void Weather_AddToFavourites_NeedsAName_StoresIt_AndDropsTheAction()
    {
        Start();
        // The weather screen shows two actions: reload at 0 and add to favourites at 1.
        Assert.Equal(2, Count("actionbar_actions"));

        Device.Click("actionbar_actions", 1);
        Assert.Equal("Zu Favoriten hinzufügen", DialogTitle);
        // The name field starts filled with the place's name.
        Assert.Equal("Langenfeld (Rheinland)", Text("favorite_input_name"));
        Device.Type("favorite_input_name", "");
        Device.Click("favorite_save");
        Assert.Equal("Fehler", DialogTitle);
        Assert.Contains("Bitte geben Sie einen Namen ein.", Screen);
        // Schließen closes only the error dialog; the add dialog stays open for typing a name.
        Device.PressButton("Schließen");

        Device.Type("favorite_input_name", "Zuhause");
        Device.Click("favorite_save");
        Assert.Contains("Der Ort wurde zu den Favoriten hinzugefügt.", Screen);
        Device.PressButton("OK");
        // After the favourite is stored, the add action is gone and one action remains.
        Assert.Equal(1, Count("actionbar_actions"));

        // Leaving for the search screen and coming back must still show a single action.
        Menu(5);
        Device.Back();
        Assert.Equal("WeatherActivity", Top);
        Assert.Equal(1, Count("actionbar_actions"));
        NoCrash();
    }
}
