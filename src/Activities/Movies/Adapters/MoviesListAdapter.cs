/*
 * Feeds a ListView with weather movies, reusing the map list's Maps_Row layout and Maps_Row_Text
 * view. Each new row is inflated once with its text view cached in a ViewHolder on the row's Tag,
 * and every call writes the movie's MovieName. MovieListActivity reads the tapped movie back
 * through GetItemAtPosition.
 */
using System.Collections.Generic;

using Android.App;
using Android.Widget;
using Android.Views;

using AgrarWetter.Models.Wetter;

namespace AgrarWetter.Activities.Movies.Adapters
{
    class MoviesListAdapter : BaseAdapter
    {
        #region privates

        private readonly Activity _context;

        private readonly List<WeatherMovie> _items;

        #endregion

        #region constructors

        public MoviesListAdapter(Activity context, List<WeatherMovie> items)
        {
            _context = context;
            _items = items;
        }

        #endregion

        #region implementation BaseAdapter

        public override int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Returns the boxed position rather than the movie.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _items[position];
            ViewHolder holder;

            // Only fresh rows are inflated and recycled rows reuse the ViewHolder stored in Tag;
            // an inflation that does not yield a RelativeLayout makes the method return null
            // instead of a row.
            if (convertView == null)
            {
                convertView = _context.LayoutInflater.Inflate(Resource.Layout.Maps_Row, parent, false) as RelativeLayout;
                if (convertView != null)
                {
                    holder = new ViewHolder { Text = convertView.FindViewById(Resource.Id.Maps_Row_Text) as TextView };
                    convertView.Tag = holder;
                }
                else return null;
            }
            else
                holder = (ViewHolder)convertView.Tag;

            holder.Text.SetText(item.MovieName, TextView.BufferType.Normal);

            return convertView;
        }

        #endregion

        #region internal

        internal WeatherMovie GetItemAtPosition(int position)
        {
            return _items[position];
        }

        #endregion

        private class ViewHolder : Java.Lang.Object
        {
            public TextView Text;
        }
    }
}
