using System.Collections.Generic;

using Android.Content;
using Android.Content.PM;
using Android.Support.V4.App;

using AgrarWetter.Activities.Info.Fragments;
using AgrarWetter.Utils.CustomComponents.ViewPagerIndicator;

namespace AgrarWetter.Activities.Info.Adapters
{
    internal class InfoPagerAdapter : FragmentStatePagerAdapter, ITitleProvider
    {
        private readonly List<Fragment> _fragments;
        private readonly Context _context;
        public InfoPagerAdapter(FragmentManager fm, Context context)
            : base(fm)
        {
            // If the package lookup throws, the exception is swallowed and version stays empty, so
            // the info text is formatted with an empty string.
            var version = "";
            try
            {
                var actVersion = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
                version = "Version " + actVersion;
            }
            catch
            {
            }
            _context = context;
            // Fragments are created eagerly and kept in the list, so GetItem hands back the same
            // instance for a position each time.
            _fragments = new List<Fragment>
                            {
                                new InfoFragment(context.GetString(Resource.String.info),
                                                   string.Format(context.GetString(Resource.String.infoText), version)),
                                new InfoFragment(context.GetString(Resource.String.terms),
                                                   context.GetString(Resource.String.termsText)),
                                new InfoFragment(context.GetString(Resource.String.copyright),
                                                   context.GetString(Resource.String.copyrightText))
                            };
        }

        #region implementation PagerAdapter

        public override int Count
        {
            get { return _fragments.Count; }
        }

        public override Fragment GetItem(int position)
        {
            return _fragments[position];
        }

        #endregion
        #region implementation ITitleProvider

        /// <summary>
        /// Positions 0 to 2 follow the order of _fragments; any other position yields an empty
        /// title.
        /// </summary>
        public string GetTitle(int position)
        {
            switch (position)
            {
                case 0:
                    return _context.GetString(Resource.String.info);

                case 1:
                    return _context.GetString(Resource.String.terms);

                case 2:
                    return _context.GetString(Resource.String.copyright);

                default:
                    return "";
            }
        }

        #endregion
    }
}
