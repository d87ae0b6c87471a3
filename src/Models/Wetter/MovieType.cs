/*
 * Enumerates movie kinds; Undefined is zero, so an unset MovieType equals Undefined.
 */
namespace AgrarWetter.Models.Wetter
{
	public enum MovieType
	{
		Undefined = 0,
		Flash,
		Radar,
		RadarMiddle,
		RadarNo,
		RadarNw,
		RadarO,
		RadarSo,
		RadarSw,
		RadarW,
		Sat,
		Precipitation
	}
}
