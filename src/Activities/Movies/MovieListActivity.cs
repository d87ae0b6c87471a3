/*
 * Lists the radar movies held in WeatherApplication.ActWeatherMovies, sorted by name, on the same
 * MapList layout the map list uses. Each resume rebuilds the action bar and refills the list. The
 * refresh action opens a blocking progress dialog and runs a WeatherMovieLoader whose completion
 * calls LoadActualData, which closes the dialog and redraws on the UI thread. Tapping a movie
 * starts ShowMovieActivity with its MP4 URL, type and name as extras.
 */
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Android.Views;

using AgrarWetter.Activities.Movies.Adapters;
using AgrarWetter.Utils;
using AgrarWetter.Utils.Loaders;

using Bk.Android.Ui;
using ActionBarAction = Bk.Android.Ui.ActionBarAction;


namespace AgrarWetter.Activities.Movies
{
    [Activity(Theme = "@style/WeatherTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MovieListActivity : ExtendedActivity
    {

        private MoviesListAdapter _moviesListAdapter;


        protected override void OnCreate(Bundle bundle)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);
            WeatherApplication.MoviesActivity = this;
            SetContentView(Resource.Layout.MapList);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Set again on every resume, not only in OnCreate, so
            // WeatherApplication.MoviesActivity points at this instance whenever it comes back to
            // the foreground.
            WeatherApplication.MoviesActivity = this;
            ActionBar.SetTitle(Resource.String.radarChanges);
            // The bar is emptied first so each resume adds the home and refresh actions to a clean
            // bar.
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
            WeatherApplication.ProgressDialog = new ProgressDialog(this);
            WeatherApplication.ProgressDialog.SetCancelable(false);
            WeatherApplication.ProgressDialog.SetTitle(GetString(Resource.String.waitTitle));
            WeatherApplication.ProgressDialog.SetMessage(GetString(Resource.String.wetterDatenWerdenGeladen));
            WeatherApplication.ProgressDialog.Show();

            new WeatherMovieLoader().Load(LoadActualData);
        }

        /// <summary>
        /// Called both from OnResume and as the loader's callback; the work is posted with
        /// RunOnUiThread so the views are touched on the UI thread either way, and
        /// CloseProgressDialog also runs when no refresh opened a dialog.
        /// </summary>
        public void LoadActualData()
        {
            RunOnUiThread(() =>
                              {
                                  WeatherApplication.CloseProgressDialog();

                                  // Null or empty movie data shows Maps_HintTextView and hides the
                                  // list; the view ids come from the shared map layout.
                                  if (WeatherApplication.ActWeatherMovies == null ||
                                      WeatherApplication.ActWeatherMovies.Count < 1)
                                  {
                                      FindViewById<TextView>(Resource.Id.Maps_HintTextView).Visibility = ViewStates.Visible;
                                      FindViewById<ListView>(Resource.Id.MapsList).Visibility = ViewStates.Gone;
                                  }
                                  else
                                  {
                                      FindViewById<TextView>(Resource.Id.Maps_HintTextView).Visibility = ViewStates.Gone;

                                      // Unlike the map list nothing is filtered out; for example
                                      // movies named B, A, C appear as A, B, C.
                                      var sortedList = WeatherApplication.ActWeatherMovies.OrderBy(movie => movie.MovieName).ToList();

                                      _moviesListAdapter = new MoviesListAdapter(this, sortedList);

                                      var lvMaps = FindViewById<ListView>(Resource.Id.MapsList);
                                      lvMaps.Visibility = ViewStates.Visible;
                                      lvMaps.Adapter = _moviesListAdapter;
                                      // Unsubscribing first leaves a single click handler after
                                      // repeated loads.
                                      lvMaps.ItemClick -= MoviesListViewItemClick;
                                      lvMaps.ItemClick += MoviesListViewItemClick;
                                  }
                              });
        }

        private void MoviesListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var currentSelectedMovie = _moviesListAdapter.GetItemAtPosition(e.Position);

            // The URL is taken from MovieMp4Url and the type is sent as an int.
            StartActivity(new Intent().PutExtra("movieUrl", currentSelectedMovie.MovieMp4Url).
                              PutExtra("movieType", (int)currentSelectedMovie.Type).
                              PutExtra("movieName", currentSelectedMovie.MovieName).
                              SetClass(this, typeof(ShowMovieActivity)));
        }
    }
}
