/*
 * Day offsets from today run 0 to 4, with ERROR set to -1.
 */
namespace Fenrofen.DataAccessLayer
{
    public enum eDayIndex
    {
        ERROR = -1,
		TODAY		= 0,
		INDEX_1		= 1,
		INDEX_2		= 2,
		INDEX_3		= 3,
		INDEX_4		= 4
    }
}
