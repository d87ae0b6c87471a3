/*
 * Location returned by WeatherService's location queries and parsed from JSON. It carries identity
 * and address fields plus the Current conditions and the Forecast list.
 */
using System.Collections.Generic;
using AgrarWetter.Classes;

namespace AgrarWetter.Models.Wetter
{
	public class WeatherLocation
	{
		public string Name { get; set; }
		public string FederalState { get; set; }
		public int Id { get; set; }
		public int CityId { get; set; }
		public string Country { get; set; }
		public string ZipCode { get; set; }
		public Current Current { get; set; }
		public List<WeatherForecast> Forecast { get; set; } 
	}
}
