/*
 * Checks the regional screens, the advisors (menu 2) and the recommendations (menu 1). It covers
 * their tabs, contact fields and the dial intents of the call buttons. It also checks the reload
 * path, where a failed request shows NoDataHint and an online reload brings the tabs back.
 */
using Android.Emulator;
using Xunit;

namespace AgrarWetter.Tests;

public class RegionalTests : PhoneTest
{
    [Fact]
    public void Advisors_OneTabPerAdvisor_PhoneAndMobile_CallHandsADialIntent()
    {
        Start();
        Menu(2);

        // There are five tabs, the first selected. Gemüsebau and Ackerbau repeat because one tab
        // is made per advisor, not per crop type.
        Assert.Equal(new[] { "*Ackerbau", "Obst- und Weinbau", "Gemüsebau", "Gemüsebau", "Ackerbau" }, Tabs("TabIndicator"));
        Assert.Equal("Beratung Ackerbau", Text("ServiceText"));
        Assert.Equal("Thomas Berger", Text("ContactName"));
        Assert.Equal("02173 3968-12", Text("Mobile").Trim());
        Assert.Equal("0171 4528833", Text("MobileText").Trim());
        Assert.Equal("Regionalservice für PLZ 40764", Text("WeatherStation"));
        Device.Click("CallBeraterButton");
        Device.Click("CallBeraterMobileButton");
        var dials = Device.SystemIntents.Select(i => i.Action + " " + i.Data).ToList();
        // SystemIntents records the intents handed to the system. The dial data keeps only the
        // digits, so 02173 3968-12 becomes tel:02173396812.
        Assert.Equal(new[] { "android.intent.action.DIAL tel:02173396812", "android.intent.action.DIAL tel:01714528833" }, dials);

        Device.Click("TabIndicator", 2);
        Assert.Equal("Beratung Gemüsebau", Text("ServiceText"));
        Assert.Equal("Sabine Krämer", Text("ContactName"));

        // Tab 4 is an advisor without a mobile number, so both the mobile text and its call button
        // are hidden.
        Device.Click("TabIndicator", 4);
        Assert.Equal("Julia Wendt", Text("ContactName"));
        Assert.False(Shown("MobileText"));
        Assert.False(Shown("CallBeraterMobileButton"));
        NoCrash();
    }

    [Fact]
    public void Recommendations_OneTabPerCropType_RowsWithoutHtml()
    {
        Start();
        Menu(1);

        Assert.Equal(new[] { "*Ackerbau", "Obst- und Weinbau", "Gemüsebau" }, Tabs("TabIndicator"));
        // All gathers the Description text of every visible row in contactList. The first tab
        // shows three rows.
        var texts = All("contactList", "Description");
        Assert.Equal(3, texts.Count);
        Assert.Equal("Wintergetreide: Bestände sind gut entwickelt. Bei Frost Flächen nicht befahren – Bodenverdichtung vermeiden.", texts[0]);
        Assert.All(All("contactList", "Service"), s => Assert.Equal("Meldung Ackerbau", s));
        // AdditionText joins the report date and the postcode with " | ".
        Assert.Equal("08. Dezember 2026 | PLZ: 40764", All("contactList", "AdditionText")[0]);

        Device.Click("TabIndicator", 1);
        Assert.All(All("contactList", "Service"), s => Assert.Equal("Meldung Obst- und Weinbau", s));
        NoCrash();
    }

    [Fact]
    public void Regional_ReloadOfAdvisorsAndRecommendations_AFailureShowsTheHint_ThenTheTabsAgain()
    {
        Start();
        // The same reload check runs first for the advisors and then for the recommendations.
        foreach (var entry in new[] { 2, 1 })
        {
            Menu(entry);
            // Only the reload click runs with the network off. The next reload below is online and
            // must hide the hint again.
            Offline(() => Device.Click("actionbar_actions", 0));
            Assert.True(Shown("NoDataHint"));
            Assert.False(Shown("TabPageAdapter"));

            Device.Click("actionbar_actions", 0);
            Assert.False(Shown("NoDataHint"));
            Assert.Equal("*Ackerbau", Tabs("TabIndicator")[0]);
        }
        NoCrash();
    }
}
