/*
 * Warning parsed from GetWeatherWarningsByLocationId: start and end dates, integer Level, event
 * text and TypeId.
 */
using System;

namespace AgrarWetter.Models.Wetter
{
	public class WeatherWarning
	{
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public int Level { get; set; }
		public string Event { get; set; }
		public int TypeId { get; set; }
	}
}
