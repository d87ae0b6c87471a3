/*
 * Creates one ContactFragment per entry in WeatherApplication.ActAdvisors and hands each one its
 * index. Tab titles are read from the same list at that index by crop type. Pages map one to one
 * onto advisors in list order, so two advisors of the same type give two tabs with the same title.
 * The constructor throws if ActAdvisors is null.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.App;
using AgrarWetter.Activities.Contact.Fragments;
using static AgrarWetter.Classes.RegionalService;
using AgrarWetter.Utils.CustomComponents.ViewPagerIndicator;

namespace AgrarWetter.Activities.Contact.Adapters
{
    public class ContactPagerAdapter : FragmentStatePagerAdapter, ITitleProvider
    {
        private readonly List<Fragment> _fragments;
        private readonly Context _context;

        public ContactPagerAdapter(Context context, FragmentManager fragmentManager) : base(fragmentManager)
        {
            _context = context;
            _fragments = new List<Fragment>();
            for (var count = 0; count < WeatherApplication.ActAdvisors.Count; count++)
            {
                // The index, not the advisor, is passed, so the fragment can save it and look the
                // advisor up again after re-creation.
                _fragments.Add(new ContactFragment(count));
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
            // The title reads the live list rather than the fragment, so pages and titles agree
            // only while that list is unchanged.
            var cropType = WeatherApplication.ActAdvisors[position].Type;
            switch (cropType)
            {
                case CropType.SpecializedCrop: return (_context.GetString(Resource.String.Winefruit));
                case CropType.Vegetable: return (_context.GetString(Resource.String.Vegetable));
                case CropType.Agriculture: return (_context.GetString(Resource.String.Agriculture));
                // Covers Unknown and any other crop type value.
                default: return (_context.GetString(Resource.String.Unknown));
            }
        }
    }
}
