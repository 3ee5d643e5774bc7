/*
 * City slots City1 to City5 map to 0 to 4; NumOfCities=5 is the slot count.
 */
namespace PellaNex.General
{
	internal enum eCitiesWeather : int
	{
		City1	= 0,
		City2	= 1,
		City3	= 2,
		City4	= 3,
		City5	= 4,
    
		NumOfCities = 5
	}
}
