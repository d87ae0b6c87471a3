/*
 * A WebView for layouts whose ImageUrl property starts loading its page as soon as it is set; the
 * getter only returns the last value given.
 */
using Android.Content;
using Android.Util;
using Android.Webkit;

namespace AgrarWetter.Utils.CustomComponents
{
    public class ExtendedWebView : WebView
    {
        private string _imageUrl;

        public ExtendedWebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string ImageUrl
        {
            get
            {
                return _imageUrl;
            }

            set
            {
                _imageUrl = value;
                // Each assignment loads again, even when the same URL is set twice.
                LoadUrl(_imageUrl);
            }
        }
    }
}
