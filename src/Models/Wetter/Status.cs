/*
 * Time-stamped condition with separate day and night image and text strings plus a
 * WeatherService.DayType flag; used by Current and WeatherForecast.StatusList.
 */
using System;
using AgrarWetter.Classes;

namespace AgrarWetter.Models.Wetter
{
    public class Status
    {
        public DateTime DateTime { get; set; }
        public string ImageDay { get; set; }
        public string ImageNight { get; set; }
        public string TextDay { get; set; }
        public string TextNight { get; set; }
		public WeatherService.DayType DayType { get; set; }
    }
}
