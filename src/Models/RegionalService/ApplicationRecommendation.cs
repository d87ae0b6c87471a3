/*
 * Data holder for a dated recommendation text linked to a crop type, a zip code and a city.
 */
using System;
using static AgrarWetter.Classes.RegionalService;

namespace AgrarWetter.Models.RegionalService
{
	public class ApplicationRecommendation
	{
		public DateTime Date { get; set; }
		public string Text { get; set; }
		public CropType Type { get; set; }
		public string ZipCode { get; set; }
		public string City { get; set; }
	}
}
