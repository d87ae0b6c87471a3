/*
 * Shows one forecast day: a header with the date and model run time, then temperature/condition,
 * wind and rain tables for eight time slots, then condition values and sun and moon times. The day
 * is chosen by its index into the active location's forecast list, read from application-wide
 * state. When the framework recreates the fragment through the parameterless constructor,
 * OnSaveInstanceState and OnCreateView restore that index through the bundle key "forecastCount".
 * Each slot's day or night text and image depend on its time compared with that day's sunrise and
 * sunset.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AgrarWetter.Models.Wetter;
using AgrarWetter.Utils.CustomComponents;
using AgrarWetter.Utils.Units;
using Status = AgrarWetter.Models.Wetter.Status;

namespace AgrarWetter.Activities.Weather.Fragments
{
    internal class WeatherForecastFragment : Fragment
    {
        #region Fields

        /// <summary>
        /// Activity used to build fallback TableRows; if it is null, OnCreateView returns no view.
        /// </summary>
        private WeatherActivity _context;
        /// <summary>
        /// fr-CH when the system language is French, de-CH otherwise; used only for the date
        /// header.
        /// </summary>
        private readonly CultureInfo _culture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.Equals("fr")
                           ? System.Globalization.CultureInfo.GetCultureInfo("fr-CH")
                           : System.Globalization.CultureInfo.GetCultureInfo("de-CH");
        private WeatherForecast _forecast;
        private string _name;
        /// <summary>
        /// Index into the active location's Forecast list; saved to and restored from instance
        /// state.
        /// </summary>
        private int _count;

        #endregion

        #region Ctor

        /// <summary>
        /// Leaves every data field unset; OnCreateView fills them from saved state, and only when a
        /// bundle is given.
        /// </summary>
        public WeatherForecastFragment()
        {
        }

        public WeatherForecastFragment(int count)
        {
            _count = count;
            if (WeatherApplication.WeatherActivity != null)
            {
                _context = WeatherApplication.WeatherActivity;
            }

            // _name is captured only together with a non-null forecast entry, so a null entry
            // leaves both unset and no view is built.
            if (WeatherApplication.ActWeatherLocation != null && WeatherApplication.ActWeatherLocation.Forecast[count] != null)
            {
                _forecast = WeatherApplication.ActWeatherLocation.Forecast[count];
                _name = WeatherApplication.ActWeatherLocation.Name;
            }
        }

        #endregion
        #region Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Restores only when no forecast is held yet. It reads whatever location is active
            // now, which may differ from the one active when the state was saved.
            if (_forecast == null && savedInstanceState != null && WeatherApplication.ActWeatherLocation != null)
            {
                _count = savedInstanceState.GetInt("forecastCount");
                _context = WeatherApplication.WeatherActivity;
                _forecast = WeatherApplication.ActWeatherLocation.Forecast[_count];
                _name = WeatherApplication.ActWeatherLocation.Name;
            }

            var view = container == null ? null : inflater.Inflate(Resource.Layout.weather_content_forecast, container, false);

            // If any required piece is missing, the fragment shows nothing.
            if (view == null || _forecast == null || _name == null || _context == null || _culture == null)
            {
                return null;
            }

            var lblDate = view.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_date);
            // Weekday and month names follow the Swiss culture chosen in _culture.
            lblDate.Text = _forecast.Date.ToString("dddd, dd. MMMM yyyy", _culture);

            view.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_station).Text = _name;
            view.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_update).Text = GetString(Resource.String.weather_data_from) + " "
                + _forecast.ModelDate.ToShortDateString() + " (" + _forecast.ModelDate.ToShortTimeString() + ")";

            #region Überblick

            var tableTimeView = view.FindViewById<TableLayout>(Resource.Id.weather_forecast_table_time);
            var tableWindView = view.FindViewById<TableLayout>(Resource.Id.weather_forecast_table_wind);
            var tableRainView = view.FindViewById<TableLayout>(Resource.Id.weather_forecast_table_rain);

            // Rows are inflated without a parent and then added to their table.
            var tempRow = inflater.Inflate(Resource.Layout.weather_forecast_temp_row, null) as TableRow;

            if (tempRow == null)
            {
                // If a row layout's root is not a TableRow, an empty TableRow is returned in place
                // of the whole page view.
                return new TableRow(_context);
            }

            tempRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_title).Text = GetString(Resource.String.weather_min_max);
            tempRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_value).Text = _forecast.TempMin + " °C / " + _forecast.TempMax + " °C";

            tableTimeView.AddView(tempRow);

            // Exactly eight slots. StatusList, TemperatureList, WindList, RainList and
            // RelativeHumidityList must each hold at least eight entries, and all are read at the
            // same index.
            for (var count = 0; count < 8; count++)
            {
                #region Time Row

                var timeRow = inflater.Inflate(Resource.Layout.weather_forecast_time_row, null) as TableRow;

                if (timeRow == null)
                {
                    return new TableRow(_context);
                }

                // "{0:00}" pads the hour to two digits, e.g. 6 becomes "06 ".
                timeRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_time).Text = string.Format("{0:00} ", _forecast.StatusList[count].DateTime.Hour)
                                                                                             + GetString(Resource.String.weather_time);

                timeRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_condition).Text = GetStatusText(_forecast.SunSet, _forecast.SunRise,
                                                                                                                _forecast.StatusList[count]);
                
                timeRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_temp).Text = string.Format("{0} °C", _forecast.TemperatureList[count].Value);

                var statusImageView = timeRow.FindViewById<ExtendedImageView>(Resource.Id.weather_forecast_img_condition);
                statusImageView.ImageUrl = GetStatusImageUrl(_forecast.SunSet, _forecast.SunRise, _forecast.StatusList[count]);
                statusImageView.LoadingImage = Resource.Drawable.loading;
                statusImageView.LoadAndCache(WeatherApplication.ImageCache);

                tableTimeView.AddView(timeRow);

                #endregion

                #region Wind Row

                var windRow = inflater.Inflate(Resource.Layout.weather_forecast_wind_row, null) as TableRow;

                if (windRow == null)
                {
                    return new TableRow(_context);
                }

                windRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_time).Text = string.Format("{0:00} ", _forecast.WindList[count].DateTime.Hour)
                                                                                             + GetString(Resource.String.weather_time);

                windRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_condition).Text = _forecast.WindList[count].DirectionAbbreviation;

                // The preference defaults to false, so m/s is shown unless km/h was turned on.
                if (WeatherApplication.Preferences.GetBoolean("windSpeedKmh", false))
                {
                    windRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_speed).Text = _forecast.WindList[count].Kmh + " " + GetString(Resource.String.km_h);
                }
                else
                {
                    // Multiplies by 0.27 as an approximation of 1/3.6 to get m/s; e.g. 20 km/h
                    // shows as 5.40 in decimal arithmetic.
                    windRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_speed).Text = (_forecast.WindList[count].Kmh * (decimal)0.27) + " " +
                                                                                                  GetString(Resource.String.ms);
                }

                var windRowImage = windRow.FindViewById<ExtendedImageView>(Resource.Id.weather_forecast_img_condition);
                // DirectionImage is a format string; "70x70" fills its {0} placeholder.
                windRowImage.ImageUrl = string.Format(_forecast.WindList[count].DirectionImage, "70x70");
                windRowImage.LoadingImage = Resource.Drawable.loading;
                windRowImage.LoadAndCache(WeatherApplication.ImageCache);

                tableWindView.AddView(windRow);

                #endregion
                #region Rain Row

                var rainRow = inflater.Inflate(Resource.Layout.weather_forecast_rain_row, null) as TableRow;

                if (rainRow == null)
                {
                    return new TableRow(_context);
                }

                rainRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_time).Text = string.Format("{0:00} ", _forecast.RainList[count].DateTime.Hour)
                                                                                             + GetString(Resource.String.weather_time);

                rainRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_fall).Text = string.Format("{0} mm", _forecast.RainList[count].Fall);
                rainRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_chance).Text = string.Format("{0} %", _forecast.RainList[count].Risk);
                // Humidity comes from RelativeHumidityList at the same slot index and appears in
                // the rain row.
                rainRow.FindViewById<TextView>(Resource.Id.weather_forecast_lbl_humidity).Text = string.Format("{0} %", _forecast.RelativeHumidityList[count].Value);

                tableRainView.AddView(rainRow);

                #endregion
            }

            #endregion

            #region Bodenzustand

            view.FindViewById<TextView>(Resource.Id.weather_forecast_condition_lbl_humus).Text = _forecast.DewFormation;
            view.FindViewById<TextView>(Resource.Id.weather_forecast_condition_lbl_evaporation).Text = _forecast.Evaporation;
            view.FindViewById<TextView>(Resource.Id.weather_forecast_condition_lbl_chill).Text = _forecast.WindChill + " °C";
            view.FindViewById<TextView>(Resource.Id.weather_forecast_condition_lbl_frost).Text = _forecast.Frost ? GetString(Resource.String.yes) : GetString(Resource.String.no);
            view.FindViewById<TextView>(Resource.Id.weather_forecast_condition_lbl_lightningrod).Text = _forecast.SunshineProbability + " %";

            #endregion
            #region Sonnen-/Mondzeiten

            // Sun and moon times use the device's current culture, not _culture.
            view.FindViewById<TextView>(Resource.Id.weather_forecast_sun_lbl_sun_rise).Text = _forecast.SunRise.ToShortTimeString() + " " +
                                                                                              GetString(Resource.String.weather_time);

            view.FindViewById<TextView>(Resource.Id.weather_forecast_sun_lbl_twilight).Text = _forecast.DawnRise.ToShortTimeString() + " " +
                                                                                              GetString(Resource.String.weather_time);

            view.FindViewById<TextView>(Resource.Id.weather_forecast_sun_lbl_sun_set).Text = _forecast.SunSet.ToShortTimeString() + " " +
                                                                                            GetString(Resource.String.weather_time);

            view.FindViewById<TextView>(Resource.Id.weather_forecast_sun_lbl_darkness).Text = _forecast.DawnSet.ToShortTimeString() + " " +
                                                                                              GetString(Resource.String.weather_time);

            view.FindViewById<TextView>(Resource.Id.weather_forecast_sun_lbl_moon_rise).Text = _forecast.MoonRise.ToShortTimeString() + " " +
                                                                                              GetString(Resource.String.weather_time);

            view.FindViewById<TextView>(Resource.Id.weather_forecast_sun_lbl_moon_set).Text = _forecast.MoonSet.ToShortTimeString() + " " +
                                                                                              GetString(Resource.String.weather_time);

            #endregion
            return view;
        }

        public override void OnSaveInstanceState(Bundle state)
        {
            // Stores the day index so a recreated fragment can reload the same forecast entry.
            state.PutInt("forecastCount", _count);
            base.OnSaveInstanceState(state);
        }

        private static string GetStatusImageUrl(DateTime sunSet, DateTime sunRise, Status status)
        {
            // Strict comparisons on time of day only, so a slot exactly at sunrise or sunset gets
            // the night image.
            return status.DateTime.TimeOfDay < sunSet.TimeOfDay && status.DateTime.TimeOfDay > sunRise.TimeOfDay
                       ? string.Format(status.ImageDay, "70x70")
                       : string.Format(status.ImageNight, "70x70");
        }

        private static string GetStatusText(DateTime sunSet, DateTime sunRise, Status status)
        {
            // Same rule as the image; e.g. a slot at 21:00 with sunset at 20:15 gives TextNight.
            return status.DateTime.TimeOfDay < sunSet.TimeOfDay && status.DateTime.TimeOfDay > sunRise.TimeOfDay
                       ? status.TextDay
                       : status.TextNight;
        }

        #endregion
    }
}
