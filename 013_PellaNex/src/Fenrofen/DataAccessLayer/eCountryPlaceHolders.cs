/*
 * CODE=0, NAME=1 and SIZEOF=2 come first; CountryCode, CountryName and Countries continue as 3 to
 * 5.
 */
namespace Fenrofen.DataAccessLayer
{
    public enum eCountryPlaceHolders
    {
		CODE,
		NAME,
		SIZEOF,
		CountryCode,
		CountryName,
		Countries,
    }
}
