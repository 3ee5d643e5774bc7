/*
 * Holds MIN=1 and MAX=5 for city-code capacity.
 */
namespace Fenrofen.DataAccessLayer
{
    public enum eGWcityCodeCapcity
    {
        MIN = 1,
        MAX = 5
    }
}
