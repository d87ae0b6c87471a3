/*
 * Builds the tab pages for the recommendation screen from the shared list
 * WeatherApplication.ActApplicationRecommendations. It adds one fragment per crop category that
 * has at least one entry, always in the order agriculture, specialized crop, vegetable, unknown.
 * Each fragment filters the same shared list again for its own category, so that list must still
 * be non-null when a fragment is constructed. Tab titles come from the runtime type of the
 * fragment at a position.
 */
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
            // A null list gives an adapter with zero pages, and _context stays null. GetTitle on
            // this path fails at the list index before _context is ever read.
            if (WeatherApplication.ActApplicationRecommendations == null)
            {
                return;
            }

            _context = context;
            // These lists only decide which pages exist and are then discarded; each fragment
            // redoes its own filter. Example: entries of type Vegetable and Unknown only give two
            // pages, position 0 vegetable and position 1 unknown.
            var agriculture = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.Agriculture).ToList();
            var winefruit = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.SpecializedCrop).ToList();
            var vegetable = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.Vegetable).ToList();
            var unknown = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.Unknown).ToList();

            if (agriculture.Count > 0)
            {
                _fragments.Add(new ApplicationRecommendationAgricultureFragment());
            }
            if (winefruit.Count > 0)
            {
                _fragments.Add(new ApplicationRecommendationWinefruitFragment());
            }
            if (vegetable.Count > 0)
            {
                _fragments.Add(new ApplicationRecommendationVegetableFragment());
            }
            if (unknown.Count > 0)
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

        /// <summary>
        /// Types without a match, which here is only the unknown fragment, fall through to the
        /// RecommendationUnknown string.
        /// </summary>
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
