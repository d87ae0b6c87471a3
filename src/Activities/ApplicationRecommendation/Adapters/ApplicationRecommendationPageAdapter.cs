using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.App;
using AgrarWetter.Activities.ApplicationRecommendation.Fragments;
using static AgrarWetter.Classes.RegionalService;
using AgrarWetter.Models.RegionalService;
using AgrarWetter.Utils.CustomComponents.ViewPagerIndicator;

namespace AgrarWetter.Activities.ApplicationRecommendation.Adapters
{
    internal class ApplicationRecommendationPageAdapter : FragmentStatePagerAdapter, ITitleProvider
    {
        private readonly List<Fragment> _fragments;
        private readonly Context _context;

        public ApplicationRecommendationPageAdapter(Context context, FragmentManager fm) : base(fm)
        {
            _fragments = new List<Fragment>();
            if (WeatherApplication.ActApplicationRecommendations == null)
            {
                return;
            }

            _context = context;
            var c1 = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.Agriculture).ToList();
            var c2 = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.SpecializedCrop).ToList();
            var c3 = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.Vegetable).ToList();
            var c4 = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.Unknown).ToList();

            if (c1.Count > 0)
            {
                _fragments.Add(new ApplicationRecommendationAgricultureFragment());
            }
            if (c2.Count > 0)
            {
                _fragments.Add(new ApplicationRecommendationWinefruitFragment());
            }
            if (c3.Count > 0)
            {
                _fragments.Add(new ApplicationRecommendationVegetableFragment());
            }
            if (c4.Count > 0)
            {
                _fragments.Add(new ApplicationRecommendationUnknownFragment());
            }
        }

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
            var fragment = _fragments[position];
            if (fragment is ApplicationRecommendationAgricultureFragment) return (_context.GetString(Resource.String.Agriculture));
            if (fragment is ApplicationRecommendationWinefruitFragment) return (_context.GetString(Resource.String.Winefruit));
            if (fragment is ApplicationRecommendationVegetableFragment) return (_context.GetString(Resource.String.Vegetable));
            return (_context.GetString(Resource.String.RecommendationUnknown));
        }
    }
}
