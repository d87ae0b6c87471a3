/*
 * One time-stamped humidity Value, listed in WeatherForecast.RelativeHumidityList.
 */
using System;

namespace AgrarWetter.Models.Wetter
{
    public class RelativeHumidity
    {
        public DateTime DateTime { get; set; }
        public decimal Value { get; set; }

    }
}
