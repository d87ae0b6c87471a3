/*
 * Two screens for radar maps. MapListActivity fills its list on every resume from the shared
 * WeatherApplication.ActWeatherMaps; its refresh action shows a blocking progress dialog and runs
 * a WeatherMapsLoader whose completion calls LoadActualData again, which closes the dialog.
 * Tapping a map passes its URL, type and name as intent extras to ShowMapActivity. That screen
 * shows the map in an ExtendedWebView with a spinning progress overlay while the page loads, and
 * offers an info action and a back action to the list.
 */
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Android.Views;
using Android.Webkit;
using Android.Views.Animations;
using Android.Graphics;

using AgrarWetter.Models.Wetter;
using AgrarWetter.Activities.Maps.Adapters;
using AgrarWetter.Utils;
using AgrarWetter.Utils.CustomComponents;
using AgrarWetter.Utils.Loaders;

using Bk.Android.Ui;
using ActionBarAction = Bk.Android.Ui.ActionBarAction;


namespace AgrarWetter.Activities.Maps
{
    [Activity(Theme = "@style/WeatherTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MapListActivity : ExtendedActivity
    {

        private MapsListAdapter _mapsListAdapter;


        protected override void OnCreate(Bundle bundle)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);
            WeatherApplication.MapsActivity = this;
            SetContentView(Resource.Layout.MapList);
        }

        protected override void OnResume()
        {
            base.OnResume();
            ActionBar.SetTitle(Resource.String.radarMaps);
            // OnResume runs each time the screen returns, so the bar is emptied first and each
            // resume adds the home and refresh actions to a clean bar.
            ActionBar.RemoveAllActions();
            ActionBar.ClearHomeAction();
            ActionBar.SetDisplayHomeAsUpEnabled(false);
            ActionBar.SetHomeAction(new ActionBarAction(this, Resource.Drawable.Icon_Menu, () => { SlideMenu.Toggle(); }));
            ActionBar.AddAction(new ActionBarAction(this, Resource.Drawable.Icon_Refresh, ReloadData));
            LoadActualData();
        }


        public override System.Collections.Generic.List<MenuItem> GetMenuItems()
        {
            return WeatherApplication.MenuItems;
        }

        private void ReloadData()
        {
            // The dialog is kept in WeatherApplication so LoadActualData can close it through
            // CloseProgressDialog once the loader reports back.
            WeatherApplication.ProgressDialog = new ProgressDialog(this);
            WeatherApplication.ProgressDialog.SetCancelable(false);
            WeatherApplication.ProgressDialog.SetTitle(GetString(Resource.String.waitTitle));
            WeatherApplication.ProgressDialog.SetMessage(GetString(Resource.String.wetterDatenWerdenGeladen));
            WeatherApplication.ProgressDialog.Show();

            new WeatherMapsLoader(this).Load(LoadActualData);
        }

        /// <summary>
        /// Also runs directly from OnResume, where no dialog may be open; RunOnUiThread puts the
        /// view updates on the UI thread whichever thread the callback arrives on.
        /// </summary>
        public void LoadActualData()
        {
            RunOnUiThread(() =>
                              {
                                  WeatherApplication.CloseProgressDialog();

                                  // Null or empty map data shows the hint text and hides the list.
                                  if (WeatherApplication.ActWeatherMaps == null ||
                                      WeatherApplication.ActWeatherMaps.Count < 1)
                                  {
                                      FindViewById<TextView>(Resource.Id.Maps_HintTextView).Visibility = ViewStates.Visible;
                                      FindViewById<ListView>(Resource.Id.MapsList).Visibility = ViewStates.Gone;
                                  }
                                  else
                                  {
                                      FindViewById<TextView>(Resource.Id.Maps_HintTextView).Visibility = ViewStates.Gone;

                                      // Precipitation and PrecipitationMovie maps are left out and
                                      // the rest ordered by MapName; for example Wind, a
                                      // precipitation map and Temperatur give the rows Temperatur,
                                      // Wind.
                                      var sortedList = WeatherApplication.ActWeatherMaps.Where(map => map.Type != MapType.Precipitation && map.Type != MapType.PrecipitationMovie).OrderBy(map => map.MapName).ToList();

                                      _mapsListAdapter = new MapsListAdapter(this, sortedList);

                                      var lvMaps = FindViewById<ListView>(Resource.Id.MapsList);
                                      lvMaps.Visibility = ViewStates.Visible;
                                      lvMaps.Adapter = _mapsListAdapter;
                                      // Detach then attach so repeated loads leave a single click
                                      // handler.
                                      lvMaps.ItemClick -= MapsListViewItemClick;
                                      lvMaps.ItemClick += MapsListViewItemClick;
                                  }
                              });
        }

        private void MapsListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var currentSelectedMap = _mapsListAdapter.GetItemAtPosition(e.Position);

            // The map type travels as an int extra; ShowMapActivity reads it back with
            // GetIntExtra.
            StartActivity(new Intent().PutExtra("mapUrl", currentSelectedMap.MapUrl).
                              PutExtra("mapType", (int)currentSelectedMap.Type).
                              PutExtra("mapName", currentSelectedMap.MapName).
                              SetClass(this, typeof(ShowMapActivity)));
        }
    }

    [Activity(Theme = "@style/WeatherTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ShowMapActivity : ExtendedActivity
    {
        /// <summary>
        /// WebView client that shows the MapProgressBarView overlay with a spinning icon when a
        /// page starts loading and hides the overlay when it finishes.
        /// </summary>
        class MyWebViewClient : WebViewClient
        {
            readonly ShowMapActivity _context;

            public MyWebViewClient(ShowMapActivity context)
            {
                _context = context;
            }

            public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
            {
                _context.FindViewById<LinearLayout>(Resource.Id.MapProgressBarView).Visibility = ViewStates.Visible;
                // rotate Refresh-Icon
                var imageView = _context.FindViewById<ImageView>(Resource.Id.MapProgressBarImageView);

                // One full turn around the image centre (0.5 of its own width and height) every
                // 1200 ms at constant speed; RepeatCount -1 repeats it without end.
                var animation = new RotateAnimation(0.0f, 360.0f,
                                                    Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f)
                                    {
                                        Duration = 1200,
                                        Interpolator = new LinearInterpolator(),
                                        RepeatMode = RepeatMode.Restart,
                                        RepeatCount = -1
                                    };
                imageView.StartAnimation(animation);
                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(WebView view, string url)
            {

                _context.FindViewById<LinearLayout>(Resource.Id.MapProgressBarView).Visibility = ViewStates.Gone;
                base.OnPageFinished(view, url);
            }

        }
        /// <summary>
        /// Map details received from MapListActivity through intent extras; they are passed on
        /// again to the type-info screen.
        /// </summary>
        private int _mapType;

        private string _mapUrl;

        private string _mapName;

        protected override void OnCreate(Bundle bundle)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);

            // disable SlideMenu
            ShowSlideMenu = false;

            SetContentView(Resource.Layout.MapActivity);
            // A missing mapType extra falls back to 1.
            _mapType = Intent.GetIntExtra("mapType", 1);
            _mapUrl = Intent.GetStringExtra("mapUrl");
            _mapName = Intent.GetStringExtra("mapName");
        }


        protected override void OnResume()
        {
            base.OnResume();

            ActionBar.SetTitle(_mapName);
            // Clearing first means each resume starts from an empty bar before the info and back
            // actions are added.
            ActionBar.RemoveAllActions();
            ActionBar.ClearHomeAction();

            // Info action opening MapTypeInfoActivity, carrying an activity extra of 0 plus the
            // map's type, URL and name.
            var typeInfoAction =
                new ActionBarAction(this, (new Intent()).PutExtra("activity", 0).
                                              PutExtra("mapType", _mapType).PutExtra("mapUrl", _mapUrl).PutExtra(
                                                  "mapName", _mapName).
                                              SetClass(this, typeof(AgrarWetter.Activities.TypeInfo.MapTypeInfoActivity)),
                                    Resource.Drawable.Icon_Info);

            ActionBar.AddAction(typeInfoAction);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            // Home acts as back: it starts MapListActivity and uses the Icon_Left drawable.
            ActionBar.SetHomeAction(new ActionBarAction(this, new Intent(this, typeof (MapListActivity)),
                                                             Resource.Drawable.Icon_Left));


            var webView = (ExtendedWebView)FindViewById(Resource.Id.MapWebView);

            // The client is attached before ImageUrl is set so its start and finish handlers are
            // in place before the map URL is handed over.
            webView.SetWebViewClient(new MyWebViewClient(this));

            webView.ImageUrl = _mapUrl;


        }

        public override System.Collections.Generic.List<MenuItem> GetMenuItems()
        {
            return WeatherApplication.MenuItems;
        }
    }
}
