using System.Windows.Forms;

namespace PellaNex
{
	/// <summary>
	/// The list of trips and of expense reports: one row per item in Details view, the whole row
	/// selected, and a check box in front of each row for its sync mark (ListViewItem.Checked).
	/// </summary>
	public class ListViewCheckBox : ListView
	{
		public ListViewCheckBox()
		{
			CheckBoxes = true;
			View = View.Details;
			FullRowSelect = true;
			HideSelection = false;
			MultiSelect = false;
		}
	}
}
