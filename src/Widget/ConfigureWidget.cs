/*
 * Configuration activity the widget host starts when a home-screen widget is added. It lists the
 * two device-location choices and the saved favorites, and lets the user pick one or search for a
 * place. The chosen id is stored in shared preferences under keys built from the widget id, the
 * widget is redrawn, and the activity returns OK with that id. The static helpers are the shared
 * storage for widget settings: SaveWidgetPreferences writes a location id or a location-service
 * flag, and LoadWidgetPreferences and GetRealLoctionId read them back with different sentinel
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using AgrarWetter.Models;
using AgrarWetter.Widget.Adapters;
using Bk.Android.Ui;

namespace AgrarWetter.Widget
{
    /// <summary>
    /// The APPWIDGET_CONFIGURE filter lets the widget host launch this screen. The task attributes
    /// give it its own affinity and keep it out of recents.
    /// </summary>
    [Activity(ClearTaskOnLaunch=true,TaskAffinity="agrarwetter.widget", AllowTaskReparenting = true, ExcludeFromRecents = true)]
    [IntentFilter(new[] { AppWidgetManager.ActionAppwidgetConfigure })]
    internal class ConfigureWidget : ExtendedActivity
    {
        // Keys take the form widget_{id}_locationId, widget_{id}_locationService and
        // widget_{id}_realLocationId, so widget 42, for example, uses widget_42_locationId.
        public const string PrefPrefixKey = "widget_";
        private ListView _listView;
        private List<Favorites> _result;
        private int _widgetId;

        private WidgetListAdapter _widgetListAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            // Window features must be requested before SetContentView, which Android enforces.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);

            ShowSlideMenu = false;
            SetContentView(Resource.Layout.WidgetConfigureFavorites);

            _listView = FindViewById<ListView>(Resource.Id.listView1);
            // The list is filled before the widget id is checked, so it is built even when the
            // activity is about to finish.
            ShowFavorites();

            var extras = Intent.Extras;
            if (extras != null)
            {
                _widgetId = extras.GetInt(AppWidgetManager.ExtraAppwidgetId, 0);
            }

            // 0 is AppWidgetManager's invalid id. Finish does not return, so the action bar setup
            // below still runs.
            if (_widgetId == 0)
            {
                Finish();
            }

            ActionBar.SetTitle(Resource.String.favoriten);
            ActionBar.RemoveAllActions();
            ActionBar.ClearHomeAction();
            ActionBar.SetDisplayHomeAsUpEnabled(false);
        }

        private void ShowFavorites()
        {
            _result = WeatherApplication.Data.GetAllFavorites();
            _widgetListAdapter = new WidgetListAdapter(this, _result.ToList());
            _listView.Adapter = _widgetListAdapter;
            _listView.ItemClick += FavoritesListViewItemClick;
            RegisterForContextMenu(_listView);
        }

        private void FavoritesListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Position 0 is the adapter's first synthetic entry. It opens WidgetSearch with
            // request code 1 instead of saving its -2 id.
            if (e.Position == 0)
            {
                // start search
                StartActivityForResult(new Intent(WeatherApplication.AppContext, typeof(WidgetSearch)), 1);
                return;
            }

            // Position 1 yields LocationId -1, which SaveWidgetPreferences turns into the
            // location-service flag. Any other position stores the favorite's id.
            var item = _widgetListAdapter.GetItemAtPosition(e.Position);

            SetLocation(item.LocationId);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != 1)
            {
                return;
            }

            if (resultCode != Result.Ok)
            {
                return;
            }

            // Only request 1 with an OK result reaches this line. A missing locId extra falls back
            // to 15033.
            var result = data.GetIntExtra("locId", 15033);
            SetLocation(result);
        }

        private void SetLocation(int locId)
        {
            var appWidgetManager = AppWidgetManager.GetInstance(this);

            // Both branches save the same way. The widget's initial layout only decides whether
            // the 2x2 or the 4x2 updater redraws it.
            if (appWidgetManager.GetAppWidgetInfo(_widgetId).InitialLayout == Resource.Layout.Widget2X2)
            {
               SaveWidgetPreferences(_widgetId, locId);
               Widget2X2.UpdateWidget(ApplicationContext, appWidgetManager, _widgetId);
            }
            else
            {
                SaveWidgetPreferences(_widgetId, locId);
               Widget4X2.UpdateWidget(ApplicationContext, appWidgetManager, _widgetId);
            }

            // The host keeps the widget only on RESULT_OK carrying the same widget id. Finishing
            // without that result leaves the widget unadded.
            var resultValue = new Intent();
            resultValue.PutExtra(AppWidgetManager.ExtraAppwidgetId, _widgetId);
            SetResult(Result.Ok, resultValue);
            Finish();
        }

        ///// Settings /////

        public static void SaveWidgetPreferences(int appWidgetId, int locationId)
        {
            var prefs = WeatherApplication.Preferences.Edit();
            // -1 only sets the flag and leaves any earlier locationId in place. Any other id is
            // stored with the flag cleared.
            if (locationId == -1)
            {
                prefs.PutBoolean(PrefPrefixKey + appWidgetId + "_locationService", true);
            }
            else
            {
                prefs.PutInt(PrefPrefixKey + appWidgetId + "_locationId", locationId);
                prefs.PutBoolean(PrefPrefixKey + appWidgetId + "_locationService", false);
            }
            prefs.Commit();
        }

        // Returns -2 when the location-service flag is set, otherwise the stored id, or -1 if none
        // is stored. A widget saved with -1 therefore reads back as -2.
        public static int LoadWidgetPreferences(int appWidgetId)
        {
            var locationService = WeatherApplication.Preferences.GetBoolean(PrefPrefixKey + appWidgetId + "_locationService", false);
            if (locationService)
            {
                return -2; // location service
            }

            return WeatherApplication.Preferences.GetInt(PrefPrefixKey + appWidgetId + "_locationId", -1);
        }

        // With the flag off, returns the stored locationId. With it on, returns
        // widget_{id}_realLocationId, or -1 when that key is absent.
        public static int GetRealLoctionId(int appWidgetId)
        {
            var locationService = WeatherApplication.Preferences.GetBoolean(PrefPrefixKey + appWidgetId + "_locationService", false);
            if (!locationService)
            {
                return WeatherApplication.Preferences.GetInt(PrefPrefixKey + appWidgetId + "_locationId", -1);
            }
            
            return WeatherApplication.Preferences.GetInt(PrefPrefixKey + appWidgetId + "_realLocationId", -1);
        }

        // Removes the flag and location id in a single commit.
        public static void DeleteWidgetPreferences(int appWidgetId)
        {
            var prefs = WeatherApplication.Preferences.Edit();
            prefs.Remove(PrefPrefixKey + appWidgetId + "_locationService");
            prefs.Remove(PrefPrefixKey + appWidgetId + "_locationId");
            prefs.Commit();
        }

        // Supplies no menu items for this screen, alongside ShowSlideMenu being set to false in
        // OnCreate.
        public override List<MenuItem> GetMenuItems()
        {
            return null;
        }
    }
}
