/*
 * Plays a movie streamed from a URL passed in the launching Intent, with a spinning progress image
 * shown while the video loads. OnCreate reads the "movieUrl", "movieType" and "movieName" extras
 * into fields, loads the layout and starts the endless rotation. OnResume maps the movie type to a
 * MapType, rebuilds the action bar with an info action and a back action, and then calls
 * ShowVideo. ShowVideo attaches a MediaController to the VideoView and shows the error text
 * instead of the video when views are missing, the URI is null, playback reports an error or setup
 * throws. Once the video is prepared, the background image is hidden one second later.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AgrarWetter.Activities.Settings;
using AgrarWetter.Activities.TypeInfo;
using AgrarWetter.Classes;
using AgrarWetter.Models.Wetter;
using Bk.Android.Ui;

namespace AgrarWetter.Activities.Movies
{
    [Activity (
    Theme = "@style/WeatherTheme",
    ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ShowMovieActivity : ExtendedActivity
    {
        #region Fields

        private string _movieName;

        private MovieType _movieType;

        private string _movieUrl;

        #endregion

        #region Event Handlers

        protected override void OnCreate ( Bundle bundle )
        {
            // The window feature has to be requested before base.OnCreate and SetContentView,
            // because Android rejects feature requests once content has been added.
            RequestWindowFeature ( WindowFeatures.NoTitle );
            base.OnCreate ( bundle );
            ShowSlideMenu = false;

            _movieUrl = Intent.GetStringExtra ( "movieUrl" );
            // When the extra is absent this falls back to 1 and casts it straight to MovieType,
            // with no range check.
            _movieType = (MovieType)Intent.GetIntExtra ( "movieType", 1 );
            _movieName = Intent.GetStringExtra ( "movieName" );

            // Create your application here
            SetContentView ( Resource.Layout.Movieactivityscreen );

            var pbProgress = FindViewById<ImageView>(Resource.Id.ProgressBar);
            // Pivoting at 0.5 of the view's own width and height turns the image around its
            // centre. Each turn takes 1200 ms at constant speed, and RepeatCount -1 repeats it
            // without end.
            var rotate = new RotateAnimation(0, 360, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f)
            {
                Duration = 1200,
                Interpolator = new LinearInterpolator(),
                RepeatMode = RepeatMode.Restart,
                RepeatCount = -1
            };
            pbProgress.StartAnimation(rotate);
        }

        protected override void OnResume ()
        {
            base.OnResume ();
            // All eight Radar* values collapse into MapType.Radar, so the info screen receives one
            // category for them; any MovieType not listed ends up as Undefined.
            var type = MapType.Undefined;
            switch ( _movieType ) {
                case MovieType.Radar:
                case MovieType.RadarMiddle:
                case MovieType.RadarNo:
                case MovieType.RadarNw:
                case MovieType.RadarO:
                case MovieType.RadarSo:
                case MovieType.RadarSw:
                case MovieType.RadarW:
                    type = MapType.Radar;
                    break;
                case MovieType.Flash:
                    type = MapType.Flash;
                    break;
                case MovieType.Sat:
                    type = MapType.Sat;
                    break;
                case MovieType.Precipitation:
                    type = MapType.Precipitation;
                    break;
                default:
                    type = MapType.Undefined;
                    break;
            }

            ActionBar.SetTitle( _movieName );
            // The bar is emptied first so that each resume rebuilds it from the same state instead
            // of adding to earlier actions.
            ActionBar.RemoveAllActions ();
            ActionBar.ClearHomeAction ();
            // The info screen receives the mapped MapType as an int under the "movieType" key, not
            // the MovieType that this activity itself read from that key.
            ActionBar.AddAction ( new ActionBarAction ( this, new Intent ().PutExtra ( "movieUrl", _movieUrl ).PutExtra ( "movieType", (int)type ).PutExtra ( "movieName", _movieName ).SetClass ( this, typeof(MovieTypeInfoActivity) ), Resource.Drawable.ic_actionbar_info ) );
            ActionBar.SetDisplayHomeAsUpEnabled ( true );
            // Back starts MovieListActivity through a new Intent rather than finishing this
            // activity.
            ActionBar.SetHomeAction ( new ActionBarAction ( this, new Intent ( this, typeof(MovieListActivity) ), Resource.Drawable.ic_actionbar_back ) );

            // This runs on every resume, so returning to the screen sets up playback again from
            // the start.
            ShowVideo ();
        }

        private void ShowVideo ()
        {
            // OnResume already runs on the UI thread, so Activity.RunOnUiThread executes this
            // action immediately rather than queueing it.
            RunOnUiThread ( () =>
            {
                try {
                    var videoView = (VideoView)FindViewById ( Resource.Id.movie_videoView );
                    var backgroundView = FindViewById ( Resource.Id.movie_backgroundImageview );
                    var uri = Android.Net.Uri.Parse ( _movieUrl );
                    var movieController = new MediaController ( this );
                    // If a view or the URI is missing, the video view is hidden when it exists and
                    // the error text is shown, and no playback is attempted.
                    if ( videoView == null || backgroundView == null || uri == null ) {
                        if ( videoView != null ) {
                            videoView.Visibility = ViewStates.Gone;
                        }
                        FindViewById<TextView> ( Resource.Id.movie_error ).Visibility = ViewStates.Visible;
                        return;
                    }
                    movieController.SetAnchorView ( videoView );

                    videoView.SetMediaController ( movieController );
                    videoView.SetVideoURI ( uri );
                    // A playback error hides both the video and the progress indicator, leaving
                    // only the error text visible.
                    videoView.Error += ( sender, args ) =>
                    {
                        FindViewById<VideoView>(Resource.Id.movie_videoView).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.movie_progressIndicator).Visibility = ViewStates.Gone;
                        FindViewById<TextView>(Resource.Id.movie_error).Visibility = ViewStates.Visible;
                    };
                    videoView.Start ();
                    // After preparation the background image stays for another 1000 ms and is then
                    // hidden.
                    videoView.Prepared += delegate
                    {
                        videoView.PostDelayed ( delegate
                        {
                            backgroundView.Visibility = ViewStates.Gone;
                        }, 1000 );
                    };
                    videoView.RequestFocus ();
                }
                catch {
                    (FindViewById<VideoView> ( Resource.Id.movie_videoView )).Visibility = ViewStates.Gone;
                    (FindViewById<TextView> ( Resource.Id.movie_error )).Visibility = ViewStates.Visible;
                }
            } );
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// This screen reuses the shared menu list kept on WeatherApplication.
        /// </summary>
        public override System.Collections.Generic.List<MenuItem> GetMenuItems()
        {
            return WeatherApplication.MenuItems;
        }
        
        #endregion
    }
}
