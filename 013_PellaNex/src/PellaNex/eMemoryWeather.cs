/*
 * COUNT=5 entries are indexed MIN_I=0 through MAX_I=4, so MAX_I equals COUNT minus 1.
 */
namespace PellaNex
{
	public enum eMemoryWeather
	{
		COUNT	= 5, 
		MIN_I	= 0, 
		MAX_I	= 4
	}
}
