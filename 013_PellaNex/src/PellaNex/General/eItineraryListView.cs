/*
 * List view column positions: ToSynchronize 0, FileName 1, LastSavedDate 2.
 */
namespace PellaNex.General
{
	internal enum EItineraryListView
	{
		ToSynchronize, 
		FileName, 
		LastSavedDate 
	}
}
