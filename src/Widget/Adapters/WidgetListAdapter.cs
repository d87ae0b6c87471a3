/*
 * Feeds a ListView with favorite locations for widget setup. Two fixed entries come first, and the
 * configuration screen treats them specially: LocationId -2 at position 0 and -1 at position 1.
 * GetView fills one TextView per row with the entry's Name and reuses recycled rows through a
 * ViewHolder kept in the view's Tag. GetItemAtPosition returns the Favorites object for a clicked
 * position.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AgrarWetter.Models;

namespace AgrarWetter.Widget.Adapters
{
    internal class WidgetListAdapter : BaseAdapter
    {
        private readonly Activity _context;
        private List<Favorites> _items;

        public WidgetListAdapter(Activity context, IEnumerable<Favorites> items)
        {
            _context = context;

            // The two synthetic entries come first, so a favorite from items appears at its own
            // index plus two.
            _items = new List<Favorites>
                {
                    new Favorites {LocationId = -2, Name = context.GetString(Resource.String.favoritesListWidgtAddCurrentLocOfDevice)},
                    new Favorites {LocationId = -1, Name = context.GetString(Resource.String.favoritesListWidgetLocationService)},
                };

            _items.AddRange(items);
        }

        /// <summary>
        /// Setting Items replaces the whole list, including the two leading entries.
        /// </summary>
        public List<Favorites> Items
        {
            get
            {
                return _items;
            }

            set
            {
                _items = value;
            }
        }

        public override int Count
        {
            get
            {
                return _items.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position itself rather than the item, so callers use GetItemAtPosition
            // to get the data.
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
            if (convertView == null)
            {
                // Inflated without attaching to parent. If the root is not a RelativeLayout, the
                // cast yields null and the method returns null for that row.
                convertView = _context.LayoutInflater.Inflate(Resource.Layout.WidgetListViewItem, parent, false) as
                              RelativeLayout;
                if (convertView != null)
                {
                    holder = new ViewHolder
                        {
                            Text1 = (TextView) convertView.FindViewById(Resource.Id.textView1),
                        };
                    convertView.Tag = holder;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // A recycled row carries the holder created when it was first inflated, so
                // FindViewById runs only once per row view.
                holder = (ViewHolder) convertView.Tag;
            }

            holder.Text1.Text = item.Name;
            return convertView;
        }

	    public Favorites GetItemAtPosition(int position)
	    {
	        return _items[position];
	    }

        private class ViewHolder : Java.Lang.Object
        {
            public TextView Text1;
        }
    }
}
