/*
 * Named category attached to each WeatherText through its Type property.
 */
namespace AgrarWetter.Models.Wetter
{
	public class TextType
	{
		public string Name { get; set; }
	}
}
