/*
 * Feeds a ListView with favourite locations: each new row inflates the FavoriteRow layout once and
 * keeps its text view in a ViewHolder stored on the row's Tag, and on reuse only the text is
 * rewritten to the favourite's Name. The list can be swapped through Items, after which the owner
 * calls NotifyDataSetChanged to redraw.
 */
using System.Collections.Generic;

using Android.App;
using Android.Views;
using Android.Widget;

using AgrarWetter.Models;

namespace AgrarWetter.Activities.Favorites.Adapters
{
	internal class FavoritesListAdapter : BaseAdapter
	{
		#region privates

		private readonly Activity _context;

		private List<Models.Favorites> _items;

		#endregion

		#region constructors

		public FavoritesListAdapter(Activity context, List<Models.Favorites> items)
		{
			_context = context;
			_items = items;
		}

		public List<Models.Favorites> Items
		{
			get { return _items; }
			set { _items = value; }
		}

		#endregion

		#region implementation BaseAdapter

		public override int Count
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// Returns the position itself, boxed, not the favourite; the model object is reached
		/// through GetItemAtPosition.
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

			// Inflation happens only for a fresh row; recycled rows already carry their ViewHolder
			// in Tag.
			if (convertView == null)
			{
				convertView = _context.LayoutInflater.Inflate(Resource.Layout.FavoriteRow, parent, false) as RelativeLayout;
				if (convertView != null)
				{
					holder = new ViewHolder {Text1 = convertView.FindViewById(Resource.Id.Text1) as TextView};
                    convertView.Tag = holder;
				}
                else return null;
			}
			else
				holder = (ViewHolder) convertView.Tag;

			holder.Text1.Text = item.Name;

			return convertView;
		}

		#endregion

		#region internal

		internal Models.Favorites GetItemAtPosition(int position)
		{
			return _items[position];
		}

		#endregion


		private class ViewHolder : Java.Lang.Object
		{
			public TextView Text1;
		}
	}
}
