/*
 * Shows one advisor on a page: a service icon and label chosen by crop type, a photo loaded
 * through ExtendedImageView and the shared image cache, name, phone, optional mobile number with
 * dial buttons, and the stored postcode. The advisor is chosen by its index in
 * WeatherApplication.ActAdvisors. That index is written to the saved instance state. When the
 * fragment is recreated through the parameterless constructor, OnCreateView reads it back and
 * looks the advisor up again.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using static AgrarWetter.Classes.RegionalService;
using AgrarWetter.Models.RegionalService;
using AgrarWetter.Utils.CustomComponents;
using AgrarWetter.Utils.Units;

namespace AgrarWetter.Activities.Contact.Fragments
{
    internal class ContactFragment : Fragment
    {
        /// <summary>
        /// Null after the parameterless constructor until OnCreateView restores it from the saved
        /// index.
        /// </summary>
        private Advisor _advisor;
        private int _count;

        /// <summary>
        /// Android recreates fragments through a public parameterless constructor, so this must
        /// exist.
        /// </summary>
        public ContactFragment() { }

        public ContactFragment(int count)
        {
            _count = count;
            _advisor = WeatherApplication.ActAdvisors[_count];
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // On the restore path the saved index must still be valid in the current list; a
            // shorter list makes the lookup throw, and a reordered list gives a different advisor.
            if (_advisor == null && savedInstanceState != null && WeatherApplication.ActAdvisors != null)
            {
                _count = savedInstanceState.GetInt("advisorCount");
                _advisor = WeatherApplication.ActAdvisors[_count];
            }

            var rootView = container == null ? null : inflater.Inflate(Resource.Layout.BeraterFragment, container, false);
            if (rootView == null || _advisor == null)
            {
                return null;
            }

            var tvService = rootView.FindViewById<TextView>(Resource.Id.ServiceText);
            var ivService = rootView.FindViewById<ImageView>(Resource.Id.ServicePic);

            // Only the four listed types are handled; any other value leaves the layout's own icon
            // and text.
            switch (_advisor.Type)
            {
                case CropType.SpecializedCrop:
                    ivService.SetImageResource(Resource.Drawable.ContactWinefruit);
                    tvService.Text = GetString(Resource.String.ServiceWinefruit);
                    break;
                case CropType.Vegetable:
                    ivService.SetImageResource(Resource.Drawable.ContactVegetable);
                    tvService.Text = GetString(Resource.String.ServiceVegetable);
                    break;
                case CropType.Agriculture:
                    ivService.SetImageResource(Resource.Drawable.ContactAgriculture);
                    tvService.Text = GetString(Resource.String.ServiceAgriculture);
                    break;
                case CropType.Unknown:
                    ivService.SetImageResource(Resource.Drawable.ContactUnknown);
                    tvService.Text = GetString(Resource.String.Unknown);
                    break;
            }

            var eiv = rootView.FindViewById<ExtendedImageView>(Resource.Id.ContactPic);
            if (eiv != null)
            {
                eiv.ImageUrl = _advisor.BigPicture;
                // The requested width is half the screen width, for example 540 on a 1080-pixel
                // screen, and the height is left open.
                eiv.ImageSize = new ImageSize(Units.GetScreenWidth() / 2, null);
                eiv.LoadingImage = Resource.Drawable.ContactPicLoading;
                eiv.LoadAndCache(WeatherApplication.ImageCache);
            }

            var contactName = rootView.FindViewById<TextView>(Resource.Id.ContactName);
            if (contactName != null)
            {
                contactName.Text = _advisor.Name;
            }

            var tvPhone = rootView.FindViewById<TextView>(Resource.Id.Mobile);
            if (tvPhone != null)
            {
                tvPhone.Text = _advisor.Phone;
            }

            var btnCall = rootView.FindViewById<Button>(Resource.Id.CallBeraterButton);
            if (btnCall != null)
            {
                // Copied to a local so the handler dials this advisor even if _advisor is later
                // reassigned.
                var thisAdvisor = _advisor;
                // Spaces and hyphens are removed before dialing, so "0123 456-78" becomes
                // "012345678".
                btnCall.Click += (sender, args) => CallPhone(thisAdvisor.Phone.Replace(" ", "").Replace("-", ""));
            }

            // The mobile views are shown only for a non-null Mobile; an empty string still shows
            // them with blank text.
            if (_advisor.Mobile != null)
            {
                var mobileText = rootView.FindViewById<TextView>(Resource.Id.MobileText);
                if (mobileText != null)
                {
                    mobileText.Visibility = ViewStates.Visible;
                    mobileText.Text = _advisor.Mobile;
                }

                var mobileSubtitle = rootView.FindViewById<TextView>(Resource.Id.MobileTextSubTitle);
                if (mobileSubtitle != null)
                {
                    mobileSubtitle.Visibility = ViewStates.Visible;
                }

                var btnCallMobile = rootView.FindViewById<Button>(Resource.Id.CallBeraterMobileButton);
                if (btnCallMobile != null)
                {
                    btnCallMobile.Visibility = ViewStates.Visible;
                    var thisAdvisor = _advisor;
                    btnCallMobile.Click += (sender, args) => CallPhone(thisAdvisor.Mobile.Replace(" ", "").Replace("-", ""));
                }
            }

            var weatherStation = rootView.FindViewById<TextView>(Resource.Id.WeatherStation);
            if (weatherStation != null)
            {
                // Appends the postcode stored under "regionalPlz" after a space, or nothing if the
                // key is unset.
                weatherStation.Text = GetString(Resource.String.WeatherStation) + " " + WeatherApplication.Preferences.GetString("regionalPlz", "");
            }

            return rootView;
        }

        public override void OnSaveInstanceState(Bundle state)
        {
            // The key must match the one read in OnCreateView, or restoration falls back to index
            // 0.
            state.PutInt("advisorCount", _count);
            base.OnSaveInstanceState(state);
        }

        private void CallPhone(string no)
        {
            // ActionDial opens the dialer with the number filled in but does not place the call
            // itself.
            var intent = new Intent(Intent.ActionDial);
            intent.SetData(Android.Net.Uri.Parse("tel:" + no));
            StartActivity(intent);
        }
    }
}
