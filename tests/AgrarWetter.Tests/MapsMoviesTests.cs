/*
 * Checks the maps and movies lists. Their rows are sorted, and a row opens its map or movie
 * screen. The first action there opens a type info page whose legend matches the kind, and an
 * unplayable movie shows an error view. Every list row is read from MapsList, which both screens
 * use.
 */
using Android.Emulator;
using Xunit;

namespace AgrarWetter.Tests;

public class MapsMoviesTests : PhoneTest
{
    [Fact]
    public void Maps_SortedWithoutPrecipitation_RowShowsTheMap_InfoShowsItsLegend()
    {
        Start();
        Menu(3);
        // The expected names are in alphabetical order.
        Assert.Equal(new[] { "Blitze", "Bodenfeuchte", "Erdbodentemperatur", "Höchstwerte 2 m", "Radar", "Satellit", "Wolkenvorhersage" },
            Rows("MapsList"));

        Device.ClickItem("MapsList", 0);
        Assert.Equal("ShowMapActivity", Top);
        Assert.Equal("Blitze", Text("actionbar_title"));
        // Screen's dump names the URL the web view loaded, so this checks which image the first
        // row requested.
        Assert.Contains("MapWebView: web http://weather.services.example/maps/Flash.png", Screen);
        // The progress bar must be hidden once the map has loaded.
        Assert.False(Shown("MapProgressBarView"));

        Device.Click("actionbar_actions", 0);
        Assert.Equal("MapTypeInfoActivity", Top);
        Assert.Equal("Wissenswertes zu Blitzen", Text("mapTypeInfo_title"));
        Assert.Equal("Legende zum Alter der Blitze", Text("mapTypeInfo_legend_header"));
        // All collects every visible description under the legend table, so finding one row's text
        // is enough.
        Assert.Contains("0 - 15 Minuten", All("mapTypeInfo_legend", "tableRowLegend_description"));
        Device.Back();
        Assert.Equal("ShowMapActivity", Top);
        NoCrash();
    }

    [Fact]
    public void Movies_Sorted_RowPlaysTheMovie_InfoShowsTheLegend_UnplayableShowsTheError()
    {
        Start();
        Menu(4);
        Assert.Equal(new[] { "Blitze", "Niederschlag", "Radar Deutschland", "Radar Mitte", "Radar Nordost", "Radar Nordwest",
            "Radar Ost", "Radar Südost", "Radar Südwest", "Radar West", "Satellit" }, Rows("MapsList"));

        // Row 2 of the sorted list is Radar Deutschland. The background image and the error view
        // both stay hidden while it plays.
        Device.ClickItem("MapsList", 2);
        Assert.Equal("ShowMovieActivity", Top);
        Assert.Equal("Radar Deutschland", Text("actionbar_title"));
        Assert.False(Shown("movie_backgroundImageview"));
        Assert.False(Shown("movie_error"));
        Device.Click("actionbar_actions", 0);
        Assert.Equal("MovieTypeInfoActivity", Top);
        Assert.Equal("Legende zum Radarbild", Text("TypeInfoTableHeader"));
        Device.Back();
        Assert.Equal("ShowMovieActivity", Top);

        Device.Back();
        // After Back to the list, row 8 is Radar Südwest. It cannot be played, so the error view
        // replaces the video view.
        Device.ClickItem("MapsList", 8);
        Assert.True(Shown("movie_error"));
        Assert.False(Shown("movie_videoView"));
        NoCrash();
    }

    [Fact]
    public void ShowMovie_MovieKindGivesTheLegendOfTheMatchingMapKind()
    {
        Start();
        Menu(4);
        // The keys are rows of the sorted movie list: 4 is Radar Nordost and 1 is Niederschlag.
        // Each maps to the heading of its map-kind legend.
        var headings = new Dictionary<int, string>
        {
            [4] = "Radarmeteorologie", [1] = "Niederschlagsvorhersage"
        };
        foreach (var (row, heading) in headings)
        {
            Device.ClickItem("MapsList", row);
            Device.Click("actionbar_actions", 0);
            Assert.Equal(heading, Text("TypeInfoHeading"));
            // Two Backs leave the info page and then the movie screen, so the next row is clicked
            // on the list again.
            Device.Back();
            Device.Back();
        }
        NoCrash();
    }
}
