/*
 * Forecast day slots run 0 to 4; NumOfDays=5 gives the day count.
 */
namespace PellaNex.General
{
	
	internal enum eWeatherDaysForCity : int
	{
		FirstDay	= 0,
		SecondDay	= 1,
		ThirdDay	= 2,
		FourthDay	= 3,
		FifthDay	= 4,
        
		NumOfDays = 5
	}
}
