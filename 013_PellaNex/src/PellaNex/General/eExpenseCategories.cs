/*
 * Expense categories run from Transport 0 to Other 4; NO_CATEGORY is 5.
 */
namespace PellaNex.General
{
    internal enum eExpenseCategories
    {
		Transport,
		Food,
		Lodging,
		Mileage,
		Other,
		NO_CATEGORY
    }
}
