/*
 * Keeps drawables in memory by URL: Get gives null for a URL never added, and Add with a URL
 * already present replaces its drawable.
 */
using System.Collections.Generic;
using Android.Graphics.Drawables;

namespace AgrarWetter.Utils.CustomComponents
{
    public class DrawableCache
    {
        private readonly Dictionary<string, Drawable> _drawables = new Dictionary<string, Drawable>();

        public Drawable Get(string url)
        {
            Drawable drawable;
            return _drawables.TryGetValue(url, out drawable) ? drawable : null;
        }

        public void Add(string url, Drawable drawable)
        {
            _drawables[url] = drawable;
        }
    }
}
