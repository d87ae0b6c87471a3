/*
 * Checks place search from the search screen. A single match opens its weather and stores its id,
 * and several matches open a choice dialog. An empty text, an unknown place or a failed request
 * each show an error dialog. It also covers locating by position, including a disabled location
 * service and a cancelled wait.
 */
using Android.Emulator;
using Xunit;

namespace AgrarWetter.Tests;

public class SearchTests : PhoneTest
{
    [Fact]
    public void Search_OnePlace_OpensItsWeather()
    {
        Start();
        // A single match skips the choice dialog and opens the weather screen directly.
        Search("Oberstdorf");

        Assert.Equal("WeatherActivity", Top);
        Assert.Equal("Oberstdorf (87561)", Text("weather_current_lbl_station"));
        // PrefInt gives null when the key is missing, so the stored id must be present and equal
        // the place's id.
        Assert.Equal(21402, PrefInt("lastLocationId"));
        NoCrash();
    }

    [Fact]
    public void Search_EmptyText_NoPlace_AndAFailedRequest_ShowErrors()
    {
        Start();
        Search("");
        Assert.Equal("Fehler", DialogTitle);
        Assert.Contains("Bitte geben Sie einen Ort oder eine Postleitzahl ein.", Screen);
        Device.PressButton("OK");

        Search("Nirgendwo");
        Assert.Contains("Es wurde kein Wetterstandort für diese Suche gefunden.", Screen);
        Device.PressButton("OK");

        // With the network off, the request failure shows the same message as a search with no
        // match.
        Offline(() => Search("Oberstdorf"));
        Assert.Equal("Fehler", DialogTitle);
        Assert.Contains("Es wurde kein Wetterstandort für diese Suche gefunden.", Screen);
        Device.PressButton("OK");
        Assert.Equal("SucheActivity", Top);
        NoCrash();
    }

    [Fact]
    public void Search_SeveralPlaces_ListThenThePickedPlacesWeather()
    {
        Start();
        Search("Berg");

        Assert.Equal("Bitte wählen Sie einen Ort", DialogTitle);
        var rows = Rows("searchDialog_listview");
        Assert.True(rows.Count > 1);
        Assert.All(rows, r => Assert.Contains("Berg", r));
        Device.ClickItem("searchDialog_listview", 1);
        Assert.Equal("WeatherActivity", Top);
        // The station label is the picked row's name followed by its postcode in brackets, hence
        // the prefix check.
        Assert.StartsWith(rows[1] + " (", Text("weather_current_lbl_station"));
        NoCrash();
    }

    [Fact]
    public void Search_Locate_FixGivesTheNearestPlaces_NoFixAnError_CancelStopsIt()
    {
        Start();
        Menu(5);
        // A fix near Oberstdorf puts that place at the head of the nearest-places list.
        Device.SetLocation(47.41, 10.28);
        Device.Click("searchActivityOverview_locatebuttton");
        Assert.Equal("Oberstdorf", Rows("searchDialog_listview")[0]);
        Device.ClickItem("searchDialog_listview", 0);
        Assert.Equal("Oberstdorf (87561)", Text("weather_current_lbl_station"));

        Menu(5);
        // With location disabled, pressing locate gives the error dialog.
        Device.DisableLocation();
        Device.Click("searchActivityOverview_locatebuttton");
        Assert.Contains("Ihr Standort konnte nicht bestimmt werden.", Screen);
        Device.PressButton("OK");

        // With location on but no fix, the wait dialog appears. After Abbrechen, a later fix must
        // not open a dialog or leave the search screen.
        Device.ClearLocation();
        Device.Click("searchActivityOverview_locatebuttton");
        Assert.Contains("Standort wird bestimmt ...", Screen);
        Device.PressButton("Abbrechen");
        Device.SetLocation(51.11, 6.95);
        Assert.Null(Device.TopDialog);
        Assert.Equal("SucheActivity", Top);
        NoCrash();
    }
}
