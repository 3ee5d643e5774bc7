/*
 * Trip list sub-item indexes start at 1: FileName 1, LastModified 2.
 */
namespace PellaNex
{
    public enum eListTripsSubItems
    {
        FileName = 1,
        LastModified = 2
    }
}
