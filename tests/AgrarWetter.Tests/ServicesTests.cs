/*
 * Calls the weather and regional services directly, without the UI, and turns their callbacks into
 * return values. Answer starts a call and blocks until its callback delivers a result or an error.
 * Parsed additionally requires success. One test checks the parsed answers of every service call,
 * and one checks that each call reports an error while NetDown points all proxies at a closed
 * port. A third test checks how advisors are split and duplicated.
 */
using System.Net;
using System.Net.Sockets;
using AgrarWetter.Classes;
using AgrarWetter.Models.RegionalService;
using AgrarWetter.Models.Wetter;
using Xunit;

namespace AgrarWetter.Tests;

public class ServicesTests : PhoneTest
{
    /// <summary>
    /// These services live outside the phone's UI, so these tests never call Start. The base class
    /// still sets up and tears down a phone.
    /// </summary>
    readonly IWeatherService _weather = new WeatherService();
    readonly IRegionalService _regional = new RegionalService();

    // Starts the call and waits for its callback's (result, error).
    static (T Result, Exception Error) Answer<T>(Action<Action<T, Exception>> call)
    {
        // RunContinuationsAsynchronously stops the waiting thread's continuation from running
        // inline on the callback's thread. TrySetResult ignores a second callback instead of
        // throwing.
        var answer = new TaskCompletionSource<(T, Exception)>(TaskCreationOptions.RunContinuationsAsynchronously);
        call((result, error) => answer.TrySetResult((result, error)));
        // A callback that never fires fails the test after 30 seconds instead of hanging it.
        Assert.True(answer.Task.Wait(TimeSpan.FromSeconds(30)), "no callback");
        return answer.Task.Result;
    }

    /// <summary>
    /// Parsed accepts only a success: no error and a non-null result, which it returns.
    /// </summary>
    static T Parsed<T>(Action<Action<T, Exception>> call)
    {
        var (result, error) = Answer(call);
        Assert.Null(error);
        Assert.NotNull(result);
        return result;
    }

    [Fact]
    public void Services_EachCallHandsTheParsedAnswerToItsCallback()
    {
        // Id 15033 answers with Langenfeld (Rheinland), postcode 40764, and its first forecast day
        // has at least eight statuses.
        var place = Parsed<WeatherLocation>(c => _weather.QueryWeatherLocationById(c, 15033));
        Assert.Equal("Langenfeld (Rheinland)", place.Name);
        Assert.Equal("40764", place.ZipCode);
        Assert.True(place.Forecast[0].StatusList.Count >= 8);

        // Searching by text matches every place whose name contains the text.
        var found = Parsed<List<WeatherLocation>>(c => _weather.QueryWeatherLocationByString(c, "Berg"));
        Assert.True(found.Count > 1);
        Assert.All(found, p => Assert.Contains("Berg", p.Name));
        Assert.Equal("Oberstdorf", Parsed<List<WeatherLocation>>(c => _weather.QueryWeatherLocationByGeo(c, 47.41, 10.28))[0].Name);

        var maps = Parsed<List<WeatherMap>>(c => _weather.GetMaps(c, 480, 480));
        Assert.Contains(maps, m => m.Type == MapType.SoilTemperature2M && m.MapName == "Höchstwerte 2 m");
        var movies = Parsed<List<WeatherMovie>>(c => _weather.GetMovies(c, 600, 600));
        Assert.Contains(movies, m => m.Type == MovieType.RadarNw && m.MovieMp4Url.EndsWith("/RadarNw.mp4"));
        Assert.All(Parsed<List<WeatherText>>(c => _weather.GetWeatherTexts(c)), t => Assert.NotEmpty(t.Headline));
        // Only success is checked for the warnings; their count may be anything.
        Parsed<List<WeatherWarning>>(c => _weather.GetWeatherWarningsByLocationId(c, 15033));

        Assert.Equal(5, Parsed<List<Advisor>>(c => _regional.GetAdvisorByZip(c, "40764")).Count);
        var recommendations = Parsed<List<ApplicationRecommendation>>(c => _regional.GetApplicationRecommendationByZip(c, "40764"));
        Assert.NotEmpty(recommendations);
        Assert.All(recommendations, r => Assert.Equal("40764", r.ZipCode));
    }

