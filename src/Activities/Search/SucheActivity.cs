/*
 * Finds a weather location either from typed text or from the device's current position, and then
 * opens WeatherActivity for it. Both paths end in OnGetWeatherLocationCompleted. Zero results show
 * an error, a single result becomes the current location at once, and several results fill a
 * selection dialog whose click first loads weather data through WeatherLoader. Each request
 * creates a new shared ProgressDialog on WeatherApplication, which the callbacks close. The
 * _locationRequestCanceled flag, set by the cancel button of the locating dialog, makes later
 * callbacks return without touching the UI.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AgrarWetter.Activities.Search.Adapters;
using AgrarWetter.Activities.Settings;
using AgrarWetter.Activities.Weather;
using AgrarWetter.Classes;
using AgrarWetter.Models.Wetter;
using AgrarWetter.Utils.LocationUtils;
using AgrarWetter.Utils.Loaders;
using Bk.Android.Ui;

namespace AgrarWetter.Activities.Search
{
    [Activity (
    Theme = "@style/WeatherTheme",
    ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SucheActivity : ExtendedActivity
    {
        #region Fields

        /// <summary>
        /// Holds the selection dialog for multiple results so that ListOnItemClick can dismiss it.
        /// </summary>
        private Dialog _dialog;

        /// <summary>
        /// Kept so that a clicked list position can be turned back into its WeatherLocation.
        /// </summary>
        private SearchListAdapter _sucheListAdapter;

        /// <summary>
        /// Set to true only by the cancel button in BtnLocateOnClick, and reset to false whenever a
        /// text search or a new locate request starts.
        /// </summary>
        private bool _locationRequestCanceled;

        #endregion

        #region Event Handlers

        protected override void OnCreate ( Bundle bundle )
        {
            RequestWindowFeature ( WindowFeatures.NoTitle );
            base.OnCreate ( bundle );

            // Create your application here
            SetContentView ( Resource.Layout.Searchactivityscreen );

            var searchButton = FindViewById<Button> ( Resource.Id.searchActivitiyOverview_searchbutton );
            var locateButton = FindViewById<ImageButton> ( Resource.Id.searchActivityOverview_locatebuttton );

            // A button missing from the layout simply gets no handler.
            if ( searchButton != null ) {
                searchButton.Click += BtnCityOnClick;
            }
            if ( locateButton != null ) {
                locateButton.Click += BtnLocateOnClick;
            }
        }

        protected override void OnResume ()
        {
            base.OnResume ();
            ActionBar.SetTitle( Resource.String.SearchActionBar_Title );
            ActionBar.RemoveAllActions ();
            ActionBar.ClearHomeAction ();
            ActionBar.SetDisplayHomeAsUpEnabled ( false );
            // The home action toggles the slide menu instead of navigating up.
            ActionBar.SetHomeAction ( new ActionBarAction(this, Resource.Drawable.ic_actionbar_menu,
                delegate
                {
                    SlideMenu.Toggle();
                }));
        }

        #endregion

        #region Methods

        public override System.Collections.Generic.List<MenuItem> GetMenuItems()
        {
            return WeatherApplication.MenuItems;
        }

        private void BtnCityOnClick ( object sender, EventArgs eventArgs )
        {
            var inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, HideSoftInputFlags.None);
            var text = FindViewById<EditText> ( Resource.Id.searchActivityOverview_searchfield ).Text;
            // Empty text shows an error and sends no request.
            if ( String.IsNullOrEmpty ( text ) ) {
                new AlertDialog.Builder ( this )
                    .SetTitle ( GetString ( Resource.String.MessageBox_Error_1_Title ) )
                    .SetMessage ( GetString ( Resource.String.MessageBox_Error_1_Content ) )
                    .SetNeutralButton ( GetString ( Resource.String.MessageBox_Neutral ), ( sender, args ) =>
                    {
                        return;
                    } )
                    .Show ();
                return;
            }

            var weatherService = new WeatherService();
            // The dialog cannot be cancelled by the user; only the completion callback closes it.
            WeatherApplication.ProgressDialog = new ProgressDialog ( this );
            WeatherApplication.ProgressDialog.SetCancelable ( false );
            WeatherApplication.ProgressDialog.SetTitle ( GetString ( Resource.String.ProgressBar_Header ) );
            WeatherApplication.ProgressDialog.SetMessage ( GetString ( Resource.String.ProgressTitle_SearchLocations ) );
            WeatherApplication.ProgressDialog.Show ();
            // Resetting the flag keeps a cancel from an earlier locate request from swallowing the
            // result of this search.
            _locationRequestCanceled = false;
            weatherService.QueryWeatherLocationByString ( OnGetWeatherLocationCompleted, text );
        }

        private void OnGetWeatherLocationCompleted ( List<WeatherLocation> result, Exception error )
        {
            // This is checked before any UI work, so a result that arrives after a cancel is
            // dropped, since the cancel handler has already closed the progress dialog.
            if ( _locationRequestCanceled ) {
                return;
            }
            // Results are marshalled to the UI thread before any dialog or activity is touched.
            RunOnUiThread(() => { 
                try {
            // An error, a null list and an empty list all end in the same message.
            if(error != null)
            {
                WeatherApplication.CloseProgressDialog ();
                new AlertDialog.Builder(this)
                .SetTitle(GetString(Resource.String.MessageBox_Error_1_Title))
                .SetMessage(GetString(Resource.String.MessageBox_Error_3_Content))
                .SetNeutralButton(GetString(Resource.String.MessageBox_Neutral), (sender, args) =>
                {
                    return;
                })
                .Show();
                return;
            }

            if(result == null)
            {
                WeatherApplication.CloseProgressDialog ();
                new AlertDialog.Builder(this)
                .SetTitle(GetString(Resource.String.MessageBox_Error_1_Title))
                .SetMessage(GetString(Resource.String.MessageBox_Error_3_Content))
                .SetNeutralButton(GetString(Resource.String.MessageBox_Neutral), (sender, args) =>
                {
                    return;
                })
                .Show();
                return;
            }

            switch ( result.Count ) {
                case 0:
                    WeatherApplication.CloseProgressDialog ();
                    new AlertDialog.Builder ( this )
                        .SetTitle ( GetString ( Resource.String.MessageBox_Error_1_Title ) )
                        .SetMessage ( GetString ( Resource.String.MessageBox_Error_3_Content ) )
                        .SetNeutralButton ( GetString ( Resource.String.MessageBox_Neutral ), ( sender, args ) =>
                        {
                            return;
                        } )
                        .Show ();
                    return;
                case 1:
                    // With one match, weather opens directly without running WeatherLoader, unlike
                    // a choice made from the list.
                    WeatherApplication.ActWeatherLocation = result [ 0 ];
                    WeatherApplication.LastWeatherLocationId = WeatherApplication.ActWeatherLocation.Id;
                    StartActivity ( new Intent ( this, typeof(WeatherActivity) ) );
                    break;
                default:
                    WeatherApplication.CloseProgressDialog ();

                    // With two or more matches, a fresh dialog is built each time, and the result
                    // list itself backs the adapter.
                    _dialog = new Dialog ( this );
                    _dialog.SetTitle ( GetString ( Resource.String.searchDialogTitle ) );
                    _dialog.SetContentView ( Resource.Layout.Searchlist );

                    var lv = _dialog.FindViewById ( Resource.Id.searchDialog_listview ) as ListView;
                    // If the list view is missing, the method returns with the progress dialog
                    // already closed and nothing else shown.
                    if ( lv == null ) {
                        return;
                    }

                        _sucheListAdapter = new SearchListAdapter(this, result);
                    lv.Adapter = _sucheListAdapter;
                    lv.ItemClick += ListOnItemClick;
                    _dialog.Show ();
                    return;
            }
                }
                catch {  
                    // Any exception only closes the progress dialog, and the user sees no message.
                    WeatherApplication.CloseProgressDialog ();
                }
            } );
        }

        private void ListOnItemClick ( object sender, AdapterView.ItemClickEventArgs e )
        {
            if ( _dialog != null ) {
                _dialog.Dismiss ();
            }

            // The clicked position goes through the adapter to get the location's Id.
            var item = _sucheListAdapter.GetItemAtPosition ( e.Position );
            WeatherApplication.ProgressDialog = new ProgressDialog ( this );
            WeatherApplication.ProgressDialog.SetCancelable ( false );
            WeatherApplication.ProgressDialog.SetTitle ( GetString ( Resource.String.ProgressBar_Header ) );
            WeatherApplication.ProgressDialog.SetMessage ( GetString ( Resource.String.ProgressTitle_SearchLocations ) );
            WeatherApplication.ProgressDialog.Show ();

            // The Id is recorded before loading starts, whatever the outcome of the load.
            WeatherApplication.LastWeatherLocationId = item.Id;

            var loader = new WeatherLoader();
            // Success is decided in OnGetWeatherDataCompleted by
            // WeatherApplication.ActWeatherLocation being non-null once the load reports
            // completion.
            loader.Load ( OnGetWeatherDataCompleted, item.Id );
        }

        private void OnGetWeatherDataCompleted ()
        {
            RunOnUiThread(() => { 
                WeatherApplication.CloseProgressDialog ();

            // A null current location after loading shows the same error as a failed search.
            if(WeatherApplication.ActWeatherLocation == null)
            {
                new AlertDialog.Builder(this)        
                .SetTitle(GetString(Resource.String.MessageBox_Error_1_Title))
                .SetMessage(GetString(Resource.String.MessageBox_Error_3_Content))
                .SetNeutralButton(GetString(Resource.String.MessageBox_Neutral), (sender, args) =>
                {
                    return;
                })
                .Show();
                return;
            }

            StartActivity(new Intent(this,typeof(WeatherActivity)));
            } );
        }

        private void BtnLocateOnClick ( object sender, EventArgs eventArgs )
        {
            WeatherApplication.ProgressDialog = new ProgressDialog ( this );
            WeatherApplication.ProgressDialog.SetCancelable ( false );
            WeatherApplication.ProgressDialog.SetTitle ( GetString ( Resource.String.ProgressBar_Header ) );
            WeatherApplication.ProgressDialog.SetMessage ( GetString ( Resource.String.ProgressTitle_LocationService_Loading ) );
            // Only this progress dialog offers a cancel button: it sets the flag and closes the
            // dialog, and the location request keeps running in the background.
            WeatherApplication.ProgressDialog.SetButton ( GetString ( Resource.String.ProgressTitle_Cancel_Button ), ( sender, args ) =>
            {
                _locationRequestCanceled = true;
                WeatherApplication.CloseProgressDialog ();
            } );
            WeatherApplication.ProgressDialog.Show ();
            _locationRequestCanceled = false;
            var locationService = new LocationRequest();
            // The callback treats a null Location as failure, including when no position is found
            // within FindGpsLocationTimeout.
            locationService.GetLocation ( OnGetLocationCompleted, this, WeatherApplication.FindGpsLocationTimeout );
        }

        private void OnGetLocationCompleted ( Location location )
        {
            if ( _locationRequestCanceled ) {
                return;
            }
            RunOnUiThread(() => { 
                WeatherApplication.CloseProgressDialog ();
            // A missing location uses its own message, Error_2, which differs from the search
            // errors.
            if(location == null)
            {
                new AlertDialog.Builder(this)
                .SetTitle(GetString(Resource.String.MessageBox_Error_1_Title))
                .SetMessage(GetString(Resource.String.MessageBox_Error_2_Content))
                .SetNeutralButton(GetString(Resource.String.MessageBox_Neutral), (sender, args) =>
                {
                    return;
                })
                .Show();
                return;
            }

            var weatherService = new WeatherService();
            // This replaces the closed locating dialog with a non-cancellable one, so the geo
            // query cannot be cancelled and its result is always handled.
            WeatherApplication.ProgressDialog = new ProgressDialog ( this );
            WeatherApplication.ProgressDialog.SetCancelable ( false );
            WeatherApplication.ProgressDialog.SetTitle ( GetString ( Resource.String.ProgressBar_Header ) );
            WeatherApplication.ProgressDialog.SetMessage ( GetString ( Resource.String.ProgressTitle_SearchLocations ) );
            WeatherApplication.ProgressDialog.Show ();
            // The geo query feeds the same completion handler as the text search, so the zero, one
            // and many cases behave the same way.
            weatherService.QueryWeatherLocationByGeo ( OnGetWeatherLocationCompleted, location.Latitude, location.Longitude );
            } );
        }

        #endregion
    }
}
