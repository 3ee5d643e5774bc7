/*
 * Alarm time units numbered in order: minutes 0, hours 1, days 2.
 */
namespace PellaNex.General
{
    internal enum EAlarmUnits
    {
        minutes,
        hours,
        days,
    }
}
