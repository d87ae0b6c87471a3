/*
 * Data holder for an advisor entry: a RegionalService crop type, two picture strings, a name and
 * phone numbers.
 */
using static AgrarWetter.Classes.RegionalService;

namespace AgrarWetter.Models.RegionalService
{
	public class Advisor
	{
		public CropType Type { get; set; }
		public string BigPicture { get; set; }
		public string Picture { get; set; }
		public string Name { get; set; }
		public string Phone { get; set; }
		public string Mobile { get; set; }
	}
}
