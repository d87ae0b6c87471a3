// The shared helper of the tests: a fresh phone per test (services started once per run), the app's
// statics reset as in a new process, and short readers of what the screen shows.
using Android.Emulator;
using Android.Views;
using Android.Widget;
using Phone;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AgrarWetter.Tests;

/// <summary>
/// Base of every test class. xUnit makes a new instance for each test and disposes it afterwards,
/// so each test gets its own data folder and phone. Tests run one at a time because they share the
/// app's statics.
/// </summary>
public abstract class PhoneTest : IDisposable
{
    static PhoneTest() => PhoneConsole.StartServices();

    /// <summary>
    /// One folder per test instance. Restart keeps it, so preferences survive; Dispose deletes it.
    /// </summary>
    protected readonly string DataFolder = Directory.CreateTempSubdirectory("agrarwetter-").FullName;

    // A phone starts a new process: nothing of a previous test's statics is left.
    protected void Boot()
    {
        // Clear every cached static before PhoneConsole.Boot, so nothing from a previous test
        // reaches the new app run.
        WeatherApplication.ActWeatherLocation = WeatherApplication.PrevWeatherLocation = null;
        WeatherApplication.ActAdvisors = null;
        WeatherApplication.ActApplicationRecommendations = null;
        WeatherApplication.ActWeatherMaps = null;
        WeatherApplication.ActWeatherMovies = null;
        WeatherApplication.WeatherActivity = null;
        WeatherApplication.AdvisorActivity = null;
        WeatherApplication.MapsActivity = null;
        WeatherApplication.MoviesActivity = null;
        WeatherApplication.ApplicationRecommendationActivity = null;
        WeatherApplication.ProgressDialog = null;
        PhoneConsole.Boot(DataFolder);
    }

    protected void Start()
    {
        // Tests that must act before launch, such as going offline or adding a widget, call Boot
        // alone.
        Boot();
        Device.Launch();
    }

    // Power off and on again with the same data folder.
    protected void Restart()
    {
        // Shut down before Boot resets the statics. The next launch starts cold but finds the same
        // data folder.
        Device.Shutdown();
        Start();
    }

    public void Dispose()
    {
        Device.Shutdown();
        // A folder that can't be deleted is left behind rather than failing a test that already
        // ran.
        try { Directory.Delete(DataFolder, true); } catch (IOException) { }
    }

    /// <summary>
    /// Null when no activity is open, for example after the app was closed.
    /// </summary>
    protected static string Top => Device.TopActivity?.GetType().Name;
    protected static string DialogTitle => Device.TopDialog?.Title;
    protected static string Screen => Device.Screen();

    /// <summary>
    /// The error message carries the screen dump, so a missing id shows what was displayed instead.
    /// </summary>
    protected static View View(string id) => Device.Find(id) ?? throw new InvalidOperationException("No view " + id + "\n" + Screen);
    protected static string Text(string id) => Device.Ui(() => ((TextView)View(id)).Text);

    protected static bool Shown(string id) => Device.Ui(() =>
    {
        // The view counts as shown only if it and every ancestor are Visible.
        for (var v = Device.Find(id); v != null; v = v.Parent)
            if (v.Visibility != ViewStates.Visible) return false;
        // With no such view the loop never runs, so this check turns a missing view into false.
        return Device.Find(id) != null;
    });

    // The texts of a view group's visible children (pager tabs, action bar actions).
    protected static List<string> Tabs(string id) => Device.Ui(() =>
    {
        var g = (ViewGroup)View(id);
        // Hidden children are skipped. A non-text child still counts as "", which matters for
        // Count. The selected child is prefixed with "*", as in "*Aktuell".
        return Enumerable.Range(0, g.ChildCount).Select(g.GetChildAt).Where(c => c.Visibility == ViewStates.Visible)
            .Select(c => c is TextView t ? (c.Selected ? "*" : "") + t.Text : "").ToList();
    });

    protected static int Count(string groupId) => Tabs(groupId).Count;

