/*
 * Fetches current weather for one home-screen widget and hands a display-ready WidgetWeather to a
 * caller-supplied callback. LoadWeather stores the context, widget id and actions in fields that
 * every later asynchronous completion reads, then either waits for a device position or queries by
 * location id. A position lookup is resolved to a location id, saved per widget and queried again
 * by id, so both routes end in OnGetWeatherLocationCompleted, which formats the result or reports
 * a WidgetError.
 */
using System;
using System.Linq;
using Android.Appwidget;
using Android.Content;
using AgrarWetter.Classes;
using AgrarWetter.Models.Wetter;
using AgrarWetter.Utils.LocationUtils;
using Android.Locations;

namespace AgrarWetter.Widget
{
	public class WidgetWeather
	{
		/// <summary>
		/// Receives context, widget id, the formatted result (null on failure), a success flag and
		/// the error kind.
		/// </summary>
		private Action<Context, int, WidgetWeather, bool, WidgetError> _callback;
		private Context _context;
		private int _widgetId;
		private Action<Context, int> _loadingDataAction;
		private Action<Context, int> _getPositionAction;
		
		public String Name;
		public String ImageUri;
		public String Time;
		public String Pressure;
		public String Temperature;
		public String Description;

		public void LoadWeather(Context context, int widgetId, Action<Context, int, WidgetWeather, bool, WidgetError> callback, int locationId, Action<Context, int> loadingDataAction, Action<Context, int> getPositionAction)
		{
			_context = context;
			_widgetId = widgetId;
			_callback = callback;
			_loadingDataAction = loadingDataAction;
			_getPositionAction = getPositionAction;

			// Returns without invoking any action or callback, so the widget is left unchanged.
			if (locationId == -1)  // Widget is not configured, yet
			{
				return;
			}

			// -2 selects the device's current position; the position action is signalled before
			// the location request starts.
			if (locationId == -2)
			{
				_getPositionAction(_context, _widgetId);
				LocationRequest locationRequest = new LocationRequest();
				locationRequest.GetLocation(OnGetLocationCompleted, context, WeatherApplication.FindGpsLocationTimeout);
			}
			else
			{
				_loadingDataAction(_context, _widgetId);
				LoadWeatherById(_context, _widgetId, _callback, locationId);
			}
		}

		private void OnGetLocationCompleted(Location location)
		{
			// No position means no weather query; the widget gets a LocationError instead.
			if (location == null)
			{
				_callback(_context, _widgetId, null, false, WidgetError.LocationError);
				return;
			}
			LoadWeatherByGeo(_context, _widgetId, _callback, location.Latitude, location.Longitude);
		}

		/// <summary>
		/// Reads the fields set by LoadWeather, so LoadWeather must have run on this instance
		/// first.
		/// </summary>
		public void LoadWeatherById(Context context, int widgetId, Action<Context, int, WidgetWeather, bool, WidgetError> callback, int locationId)
		{
			_loadingDataAction(_context, _widgetId);
			WeatherService weatherService = new WeatherService();
			weatherService.QueryWeatherLocationById(OnGetWeatherLocationByIdCompleted, locationId, "-Widget");
		}

		public void LoadWeatherByGeo(Context context, int widgetId, Action<Context, int, WidgetWeather, bool, WidgetError> callback, double locationLatitude, double locationLongitude)
		{
			_loadingDataAction(_context, _widgetId);
			WeatherService weatherService = new WeatherService();
			weatherService.QueryWeatherLocationByGeo(OnGetWeatherLocationByGeoCompleted, locationLatitude, locationLongitude, "-Widget");
		}

		private void OnGetWeatherLocationByIdCompleted(WeatherLocation result, Exception error)
		{
			OnGetWeatherLocationCompleted(result, error);
		}
		
		private void OnGetWeatherLocationByGeoCompleted(System.Collections.Generic.List<WeatherLocation> result, Exception error)
		{
			// Only the first matching location is used; for widget 7 its id is saved under
			// "widget_7_realLocationId" before querying by that id.
			if (result != null && result.Count > 0 && error == null)
			{
				ISharedPreferencesEditor edit = WeatherApplication.Preferences.Edit();
				edit.PutInt("widget_" + _widgetId + "_realLocationId", result[0].Id);
				edit.Commit();
				LoadWeatherById(_context, _widgetId, _callback, result[0].Id);
			}
			else
			{
				// An empty list with no error ends as NoDataError; a query exception ends as
				// NetworkError.
				OnGetWeatherLocationCompleted(null, error);
			}
		}
		
		private void OnGetWeatherLocationCompleted(WeatherLocation result, Exception error)
		{
			if (error != null)
			{
				_callback(_context, _widgetId, null, false, WidgetError.NetworkError);
				return;
			}
			
			// Any exception thrown while building the display fields is reported as a generic
			// Error.
			try
			{
				if (result != null)
				{
					// For 5 March at 14:30 with 21.6 °C, Time becomes "5.3. (14:30)" in a
					// culture-dependent time format and Temperature becomes "22 °C".
					WidgetWeather widgetWeather = new WidgetWeather
					{
						Name = result.Name,
						ImageUri = GetCurrentImageUrl(result),
						Time = result.Current.DateTime.Day + "." + result.Current.DateTime.Month + ". (" + result.Current.DateTime.ToShortTimeString() + ")",
						Pressure = Math.Round(result.Current.BarometricPressure , 0) + " hPA",
						Temperature = String.Format("{0} °C", Math.Round(result.Current.Temperature)),
						Description = GetCurrentStatusText(result)
					};
				
					_callback(_context, _widgetId, widgetWeather, true, WidgetError.None);
				}
				else
				{
					_callback(_context, _widgetId, null, false, WidgetError.NoDataError);
				}
			}
			catch
			{
				_callback(_context, _widgetId, null, false, WidgetError.Error);
			}
		}

		private static String GetCurrentStatusText(WeatherLocation loc)
		{
			if (loc != null)
			{
				// Uses the forecast for today's date, else the first entry; an empty forecast
				// yields an empty string. Day text applies only strictly between sunrise and
				// sunset.
				WeatherForecast today = loc.Forecast.FirstOrDefault(f => f.Date.Date == DateTime.Now.Date) ?? loc.Forecast.FirstOrDefault();
				if (today != null)
				{
					if (DateTime.Now.TimeOfDay < today.SunSet.TimeOfDay && DateTime.Now.TimeOfDay > today.SunRise.TimeOfDay)
					{
						return loc.Current.Status.TextDay;
					}
					else
					{
						return loc.Current.Status.TextNight;
					}
				}
			}
			
			return String.Empty;
		}

		private static String GetCurrentImageUrl(WeatherLocation loc)
		{
			if (loc != null)
			{
				WeatherForecast today = loc.Forecast.FirstOrDefault(f => f.Date.Date == DateTime.Now.Date) ?? loc.Forecast.FirstOrDefault();
				if (today != null)
				{
					if (DateTime.Now.TimeOfDay < today.SunSet.TimeOfDay && DateTime.Now.TimeOfDay > today.SunRise.TimeOfDay)
					{
						// The image fields are format strings whose {0} placeholder receives the
						// size "227x177".
						return String.Format(loc.Current.Status.ImageDay, "227x177");
					}
					else
					{
						return String.Format(loc.Current.Status.ImageNight, "227x177");
					}
				}
			}
			
			return String.Empty;
		}
	}
}
