/*
 * Grid text column drawn like a hyperlink. Each Paint swaps in a blue foreground brush and gives
 * the column's editing TextBox an underlined Tahoma 8 font before the base class draws the cell.
 * Hovering that TextBox switches it to a hand cursor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Fenrofen.Classes
{
    public class LinkDataGridTextBoxColumn:DataGridTextBoxColumn
    {
        public LinkDataGridTextBoxColumn()
        {
            this.TextBox.MouseHover += new EventHandler(TextBox_MouseHover);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            try
            {
                
                        foreBrush = new SolidBrush(Color.Blue);
                        this.TextBox.Font = new Font("Tahoma", 8, FontStyle.Underline);
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // This runs in finally, so the cell is still drawn even if creating the brush
                    // or the font throws.
                    base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                }

            
           
        }
        private void TextBox_MouseHover(object sender, EventArgs e)
        {
            this.TextBox.Cursor = Cursors.Hand;
        }
    }
}
