/*
 * Supplies the title string for a given page position.
 */
namespace AgrarWetter.Utils.CustomComponents.ViewPagerIndicator
{
	public interface ITitleProvider
	{
		string GetTitle(int position);
	}
}
