/*
 * Expense item kinds: Hotels 0, Flight 1, Car 2, Meeting 3.
 */
namespace PellaNex.General
{
    internal enum eExpenseItemCatergory
    {
		Hotels,
		Flight,
		Car,
		Meeting
    }
}
