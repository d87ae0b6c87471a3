/*
 * Tests the home-screen weather widget on an emulated phone. Each test starts the app, adds a
 * widget of a given size, and picks a source on the configuration list: a search, the location
 * service or a favourite. It then checks the widget's text views, the preferences stored under
 * keys built from the widget id, and the scheduled refresh alarms. Removing a widget must delete
 * its preferences, and every test ends with NoCrash.
 */
using Android.Emulator;
using Xunit;

namespace AgrarWetter.Tests;

public class WidgetTests : PhoneTest
{
    /// <summary>
    /// Row 0 of listView1 opens the search entry, so this only works while the configuration screen
    /// of a newly added widget is in front.
    /// </summary>
    static void WidgetSearch(string text)
    {
        Device.ClickItem("listView1", 0);
        Device.Type("edit_input_city", text);
        Device.Click("btn_city");
    }

    [Fact]
    public void Widget_ConfiguredBySearch_ShowsThePlace_TapOpensTheApp_RemoveDeletesItsPreferences()
    {
        Boot();
        var widget = Device.AddWidget("2x2");
        Assert.Equal("ConfigureWidget", Top);
        // The two fixed rows come first, search then location service, so favourites start at
        // index 2.
        Assert.Equal(new[] { "Ort suchen ...", "Aktueller Standort (Ortungsdienst)" }, Rows("listView1"));

        WidgetSearch("Oberstdorf");
        // A null Top means no screen of the app stays in front once configuration is done.
        Assert.Null(Top);
        Assert.Equal("Oberstdorf", WidgetText(widget, "TextViewLocation"));
        Assert.EndsWith(" °C", WidgetText(widget, "TextViewTemperature"));
        Assert.NotEmpty(WidgetText(widget, "TextViewWeather"));
        Assert.Null(WidgetText(widget, "TextViewInfo"));
        // The widget id is part of the key, so each widget keeps its own setting; the removal
        // below checks that this key is gone.
        Assert.Equal(21402, PrefInt($"widget_{widget}_locationId"));

        Device.TapWidget(widget, "LayoutLoading");
        Assert.Equal("WeatherActivity", Top);
        Assert.Equal("Oberstdorf (87561)", Text("weather_current_lbl_station"));

        Device.RemoveWidget(widget);
        Assert.Empty(Device.WidgetIds);
        Assert.Null(PrefInt($"widget_{widget}_locationId"));
        Assert.Null(PrefBool($"widget_{widget}_locationService"));
        NoCrash();
    }

    [Fact]
    public void Widget4x2_AFavourite_ShowsPlaceTimeAndPressure()
    {
        Start();
        // The favourite is added before the widget, so it is already on the list as the third row.
        AddFavourite("Zuhause");
        var widget = Device.AddWidget("4x2");
        Assert.Equal("Zuhause", Rows("listView1")[2]);

        Device.ClickItem("listView1", 2);
        Assert.Equal("Langenfeld (Rheinland)", WidgetText(widget, "TextViewLocation"));
        Assert.EndsWith(" hPA", WidgetText(widget, "TextViewPressure"));
        // The last-update text has the form day.month. (hour:minute), for example "3.5. (14:07)".
        Assert.Matches(@"^\d+\.\d+\. \(\d\d:\d\d\)$", WidgetText(widget, "TextViewLastUpdate"));
        Assert.EndsWith(" °C", WidgetText(widget, "TextViewTemperature"));
        // Only one widget exists, so exactly one refresh alarm is expected.
        Assert.Single(Device.Alarms);
        NoCrash();
    }

    [Fact]
    public void Widget_LocationService_StoresTheRealPlace_TapOpensIt_RemoveDeletesTheSetting()
    {
        Boot();
        // The position is set before row 1 is chosen, so the location service finds Oberstdorf.
        // That place is stored as realLocationId, and the locationService flag marks the mode.
        Device.SetLocation(47.41, 10.28);
        var widget = Device.AddWidget("2x2");
        Device.ClickItem("listView1", 1);

        Assert.Equal("Oberstdorf", WidgetText(widget, "TextViewLocation"));
        Assert.True(PrefBool($"widget_{widget}_locationService"));
        Assert.Equal(21402, PrefInt($"widget_{widget}_realLocationId"));
        Device.TapWidget(widget, "LayoutLoading");
        Assert.Equal("Oberstdorf (87561)", Text("weather_current_lbl_station"));

        Device.RemoveWidget(widget);
        Assert.Null(PrefBool($"widget_{widget}_locationService"));
        NoCrash();
    }

