/*
 * Column display states: Not_Visible 0, Visible 1, Fixed 2.
 */
namespace PellaNex.General
{
	internal enum eColumnStatus
	{
		Not_Visible,
		Visible,
		Fixed
	}
}
