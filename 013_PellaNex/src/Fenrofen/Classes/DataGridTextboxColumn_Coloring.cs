/*
 * Paints the cells of a Windows Forms DataGrid text column with colors chosen from values in the
 * cell's row, and never opens an edit box over a cell. The base column reads one cell of row
 * rowNum from the current row's DataView and compares it as a string with a target value. The two
 * subclasses override Paint. Each one first works out whether the row is a title row, and then
 * either applies its own colors through PaintColoredRow or falls back to the grid's brushes
 * through base.Paint. Every read failure is caught, so painting still goes ahead.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using PellaNex.Classes;
using PellaNex.General;

namespace Fenrofen.Classes
{
    //************************************************************************************

    public class BaseColoredDataGridTextBoxColumn : DataGridTextBoxColumn
    {
        string columnName = "Time";
        string columnValue = "";

        public BaseColoredDataGridTextBoxColumn()
            : base()
        {
        }

        protected void PaintRegularRow(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            TextBox.Font = new System.Drawing.Font("Tahoma", 8);

            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }

        protected void PaintColoredRow(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight, Color backColor, Color foreColor)
        {
            // The brushes passed in by the grid are replaced, so selection highlighting is ignored
            // for this cell and the new brushes are created on each call.
            backBrush = new SolidBrush(backColor);
            foreBrush = new SolidBrush(foreColor);

            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            try
            {
                DataRowView rowView = (DataRowView)(source.Current);
                // The sentinel "ERROR" never equals "" or "5", so a failed read leaves the grid's
                // brushes in place.
                string currRowValue = "ERROR";

                try
                {
                    // rowNum indexes the DataView that the current row belongs to, so the row
                    // painted is not necessarily the current one. Convert.ToString turns DBNull
                    // into "", so in the default mode a null or empty "Time" cell matches
                    // columnValue and is highlighted.
                    currRowValue = Convert.ToString(rowView.DataView[rowNum][columnName]);
                }
                catch
                {
                    try
                    {
                        // The fallback writes to the fields, so once a "Time" read has failed this
                        // column instance always compares the CategoryIconIndex cell with "5" and
                        // never tries "Time" again.
                        columnName = EDataTableExpenseColumns.CategoryIconIndex.ToString();
                        int iCellToSearch = 5;
                        columnValue = iCellToSearch.ToString();

                        currRowValue = Convert.ToString(rowView.DataView[rowNum][columnName]);
                    }
                    catch { }
                }

                if (currRowValue == columnValue)
                {
                    backBrush = new SolidBrush(Color.FromArgb(86, 115, 151));
                    foreBrush = new SolidBrush(Color.White);
                }
                else
                    TextBox.Font = new System.Drawing.Font("Tahoma", 8);
            }
            catch (Exception ex)
            {
                String _error = ex.Message;
            }
            finally
            {
                // Runs after any swallowed exception, so the cell is always drawn, with the
                // replaced brushes if a match was found.
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
            }
        }

        // The cell is never edited: no edit box is shown over the grid (under Mono the boxes of a
        // grid's dropped column styles stayed over its rows and caught its clicks).
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
        }
    }

    //************************************************************************************

    public class ItineraryColoredDataGridTextBoxColumn : BaseColoredDataGridTextBoxColumn
    {
        Color titleBackgroundColor = Color.FromArgb(179, 192, 208);
        Color itemBackgroundColor = Color.FromArgb(236, 240, 243);

        public ItineraryColoredDataGridTextBoxColumn()
            : base()
        {
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            bool bFirstLine = false;

            try
            {
                DataRowView rowView = (DataRowView)(source.Current);
                string currRowValue = "ERROR";

                try
                {
                    // Convert.ToString of DBNull is "", so a null "Time" cell also marks a title
                    // row, while a failed read keeps "ERROR" and paints the row as an item.
                    currRowValue = Convert.ToString(rowView.DataView[rowNum]["Time"]);
                }
                catch { }

                if (currRowValue.Length == 0)
                {
                    bFirstLine = true;
                }
            }
            catch(Exception ex)
            {
                String _error = ex.Message;
            }
            finally
            {
                if (bFirstLine == true)
                {
                    // Title rows get their colors even when selected, because the selection check
                    // happens only in the else branch.
                    PaintColoredRow(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight, titleBackgroundColor, Color.Black);
                }
                else
                {
                    bool bSelected = this.DataGridTableStyle.DataGrid.IsSelected(rowNum);
                    if (bSelected == true)
                    {
                        // base.Paint here is the base class's override, so its own "Time"
                        // comparison runs before the grid brushes are used.
                        base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                    }
                    else
                    {
                        PaintColoredRow(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight, itemBackgroundColor, Color.Black);
                    }
                }
            }
        }
    }

    //************************************************************************************

    public class ExpenseColoredDataGridTextBoxColumn : BaseColoredDataGridTextBoxColumn
    {
        string columnName = "Time";
        string columnValue = "";
        Color titleBackgroundColor = Color.FromArgb(136, 151, 181);
        Color titleForegroundColor = Color.White;
        Color itemForegroundColor = Color.Black;
        Color itemBackgroundColor1 = Color.FromArgb(220, 250, 229);  //myself
        Color itemBackgroundColor2 = Color.FromArgb(253, 252, 217);  //client
        Color itemBackgroundColor3 = Color.FromArgb(224, 218, 251);  //supplier

        public ExpenseColoredDataGridTextBoxColumn()
            : base()
        {
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            bool bTitleLine = false;
            // The cast sits outside the try: a null Current gives a null rowView, and the failure
            // only surfaces inside the try blocks when DataView is accessed.
            DataRowView rowView = (DataRowView)(source.Current);

            try
            {
                string currRowValue = "ERROR";
                try
                {
                    // Title rows in this column are the rows whose CategoryIconIndex cell reads
                    // "5". The fields are reset on every call, so the base class's fallback state
                    // does not matter here.
                    columnName = EDataTableExpenseColumns.CategoryIconIndex.ToString();
                    int iCellToSearch = 5;
                    columnValue = iCellToSearch.ToString();

                    currRowValue = Convert.ToString(rowView.DataView[rowNum][columnName]);
                }
                catch { }

                if (currRowValue == columnValue)
                {
                    bTitleLine = true;
                }
            }
            catch (Exception ex)
            {
                String _error = ex.Message;
            }
            finally
            {
                if (bTitleLine == true)
                {
                    PaintColoredRow(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight, titleBackgroundColor, titleForegroundColor);
                }
                else
                {
                    try
                    {
                        // A column not attached to a grid, a missing or null "Type" cell
                        // (Convert.ToInt32 rejects DBNull), or any other failure in this block
                        // ends in PaintRegularRow.
                        bool bSelected = this.DataGridTableStyle.DataGrid.IsSelected(rowNum);
                        if (bSelected == true)
                        {
                            // Like the itinerary column, this passes through the base class's
                            // override, which applies its own match test before drawing.
                            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                        }
                        else
                        {
                            int paymentMethodType = Convert.ToInt32(rowView.DataView[rowNum]["Type"]);

                            // Example: a row with Type 2 and CategoryIconIndex 3, not selected, is
                            // drawn black on itemBackgroundColor2.
                            switch (paymentMethodType)
                            {
                                case 1:
                                    PaintColoredRow(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight, itemBackgroundColor1, itemForegroundColor);
                                    break;
                                case 2:
                                    PaintColoredRow(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight, itemBackgroundColor2, itemForegroundColor);
                                    break;
                                case 3:
                                    PaintColoredRow(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight, itemBackgroundColor3, itemForegroundColor);
                                    break;
                            }
                        }
                    }
                    catch
                    {
                        PaintRegularRow(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                    }
                }
            }
        }
    }

    //************************************************************************************
}
