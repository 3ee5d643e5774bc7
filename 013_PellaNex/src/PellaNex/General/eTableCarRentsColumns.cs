/*
 * Car rental table columns: id at 0, name at 1.
 */
namespace PellaNex.General
{
    internal enum ETableCarRentsColumns
    {
        CarRentId,
        CarRentName,
    }
}
