/*
 * Expense table column positions 0 to 5; NUM_OF_COLUMNS=6 gives their count.
 */
namespace PellaNex.General
{
	internal enum EDataTableExpenseColumns
	{
		CategoryIconIndex,
		SubCategory,
		Description,
		ReciptNumber,
		AmountPaidCurrency,
		AmountHomeCurrency,
		NUM_OF_COLUMNS
    }
}
