// Stand-in of the AgrarWetter weather service (WeatherServiceV2), reached through the proxy setting:
// the places of data/places.json with a weather computed from place, date and season; maps, movies and texts from the data files.
namespace Services
{
    internal static class Weather
    {
        private const string Host = "http://weather.services.example";
        private const int ForecastDays = 5;
        private static readonly string[] Directions = { "N", "NO", "O", "SO", "S", "SW", "W", "NW" };
        private static readonly string[] DirectionNames = { "Nord", "Nordost", "Ost", "Südost", "Süd", "Südwest", "West", "Nordwest" };
        private static readonly int[] Prevailing = { 5, 5, 6, 6, 6, 7, 7, 4, 0, 1, 2, 3 }; // mostly westerly winds
        private static readonly (string Image, string Day, string Night)[] Kinds =
        {
            ("sonnig", "sonnig", "klar"), ("heiter", "heiter", "leicht bewölkt"), ("wolkig", "wolkig", "wolkig"), ("bedeckt", "bedeckt", "bedeckt"),
            ("schauer", "Regenschauer", "Regenschauer"), ("regen", "Regen", "Regen"), ("schnee", "Schneefall", "Schneefall"), ("gewitter", "Gewitter", "Gewitter")
        };

        public static object Location(int id)
        {
            var place = Data.Places.FirstOrDefault(p => p.Id == id);
            return place == null ? null : Describe(place);
        }

        public static List<object> Search(string term, string country)
        {
            term = term.Trim();
            if (term.Length == 0)
            {
                return new List<object>();
            }
            return Data.Places
                .Where(p => country.Length == 0 || p.Country.Equals(country, StringComparison.OrdinalIgnoreCase))
                .Where(p => p.Name.Contains(term, StringComparison.OrdinalIgnoreCase) || p.ZipCode.StartsWith(term))
                .Select(Describe)
                .ToList();
        }

        public static List<object> Nearest(double latitude, double longitude)
        {
            if (double.IsNaN(latitude) || double.IsNaN(longitude))
            {
                return new List<object>();
            }
            var scale = Math.Cos(latitude * Math.PI / 180); // a degree of longitude is shorter than one of latitude
            return Data.Places
                .OrderBy(p => Math.Pow(p.Latitude - latitude, 2) + Math.Pow((p.Longitude - longitude) * scale, 2))
                .Take(3)
                .Select(Describe)
                .ToList();
        }

        public static List<object> Warnings(int id)
        {
            var warnings = new List<object>();
            var place = Data.Places.FirstOrDefault(p => p.Id == id);
            if (place == null)
            {
                return warnings;
            }
            foreach (var day in Days(place))
            {
                // TypeId: the German weather service's event codes
                if (day.Min < 0)
                {
                    var severe = day.Min <= -10;
                    warnings.Add(new
                    {
                        StartDate = day.Date,
                        EndDate = day.Date.AddHours(10),
                        Level = severe ? 2 : 1,
                        Event = severe ? "STRENGER FROST" : "FROST",
                        TypeId = severe ? 82 : 22
                    });
                }
                var windy = Enumerable.Range(0, 8).Where(i => day.Kmh[i] >= 50).ToList();
                if (windy.Count > 0)
                {
                    var top = windy.Max(i => day.Kmh[i]);
                    var level = top >= 90 ? 3 : top >= 65 ? 2 : 1;
                    warnings.Add(new
                    {
                        StartDate = day.Row(windy[0]),
                        EndDate = day.Row(windy[^1]).AddHours(3),
                        Level = level,
                        Event = new[] { "WINDBÖEN", "STURMBÖEN", "SCHWERE STURMBÖEN" }[level - 1],
                        TypeId = 50 + level
                    });
                }
            }
            return warnings;
        }

        public static List<object> Maps(int width, int height)
        {
            return Data.Maps.Select(m => (object)new
            {
                MapName = m.Name,
                MapUrl = $"{Host}/maps/{m.Type}.png?width={width}&height={height}",
                MapWidth = width,
                MapHeight = height,
                m.Type
            }).ToList();
        }

        public static List<object> Movies(int width, int height)
        {
            return Data.Movies.Select(m => (object)new
            {
                MovieName = m.Name,
                MovieWidth = width,
                MovieHeight = height,
                MovieMp4Url = $"{Host}/movies/{m.Type}.mp4",
                MovieWebmUrl = $"{Host}/movies/{m.Type}.webm",
                SnapshotUrl = $"{Host}/movies/{m.Type}.png?width={width}&height={height}",
                m.Type
            }).ToList();
        }

        public static List<object> Texts()
        {
            return Data.Texts.Select(t => (object)new { Type = new { Name = t.Type }, t.Date, t.Headline, t.Teaser, t.Text }).ToList();
        }

        private static List<Day> Days(Place place)
        {
            return Enumerable.Range(0, ForecastDays).Select(i => new Day(place, DateTime.Today.AddDays(i))).ToList();
        }

