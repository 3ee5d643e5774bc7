/*
 * Icon indexes put Food at 0 and Transport at 1, the reverse of eExpenseCategories.
 */
namespace PellaNex.General
{
    internal enum eExpenseIconsImageListIndexes
    {
		Food,
		Transport,
		Lodging,
		Mileage,
		Other,
		EmptyBlue
    }
}
