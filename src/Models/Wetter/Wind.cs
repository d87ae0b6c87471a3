/*
 * One time-stamped wind point with Beaufort and Kmh values plus direction abbreviation,
 * description and image strings, listed in WeatherForecast.WindList.
 */
using System;

namespace AgrarWetter.Models.Wetter
{
	public class Wind
	{
		public DateTime DateTime { get; set; }
		public decimal Beaufort { get; set; }
		public decimal Kmh { get; set; }
		public string DirectionAbbreviation { get; set; }
		public string DirectionDescription { get; set; }
        public string DirectionImage { get; set; }

    }
}
