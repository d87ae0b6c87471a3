/*
 * One time-stamped rain point with Risk and Fall values, listed in WeatherForecast.RainList.
 */
using System;

namespace AgrarWetter.Models.Wetter
{
	public class Rain
	{
		public DateTime DateTime { get; set; }
		public decimal Risk { get; set; }
		public decimal Fall { get; set; }
	}
}
