/*
 * Holds one movie's name, size, MP4 and WebM URLs, a snapshot URL and its MovieType, which
 * defaults to Undefined.
 */
namespace AgrarWetter.Models.Wetter
{
    public class WeatherMovie
    {
        public string MovieName { get; set; }
        public int MovieWidth { get; set; }
        public int MovieHeight { get; set; }
        public string MovieMp4Url { get; set; }
        public string MovieWebmUrl { get; set; }
        public string SnapshotUrl { get; set; }

        public MovieType Type { get; set; }
    }
}
