/*
 * Start-up screen that picks a weather location, shows a blocking progress dialog while
 * WeatherLoader fetches it, and then opens WeatherActivity. Offline devices go straight to
 * OfflineActivity and nothing is loaded. When the load finishes,
 * WeatherApplication.ActWeatherLocation decides the outcome: if it is null, an alert is shown
 * whose OK button still opens WeatherActivity; otherwise the map, movie, advisor and
 * recommendation loaders are started before WeatherActivity opens. The dialog is kept in
 * WeatherApplication, so the completion callback can close it through
 * WeatherApplication.CloseProgressDialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using AgrarWetter.Activities.Offline;
using AgrarWetter.Activities.Weather;
using AgrarWetter.Utils.Loaders;
using AgrarWetter.Widget;
using Android.Views;
using Android.Content.PM;

namespace AgrarWetter
{
	/// <summary>
	/// NoHistory keeps this screen out of the back stack, so pressing Back in WeatherActivity does
	/// not return to the splash screen.
	/// </summary>
	[Activity(
		Label = "Agrar Wetter",
		Theme = "@style/Theme.Splash",
		MainLauncher = true,
		Icon = "@drawable/icon",
		NoHistory = true,
        ScreenOrientation = ScreenOrientation.Portrait,
        LaunchMode = LaunchMode.SingleTask,
        ClearTaskOnLaunch = true)]
	public class LoaderActivity : Activity
	{
		public enum LoaderType
		{
			WeatherWeather,
			WeatherMaps,
			WeatherMovies,
			RegionalContacts,
			RegionalApplicationRecommendations
		}

		protected override void OnCreate(Bundle bundle)
		{
			// RequestWindowFeature has to run before any content is added, so it comes ahead of
			// base.OnCreate.
			RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);

            if (!WeatherApplication.DeviceIsOnline(this))
            {
                var intent = new Intent(this, typeof(OfflineActivity));
                StartActivity(intent);
                return;
            }

		    // A missing or empty "regionalPlz" preference is replaced by a fixed default, so on
		    // the online start-up path later reads of this key get a non-empty value.
		    if (string.IsNullOrEmpty(WeatherApplication.Preferences.GetString("regionalPlz", "")))
		    {
                    var prefEditor = WeatherApplication.Preferences.Edit();
                    prefEditor.PutString("regionalPlz", "40764");
                    prefEditor.Commit();
		    }
                
		    // Location choice: it stays -1 when "loadLast" is off and no widget started the app.
		    // It becomes the last viewed location when "loadLast" is on, which is the default. A
		    // non-zero appWidgetId overrides both: an extra of 7 loads
		    // ConfigureWidget.GetRealLoctionId(7).
		    int id = -1;
            int appWidgetId = Intent.GetIntExtra("appWidgetId", 0);

			if (WeatherApplication.Preferences.GetBoolean("loadLast", true))
                id = WeatherApplication.LastWeatherLocationId;

            if (appWidgetId != 0)
                id = ConfigureWidget.GetRealLoctionId(appWidgetId);

            LoadData(id);
        }

		public void LoadData(int id)
		{
            // The dialog is not cancelable, so the user cannot dismiss it during loading; it stays
            // until OnGetWeatherCompleted closes it.
            WeatherApplication.ProgressDialog = new ProgressDialog(this);
            WeatherApplication.ProgressDialog.SetCancelable(false);
			WeatherApplication.ProgressDialog.SetTitle(GetString(Resource.String.DialogWaiPleasedTitle));
			WeatherApplication.ProgressDialog.SetMessage(GetString(Resource.String.DialogWaiInternetPleaseMessage));
			WeatherApplication.ProgressDialog.Show();
            var weatherDataLoader = new WeatherLoader();
            weatherDataLoader.Load(OnGetWeatherCompleted, id);
        }

        private void OnGetWeatherCompleted()
        {
			WeatherApplication.CloseProgressDialog();

            if (WeatherApplication.ActWeatherLocation == null)
            {
                // Dialogs must be shown on the UI thread, so the alert is built inside
                // RunOnUiThread because this method runs as WeatherLoader's completion callback.
                RunOnUiThread(() =>
                               {
									 new AlertDialog.Builder(this)
										.SetTitle(GetString(Resource.String.DialogNoWorkTitle))
										.SetMessage(GetString(Resource.String.DialogNoWorkProblemMessage))
										.SetNeutralButton(GetString(Resource.String.OK),
													  (sender, arg) =>
													  {
														  var intent = new Intent(this, typeof(WeatherActivity));
														  StartActivity(intent);
													  }
										 ).Show();
                               });
                return;
            }
            
			// These loaders are reached only after a location loaded; each one is started in turn
			// before WeatherActivity is opened.
			var weatherMapsLoader = new WeatherMapsLoader(this);
            weatherMapsLoader.Load();

            var weatherMoviesLoader = new WeatherMovieLoader();
            weatherMoviesLoader.Load();

            var advisorLoader = new AdvisorLoader();
            advisorLoader.Load();

            var applicationRecommendationLoader = new ApplicationRecommendationLoader();
            applicationRecommendationLoader.Load();

            // Start weihter activity
            var intentWeatherActivity = new Intent().SetClass(this, typeof(WeatherActivity));
            StartActivity(intentWeatherActivity);
        }
    }
}
