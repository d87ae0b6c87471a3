// Stand-in of the AgrarWetter regional service (advisors and application recommendations), reached through the proxy setting:
// answers for the postcode's area (its first two digits) from data/regional.json.
namespace Services
{
    internal static class Regional
    {
        private const string Host = "http://regionalservice.example";

        public static List<object> Advisors(string zipCode)
        {
            var area = FindArea(zipCode);
            if (area == null)
            {
                return new List<object>();
            }
            return area.Advisors.Select(a => (object)new
            {
                a.Type,
                BigPicture = $"{Host}/images/advisors/{a.Photo}_gross.png",
                Picture = $"{Host}/images/advisors/{a.Photo}.png",
                a.Name,
                a.Phone,
                a.Mobile
            }).ToList();
        }

        public static List<object> Recommendations(string zipCode, int topCount)
        {
            var area = FindArea(zipCode);
            if (area == null)
            {
                return new List<object>();
            }
            return area.Recommendations
                .GroupBy(r => r.Type)
                .SelectMany(g => g.OrderByDescending(r => r.Date).Take(topCount > 0 ? topCount : int.MaxValue))
                .Select(r => (object)new { r.Date, r.Text, r.Type, ZipCode = zipCode, area.City })
                .ToList();
        }

        private static Area FindArea(string zipCode)
        {
            return zipCode.Length == 5 && zipCode.All(char.IsAsciiDigit) ? Data.Areas.GetValueOrDefault(zipCode[..2]) : null;
        }
    }
}
