// Stand-in of the AgrarWetter weather service and regional service, reached through the proxy setting:
// it answers the absolute-URL requests that the app's web clients send to the proxy, by their path.
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace Services
{
    public static class ServiceHost
    {
        private const string WeatherPath = "/WeatherServiceV2.svc/json/";
        private const string AdvisorPath = "/AdvisorServiceV2.svc/json/";
        private const string RecommendationPath = "/ApplicationRecommendationService.svc/cleanjson/";
        private static readonly byte[] Mp4 = { 0, 0, 0, 20, (byte)'f', (byte)'t', (byte)'y', (byte)'p', (byte)'i', (byte)'s', (byte)'o', (byte)'m', 0, 0, 2, 0, (byte)'i', (byte)'s', (byte)'o', (byte)'m' };
        private static readonly byte[] Webm = { 0x1A, 0x45, 0xDF, 0xA3, 0x87, 0x42, 0x82, 0x84, (byte)'w', (byte)'e', (byte)'b', (byte)'m' };

        private static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            Converters = { new LocalTimeConverter() }
        };

        public static WebApplication Build(string[] args)
        {
            return Build(args, false);
        }

        public static WebApplication Start()
        {
            var app = Build(new[] { "--urls", "http://127.0.0.1:0" }, true);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        public static string Address(WebApplication app)
        {
            return app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        }

        private static WebApplication Build(string[] args, bool embedded)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            if (embedded)
            {
                // inside another program: Ctrl+C and SIGTERM stay that program's
                builder.Services.AddSingleton<IHostLifetime, EmbeddedLifetime>();
            }
            var app = builder.Build();

            app.MapGet(WeatherPath + "QueryWeatherLocationById", (HttpRequest r) => Answer(Weather.Location(Int(r, "locationId"))));
            app.MapGet(WeatherPath + "QueryWeatherLocationByString", (HttpRequest r) => Answer(Weather.Search(Query(r, "searchTerm"), Query(r, "country"))));
            app.MapGet(WeatherPath + "QueryWeatherLocationByGeo", (HttpRequest r) => Answer(Weather.Nearest(Double(r, "locationLatitude"), Double(r, "locationLongitude"))));
            app.MapGet(WeatherPath + "GetMaps", (HttpRequest r) => Answer(Weather.Maps(Int(r, "width"), Int(r, "height"))));
            app.MapGet(WeatherPath + "GetMovies", (HttpRequest r) => Answer(Weather.Movies(Int(r, "width"), Int(r, "height"))));
            app.MapGet(WeatherPath + "GetWeatherTexts", () => Answer(Weather.Texts()));
            app.MapGet(WeatherPath + "GetWeatherWarningsById", (HttpRequest r) => Answer(Weather.Warnings(Int(r, "locationId"))));
            app.MapGet(AdvisorPath + "GetAdvisorByZip", (HttpRequest r) => Answer(Regional.Advisors(Query(r, "zipCode"))));
            app.MapGet(RecommendationPath + "GetApplicationRecommendationsByZip", (HttpRequest r) => Answer(Regional.Recommendations(Query(r, "zipCode"), Int(r, "topCount"))));

            app.MapGet("/images/{**path}", (HttpRequest r, string path) => path.EndsWith(".png") ? Image(r) : Results.NotFound());
            app.MapGet("/maps/{name}", (HttpRequest r, string name) => Data.Maps.Any(m => m.Type + ".png" == name) ? Image(r) : Results.NotFound());
            app.MapGet("/movies/{name}", (HttpRequest r, string name) =>
            {
                if (!Data.Movies.Any(m => m.Available && m.Type == Path.GetFileNameWithoutExtension(name)))
                {
                    return Results.NotFound();
                }
                return Path.GetExtension(name) switch
                {
                    ".mp4" => Results.Bytes(Mp4, "video/mp4"),
                    ".webm" => Results.Bytes(Webm, "video/webm"),
                    ".png" => Image(r),
                    _ => Results.NotFound()
                };
            });
            return app;
        }

        private static IResult Answer(object value)
        {
            return Results.Content(JsonSerializer.Serialize(value, Json), "application/json; charset=utf-8"); // "null" for no value
        }

        private static IResult Image(HttpRequest request)
        {
            return Results.Bytes(Png.Blank(Size(request, "width"), Size(request, "height")), "image/png");
        }

        private static int Size(HttpRequest request, string name)
        {
            var size = Int(request, name);
            return size > 0 ? Math.Min(size, 2048) : 16; // the requested size of a map or snapshot, else a small one
        }

        private static string Query(HttpRequest request, string name)
        {
            return request.Query[name].ToString();
        }

        private static int Int(HttpRequest request, string name)
        {
            return int.TryParse(Query(request, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        private static double Double(HttpRequest request, string name)
        {
            return double.TryParse(Query(request, name), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.NaN;
        }

        /// <summary>
        /// This replaces System.Text.Json's own DateTime output. Dates are written to the second,
        /// with no fraction and no Z or offset whatever their Kind, so a DateTime.Now value from
        /// Weather goes out as a bare local wall-clock time.
        /// </summary>
        private class LocalTimeConverter : JsonConverter<DateTime>
        {
            public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                return DateTime.Parse(reader.GetString(), CultureInfo.InvariantCulture);
            }

            public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
            {
                writer.WriteStringValue(value.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Both methods return at once. Unlike the ConsoleLifetime that ASP.NET Core hosts use by
        /// default, this registers no Ctrl+C or SIGTERM handler, so the host stops only when
        /// StopAsync is called on it, as PhoneConsole.Main does before it returns.
        /// </summary>
        private class EmbeddedLifetime : IHostLifetime
        {
            public Task WaitForStartAsync(CancellationToken cancellationToken)
            {
                return Task.CompletedTask;
            }

            public Task StopAsync(CancellationToken cancellationToken)
            {
                return Task.CompletedTask;
            }
        }
    }
}
