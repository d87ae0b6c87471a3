/*
 * Shows a picture from ImageUrl, first looking it up in the given DrawableCache. On a miss it
 * shows the LoadingImage resource, if one is set, and downloads the bytes with a WebClient. It
 * then decodes them, caches the drawable under the URL and shows it. ShowImage sizes the layout
 * from ImageSize before setting the drawable.
 */
using System;
using System.IO;
using System.Net;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace AgrarWetter.Utils.CustomComponents
{
    public class ExtendedImageView : ImageView
    {
        public ExtendedImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string ImageUrl { get; set; }

        public ImageSize ImageSize { get; set; }

        public int LoadingImage { get; set; }

        public void LoadAndCache(DrawableCache cache)
        {
            var url = ImageUrl;
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            var cached = cache.Get(url);
            if (cached != null)
            {
                ShowImage(cached);
                return;
            }

            if (LoadingImage != 0)
            {
                SetImageResource(LoadingImage);
            }

            var webClient = new WebClient();
            webClient.DownloadDataCompleted += (sender, e) =>
            {
                webClient.Dispose();

                if (e.Error != null)
                {
                    return;
                }

                var bitmap = BitmapFactory.DecodeStream(new MemoryStream(e.Result));
                if (bitmap == null)
                {
                    return;
                }

                var drawable = new BitmapDrawable(Context.Resources, bitmap);
                cache.Add(url, drawable);

                // ImageUrl may have changed while the download ran; the image is then cached for
                // the old URL but not shown over the newer one.
                if (url == ImageUrl)
                {
                    ShowImage(drawable);
                }
            };
            webClient.DownloadDataAsync(new Uri(url));
        }

        private void ShowImage(Drawable drawable)
        {
            var bitmap = ((BitmapDrawable)drawable).Bitmap;
            if (ImageSize != null && ImageSize.Width.HasValue && LayoutParameters != null)
            {
                LayoutParameters.Width = ImageSize.Width.Value;
                // With no fixed height the bitmap's aspect ratio is kept: width 300 on a 600x400
                // bitmap gives 300 * 400 / 600 = 200. Math.Max keeps a zero bitmap width from
                // causing a division by zero.
                LayoutParameters.Height = ImageSize.Height ?? ImageSize.Width.Value * bitmap.Height / Math.Max(bitmap.Width, 1);
            }

            SetImageDrawable(drawable);
        }
    }
}
