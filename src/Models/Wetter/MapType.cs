/*
 * Enumerates map kinds; Undefined is pinned to zero, so a default MapType equals Undefined.
 */
namespace AgrarWetter.Models.Wetter
{
	public enum MapType
	{
		Undefined = 0,
		Flash,
		Radar,
		Sat,
		Precipitation,
		PrecipitationMovie,
		SoilMoisture,
		CloudPrediction,
		SoilTemperature,
		SoilTemperature2M
	}
}
