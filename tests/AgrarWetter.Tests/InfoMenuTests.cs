/*
 * Checks the info screen and the slide menu. The info screen should show three pager pages, and
 * its first page should name the version. Each of the nine menu entries should open its own
 * activity, compared by class name.
 */
using Android.Emulator;
using Xunit;

namespace AgrarWetter.Tests;

public class InfoMenuTests : PhoneTest
{
    [Fact]
    public void Info_ThreePages_InfoNamesTheManifestsVersion()
    {
        Start();
        Menu(8);

        // Tabs puts an asterisk before the selected tab, so the Info page must be selected when
        // the screen opens.
        Assert.Equal(new[] { "*Info", "Nutzungsbedingungen", "Copyright" }, Tabs("InfoPagerIndicator"));
        Assert.Equal("Info", Text("InfoTitleTextView"));
        Assert.Contains("Version 1.0", Text("InfoContentTextView"));
        Device.Click("InfoPagerIndicator", 1);
        Assert.Equal("Nutzungsbedingungen", Text("InfoTitleTextView"));
        Device.Click("InfoPagerIndicator", 2);
        Assert.Equal("Copyright", Text("InfoTitleTextView"));
        Assert.NotEmpty(Text("InfoContentTextView"));
        NoCrash();
    }

    [Fact]
    public void SlideMenu_ShowsTheNineEntries_EachOpensItsScreen()
    {
        Start();
        Device.Click("actionbar_home");
        Assert.Equal(new[] { "Wetter", "Meldungen", "Berater", "Karten", "Filme", "Suche", "Favoriten", "Einstellungen", "Informationen" },
            Rows("menuList"));
        Device.Click("actionbar_home");

        var screens = new[] { "WeatherActivity", "MeldungenActivity", "BeraterActivity", "MapListActivity", "MovieListActivity",
            "SucheActivity", "FavoritesActivity", "SettingsActivity", "InfoActivity" };
        // Entry 0 is visited last, after the app has left the weather screen. Each index also
        // selects its expected activity name from screens by position.
        foreach (var entry in new[] { 1, 2, 3, 4, 5, 6, 7, 8, 0 })
        {
            Menu(entry);
            Assert.Equal(screens[entry], Top);
        }
        NoCrash();
    }
}
