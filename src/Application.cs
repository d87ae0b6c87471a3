/*
 * Holds process-wide state for the Android app in static fields: the current and previous weather
 * location, the loaded advisor, recommendation, map and movie lists, shared preferences, a
 * drawable cache, a data repository and references to live activities. OnCreate sets the context,
 * menu items, repository, preferences and cache once per process, and the other static members
 * depend on that having run. The weather, map and movie loaders write their results into the
 * matching Act fields and then run an optional callback. LoadRegionalData picks its callbacks
 * based on which activity fields are currently set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Views;
using Android.Widget;
using AgrarWetter.Activities.ApplicationRecommendation;
using AgrarWetter.Activities.Contact;
using AgrarWetter.Activities.Info;
using AgrarWetter.Activities.Maps;
using AgrarWetter.Activities.Movies;
using AgrarWetter.Activities.Settings;
using AgrarWetter.Activities.Weather;
using AgrarWetter.Utils.CustomComponents;
using AgrarWetter.Utils.Loaders;
using AgrarWetter.Activities.Favorites;
using AgrarWetter.Activities.Search;
using AgrarWetter.Utils.DataBase;
using AgrarWetter.Models.RegionalService;
using AgrarWetter.Models.Wetter;
using Android.Preferences;
using Bk.Android.Ui;

namespace AgrarWetter
{
    /// <summary>
    /// Registered as the manifest's application class, so Android creates it and calls OnCreate
    /// before any activity runs.
    /// </summary>
    [Application(Theme = "@style/WeatherTheme", Icon = "@drawable/icon")]
    public class WeatherApplication : Application
    {
        /// <summary>
        /// Timeouts in milliseconds. LoadingTimeout is the interval of each loader's
        /// System.Timers.Timer, so a request with no answer within 40 seconds counts as failed.
        /// </summary>
        public const int FindGpsLocationTimeout = 40000;
        public const int LoadingTimeout = 40000;

        /// <summary>
        /// References to live activities, assigned elsewhere. LoadRegionalData checks the two
        /// regional ones for null to decide whether to pass a refresh callback.
        /// </summary>
        public static WeatherActivity WeatherActivity;
        public static BeraterActivity AdvisorActivity;
        public static MapListActivity MapsActivity;
        public static MovieListActivity MoviesActivity;
        public static MeldungenActivity ApplicationRecommendationActivity;

        public static DrawableCache ImageCache;
        public static ISharedPreferences Preferences;
        public static IMenu OptionsMenu;
        public static DataRepository Data;

        public static List<Advisor> ActAdvisors;
        public static List<ApplicationRecommendation> ActApplicationRecommendations;

        public static List<WeatherMap> ActWeatherMaps;
        public static List<WeatherMovie> ActWeatherMovies;

        /// <summary>
        /// The weather loader's timeout path copies ActWeatherLocation here before nulling it, so
        /// the last location survives a failed reload.
        /// </summary>
        public static WeatherLocation PrevWeatherLocation;
        public static WeatherLocation ActWeatherLocation;

        /// <summary>
        /// Holds the last value read or written, but the getter still reads preferences on every
        /// access.
        /// </summary>
        private static int _lastWeatherLocationId;

        public static ProgressDialog ProgressDialog;
        private static Context _context;
        public static TabHost TabHost;

        public static Context AppContext
        {
            get
            {
                return _context;
            }
        }

        public static List<MenuItem> MenuItems { get; set; }

        /// <summary>
        /// Constructor used by Xamarin.Android to wrap the Java-side instance; it does no setup of
        /// its own.
        /// </summary>
        public WeatherApplication(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public static int LastWeatherLocationId
        {
            get
            {
                // Reads the stored id on each access and falls back to 15033 when none was saved.
                // Preferences must already be set by OnCreate, or this dereference throws.
                _lastWeatherLocationId = Preferences.GetInt("lastLocationId", 15033);
                return _lastWeatherLocationId;
            }

            set
            {
                _lastWeatherLocationId = value;
                var editor = Preferences.Edit();
                // Commit writes synchronously, so the getter sees the new id as soon as the setter
                // returns.
                editor.Remove("lastLocationId");
                editor.PutInt("lastLocationId", _lastWeatherLocationId);
                editor.Commit();
            }
        }

        public static void CloseProgressDialog()
        {
            // Does nothing when there is no dialog or it is already hidden, and in that case the
            // field is left as it is.
            if (ProgressDialog == null || !ProgressDialog.IsShowing)
            {
                return;
            }

            // Any exception from Dismiss is swallowed, and the null assignment is then skipped, so
            // the field keeps its reference.
            try
            {
                ProgressDialog.Dismiss();
                ProgressDialog = null;
            }
            catch
            {

            }
        }

        public static string LogTag = "__WEATHERLOG";

        public override void OnCreate()
        {
            base.OnCreate();

            // AppContext returns this value and is null until this line runs.
            _context = ApplicationContext;
            CreateMenuItems();
            Data = new DataRepository(this);


            // Preferences are created after the repository. Anything that reads
            // LastWeatherLocationId or widget settings needs this line to have run.
            Preferences = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);
            ImageCache = new DrawableCache();
        }

        public static void LoadRegionalData(Context context)
        {
            // When the advisor activity is set, its LoadActualData is passed as the completion
            // callback. Otherwise the loader runs without a callback, and the same rule applies to
            // recommendations below.
            if (AdvisorActivity != null)
            {
                new AdvisorLoader().Load(AdvisorActivity.LoadActualData);
            }
            else
            {
                new AdvisorLoader().Load();
            }

            if (ApplicationRecommendationActivity != null)
            {
                new ApplicationRecommendationLoader().Load(ApplicationRecommendationActivity.LoadActualData);
            }
            else
            {
                new ApplicationRecommendationLoader().Load();
            }
        }

        public static bool DeviceIsOnline(Context context)
        {
            try
            {
                // Returns true as soon as any network reports connected. If the service lookup or
                // the query throws, the device is reported offline.
                var cm = (ConnectivityManager) context.GetSystemService(ConnectivityService);
                var networkInfo = cm.GetAllNetworkInfo();
                return networkInfo.Any(n => n.IsConnected);
            }
            catch
            {
                return false;
            }
        }

        public static void CreateMenuItems()
        {
            // Builds nine menu entries in a fixed order, each pairing a normal and an active icon
            // with an activity type and a caption. The finished list replaces MenuItems as a
            // whole.
            var items = new List<MenuItem>();
            

            items.Add(new MenuItem { Icon = Resource.Drawable.wetter, ActiveIcon = Resource.Drawable.wetter_active, Type = typeof(WeatherActivity), Caption = "Wetter"});
            items.Add(new MenuItem { Icon = Resource.Drawable.meldungen, ActiveIcon = Resource.Drawable.meldungen_active, Type = typeof(MeldungenActivity), Caption = "Meldungen"});
            items.Add(new MenuItem { Icon = Resource.Drawable.berater, ActiveIcon = Resource.Drawable.berater_active, Type = typeof(BeraterActivity), Caption = "Berater" });
            items.Add(new MenuItem { Icon = Resource.Drawable.karten, ActiveIcon = Resource.Drawable.karten_active, Type = typeof(MapListActivity), Caption = "Karten" });
            items.Add(new MenuItem { Icon = Resource.Drawable.filme, ActiveIcon = Resource.Drawable.filme_active, Type = typeof(MovieListActivity), Caption = "Filme" });
            items.Add(new MenuItem { Icon = Resource.Drawable.suche, ActiveIcon = Resource.Drawable.suche_active, Type = typeof (SucheActivity), Caption = "Suche" });
            items.Add(new MenuItem { Icon = Resource.Drawable.favoriten, ActiveIcon = Resource.Drawable.favoriten_active, Type = typeof(FavoritesActivity), Caption = "Favoriten" });
            items.Add(new MenuItem { Icon = Resource.Drawable.settings, ActiveIcon = Resource.Drawable.settings_active, Type = typeof(SettingsActivity), Caption = "Einstellungen" });
            items.Add(new MenuItem { Icon = Resource.Drawable.info, ActiveIcon = Resource.Drawable.info_active, Type = typeof(InfoActivity), Caption = "Informationen" });

            MenuItems = items;
        }
    }
}
