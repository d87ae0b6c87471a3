/*
 * Renders the vegetable-type recommendations from the shared list as stacked rows in the list
 * layout. The constructor filters WeatherApplication.ActApplicationRecommendations for
 * CropType.Vegetable and throws if the list is null. The snapshot is not refreshed afterwards.
 * OnCreateView inflates the container, and for each entry inflates a row, sets text, date line,
 * icon and label, and appends it.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using static AgrarWetter.Classes.RegionalService;
using AgrarWetter.Models.RegionalService;
using AgrarWetter.Utils.Html;

namespace AgrarWetter.Activities.ApplicationRecommendation.Fragments
{
    internal class ApplicationRecommendationVegetableFragment : Fragment
    {
        /// <summary>
        /// Fixed at construction; holds an empty list rather than null when no vegetable entries
        /// exist.
        /// </summary>
        private readonly List<Models.RegionalService.ApplicationRecommendation> _applicationRecommendations;

        public ApplicationRecommendationVegetableFragment()
        {
            _applicationRecommendations = WeatherApplication.ActApplicationRecommendations.Where(a => a.Type == CropType.Vegetable).ToList();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // With no container the method returns null and the page shows no view.
            var rootView = container == null ? null : inflater.Inflate(Resource.Layout.AppRecom_ListAdvisors, container, false) as LinearLayout;
            if (rootView == null || _applicationRecommendations == null)
            {
                return null;
            }

            var appRecomContainer = (LinearLayout)rootView.FindViewById(Resource.Id.contactList);

            foreach (var appRecom in _applicationRecommendations)
            {
                // Rows are inflated with no parent and added one by one, so their order follows
                // the filtered list.
                var itemView = inflater.Inflate(Resource.Layout.AppRecom_ListItem, null);
                var tvService = itemView.FindViewById<TextView>(Resource.Id.Service);
                var iv = itemView.FindViewById<ImageView>(Resource.Id.ContactImage);
                itemView.FindViewById<TextView>(Resource.Id.Description).Text = HtmlUtils.RemoveHtml(appRecom.Text);
                // Shows day, full month name in the current culture and year, then the zip code
                // after a separator.
                itemView.FindViewById<TextView>(Resource.Id.AdditionText).Text = appRecom.Date.ToString("dd. MMMM yyyy") + " | PLZ: " + appRecom.ZipCode;
                appRecomContainer.AddView(itemView);
                iv.SetImageResource(Resource.Drawable.ContactVegetable);
                // The same localized vegetable label is set on every row.
                tvService.Text = GetString(Resource.String.RecommendationVegetable);
            }
            return rootView;
        }
    }
}
