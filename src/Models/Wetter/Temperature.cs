/*
 * One time-stamped temperature Value, listed in WeatherForecast.TemperatureList.
 */
using System;

namespace AgrarWetter.Models.Wetter
{
	public class Temperature
	{
		public DateTime DateTime { get; set; }
		public decimal Value { get; set; }
	}
}
