/*
 * Fills the current-conditions page from the active weather location: date, update time, station
 * with an optional zip code, region, temperature, pressure, and a status text with its image. The
 * location is captured once in the constructor, so an instance does not see later changes to the
 * active location. The status text and image helpers use the same rule. They take today's
 * forecast, or the first forecast if none is dated today, and compare the clock time with its
 * sunrise and sunset to choose the day or night variant.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AgrarWetter.Utils.CustomComponents;
using AgrarWetter.Utils.Units;

namespace AgrarWetter.Activities.Weather.Fragments
{
    internal class WeatherCurrentFragment : Fragment
    {
        #region Fields

        /// <summary>
        /// Stays null when no active location was set at construction; OnCreateView then returns no
        /// view.
        /// </summary>
        private readonly Models.Wetter.WeatherLocation _weatherLocation;

        #endregion

        #region Ctor

        public WeatherCurrentFragment()
        {
            if (WeatherApplication.ActWeatherLocation != null)
            {
                _weatherLocation = WeatherApplication.ActWeatherLocation;
            }
        }

        #endregion

        #region Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle state)
        {
            // Without a parent container nothing is inflated, and the method returns null.
            var view = container == null
                                  ? null
                                  : inflater.Inflate(Resource.Layout.weather_content_current, container, false);

            if (view == null || _weatherLocation == null)
            {
                return null;
            }

            var lblDate = view.FindViewById<TextView>(Resource.Id.weather_current_lbl_date);
            // No culture is passed, so the month name follows the device's current culture.
            lblDate.Text = _weatherLocation.Current.DateTime.Date.ToString("dd. MMMM yyyy");

            view.FindViewById<TextView>(Resource.Id.weather_current_lbl_update).Text =
                GetString(Resource.String.weather_register_at) + " " + _weatherLocation.Current.DateTime.ToShortDateString() + " (" +
                _weatherLocation.Current.DateTime.ToShortTimeString() + ")";

            view.FindViewById<TextView>(Resource.Id.weather_current_lbl_station).Text = _weatherLocation.Name +
                                                                                        (!string.IsNullOrEmpty(_weatherLocation.ZipCode)
                                                                                             ? " (" + _weatherLocation.ZipCode + ")"
                                                                                             : string.Empty);

            view.FindViewById<TextView>(Resource.Id.weather_current_lbl_federalState).Text = _weatherLocation.FederalState;
            // Math.Round rounds halves to even by default, so 21.5 gives 22 and 22.5 also gives
            // 22.
            view.FindViewById<TextView>(Resource.Id.weather_current_lbl_temperature).Text = string.Format("{0} °C", Math.Round(_weatherLocation.Current.Temperature));
            view.FindViewById<TextView>(Resource.Id.weather_current_lbl_status).Text = GetCurrentStatusText();
            // Rounded to whole hectopascals, e.g. 1013.6 becomes 1014.
            view.FindViewById<TextView>(Resource.Id.weather_current_lbl_barometer).Text = Math.Round(_weatherLocation.Current.BarometricPressure, 0) + " hPA";

            var image = view.FindViewById<ExtendedImageView>(Resource.Id.weather_current_image_status);
            image.ImageUrl = GetCurrentImageUrl();
            
            var screenWidth = Units.GetScreenWidth();
            // Width is the screen width; the height is passed as null.
            image.ImageSize = new ImageSize(screenWidth, null);
            image.LoadingImage = Resource.Drawable.loading;
            // The image is loaded through the application-wide image cache.
            image.LoadAndCache(WeatherApplication.ImageCache);

            return view;
        }

        private string GetCurrentStatusText()
        {
            if (_weatherLocation != null)
            {
                // Prefers the forecast dated today and falls back to the first entry; with an
                // empty list forecast is null and the method returns an empty string.
                var forecast = _weatherLocation.Forecast.FirstOrDefault(f => f.Date.Date == DateTime.Now.Date) ??
                               _weatherLocation.Forecast.FirstOrDefault();

                if (forecast != null)
                {
                    // Only times of day are compared, and both comparisons are strict, so a moment
                    // exactly at sunrise or sunset counts as night. Example: 07:00 with sunrise
                    // 06:30 and sunset 20:15 gives the day text.
                    if (DateTime.Now.TimeOfDay < forecast.SunSet.TimeOfDay && DateTime.Now.TimeOfDay > forecast.SunRise.TimeOfDay)
                    {
                        return _weatherLocation.Current.Status.TextDay;
                    }

                    return _weatherLocation.Current.Status.TextNight;
                }
            }

            return string.Empty;
        }

        private string GetCurrentImageUrl()
        {
            if (_weatherLocation != null)
            {
                // Uses the same forecast choice and day/night rule as GetCurrentStatusText, so the
                // image matches the text.
                var forecast = _weatherLocation.Forecast.FirstOrDefault(f => f.Date.Date == DateTime.Now.Date) ??
                               _weatherLocation.Forecast.FirstOrDefault();

                if (forecast != null)
                {
                    if (DateTime.Now.TimeOfDay < forecast.SunSet.TimeOfDay && DateTime.Now.TimeOfDay > forecast.SunRise.TimeOfDay)
                    {
                        // ImageDay is a format string whose {0} placeholder receives the size
                        // "600x600".
                        return string.Format(_weatherLocation.Current.Status.ImageDay, "600x600");
                    }

                    return string.Format(_weatherLocation.Current.Status.ImageNight, "600x600");
                }
            }

            return string.Empty;
        }

        #endregion
    }
}
