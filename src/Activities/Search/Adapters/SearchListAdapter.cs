/*
 * Binds a list of WeatherLocation objects to ListView rows, each row showing the location's Name
 * in one TextView. Rows are recycled through a ViewHolder stored in the view's Tag. Because
 * GetItem returns only the position, callers use GetItemAtPosition to get the location itself.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using AgrarWetter.Classes;
using AgrarWetter.Models.Wetter;

namespace AgrarWetter.Activities.Search.Adapters
{
    public class SearchListAdapter : BaseAdapter
    {
        private readonly Activity _context;

        private readonly List<WeatherLocation> _items;

        public SearchListAdapter ( Activity context, List<WeatherLocation> items )
        {
            _context = context;
            _items = items;
        }

        public override int Count
        {
            get
            {
                return _items.Count;
            }
        }

        public override Java.Lang.Object GetItem ( int position )
        {
            // The position is converted to a Java object in place of the location;
            // GetItemAtPosition returns the actual WeatherLocation.
            return position;
        }

        public override long GetItemId ( int position )
        {
            return position;
        }

        public override View GetView ( int position, View convertView, ViewGroup parent )
        {
            var item = _items [ position ];
            ViewHolder holder;
            if ( convertView == null ) {
                // Passing parent with attachToRoot false lets the ListView attach the row itself.
                // The "as" cast gives null when the inflated root is not a RelativeLayout, and the
                // method then returns null.
                convertView = _context.LayoutInflater.Inflate ( Resource.Layout.Searchlistitem, parent, false ) as RelativeLayout;
                if ( convertView == null ) {
                    return null;
                }

                holder = new ViewHolder ()
                {
                    Text = convertView.FindViewById<TextView> ( Resource.Id.searchListItem_name )
                };

                // The holder is cached in Tag so that recycled rows skip FindViewById.
                convertView.Tag = holder;
            }
            else {
                // Views handed back for reuse were created by the branch above, so their Tag
                // always holds a ViewHolder.
                holder = (ViewHolder)convertView.Tag;
            }

            holder.Text.SetText ( item.Name, TextView.BufferType.Normal );

            return convertView;
        }

        #region Methods

        public WeatherLocation GetItemAtPosition ( int position )
        {
            return _items [ position ];
        }
        #endregion

        /// <summary>
        /// This derives from Java.Lang.Object because View.Tag only accepts Java objects.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            #region Fields

            public TextView Text;

            #endregion
        }
    }
}
