using Android.Support.V4.View;

namespace AgrarWetter.Utils.CustomComponents.ViewPagerIndicator
{
	/// <summary>
	/// Extending IOnPageChangeListener lets the indicator itself be registered for page change
	/// events from the pager it is bound to.
	/// </summary>
	public interface IPageIndicator : ViewPager.IOnPageChangeListener
	{
		/// <summary>
		/// Bind the indicator to a ViewPager.
		/// </summary>
		void SetViewPager(ViewPager view);

		/// <summary>
		/// Bind the indicator to a ViewPager.
		/// </summary>
		void SetViewPager(ViewPager view, int initialPosition);

		/// <summary>
		/// Set the current page of both the ViewPager and indicator.
		/// </summary>
		void SetCurrentItem(int item);

		/// <summary>
		/// Set a page change listener which will receive forwarded events.
		/// </summary>
		void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener);

		/// <summary>
		/// Notify the indicator that the fragment list has changed.
		/// </summary>
		void NotifyDataSetChanged();
	}
}