        private static object Describe(Place place)
        {
            var now = DateTime.Now;
            var measured = now.Date.AddHours(now.Hour);
            var run = now.AddHours(-3); // the latest model run of 0, 6, 12 or 18 o'clock that is out
            var modelDate = run.Date.AddHours(run.Hour / 6 * 6);
            var days = Days(place);
            return new
            {
                place.Name,
                place.FederalState,
                place.Id,
                CityId = place.Id,
                place.Country,
                place.ZipCode,
                Current = new
                {
                    DateTime = measured,
                    Status = Status(days[0], now.Hour / 3, measured),
                    Temperature = (decimal)days[0].TemperatureAt(now.Hour + now.Minute / 60.0),
                    BarometricPressure = (decimal)days[0].Pressure,
                    DayType = days[0].DayType(measured)
                },
                Forecast = days.Select(d => Forecast(d, modelDate)).ToList()
            };
        }

        private static object Forecast(Day day, DateTime modelDate)
        {
            var rows = Enumerable.Range(0, 8).ToList();
            var wind = day.Kmh.Average();
            var evaporation = Math.Max(0, 0.12 * (day.Mean + 5) * (1.5 - day.Cloud) + wind * 0.01); // mm a day
            var night = new[] { 0, 1, 7 };
            return new
            {
                day.Date,
                ModelDate = modelDate,
                day.DawnRise,
                day.DawnSet,
                day.MoonRise,
                day.MoonSet,
                day.SunRise,
                day.SunSet,
                Evaporation = evaporation < 1 ? "gering" : evaporation < 2.5 ? "mäßig" : evaporation < 4 ? "hoch" : "sehr hoch",
                Frost = day.Min < 0,
                RainFall = (decimal)Math.Round(day.Fall.Sum(), 1),
                SunshineProbability = (decimal)Math.Round((1 - day.Cloud) * 100),
                TempMax = (decimal)day.Max,
                TempMin = (decimal)day.Min,
                WindChill = (decimal)(day.Min <= 10 && wind > 4.8
                    ? Math.Round(13.12 + 0.6215 * day.Min - 11.37 * Math.Pow(wind, 0.16) + 0.3965 * day.Min * Math.Pow(wind, 0.16), 1)
                    : day.Min),
                DewFormation = night.All(i => day.Clouds[i] < 0.5 && day.Humidity[i] >= 80 && day.Kmh[i] < 15) ? "stark"
                    : night.Any(i => day.Clouds[i] < 0.7 && day.Humidity[i] >= 70) ? "schwach" : "keine",
                WindList = rows.Select(i => new
                {
                    DateTime = day.Row(i),
                    Beaufort = (decimal)Math.Min(12, Math.Round(Math.Pow(day.Kmh[i] / 3.01, 2.0 / 3))),
                    Kmh = (decimal)day.Kmh[i],
                    DirectionAbbreviation = Directions[day.Direction[i]],
                    DirectionDescription = DirectionNames[day.Direction[i]],
                    DirectionImage = $"{Host}/images/{{0}}/wind/{Directions[day.Direction[i]].ToLowerInvariant()}.png"
                }).ToList(),
                StatusList = rows.Select(i => Status(day, i, day.Row(i))).ToList(),
                RainList = rows.Select(i => new { DateTime = day.Row(i), Risk = (decimal)day.Risk[i], Fall = (decimal)day.Fall[i] }).ToList(),
                RelativeHumidityList = rows.Select(i => new { DateTime = day.Row(i), Value = (decimal)day.Humidity[i] }).ToList(),
                TemperatureList = rows.Select(i => new { DateTime = day.Row(i), Value = (decimal)day.Temperature[i] }).ToList()
            };
        }

        private static object Status(Day day, int row, DateTime time)
        {
            var kind = Kinds[day.Kind[row]];
            return new
            {
                DateTime = time,
                ImageDay = $"{Host}/images/{{0}}/status/{kind.Image}_tag.png",
                ImageNight = $"{Host}/images/{{0}}/status/{kind.Image}_nacht.png",
                TextDay = kind.Day,
                TextNight = kind.Night,
                DayType = day.DayType(time)
            };
        }

        // One day's weather at a place, the same for the same place and date: season plus a variation drawn from both.
        private class Day
        {
            public readonly DateTime Date, SunRise, SunSet, DawnRise, DawnSet, MoonRise, MoonSet;
            public readonly double Mean, Range, Min, Max, Cloud, Pressure;
            public readonly double[] Temperature = new double[8], Clouds = new double[8], Risk = new double[8], Fall = new double[8], Humidity = new double[8], Kmh = new double[8];
            public readonly int[] Direction = new int[8], Kind = new int[8];

