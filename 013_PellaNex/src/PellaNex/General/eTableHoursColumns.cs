/*
 * Four hour-format column positions, 12-hour and 24-hour variants, numbered 0 to 3.
 */
namespace PellaNex.General
{
    internal enum ETableHoursColumns
    {
        Hours12NoL0,
        Hours24NoL0,
        Hours12L0,
        Hours24L0,
    }
}
