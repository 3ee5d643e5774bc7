/*
 * Airport list columns run 0 to 4, and Hidden follows implicitly at 5.
 */
namespace PellaNex
{
    public enum eListAirportsColumns
    {
        Code = 0,
        Name = 1,
        Country = 2,
        Info = 3,
        Website = 4,
        Hidden,
    }
}
