/*
 * Holds one map's name, URL, width, height and MapType; Type defaults to MapType.Undefined.
 */
namespace AgrarWetter.Models.Wetter
{
    public class WeatherMap
    {
        public string MapName { get; set; }
        public string MapUrl { get; set; }
        public int MapWidth { get; set; }
        public int MapHeight { get; set; }

        public MapType Type { get; set; }
    }
}
