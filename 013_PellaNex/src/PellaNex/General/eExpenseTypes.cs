/*
 * Expense types start at 1, so the value 0 matches no member.
 */
namespace PellaNex.General
{
    internal enum eExpenseTypes
    {
		Personal = 1,
		BuisnessIPaid = 2,
		BuisnessCompanyPaid = 3
    }
}
