/*
 * Exercises the favourites screen through the PhoneTest helpers. The first test checks the empty
 * hint, adds two favourites from the weather screen, opens one, and deletes both through the
 * long-press context menu. The second test checks that a favourite saved in the data folder is
 * still listed after a restart.
 */
using Android.Emulator;
using Xunit;

namespace AgrarWetter.Tests;

public class FavoritesTests : PhoneTest
{
    [Fact]
    public void Favourites_HintWhenEmpty_RowOpensThePlace_LongPressDeletes()
    {
        Start();
        Menu(6);
        Assert.True(Shown("WeatherHintTextView"));
        Assert.Empty(Rows("WeatherListView"));

        // Menu(0) returns to the weather screen, where AddFavourite's action-bar button is. The
        // first favourite is the default place and the second is the searched place.
        Menu(0);
        AddFavourite("Zuhause");
        Search("Oberstdorf");
        AddFavourite("Oberstdorf");
        Menu(6);
        Assert.False(Shown("WeatherHintTextView"));
        Assert.Equal(new[] { "Zuhause", "Oberstdorf" }, Rows("WeatherListView"));
        Device.ClickItem("WeatherListView", 0);
        Assert.Equal("WeatherActivity", Top);
        Assert.Equal("Langenfeld (Rheinland) (40764)", Text("weather_current_lbl_station"));

        Menu(6);
        Device.LongPressItem("WeatherListView", 0);
        // Carriage returns are stripped so the multi-line context menu text matches on either
        // line-ending convention.
        Assert.Contains("-- context menu --\n  0: Löschen", Screen.Replace("\r", ""));
        Device.PickContextItem(0);
        Assert.Contains("Wollen Sie diesen Ort aus den Favoriten löschen?", Screen);
        Device.PressButton("Ja");
        Assert.Equal(new[] { "Oberstdorf" }, Rows("WeatherListView"));
        NoCrash();
        Device.LongPressItem("WeatherListView", 0);
        Device.PickContextItem(0);
        Device.PressButton("Ja");
        Assert.True(Shown("WeatherHintTextView"));
        Assert.False(Shown("WeatherListView"));
        NoCrash();
    }

    [Fact]
    public void Favourites_AreKeptAcrossARestart()
    {
        Start();
        AddFavourite("Zuhause");
        Restart();

        // One action is left instead of two, because the weather screen drops its add action once
        // its place is a favourite.
        Assert.Equal(1, Count("actionbar_actions"));
        Menu(6);
        Assert.Equal(new[] { "Zuhause" }, Rows("WeatherListView"));
        NoCrash();
    }
}
