/*
 * Cruise table column positions: id 0, name 1.
 */
namespace PellaNex.General
{
    internal enum ETableCruiseColumns
    {
        CruiseId,
        CruiseName,
    }
}