    // Each row of a list as its visible texts joined by " | ".
    protected static List<string> Rows(string listId) => Device.Ui(() =>
    {
        var list = (ListView)View(listId);
        // These are the list's child views only, which are the rows currently laid out.
        return Enumerable.Range(0, list.ChildCount).Select(i => string.Join(" | ", TextsIn(list.GetChildAt(i), null))).ToList();
    });

    // The texts of all visible views with that id inside the view with id root.
    protected static List<string> All(string root, string id) => Device.Ui(() => TextsIn(View(root), Device.IdOf(id)));

    static List<string> TextsIn(View v, int? id)
    {
        var texts = new List<string>();
        void Walk(View x)
        {
            // A hidden view hides its whole subtree.
            if (x.Visibility != ViewStates.Visible) return;
            // Without an id, every non-empty text is collected. With an id, a match is collected
            // even when its text is empty.
            if (x is TextView t && (id == null ? t.Text.Length > 0 : x.Id == id)) texts.Add(t.Text);
            if (x is ViewGroup g) for (var i = 0; i < g.ChildCount; i++) Walk(g.GetChildAt(i));
        }
        Walk(v);
        return texts;
    }

    protected static string WidgetText(int widget, string id) => Device.Ui(() =>
    {
        var v = (TextView)Find(Device.WidgetView(widget), Device.IdOf(id));
        // Null for a hidden view, so a test can assert that a widget message is absent.
        return v.Visibility == ViewStates.Visible ? v.Text : null;
    });

    static View Find(View v, int id)
    {
        if (v.Id == id) return v;
        if (v is ViewGroup g)
            for (var i = 0; i < g.ChildCount; i++)
                if (Find(g.GetChildAt(i), id) is View found) return found;
        return null;
    }

    protected static string PrefString(string key) => Device.Ui(() => WeatherApplication.Preferences.GetString(key, null));
    /// <summary>
    /// int.MinValue is the "absent" marker, so a stored int.MinValue also reads as null.
    /// </summary>
    protected static int? PrefInt(string key) => Device.Ui(() => WeatherApplication.Preferences.GetInt(key, int.MinValue) is var v && v != int.MinValue ? v : (int?)null);
    /// <summary>
    /// Reading with both defaults tells a stored value from a missing key. A missing key answers
    /// false and true, which differ, so it gives null.
    /// </summary>
    protected static bool? PrefBool(string key) => Device.Ui(() =>
        WeatherApplication.Preferences.GetBoolean(key, false) == WeatherApplication.Preferences.GetBoolean(key, true) ? WeatherApplication.Preferences.GetBoolean(key, false) : (bool?)null);

    // The slide menu's entry: 0 Wetter, 1 Meldungen, 2 Berater, 3 Karten, 4 Filme, 5 Suche, 6 Favoriten, 7 Einstellungen, 8 Informationen.
    protected static void Menu(int entry)
    {
        Device.Click("actionbar_home");
        Device.ClickItem("menuList", entry);
    }

    protected static void Search(string text)
    {
        // Opens the menu only when the search screen isn't already on top, so repeated searches
        // stay on it.
        if (Top != "SucheActivity") Menu(5);
        Device.Type("searchActivityOverview_searchfield", text);
        Device.Click("searchActivitiyOverview_searchbutton");
    }

    // From the weather screen: "add to favourites" with that name, confirmed.
    protected static void AddFavourite(string name)
    {
        // Action 1 on the weather screen opens the "Zu Favoriten hinzufügen" dialog.
        Device.Click("actionbar_actions", 1);
        Device.Type("favorite_input_name", name);
        Device.Click("favorite_save");
        Device.PressButton("OK");
    }

    protected static void NoCrash() => Assert.True(Device.Crashes.Count == 0, string.Join("\n", Device.Crashes));

    // The phone's network off while the action runs: the app's requests fail.
    protected static void Offline(Action action)
    {
        Device.Online = false;
        // finally restores the network even if the action throws, so later steps run online.
        try { action(); } finally { Device.Online = true; }
    }
}
