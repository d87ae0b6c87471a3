/*
 * Current conditions of a WeatherLocation: timestamp, Status, temperature, barometric pressure and
 * the shared day/night flag.
 */
using System;
using AgrarWetter.Classes;

namespace AgrarWetter.Models.Wetter
{
	public class Current
	{
		public DateTime DateTime { get; set; }
        public Status Status { get; set; }
        
		public decimal Temperature { get; set; }
		public decimal BarometricPressure { get; set; }
		public WeatherService.DayType DayType { get; set; }
	}
}
