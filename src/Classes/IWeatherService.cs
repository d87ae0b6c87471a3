/*
 * Declares callback-based weather queries: each method returns void and passes its result and an
 * Exception to the supplied callback.
 */
using System;
using AgrarWetter.Models.Wetter;
using System.Collections.Generic;

namespace AgrarWetter.Classes
{
	public interface IWeatherService
	{
		void QueryWeatherLocationByGeo(Action<List<WeatherLocation>, Exception> callback, double locationLatitude, double locationLongitude);
		/// <summary>
		/// The lookup by id yields a single WeatherLocation, while the geo and text searches yield
		/// lists.
		/// </summary>
		void QueryWeatherLocationById(Action<WeatherLocation, Exception> callback, int locationId);
		void QueryWeatherLocationByString(Action<List<WeatherLocation>, Exception> callback, string searchTerm);
		void GetMaps(Action<List<WeatherMap>, Exception> callback, int width, int height);
		void GetMovies(Action<List<WeatherMovie>, Exception> callback, int width, int height);
		void GetWeatherTexts(Action<List<WeatherText>, Exception> callback);
		void GetWeatherWarningsByLocationId(Action<List<WeatherWarning>, Exception> callback, int locationId);
	}
}
