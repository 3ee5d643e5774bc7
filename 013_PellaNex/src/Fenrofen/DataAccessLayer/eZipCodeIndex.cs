/*
 * Index positions: CityCode is 1 and CityName is 3, while 0 and 2 are unnamed.
 */
namespace Fenrofen.DataAccessLayer
{
    public enum eZipCodeIndex
    {
        CityCode = 1,
        CityName = 3
    }
}
