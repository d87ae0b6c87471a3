// Stand-in of the AgrarWetter weather service and regional service, reached through the proxy setting:
// the data files (data/*.json) that its answers are computed from.
using System.Text.Json;

namespace Services
{
    internal class Place
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ZipCode { get; set; }
        public string FederalState { get; set; }
        public string Country { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    internal class Kind
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public bool Available { get; set; } = true;
    }

    internal class TextEntry
    {
        public string Type { get; set; }
        public DateTime Date { get; set; }
        public string Headline { get; set; }
        public string Teaser { get; set; }
        public string Text { get; set; }
    }

    internal class Area
    {
        public string City { get; set; }
        public List<AdvisorEntry> Advisors { get; set; }
        public List<RecommendationEntry> Recommendations { get; set; }
    }

    internal class AdvisorEntry
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Photo { get; set; }
    }

    internal class RecommendationEntry
    {
        public DateTime Date { get; set; }
        public string Type { get; set; }
        public string Text { get; set; }
    }

    internal static class Data
    {
        public static readonly List<Place> Places = Load<List<Place>>("places.json");
        public static readonly List<Kind> Maps = Load<List<Kind>>("maps.json");
        public static readonly List<Kind> Movies = Load<List<Kind>>("movies.json");
        public static readonly List<TextEntry> Texts = Load<List<TextEntry>>("texts.json");
        public static readonly Dictionary<string, Area> Areas = Load<Dictionary<string, Area>>("regional.json");

        private static T Load<T>(string name)
        {
            return JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", name)));
        }
    }
}
