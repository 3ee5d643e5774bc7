// Stand-in for the outside NiceMenu helper (draws menu items with icons), which no package
// registry serves. Written from FrmPassengerManagement's use of it. It needs 013's
// Fenrofen.Classes.NiceMenuClickEvent, so 013_PellaNex/PellaNex.csproj compiles this file.
using System.Drawing;
using System.Windows.Forms;

namespace Fenrofen.Classes
{
	/// <summary>
	/// Draws the items of a menu with an icon from MenuImages in front of the text (the n-th item
	/// of a drop-down, separators left out, gets image n) and sends every item's click to one
	/// handler.
	/// </summary>
	public class NiceMenu
	{
		public ImageList MenuImages { get; set; }

		public void UpdateMenu(Menu inMenu, NiceMenuClickEvent inClick)
		{
			int image = 0;
			foreach (MenuItem item in inMenu.MenuItems)
			{
				if (item.MenuItems.Count > 0)
					UpdateMenu(item, inClick);
				else if (item.Text != "-")
					item.Click += new System.EventHandler(inClick);
				if (inMenu is MainMenu || item.Text == "-")
					continue;
				item.OwnerDraw = true;
				item.MeasureItem += new MeasureItemEventHandler(MeasureItem);
				int index = image++;
				item.DrawItem += delegate(object sender, DrawItemEventArgs e) { DrawItem((MenuItem)sender, e, index); };
			}
		}

		private void MeasureItem(object sender, MeasureItemEventArgs e)
		{
			e.ItemWidth = 24 + (int)e.Graphics.MeasureString(((MenuItem)sender).Text, SystemInformation.MenuFont).Width;
			e.ItemHeight = 20;
		}

		private void DrawItem(MenuItem inItem, DrawItemEventArgs e, int inImage)
		{
			e.DrawBackground();
			if (MenuImages != null && inImage < MenuImages.Images.Count)
				MenuImages.Draw(e.Graphics, e.Bounds.X + 2, e.Bounds.Y + 2, inImage);
			Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : SystemColors.MenuText;
			using (Brush brush = new SolidBrush(color))
				e.Graphics.DrawString(inItem.Text.Replace("&", ""), SystemInformation.MenuFont, brush, e.Bounds.X + 22, e.Bounds.Y + 3);
		}
	}
}
