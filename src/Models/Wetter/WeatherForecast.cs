/*
 * One forecast entry of a WeatherLocation. It holds dates, sun, moon and dawn times, and daily
 * summary values such as frost, rainfall and minimum and maximum temperature. It also holds
 * time-series lists for wind, status, rain, humidity and temperature, all filled when
 * WeatherService parses the service JSON.
 */
using System;
using System.Collections.Generic;

namespace AgrarWetter.Models.Wetter
{
	public class WeatherForecast
	{
		public DateTime Date { get; set; }
        public DateTime ModelDate { get; set; }
		public DateTime DawnRise { get; set; }
		public DateTime DawnSet { get; set; }
		public DateTime MoonRise { get; set; }
		public DateTime MoonSet { get; set; }
		public DateTime SunRise { get; set; }
		public DateTime SunSet { get; set; }
		public string Evaporation { get; set; }
		public bool Frost { get; set; }
		public decimal RainFall { get; set; }
		public decimal SunshineProbability { get; set; }
		public decimal TempMax { get; set; }
		public decimal TempMin { get; set; }
		public decimal WindChill { get; set; }
		public string DewFormation { get; set; }
		/// <summary>
		/// Nothing in this class initializes these lists, so each stays null unless the
		/// deserializer sets it.
		/// </summary>
		public List<Wind> WindList { get; set; }
		public List<Status> StatusList { get; set; }
		public List<Rain> RainList { get; set; }
        public List<RelativeHumidity> RelativeHumidityList { get; set; }
		public List<Temperature> TemperatureList { get; set; }
	}
}
