/*
 * Client for a JSON weather web service. Each public method builds a request URL from the fixed
 * base address, an endpoint name and query parameters, then starts a WebClient download and passes
 * the caller's callback as the user state. The handler wired to that request casts the user state
 * back to the callback type. It forwards a transport error as (null, error) and otherwise parses
 * the body with ServiceStack's FromJson. A body that fails to parse comes back as (null, null), so
 * a null result with no error means no usable data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using ServiceStack;
using ServiceStack.Text;
using AgrarWetter.Models.Wetter;
using System.Globalization;
using Android.Content.PM;

namespace AgrarWetter.Classes
{
	public class WeatherService : IWeatherService
	{
		private const string ServiceBaseUrl = "http://weather.services.example/WeatherServiceV2.svc/json/";
	    private const string App = "AgrarWetter";
	    private const string Device = "Android";
        /// <summary>
        /// Read once per instance; see GetVersion for the "0" fallback.
        /// </summary>
        private readonly string _version = GetVersion();
	    /// <summary>
	    /// When this enum is formatted into a URL it writes its member name, so requests carry
	    /// country=DE.
	    /// </summary>
	    private const Country MyCountry = Country.DE;

		/// <summary>
		/// The overloads without a device suffix pass "", so the device parameter is just
		/// "Android".
		/// </summary>
		public void QueryWeatherLocationByGeo(Action<List<WeatherLocation>, Exception> callback, double locationLatitude, double locationLongitude)
		{
			QueryWeatherLocationByGeo(callback, locationLatitude, locationLongitude, "");
		}

		public void QueryWeatherLocationById(Action<WeatherLocation, Exception> callback, int locationId)
		{
			QueryWeatherLocationById(callback, locationId, "");
		}

		public void QueryWeatherLocationByString(Action<List<WeatherLocation>, Exception> callback, string searchTerm)
		{
			QueryWeatherLocationByString(callback, searchTerm, "");
		}

		/// <summary>
		/// Coordinates are formatted with the en-US culture, so a device in a comma-decimal locale
		/// still sends 51.2 and not 51,2. Device + device appends the suffix: "Tablet" gives
		/// device=AndroidTablet.
		/// </summary>
		public void QueryWeatherLocationByGeo(Action<List<WeatherLocation>, Exception> callback, double locationLatitude, double locationLongitude, string device)
		{
			var invariantCulture = new CultureInfo("en-Us");
			var url = string.Format("{0}QueryWeatherLocationByGeo?locationLatitude={1}&locationLongitude={2}&country={3}&app={4}&device={5}&version={6}", ServiceBaseUrl,
				locationLatitude.ToString(invariantCulture), locationLongitude.ToString(invariantCulture), MyCountry, App, Device + device, _version);

			// Each request gets its own WebClient. The handler is attached before
			// DownloadStringAsync starts, so the completion is not missed, and the callback
			// travels along as the user state.
			var webClient = new WebClient { Encoding = System.Text.Encoding.UTF8 };
			webClient.DownloadStringCompleted += WebClientOnGetWeatherLocationsCompleted;
			webClient.DownloadStringAsync(new Uri(url), callback);
		}

		public void QueryWeatherLocationById(Action<WeatherLocation, Exception> callback, int locationId, string device)
		{
			var url = string.Format("{0}QueryWeatherLocationById?locationId={1}&app={2}&device={3}&version={4}", ServiceBaseUrl, locationId, App, Device + device, _version);

			var webClient = new WebClient { Encoding = System.Text.Encoding.UTF8 };
			webClient.DownloadStringCompleted += WebClientOnGetWeatherLocationCompleted;
			webClient.DownloadStringAsync(new Uri(url), callback);
		}

		public void QueryWeatherLocationByString(Action<List<WeatherLocation>, Exception> callback, string searchTerm, string device)
		{
			// EscapeDataString stops spaces and reserved characters in the term from breaking the
			// query, e.g. "a b&c" becomes "a%20b%26c".
			var url = string.Format("{0}QueryWeatherLocationByString?searchTerm={1}&country={2}&app={3}&device={4}&version={5}", ServiceBaseUrl, Uri.EscapeDataString(searchTerm), MyCountry, App, Device + device, _version);

			var webClient = new WebClient { Encoding = System.Text.Encoding.UTF8 };
			// This shares the list handler with the geo query, since both pass an
			// Action<List<WeatherLocation>, Exception>.
			webClient.DownloadStringCompleted += WebClientOnGetWeatherLocationsCompleted;
			webClient.DownloadStringAsync(new Uri(url), callback);
		}

		public void GetMaps(Action<List<WeatherMap>, Exception> callback, int width, int height)
		{
			// Map and movie requests send only the country and the requested width and height,
			// with no app, device or version values.
			var url = string.Format("{0}GetMaps?country={1}&width={2}&height={3}", ServiceBaseUrl, MyCountry, width, height);

			var webClient = new WebClient { Encoding = System.Text.Encoding.UTF8 };
			webClient.DownloadStringCompleted += WebClientOnGetWeatherMapsCompleted;
            webClient.DownloadStringAsync(new Uri(url), callback);
		}

		public void GetMovies(Action<List<WeatherMovie>, Exception> callback, int width, int height)
		{
			var url = string.Format("{0}GetMovies?country={1}&width={2}&height={3}", ServiceBaseUrl, MyCountry, width, height);

			var webClient = new WebClient { Encoding = System.Text.Encoding.UTF8 };
			webClient.DownloadStringCompleted += WebClientOnGetWeatherMoviesCompleted;
			webClient.DownloadStringAsync(new Uri(url), callback);
		}

		public void GetWeatherTexts(Action<List<WeatherText>, Exception> callback)
		{
			var url = string.Format("{0}GetWeatherTexts?country={1}", ServiceBaseUrl, MyCountry);

			var webClient = new WebClient { Encoding = System.Text.Encoding.UTF8 };
			webClient.DownloadStringCompleted += WebClientOnGetWeatherTextsCompleted;
			webClient.DownloadStringAsync(new Uri(url), callback);
		}

		public void GetWeatherWarningsByLocationId(Action<List<WeatherWarning>, Exception> callback, int locationId)
		{
			// The endpoint called here is GetWeatherWarningsById.
			var url = string.Format("{0}GetWeatherWarningsById?locationId={1}", ServiceBaseUrl, locationId);

			var webClient = new WebClient { Encoding = System.Text.Encoding.UTF8 };
			webClient.DownloadStringCompleted += WebClientOnGetWeatherWarningsCompleted;
			webClient.DownloadStringAsync(new Uri(url), callback);
		}


		private void WebClientOnGetWeatherLocationCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			var dataTypeSerialiser = new JsonSerializer<DayType>();
			// If the user state is not the expected callback type, the handler returns without
			// calling anything. Each query must therefore pass exactly the Action type that its
			// handler casts to.
			var callback = e.UserState as Action<WeatherLocation, Exception>;
			if (callback == null) return;

			if (e.Error != null)
			{
				// WebClient errors, including non-success HTTP responses, reach the caller as
				// (null, e.Error).
				callback(null, e.Error);
				return;
			}

			WeatherLocation result;
			try
			{
				// Any parse exception is swallowed and reported as a null result with a null
				// exception.
				result = e.Result.FromJson<WeatherLocation>();
			}
			catch
			{
				result = null;
			}
			callback(result, null);
		}

		private void WebClientOnGetWeatherLocationsCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			var dataTypeSerialiser = new JsonSerializer<DayType>();
			var callback = e.UserState as Action<List<WeatherLocation>, Exception>;
			if (callback == null) return;

			if (e.Error != null)
			{
				callback(null, e.Error);
				return;
			}

			List<WeatherLocation> result;
			try
			{
				result = e.Result.FromJson<List<WeatherLocation>>();
			}
			catch
			{
				result = null;
			}
			callback(result, null);
		}

		private void WebClientOnGetWeatherMapsCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			var dataTypeSerialiser = new JsonSerializer<MapType>();
			var callback = e.UserState as Action<List<WeatherMap>, Exception>;
			if (callback == null) return;

			if (e.Error != null)
			{
				callback(null, e.Error);
				return;
			}

			List<WeatherMap> result;
			try
			{
				result = e.Result.FromJson<List<WeatherMap>>();
			}
			catch
			{
				result = null;
			}
			callback(result, null);
		}

		private void WebClientOnGetWeatherMoviesCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			var dataTypeSerialiser = new JsonSerializer<MovieType>();
			var callback = e.UserState as Action<List<WeatherMovie>, Exception>;
			if (callback == null) return;

			if (e.Error != null)
			{
				callback(null, e.Error);
				return;
			}

			List<WeatherMovie> result;
			try
			{
				result = e.Result.FromJson<List<WeatherMovie>>();
			}
			catch
			{
				result = null;
			}
			callback(result, null);
		}

		private void WebClientOnGetWeatherTextsCompleted(object sender, DownloadStringCompletedEventArgs e)
		{

			var callback = e.UserState as Action<List<WeatherText>, Exception>;
			if (callback == null) return;

			if (e.Error != null)
			{
				callback(null, e.Error);
				return;
			}

			List<WeatherText> result;
			try
			{
				result = e.Result.FromJson<List<WeatherText>>();
			}
			catch
			{
				result = null;
			}
			callback(result, null);
		}

		private void WebClientOnGetWeatherWarningsCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			var callback = e.UserState as Action<List<WeatherWarning>, Exception>;
			if (callback == null) return;

			if (e.Error != null)
			{
				callback(null, e.Error);
				return;
			}

			List<WeatherWarning> result;
			try
			{
				result = e.Result.FromJson<List<WeatherWarning>>();
			}
			catch
			{
				result = null;
			}
			callback(result, null);
		}

		/// <summary>
		/// MyCountry uses only DE in this class.
		/// </summary>
		public enum Country
		{
			DE,
			AT,
			SUI,
			Undefined
		}

		/// <summary>
		/// Day/night flag shared by the Current and Status models.
		/// </summary>
		public enum DayType
		{
			Day,
			Night
		}

		/// <summary>
		/// Reads the installed package's VersionName through WeatherApplication.AppContext. Any
		/// exception, including one from an unset context, yields "0", so requests still carry a
		/// version value.
		/// </summary>
		private static string GetVersion()
		{
			try
			{
				return WeatherApplication.AppContext.PackageManager.GetPackageInfo(WeatherApplication.AppContext.PackageName, 0).VersionName;

			}
			catch (Exception e)
			{
				return "0";
			}
		}
	}
}
