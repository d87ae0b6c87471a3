/*
 * Fragment that shows a title and a body text in the InfoFragment layout.
 */
using AgrarWetter.Activities.Weather.Fragments;

using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace AgrarWetter.Activities.Info.Fragments
{
    internal class InfoFragment : Fragment
    {
        private readonly string _content;
        private readonly string _title;

        /// <summary>
        /// With this constructor title and content stay null, and OnCreateView then returns no
        /// view.
        /// </summary>
        public InfoFragment()
        {
        }
        public InfoFragment(string title, string content)
        {
            _title = title;
            _content = content;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflation is skipped when there is no container; a missing view, title or content
            // makes the fragment return null.
            View view = container == null ? null : inflater.Inflate(Resource.Layout.InfoFragment,container,false);
            if (view == null || _title == null || _content == null)
                return null;

            view.FindViewById<TextView>(Resource.Id.InfoTitleTextView).Text = _title;

            var contentTextView = view.FindViewById<TextView>(Resource.Id.InfoContentTextView);
            contentTextView.Text = _content;
            return view;
        }
    }
}
