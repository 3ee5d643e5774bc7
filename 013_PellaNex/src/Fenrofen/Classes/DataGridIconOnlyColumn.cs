using System;
using System.Windows.Forms;
using System.Drawing;

namespace Fenrofen.Classes
{
    /// <summary>
    /// A grid column that shows only an icon from an image list. The icon index and the row
    /// colour come from the grid's owner through delegates; an index of -1 draws no icon. Header
    /// rows keep their colour when selected. The cell is never edited.
    /// </summary>
    public class DataGridIconOnlyColumn : DataGridTextBoxColumn
    {
        private ImageList _Images;
        private delegateGetIconIndexForRow _GetIconIndex;
        private delegateGetRowBackgroundColor _GetBackgroundColor;
        private delegateIsHeaderRow _IsHeaderRow;

        public DataGridIconOnlyColumn(ImageList inImages, delegateGetIconIndexForRow inGetIconIndex,
            delegateGetRowBackgroundColor inGetBackgroundColor, delegateIsHeaderRow inIsHeaderRow)
            : base()
        {
            _Images = inImages;
            _GetIconIndex = inGetIconIndex;
            _GetBackgroundColor = inGetBackgroundColor;
            _IsHeaderRow = inIsHeaderRow;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            if (_IsHeaderRow(rowNum) || !this.DataGridTableStyle.DataGrid.IsSelected(rowNum))
            {
                backBrush = new SolidBrush(_GetBackgroundColor(rowNum));
            }
            g.FillRectangle(backBrush, bounds);

            int index = _GetIconIndex(rowNum);
            if (index >= 0)
            {
                _Images.Draw(g, bounds.X + (bounds.Width - _Images.ImageSize.Width) / 2,
                    bounds.Y + (bounds.Height - _Images.ImageSize.Height) / 2, index);
            }
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
        }
    }
}
