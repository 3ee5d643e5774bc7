// Stand-in for the outside CollapsibleSplitter control (a splitter that collapses the panel it
// sizes), which no package registry serves. Written from frmMain's use of it; compiled into
// 017_FenroFenControls.
using System.Windows.Forms;

namespace PellaNex
{
	/// <summary>
	/// A Splitter that a double-click collapses: ControlToHide (the panel it sizes) is hidden, and
	/// a second double-click shows it again.
	/// </summary>
	public class CollapsibleSplitter : Splitter
	{
		public Control ControlToHide { get; set; }

		protected override void OnDoubleClick(System.EventArgs e)
		{
			base.OnDoubleClick(e);
			if (ControlToHide != null)
				ControlToHide.Visible = !ControlToHide.Visible;
		}
	}
}