    [Fact]
    public void Widget_Errors_NoData_Network_NoLocation_AndRefreshReloads()
    {
        Boot();
        // Favourites are written straight into the data on the UI thread rather than entered
        // through the screens.
        Device.Ui(() =>
        {
            WeatherApplication.Data.AddFavorit(99999, "Nirgendwo");
            WeatherApplication.Data.AddFavorit(15033, "Zuhause");
        });

        var noData = Device.AddWidget("2x2");
        // The row is looked up by name instead of a fixed index.
        Device.ClickItem("listView1", Rows("listView1").IndexOf("Nirgendwo"));
        Assert.Equal("Keine Wetterdaten verfügbar", WidgetText(noData, "TextViewInfo"));
        Assert.Null(WidgetText(noData, "TextViewLocation"));

        var network = Device.AddWidget("2x2");
        // Only the selection runs offline, so the later refresh tap is online and can succeed.
        Offline(() => Device.ClickItem("listView1", Rows("listView1").IndexOf("Zuhause")));
        Assert.Equal("Keine Internetverbindung", WidgetText(network, "TextViewInfo"));
        Device.TapWidget(network, "ImageViewRefresh");
        Assert.Equal("Langenfeld (Rheinland)", WidgetText(network, "TextViewLocation"));
        // One refresh alarm a widget: the hourly one after the success replaced the five-minute one of the error.
        Assert.Equal(DateTime.Now.AddHours(1), Device.Alarms.Single(a => a.Intent.Data.ToString().EndsWith("/" + network)).Due, TimeSpan.FromMinutes(1));
        // Two alarms in all, one each for the first two widgets.
        Assert.Equal(2, Device.Alarms.Count);

        // With location disabled, choosing row 1 leads to the location error text.
        Device.DisableLocation();
        var location = Device.AddWidget("2x2");
        Device.ClickItem("listView1", 1);
        Assert.Equal("Standort konnte nicht bestimmt werden", WidgetText(location, "TextViewInfo"));
        NoCrash();
    }

    [Fact]
    public void WidgetSearch_SeveralPlaces_ListThenThePickedPlace()
    {
        Boot();
        var widget = Device.AddWidget("2x2");
        WidgetSearch("Berg");

        // A search with several matches opens a picker, and the picked row's text becomes the
        // widget's place.
        Assert.Equal("Mehrere Orte gefunden", DialogTitle);
        var rows = Rows("listViewLocations");
        Assert.True(rows.Count > 1);
        Device.ClickItem("listViewLocations", 1);
        Assert.Null(Top);
        Assert.Equal(rows[1], WidgetText(widget, "TextViewLocation"));
        NoCrash();
    }

    [Fact]
    public void WidgetSearch_EmptyText_NoPlace_AndAFailedRequest_ShowErrors()
    {
        Boot();
        Device.AddWidget("2x2");
        // Empty text is rejected with a dialog.
        WidgetSearch("");
        Assert.Equal("Fehler", DialogTitle);
        Assert.Contains("Bitte geben Sie einen Ort oder eine Postleitzahl ein.", Screen);
        Device.PressButton("OK");

        // After OK the search screen stays up, so the text is typed again without reopening row 0.
        Device.Type("edit_input_city", "Nirgendwo");
        Device.Click("btn_city");
        Assert.Contains("Es wurde kein Ort gefunden.", Screen);
        Device.PressButton("OK");

        Offline(() => Device.Click("btn_city"));
        Assert.Equal("Fehler", DialogTitle);
        Device.PressButton("OK");
        // A failed request leaves the search screen open after its error dialog is closed.
        Assert.Equal("WidgetSearch", Top);
        NoCrash();
    }
}