            public Day(Place place, DateTime date)
            {
                Date = date;
                var random = new Random(unchecked(place.Id * 40009 + DateOnly.FromDateTime(date).DayNumber));
                var season = Math.Sin(2 * Math.PI * (date.DayOfYear - 110) / 365); // -1 in mid-January, 1 in late July
                Cloud = Math.Clamp(0.55 - 0.15 * season + (random.NextDouble() - 0.5) * 0.9, 0, 1);
                Mean = 10 + 8.5 * season + (random.NextDouble() - 0.5) * 8;
                Range = (6 + 3 * season) * (1.3 - 0.6 * Cloud);
                Min = TemperatureAt(3);
                Max = TemperatureAt(15);
                var rain = Math.Clamp(Cloud * 1.2 - 0.35 + random.NextDouble() * 0.2, 0, 1);
                var wind = (8 + random.NextDouble() * 20) * (1 - 0.2 * season) + (random.NextDouble() < 0.1 ? 30 : 0); // km/h, now and then a gale
                var direction = Prevailing[random.Next(Prevailing.Length)];
                Pressure = Math.Round(1016 + 16 * (0.5 - Cloud) - (wind > 35 ? 12 : 0) + random.NextDouble() * 6 - 3);
                for (var i = 0; i < 8; i++)
                {
                    var hour = 3 * i;
                    Temperature[i] = TemperatureAt(hour);
                    Clouds[i] = Math.Clamp(Cloud + (random.NextDouble() - 0.5) * 0.3, 0, 1);
                    Risk[i] = Math.Clamp(Math.Round((rain * 100 + (random.NextDouble() - 0.5) * 30) / 5) * 5, 0, 100);
                    Fall[i] = Risk[i] >= 50 ? Math.Round((Risk[i] - 40) / 60 * (0.3 + random.NextDouble() * 2.5), 1) : 0;
                    Humidity[i] = Math.Clamp(Math.Round(50 + 30 * Clouds[i] + 20 * (Max - Temperature[i]) / Math.Max(Range, 1) + (Fall[i] > 0 ? 10 : 0)), 30, 100);
                    Kmh[i] = Math.Round(wind * (0.8 + 0.2 * (1 + Math.Cos(2 * Math.PI * (hour - 15) / 24))) + random.NextDouble() * 4);
                    Direction[i] = (direction + random.Next(-1, 2) + 8) % 8;
                    Kind[i] = Fall[i] > 0
                        ? (Temperature[i] < 1 ? 6 : Temperature[i] > 20 && Risk[i] >= 70 ? 7 : Clouds[i] < 0.75 ? 4 : 5)
                        : (Clouds[i] < 0.2 ? 0 : Clouds[i] < 0.45 ? 1 : Clouds[i] < 0.75 ? 2 : 3);
                }

                // sun: declination, equation of time and the hour angle at the sun's altitude (civil dawn at -6 degrees)
                var declination = -23.44 * Math.PI / 180 * Math.Cos(2 * Math.PI * (date.DayOfYear + 10) / 365);
                var b = 2 * Math.PI * (date.DayOfYear - 81) / 364;
                var noon = 12 - place.Longitude / 15 - (9.87 * Math.Sin(2 * b) - 7.53 * Math.Cos(b) - 1.5 * Math.Sin(b)) / 60;
                var latitude = place.Latitude * Math.PI / 180;
                double HalfDay(double altitude) => Math.Acos(Math.Clamp((Math.Sin(altitude * Math.PI / 180) - Math.Sin(latitude) * Math.Sin(declination))
                    / (Math.Cos(latitude) * Math.Cos(declination)), -1, 1)) * 12 / Math.PI;
                DateTime Local(double utcHours) => TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(date, DateTimeKind.Utc).AddMinutes(Math.Round(utcHours * 60)), TimeZoneInfo.Local);
                SunRise = Local(noon - HalfDay(-0.833));
                SunSet = Local(noon + HalfDay(-0.833));
                DawnRise = Local(noon - HalfDay(-6));
                DawnSet = Local(noon + HalfDay(-6));

                // moon: it rises and sets about 50 minutes later each day after new moon, with the sun at new moon
                var phase = (date - new DateTime(2000, 1, 6, 18, 14, 0)).TotalDays % 29.530589 / 29.530589;
                MoonRise = date.AddMinutes(Math.Round((SunRise.TimeOfDay.TotalHours + 24.84 * phase) % 24 * 60));
                MoonSet = date.AddMinutes(Math.Round((SunSet.TimeOfDay.TotalHours + 24.84 * phase) % 24 * 60));
            }

            public double TemperatureAt(double hour)
            {
                return Math.Round(Mean + Range / 2 * Math.Cos(2 * Math.PI * (hour - 15) / 24), 1); // lowest at 3, highest at 15 o'clock
            }

            public DateTime Row(int row)
            {
                return Date.AddHours(3 * row);
            }

            public string DayType(DateTime time)
            {
                return time.TimeOfDay > SunRise.TimeOfDay && time.TimeOfDay < SunSet.TimeOfDay ? "Day" : "Night";
            }
        }
    }
}
