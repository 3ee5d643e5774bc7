namespace System.Windows.Forms
{
	/// <summary>
	/// A combo box that completes typed text from its list: each typed character selects the first
	/// item that starts with the text typed so far and marks the rest of the item's text, so the
	/// next character replaces it. Text that starts no item is refused unless AllowTypeAllSymbols
	/// is set (boxes for new names, such as hotels or cities).
	/// </summary>
	public class LookupComboBox : ComboBox
	{
		public bool AllowTypeAllSymbols { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar))
				return;
			string typed = Text.Substring(0, Math.Min(SelectionStart, Text.Length)) + e.KeyChar;
			int index = FindString(typed);
			if (index >= 0)
			{
				SelectedIndex = index;
				Text = GetItemText(Items[index]);
				Select(typed.Length, Text.Length - typed.Length);
				e.Handled = true;
			}
			else if (!AllowTypeAllSymbols)
			{
				e.Handled = true;
			}
		}
	}
}
