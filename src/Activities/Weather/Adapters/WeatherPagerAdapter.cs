/*
 * Builds the pages for the weather pager: one current-conditions fragment, then one forecast
 * fragment for each entry in the active location's forecast list. It also supplies the tab titles
 * for those pages. All fragments are created once in the constructor and kept, so the page count
 * and titles match the forecast as it was when the adapter was built. Page 0 is the current page,
 * and page n maps to forecast entry n - 1.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using AgrarWetter.Activities.Weather.Fragments;
using AgrarWetter.Utils.CustomComponents.ViewPagerIndicator;
using System;

namespace AgrarWetter.Activities.Weather.Adapters
{
    internal class WeatherPagerAdapter : FragmentStatePagerAdapter, ITitleProvider
    {
        #region Fields

        private readonly List<Fragment> _fragments;

        #endregion

        #region Ctor

        public WeatherPagerAdapter(FragmentManager fragmentManager)
            : base(fragmentManager)
        {
            _fragments = new List<Fragment>();

            _fragments.Add(new WeatherCurrentFragment());

            for (var count = 0; count < WeatherApplication.ActWeatherLocation.Forecast.Count; count++)
            {
                _fragments.Add(new WeatherForecastFragment(count));
            }
        }

        #endregion

        #region Methods

        public override int Count
        {
            get { return _fragments.Count; }
        }

        public override Fragment GetItem(int position)
        {
            return _fragments[position];
        }

        public string GetTitle(int position)
        {
            // Picks fr-CH when the system language is French and de-CH otherwise, so the weekday
            // name follows that Swiss culture.
            var culture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.Equals("fr") ? System.Globalization.CultureInfo.GetCultureInfo("fr-CH") : System.Globalization.CultureInfo.GetCultureInfo("de-CH");

            return position == 0
                       ? WeatherApplication.AppContext.GetString(Resource.String.weather_current)
                       : WeatherApplication.ActWeatherLocation.Forecast[position - 1].Date.ToString("dddd", culture);
        }

        #endregion
    }
}
