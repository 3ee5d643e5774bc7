/*
 * Positions 0 to 6 of daylight-saving values: the flag first, then start and end week, day and
 * month.
 */
namespace PellaNex.General
{
    internal enum EDSTParameters
    {
        IsDST,
        StartWeekNumber,
        StartDayOfWeekNumber,
        StartMonthNumber,
        EndWeekNumber,
        EndDayNumber,
        EndMonthNumber,
    }
}
