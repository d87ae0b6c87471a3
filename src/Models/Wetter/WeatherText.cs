/*
 * Text item parsed from GetWeatherTexts: type, date, headline, teaser and body.
 */
using System;

namespace AgrarWetter.Models.Wetter
{
	public class WeatherText
	{
		public TextType Type { get; set; }
		public DateTime Date { get; set; }
		public string Headline { get; set; }
		public string Teaser { get; set; }
		public string Text { get; set; }
	}
}