    [Fact]
    public void Services_AFailedRequestHandsTheErrorToEachCallback()
    {
        // Each call is wrapped in a Func so it starts only when invoked inside the NetDown scope
        // below.
        var calls = new List<Func<Exception>>
        {
            () => Answer<WeatherLocation>(c => _weather.QueryWeatherLocationById(c, 15033)).Error,
            () => Answer<List<WeatherLocation>>(c => _weather.QueryWeatherLocationByString(c, "Berg")).Error,
            () => Answer<List<WeatherLocation>>(c => _weather.QueryWeatherLocationByGeo(c, 47.41, 10.28)).Error,
            () => Answer<List<WeatherMap>>(c => _weather.GetMaps(c, 480, 480)).Error,
            () => Answer<List<WeatherMovie>>(c => _weather.GetMovies(c, 600, 600)).Error,
            () => Answer<List<WeatherText>>(c => _weather.GetWeatherTexts(c)).Error,
            () => Answer<List<WeatherWarning>>(c => _weather.GetWeatherWarningsByLocationId(c, 15033)).Error,
            () => Answer<List<Advisor>>(c => _regional.GetAdvisorByZip(c, "40764")).Error,
            () => Answer<List<ApplicationRecommendation>>(c => _regional.GetApplicationRecommendationByZip(c, "40764")).Error,
        };
        // Every call must hand a non-null error to its callback. The using block restores the
        // proxies even when an assertion fails.
        using (new NetDown())
            Assert.All(calls, call => Assert.NotNull(call()));
    }

    [Fact]
    public void RegionalService_SplitsBzwAndOderPhones_AndAddsASpecializedCropAdvisorAsVegetable()
    {
        var advisors = Parsed<List<Advisor>>(c => _regional.GetAdvisorByZip(c, "40764"));
        // Line renders an advisor as type, name, trimmed phone and trimmed mobile. A null mobile
        // leaves nothing after the slash.
        string Line(Advisor a) => a.Type + " " + a.Name + ": " + a.Phone?.Trim() + " / " + a.Mobile?.Trim();

        // The specialized-crop advisor appears a second time as Vegetable with the same numbers,
        // and the last advisor has no mobile.
        Assert.Equal(new[]
        {
            "Agriculture Thomas Berger: 02173 3968-12 / 0171 4528833",
            "SpecializedCrop Sabine Krämer: 02104 8397-20 / 0160 7712345",
            "Vegetable Sabine Krämer: 02104 8397-20 / 0160 7712345",
            "Vegetable Markus Heller: 02173 3968-15 / 0151 22334455",
            "Agriculture Julia Wendt: 02104 8397-14 / ",
        }, advisors.Select(Line));
        // The added Vegetable entry shares its source's BigPicture.
        Assert.Equal(advisors[1].BigPicture, advisors[2].BigPicture);
    }

    // Every request of the app fails while this lasts: the proxies point at a closed loopback port.
    sealed class NetDown : IDisposable
    {
        /// <summary>
        /// The current default proxies are captured before the constructor replaces them, so
        /// Dispose can put them back.
        /// </summary>
        readonly IWebProxy _web = WebRequest.DefaultWebProxy, _http = HttpClient.DefaultProxy;

        public NetDown()
        {
            // Port 0 lets the operating system pick a free loopback port. Stopping the listener
            // right away leaves that port closed, so proxied connections are refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var closed = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            listener.Stop();
            // Both defaults are replaced, covering requests made through WebRequest and through
            // HttpClient.
            WebRequest.DefaultWebProxy = closed;
            HttpClient.DefaultProxy = closed;
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _web;
            HttpClient.DefaultProxy = _http;
        }
    }
}
