/*
 * Single constant sizeOfWeathers equal to 5, a count of weather entries.
 */
namespace Fenrofen.DataAccessLayer
{
    public enum efrmMainWeatherSize
    {
        sizeOfWeathers = 5
    }
}
