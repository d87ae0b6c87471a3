/*
 * Enumerates widget error kinds; None is zero, so an unset WidgetError equals None.
 */
namespace AgrarWetter.Widget
{
	public enum WidgetError
	{
		None = 0,
		NetworkError,
		LocationError,
		NoDataError,
		Error
	}
}
