/*
 * Builds the main form's two day-grouped DataGrid views: one for a report's expense items and one
 * for a trip's itinerary items. For expenses, GetAllDatesListSorted collects the distinct item
 * days. RefreshExpenseDataGrid then writes one header row per day, followed by that day's items
 * and a converted day total, and BindExpenseGridStyleAndData sizes the columns, sets the caption
 * and binds the table to dgExpenseItems. For itineraries, ShowItinerary fills dtItinerary from the
 * date and item tables returned by the itinerary logic, and BindGridStyleAndData binds it to
 * dgItineraryItems. The fields dtExpense and dtItinerary must be filled before binding, because
 * GetIsScrollerOn and the per-row icon callbacks read them by DefaultView row index.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using ExpenseSchemeToEntity;
using Fenrofen.General;
using Fenrofen.Classes;
using PellaNex;
using PellaNex.General;
using PellaNex.Fenrofen.BussinessLogic;
using System.Management;
using System.Text;

namespace PellaNex
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the distinct calendar days of the report's items as a sorted ArrayList of
        /// DateTime, skipping personal items unless the check box is on. Days are deduplicated by
        /// using their long-date string as a Hashtable key and are then parsed back, so the time of
        /// day is dropped; for example, items at 09:00 and 18:30 on the same day give one entry at
        /// midnight. Parsing back relies on Convert.ToDateTime reading the current culture's long
        /// date format.
        /// </summary>
        private ArrayList GetAllDatesListSorted(ExpenseSchemeEntity inExpense)
		{
			PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL BL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
			Hashtable DatesHash = new Hashtable();
			bool ShowPersonalItems = cbShowPersonalItems.Checked;
			foreach (DataRow row in inExpense.ExpenseItem.Rows)
			{
				string type = row["Type"].ToString();
				// Type is compared as text against the enum's numeric value, so a personal item
				// stored as that number is left out when the box is unchecked.
				if (type == ((int)eExpenseTypes.Personal).ToString() && !ShowPersonalItems)
				{
					continue;
				}
				DateTime dt = BL.GetDateFromExpenseItemRow((ExpenseSchemeEntity.ExpenseItemRow)row);
				string s1 = dt.ToLongDateString();
				try
				{
					// Only the key set matters; the stored value is an unused empty string.
					if (!DatesHash.Contains(s1))
					{
						DatesHash.Add(s1, "");
					}
				}
				catch { }
			}
			ArrayList DistinctDates = new ArrayList();
			foreach (string s1 in DatesHash.Keys)
			{
				DateTime dt = Convert.ToDateTime(s1);
				DistinctDates.Add(dt);
			}
			// ArrayList.Sort uses DateTime's ordering, so the list runs from the earliest to the
			// latest day, and the caption code reads its first and last entries as the range.
			DistinctDates.Sort();
			return DistinctDates;
		}
		/// <summary>
		/// Rebuilds dtExpense from scratch for the given report and binds it. The column order
		/// matters: column 0 holds the icon value read by MyGetExpenseImageIndexForRow, and
		/// BindExpenseGridStyleAndData pairs column i with ExpenseColumsStatus[i] and
		/// ExpenseColumnResourseNames[i].
		/// </summary>
		void RefreshExpenseDataGrid(ExpenseSchemeEntity inExpense)
		{
			PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL BL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
			dtExpense = new DataTable(EDataTablesList.DtExpense.ToString());
			dtExpense.Columns.Add(new DataColumn(EDataTableExpenseColumns.CategoryIconIndex.ToString(), typeof(string)));
			dtExpense.Columns.Add(new DataColumn(EDataTableExpenseColumns.SubCategory.ToString(), typeof(string)));
			dtExpense.Columns.Add(new DataColumn(EDataTableExpenseColumns.Description.ToString(), typeof(string)));
			dtExpense.Columns.Add(new DataColumn(EDataTableExpenseColumns.ReciptNumber.ToString(), typeof(string)));
			dtExpense.Columns.Add(new DataColumn(EDataTableExpenseColumns.AmountPaidCurrency.ToString(), typeof(string)));
			dtExpense.Columns.Add(new DataColumn(EDataTableExpenseColumns.AmountHomeCurrency.ToString(), typeof(string)));
			dtExpense.Columns.Add("ExpenseID", typeof(string));
			dtExpense.Columns.Add("ExpenseItemID", typeof(string));
			dtExpense.Columns.Add("Type", typeof(int));
			
			// With no report, the empty table is still bound, so the grid shows its columns with
			// no rows, and the caption and status text are cleared.
			if (inExpense == null)
			{
				dgExpenseItems.CaptionText = "";
                BindExpenseGridStyleAndData(dtExpense, false);
				statusBarPanelTrips.Text = "";
				return;
			}
			// The count covers every item row, including personal ones, whatever the check box
			// says.
			statusBarPanelTrips.Text = inExpense.ExpenseItem.Count + " " + rm.GetString("strItemsInTrip");
			Hashtable DatesHash = new Hashtable();
			bool ShowPersonalItems = cbShowPersonalItems.Checked;
			int ICatTripDays = (int)ExpenseItemsCategory.TripDays;
			int IExpPerDay = (int)ExpenseItemsCategory.PerDay;
			int IExpPerItem = (int)ExpenseItemsCategory.PerItem;
			ICatTripDays.ToString();
			IExpPerDay.ToString();
			IExpPerItem.ToString();
			ArrayList DistinctDates = new ArrayList();
			DistinctDates = GetAllDatesListSorted(inExpense);
			// For each day, a header row is added first and its total is filled in after the inner
			// loop; the row is already in the table, so the later write is what the grid shows.
			// The inner loop scans every item for every day, so the work grows with days times
			// items.
			foreach (DateTime DistinctDay in DistinctDates)
			{
				double DaySum = 0;
				DataRow DayDataRow = dtExpense.NewRow();
				DayDataRow[EDataTableExpenseColumns.SubCategory.ToString()] = DistinctDay.ToLongDateString();//this will be the caption
				// The header row's icon cell holds the Day category value, which
				// MyGetExpenseImageIndexForRow turns into the empty icon.
				DayDataRow[EDataTableExpenseColumns.CategoryIconIndex.ToString()] = ((int)ExpenseItemsCategory.Day).ToString();
				DayDataRow[EDataTableExpenseColumns.AmountPaidCurrency.ToString()] = "";
				DayDataRow[EDataTableExpenseColumns.Description.ToString()] = "";
				DayDataRow[EDataTableExpenseColumns.ReciptNumber.ToString()] = "";
				dtExpense.Rows.Add(DayDataRow);
				foreach (DataRow row in inExpense.ExpenseItem.Rows)
				{
					// The first ItemCurrency row matching the item gives its code and rate. An
					// item without one is reported once for each day in the list, because this
					// check runs before the date match.
					string CurrencyCriterie = "ExpenseItem_Id = " + row["ExpenseItem_Id"];
					DataRow[] CurrencyDataRows = inExpense.ItemCurrency.Select(CurrencyCriterie);
					if (CurrencyDataRows.Length == 0)
					{
						MessageBox.Show("No Currency for Item Id: " + row["Id"]);
						continue;
					}
					DataRow CurrencyDataRow = CurrencyDataRows[0];
					DataRow ReciptDataRow = BL.GetReciptRowForExpenseItem(inExpense, (ExpenseSchemeEntity.ExpenseItemRow)row);
					string type = row["Type"].ToString();
					if (type != ((int)eExpenseTypes.Personal).ToString() || ShowPersonalItems)
					{
						// The round trip through the long date string drops the time, so the value
						// compares equal with the midnight DistinctDay built the same way in
						// GetAllDatesListSorted.
						DateTime dt = BL.GetDateFromExpenseItemRow((ExpenseSchemeEntity.ExpenseItemRow)row);
						string s1 = dt.ToLongDateString();
						dt = Convert.ToDateTime(s1);
						if (dt == DistinctDay)
						{
							DataRow itemDataRow = dtExpense.NewRow();
							itemDataRow[EDataTableExpenseColumns.Description.ToString()] = row["Description"].ToString();
							itemDataRow[EDataTableExpenseColumns.CategoryIconIndex.ToString()] = GetIconNumForCatagory(row["Cat"].ToString()).ToString();
							// An empty subcategory falls back to the category name, so the column
							// never shows blank for an item row.
							if (row["SubCat"].ToString() != "")
							{
								itemDataRow[EDataTableExpenseColumns.SubCategory.ToString()] = row["SubCat"].ToString();
							}
							else
							{
								itemDataRow[EDataTableExpenseColumns.SubCategory.ToString()] = row["Cat"].ToString();
							}
							if (Convert.ToBoolean(ReciptDataRow["HasReceipt"]))
							{
								itemDataRow[EDataTableExpenseColumns.ReciptNumber.ToString()] = ReciptDataRow["ReceiptID"];
							}
							else
							{
								itemDataRow[EDataTableExpenseColumns.ReciptNumber.ToString()] = "";
							}
							// The report currency is taken from the first ReportCurrency row; an
							// item's converted amount is shown with this code.
							string HomeCurrency = inExpense.ReportCurrency[0].Code;
							itemDataRow[EDataTableExpenseColumns.AmountPaidCurrency.ToString()] = row["Amount"].ToString() + " " + CurrencyDataRow["Code"];
							// The converted value, not the paid amount, is added to DaySum, so the
							// day total is in the report currency even when items were paid in
							// different currencies.
							double ConvertedValue = ExpenseGlobalFunctions.ConvertCurrencyValueForSpecificItem(inExpense, Convert.ToDouble(row["Amount"]),
							Convert.ToDouble(CurrencyDataRow["Rate"]), true);
							itemDataRow[EDataTableExpenseColumns.AmountHomeCurrency.ToString()] = ConvertedValue.ToString() + " " + HomeCurrency;
							DaySum += ConvertedValue;
							// These hidden columns carry the item's keys and type next to its
							// display text, so a grid row can be traced back to the report.
							itemDataRow["ExpenseItemID"] = row["Id"].ToString();
							itemDataRow["ExpenseID"] = inExpense.ExpenseReport[0].Id;
							itemDataRow["Type"] = row["Type"];
							dtExpense.Rows.Add(itemDataRow);
						}
					}
				}
				// The total is the localized word followed by DaySum's default text; for example,
				// two items converting to 12.5 and 7.5 give the word followed by "20".
				DayDataRow[EDataTableExpenseColumns.AmountHomeCurrency.ToString()] = rm.GetString("strTotal") + " " + DaySum.ToString();
			}
            BindExpenseGridStyleAndData(dtExpense, false);
		}
		/// <summary>
		/// Maps a category name to an image index in ilExpenseCategories. Any name that is none of
		/// the five categories listed here gets 5, the same index used for day header rows.
		/// </summary>
		public int GetIconNumForCatagory(string Catagory)
		{
			int CatIndex = ExpenseGlobalFunctions.GetCategoryIndexFromName(Catagory);
			if (CatIndex == (int)ExpenseItemsCategory.Ground)
			{
				return 0;
			}
			if (CatIndex == (int)ExpenseItemsCategory.Air)
			{
				return 2;
			}
			if (CatIndex == (int)ExpenseItemsCategory.Lodging)
			{
				return 3;
			}
			if (CatIndex == (int)ExpenseItemsCategory.Meal)
			{
				return 4;
			}
			if (CatIndex == (int)ExpenseItemsCategory.Car)
			{
				return 1;
			}
			return 5;
		}

		/// <summary>
		/// Shows the disabled print image when there is no trip or the trip has no items, so the
		/// button's look follows whether there is anything to print.
		/// </summary>
		private void handlePrintItineraryButton(global::Fenrofen.BussinessEntity.Trip inTrip)
		{
			if (inTrip == null || inTrip.PrArrItems.Count == 0)
			{
				tbPrint.ImageIndex=(int)General.EToolBarPictures.DisablePrint;
			}
			else
			{
				tbPrint.ImageIndex=(int)General.EToolBarPictures.Print;
			}
		}

        /// <summary>
        /// Rebuilds dtItinerary for the trip: for each row of the DistinctDates table, a day header
        /// row is written, followed by that day's items sorted by time. It then records the trip's
        /// first and last dates and binds the table.
        /// </summary>
        void ShowItinerary(global::Fenrofen.BussinessEntity.Trip inTrip)
        {
            handlePrintItineraryButton(inTrip);
            global::Fenrofen.BussinessLogic.ManagerItineraryBL iMananger = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
            ds = new DataSet("showItinerary");
            ds = iMananger.GetItinerary(inTrip);
            dtItinerary = new DataTable(EDataTablesList.DtItinerary.ToString());
            dtItinerary.Columns.Add(new DataColumn(EDataTableItineraryColumns.IconIndex.ToString(), typeof(string)));
            dtItinerary.Columns.Add(new DataColumn(EDataTableItineraryColumns.Time.ToString(), typeof(string)));
            dtItinerary.Columns.Add(new DataColumn(EDataTableItineraryColumns.Description.ToString(), typeof(string)));
            dtItinerary.Columns.Add(new DataColumn(EDataTableItineraryColumns.Note.ToString(), typeof(string)));
            dtItinerary.Columns.Add(new DataColumn(EDataTableItineraryColumns.Alarm.ToString(), typeof(string)));
            dtItinerary.Columns.Add(new DataColumn(EDataTableItineraryColumns.ItemId.ToString(), typeof(string)));
            dtItinerary.Columns.Add(new DataColumn(EDataTableItineraryColumns.ItemType.ToString(), typeof(string)));
            // The header row leaves the icon, note and alarm cells empty; the icon and note
            // callbacks rely on that to tell header rows from item rows.
            foreach (DataRow dtRow in ds.Tables[EDataTablesList.DistinctDates.ToString()].Rows)
            {
                newRow = dtItinerary.NewRow();
                DateTime day = Convert.ToDateTime(dtRow[EDataTableItineraryColumns.Date.ToString()]);
                newRow[EDataTableItineraryColumns.Time.ToString()] = "";

                // Only the header row for today's date gets the localized suffix after the full
                // date.
                if ((day.Date == DateTime.Now.Date))
                {
                    newRow[EDataTableItineraryColumns.Description.ToString()] = day.ToString("D") + " (" + rm.GetString("strToday") + ")";
                }
                else
                {
                    newRow[EDataTableItineraryColumns.Description.ToString()] = day.ToString("D");
                }

                dtItinerary.Rows.Add(newRow);
                // Items are matched by comparing their Date column to the day's "D" text, so the
                // item table must store dates in that same format; Select's second argument sorts
                // the matches by Time.
                DataRow[] sorted_drRow = ds.Tables[EDataTablesList.ItineraryItems.ToString()].Select("Date='" + day.ToString("D") + "'", EDataTableItineraryColumns.Time.ToString());
                for (int i = 0; i < sorted_drRow.Length; i++)
                {
                    newRow = dtItinerary.NewRow();

                    newRow[EDataTableItineraryColumns.IconIndex.ToString()] = sorted_drRow[i][EDataTableItineraryColumns.IconIndex.ToString()];
                    // Time is reformatted with the shared hours format; a value that does not
                    // parse as a date throws here.
                    newRow[EDataTableItineraryColumns.Time.ToString()] = Convert.ToDateTime(sorted_drRow[i][EDataTableItineraryColumns.Time.ToString()]).ToString(GlobalFunctions.gHoursFormat);
                    newRow[EDataTableItineraryColumns.Description.ToString()] = sorted_drRow[i][EDataTableItineraryColumns.Description.ToString()];
                    // Note and Alarm are cast to bool, and when true the flag itself is copied, so
                    // the string cell holds "True". It stays empty otherwise, and that emptiness
                    // is what the note and alarm icon callbacks test.
                    if ((bool)sorted_drRow[i][EDataTableItineraryColumns.Note.ToString()] == true)
                    {
                        newRow[EDataTableItineraryColumns.Note.ToString()] = sorted_drRow[i][EDataTableItineraryColumns.Note.ToString()];
                    }
                    if ((bool)sorted_drRow[i][EDataTableItineraryColumns.Alarm.ToString()] == true)
                    {
                        newRow[EDataTableItineraryColumns.Alarm.ToString()] = sorted_drRow[i][EDataTableItineraryColumns.Alarm.ToString()];
                    }
                    newRow[EDataTableItineraryColumns.ItemId.ToString()] = sorted_drRow[i][EDataTableItineraryColumns.ItemId.ToString()];
                    newRow[EDataTableItineraryColumns.ItemType.ToString()] = sorted_drRow[i][EDataTableItineraryColumns.ItemType.ToString()];
                    dtItinerary.Rows.Add(newRow);
                }

            }
            //set the current startDateTime and EndDateTime of the trip
            if (ds.Tables[EDataTablesList.DistinctDates.ToString()].Rows.Count > 0)
            {
                // The first column of the first and last DistinctDates rows are taken as the start
                // and end; with no dates both become null.
                mCurrentItineraryStartDate = ds.Tables[EDataTablesList.DistinctDates.ToString()].Rows[0][0];
                mCurrentItineraryEndDate = ds.Tables[EDataTablesList.DistinctDates.ToString()].Rows[ds.Tables[EDataTablesList.DistinctDates.ToString()].Rows.Count - 1][0];

            }
            else
            {
                mCurrentItineraryStartDate = null;
                mCurrentItineraryEndDate = null;
            }
            BindGridStyleAndData(dtItinerary);
        }

        /// <summary>
        /// Sets the expense grid's caption and column styles, then binds dt. The caption is the
        /// report name, truncated to fit left of the check box, followed by the date range; for
        /// example, three days give "(first  -  last)" and one day gives "(day)".
        /// </summary>
        private void BindExpenseGridStyleAndData(DataTable dt, bool KeepOldWidth)
        {
            if ((dt != null) || (dt.Rows.Count > 0))
            {
                FixNoExpenseLabel();

                // A value of -1 in _LastOpenedExpense means no report is open, and the caption is
                // left as it is.
                if (_LastOpenedExpense != -1)
                {
                    ExpenseSchemeEntity expense = (ExpenseSchemeEntity)Expenses[_LastOpenedExpense];
                    ArrayList DistinctDates = GetAllDatesListSorted(expense);
                    string dateString = "";
                    if (DistinctDates.Count == 1)
                    {
                        dateString += "(" + ((DateTime)DistinctDates[0]).ToShortDateString() + ")";
                    }
                    if (DistinctDates.Count > 1)
                    {
                        dateString += "(" + ((DateTime)DistinctDates[0]).ToShortDateString();
                        dateString += "  -  " + ((DateTime)DistinctDates[DistinctDates.Count - 1]).ToShortDateString() + ")";
                    }

                    double textWidth = GlobalFunctions.CalculateTextWidth(dateString, dgExpenseItems.CaptionFont);
                    // Room for the name is the check box's left edge less the date text and a
                    // 10-pixel gap; for example, 400 - 120 - 10 = 270 pixels. A value of zero or
                    // less shows only the dates.
                    double DatesLableRight = cbShowPersonalItems.Left - textWidth - 10;
                    if (DatesLableRight > 0)
                    {
                        dgExpenseItems.CaptionText = GlobalFunctions.GetTruncatedText((int)DatesLableRight, expense.ExpenseReport[0].Name, dgExpenseItems.CaptionFont) + " " + dateString;
                    }
                    else
                    {
                        dgExpenseItems.CaptionText = dateString;
                    }
                }
            }

            DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
            dataGridTableStyle.MappingName = EDataTablesList.DtExpense.ToString();
            dataGridTableStyle.RowHeadersVisible = false;

            int currentexpenseColumnsCount = dt.Columns.Count;
            // The icon and receipt columns get fixed widths and are removed from the equal share.
            // When the receipt column is hidden it is not counted as visible, so only the icon is
            // subtracted. For example, a 600-pixel grid with no scroll bar, a 17-pixel icon, a
            // 30-pixel receipt and 6 visible columns gives (600 - 17 - 30) / 4 = 138.
            int numberOfColumnToEquallyStretsh = 2;

            bool isScrollOn = GetIsScrollerOn(dgExpenseItems);
            int scrollBarWidth = 0;
            if (isScrollOn)
                scrollBarWidth = 16;
            // tempColumnSumWidths tracks the width still free; every visible column but the last
            // subtracts its width, and the last takes whatever remains, so the columns fill the
            // grid exactly.
            int tempColumnSumWidths = dgExpenseItems.Width - scrollBarWidth;


            int visibleColumns = 0;
            for (int i = 0; i < ExpenseColumsStatus.Length; i++)
            {
                if (ExpenseColumsStatus[i] != eColumnStatus.Not_Visible) visibleColumns++;
            }
            
            int cellIconWidth = ilExpenseCategories.Images[0].Size.Width + 1;
            int hardCodedReceiptWidth = 30;
            if (ExpenseColumsStatus[(int)EDataTableExpenseColumns.ReciptNumber] == eColumnStatus.Not_Visible)
            {
                hardCodedReceiptWidth = 0;
                numberOfColumnToEquallyStretsh--;
            }
            int currentItineraryColumnWidth = (dgExpenseItems.Width - scrollBarWidth - cellIconWidth - hardCodedReceiptWidth) / (visibleColumns - numberOfColumnToEquallyStretsh);


            // The highest visible index is the column that absorbs the leftover width.
            int lastNotHideColumnIndex = 0;
            for (int i = 0; i < ExpenseColumsStatus.Length; i++)
            {
                if (ExpenseColumsStatus[i] != eColumnStatus.Not_Visible) lastNotHideColumnIndex = i;
            }

            for (int i = 0; i < ExpenseColumsStatus.Length; i++)
            {
                if (i == 0)
                {
                    DataGridIconOnlyColumn iconColumn = new DataGridIconOnlyColumn(ilExpenseCategories, new delegateGetIconIndexForRow(MyGetExpenseImageIndexForRow), new delegateGetRowBackgroundColor(ExpenseGridGetBackgroundColor), new delegateIsHeaderRow(ExpenseGridHeaderRow));
                    iconColumn.HeaderText = "  ";
                    iconColumn.MappingName = dt.Columns[i].ColumnName;
                    iconColumn.Width = cellIconWidth = ilExpenseCategories.Images[0].Size.Width + 1;
                    iconColumn.TextBox.AccessibleRole = AccessibleRole.None;
                    dataGridTableStyle.GridColumnStyles.Add(iconColumn);
                    iconColumn.WidthChanged += new EventHandler(iconColumn_WidthChanged);

                    tempColumnSumWidths = tempColumnSumWidths - iconColumn.Width;
                }
                else if (i >= 1)
                {//not Icon column
                    ExpenseColoredDataGridTextBoxColumn finalTabStyle;

                    // A width the user already set is read from the current style, matched by
                    // column name. When the grid has no style yet, the index error is caught and
                    // -1 is kept.
                    int savedOldWidth = -1;
                    try
                    {
                        if (dgExpenseItems.TableStyles[0].GridColumnStyles.Contains(dt.Columns[i].ColumnName))
                        {
                            savedOldWidth = dgExpenseItems.TableStyles[0].GridColumnStyles[dt.Columns[i].ColumnName].Width;
                        }
                    }
                    catch { }
                    if (ExpenseColumsStatus[i] != eColumnStatus.Not_Visible)
                    {
                        finalTabStyle = new ExpenseColoredDataGridTextBoxColumn();
                        finalTabStyle.HeaderText = rm.GetString(ExpenseColumnResourseNames[i]);
                        if (dt.Columns[i].ColumnName == EDataTableExpenseColumns.AmountPaidCurrency.ToString() || dt.Columns[i].ColumnName == EDataTableExpenseColumns.AmountHomeCurrency.ToString())
                        {
                            finalTabStyle.Alignment = HorizontalAlignment.Right;
                        }
                        if (dt.Columns[i].ColumnName == EDataTableExpenseColumns.AmountHomeCurrency.ToString())
                        {
                            finalTabStyle.HeaderText = finalTabStyle.HeaderText + ".";
                        }
                        finalTabStyle.MappingName = dt.Columns[i].ColumnName;
                        finalTabStyle.Width = currentItineraryColumnWidth;
                        if (dt.Columns[i].ColumnName == EDataTableExpenseColumns.ReciptNumber.ToString())
                        {
                            finalTabStyle.Width = hardCodedReceiptWidth;
                        }
                        // With KeepOldWidth, earlier widths survive a rebuild, except for the last
                        // visible column, which is set to the remainder below.
                        if (KeepOldWidth && savedOldWidth != -1)
                        {
                            finalTabStyle.Width = savedOldWidth;
                        }
                        finalTabStyle.TextBox.ReadOnly = true;
                        dataGridTableStyle.GridColumnStyles.Add(finalTabStyle);
                        if (i != lastNotHideColumnIndex)
                        {
                            tempColumnSumWidths = tempColumnSumWidths - finalTabStyle.Width;
                        }
                        if (i == lastNotHideColumnIndex)
                        {
                            finalTabStyle.Width = tempColumnSumWidths;
                        }

                        finalTabStyle.WidthChanged += new EventHandler(colorColumn_WidthChanged);
                    }

                }
            }
            // A zero-width column mapped to "UnVisbleExtra" ends the style; dtExpense has no
            // column of that name.
            ExpenseColoredDataGridTextBoxColumn finalExtraColumnTabStyle = new ExpenseColoredDataGridTextBoxColumn();
            finalExtraColumnTabStyle.HeaderText = ("UnVisbleExtra");
            finalExtraColumnTabStyle.MappingName = ("UnVisbleExtra");
            finalExtraColumnTabStyle.Width = 0;
            finalExtraColumnTabStyle.TextBox.ReadOnly = true;
            dataGridTableStyle.GridColumnStyles.Add(finalExtraColumnTabStyle);

            // Old styles are cleared first, since the new style uses the same mapping name as the
            // one already in the grid.
            dgExpenseItems.TableStyles.Clear();
            dataGridTableStyle.AllowSorting = false;
            // Mono ignores the table style's AllowSorting; the grid's own keeps the rows in the
            // table's order, which the item handlers read.
            dgExpenseItems.AllowSorting = false;
            dgExpenseItems.TableStyles.Add(dataGridTableStyle);
            // As in the item grid: no new row, which Mono's grid starts editing in an empty report and fails.
            dt.DefaultView.AllowNew = false;
            UnSelectGridRows(dgExpenseItems);
            dgExpenseItems.DataSource = dt;
        }

        // Under Mono a grid keeps its selected rows when it is given another table, and the next click
        // fails on a row that table lacks: they are unselected while the old table is still shown.
        void UnSelectGridRows(DataGrid inGrid)
        {
            // The condition rechecks DataSource on each pass, and the cast expects a DataTable,
            // which both binders assign.
            for (int i = 0; inGrid.DataSource != null && i < ((DataTable)inGrid.DataSource).DefaultView.Count; i++)
                inGrid.UnSelect(i);
        }


		/// <summary>
		/// Estimates whether the grid will need a vertical scroll bar: two 19-pixel margins plus
		/// row height times the row count of the table being bound, compared with the grid's
		/// height. For example, 20 rows at 17 pixels give 38 + 340 = 378, which is more than a
		/// 350-pixel grid, so the result is true. A grid showing no rows, or any exception, gives
		/// false.
		/// </summary>
		private bool GetIsScrollerOn(DataGrid currentGrid)
        {
            try
            {
                if (currentGrid.VisibleRowCount <= 0)
                    return false;

                int currentmarginTop = 19;
                int currentmarginBottom = 19;
                int heightRow = 17;
                try
                {
                    // The measured first-cell height plus one replaces the 17-pixel default when
                    // it can be read.
                    if (currentGrid.VisibleRowCount > 0)
                        heightRow = currentGrid.GetCellBounds(0, 0).Height+1;
                }
                catch
                { 
              
                }

                int rowCount = 0;

                if (currentGrid == dgExpenseItems)
                {
                    rowCount = dtExpense.Rows.Count;
                }
                if (currentGrid == dgItineraryItems)
                {
                    rowCount = dtItinerary.Rows.Count;
                }


                int resDiff = currentmarginTop + currentmarginBottom + heightRow * rowCount;
                if (resDiff > currentGrid.Height)
                    return true;

                return false;
            }
            catch (Exception exc)
            {
                string s = exc.Message;
                return false;
            }
        }
        
        /// <summary>
        /// Builds the itinerary style by column position, from the dtItinerary field, so it depends
        /// on the column order set in ShowItinerary. Column 0 is the item icon, 1 the 60-pixel
        /// time, 2 the description that fills the rest, 3 and 4 the note and alarm icons, and 5 and
        /// 6 the zero-width item id and type.
        /// </summary>
        void BindGridStyleAndData(DataTable dt)
        {
            DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
            dataGridTableStyle.MappingName = EDataTablesList.DtItinerary.ToString();
            dataGridTableStyle.RowHeadersVisible = false;

            bool isScrollOn = GetIsScrollerOn(dgItineraryItems);
            int scrollBarWidth = 0;
            if (isScrollOn)
                scrollBarWidth = 16;

            
            int currentItineraryColumnNumber = dtItinerary.Columns.Count;
            
            for (int i = 0; i < currentItineraryColumnNumber; i++)
            {
                if (i == 0)
                {
                    DataGridIconOnlyColumn iconColumn = new DataGridIconOnlyColumn(ilItineraryItems, new delegateGetIconIndexForRow(MyGetImageIndexForRow), new delegateGetRowBackgroundColor(ItineraryGridGetBackgroundColor), new delegateIsHeaderRow(ItineraryGridHeaderRow));
                    iconColumn.HeaderText = dtItinerary.Columns[i].ColumnName;
                    iconColumn.MappingName = dtItinerary.Columns[i].ColumnName;
                    iconColumn.Width = ilItineraryItems.Images[0].Size.Width + 1;
                    iconColumn.TextBox.AccessibleRole = AccessibleRole.None;
                    dataGridTableStyle.GridColumnStyles.Add(iconColumn);
                }
                else if (i == 3)
                {
                    DataGridIconOnlyColumn noteColumn = new DataGridIconOnlyColumn(ilItineraryItems, new delegateGetIconIndexForRow(MyGetNoteImageIndexForRow), new delegateGetRowBackgroundColor(ItineraryGridGetBackgroundColor), new delegateIsHeaderRow(ItineraryGridHeaderRow));
                    noteColumn.HeaderText = dtItinerary.Columns[i].ColumnName;
                    noteColumn.MappingName = dtItinerary.Columns[i].ColumnName;
                    noteColumn.Width = ilItineraryItems.Images[0].Size.Width + 1;
                    noteColumn.TextBox.ReadOnly = true;
                    dataGridTableStyle.GridColumnStyles.Add(noteColumn);
                }
                else if (i == 4)
                {
                    DataGridIconOnlyColumn alarmColumn = new DataGridIconOnlyColumn(ilItineraryItems, new delegateGetIconIndexForRow(MyGetAlarmImageIndexForRow), new delegateGetRowBackgroundColor(ItineraryGridGetBackgroundColor), new delegateIsHeaderRow(ItineraryGridHeaderRow)); ;
                    alarmColumn.HeaderText = dtItinerary.Columns[i].ColumnName;
                    alarmColumn.MappingName = dtItinerary.Columns[i].ColumnName;
                    alarmColumn.Width = ilItineraryItems.Images[0].Size.Width + 1;
                    alarmColumn.TextBox.ReadOnly = true;
                    dataGridTableStyle.GridColumnStyles.Add(alarmColumn);
                }
                else if (i == 1)
                {
                    ItineraryColoredDataGridTextBoxColumn timeTabStyle = new ItineraryColoredDataGridTextBoxColumn();
                    timeTabStyle.HeaderText = dtItinerary.Columns[i].ColumnName;
                    timeTabStyle.MappingName = dtItinerary.Columns[i].ColumnName;
                    timeTabStyle.Width = 60;
                    timeTabStyle.TextBox.ReadOnly = true;
                    dataGridTableStyle.GridColumnStyles.Add(timeTabStyle);
                }
                else if (i == 2)
                {
                    ItineraryColoredDataGridTextBoxColumn descripTabStyle = new ItineraryColoredDataGridTextBoxColumn();
                    descripTabStyle.HeaderText = dtItinerary.Columns[i].ColumnName;
                    descripTabStyle.MappingName = dtItinerary.Columns[i].ColumnName;
                    // The description takes the grid's width less 111 pixels for the other visible
                    // columns and less the scroll bar, if one is expected.
                    descripTabStyle.Width = Convert.ToInt32(dgItineraryItems.Size.Width - 111) - scrollBarWidth;
                    dataGridTableStyle.GridColumnStyles.Add(descripTabStyle);
                }
                else if (i == 5)
                {
                    ItineraryColoredDataGridTextBoxColumn descripTabStyle = new ItineraryColoredDataGridTextBoxColumn();
                    descripTabStyle.HeaderText = dtItinerary.Columns[i].ColumnName;
                    descripTabStyle.MappingName = dtItinerary.Columns[i].ColumnName;
                    descripTabStyle.Width = 0;
                    descripTabStyle.TextBox.ReadOnly = true;
                    dataGridTableStyle.GridColumnStyles.Add(descripTabStyle);
                }
                else if (i == 6)
                {
                    ItineraryColoredDataGridTextBoxColumn descripTabStyle = new ItineraryColoredDataGridTextBoxColumn();
                    descripTabStyle.HeaderText = dtItinerary.Columns[i].ColumnName;
                    descripTabStyle.MappingName = dtItinerary.Columns[i].ColumnName;
                    descripTabStyle.Width = 0;
                    descripTabStyle.TextBox.ReadOnly = true;
                    dataGridTableStyle.GridColumnStyles.Add(descripTabStyle);
                }
            }

            dgItineraryItems.TableStyles.Clear();
            dgItineraryItems.TableStyles.Add(dataGridTableStyle);
            // The grid adds no rows. Under Mono a grid that allows one starts editing it when an
            // empty trip's grid gets the focus, and fails.
            dtItinerary.DefaultView.AllowNew = false;
            UnSelectGridRows(dgItineraryItems);
            dgItineraryItems.DataSource = dtItinerary;
        }
        /// <summary>
        /// Returns the stored icon index for item rows. Header rows have an empty icon cell and get
        /// 9.
        /// </summary>
        public int MyGetImageIndexForRow(int row)//Icon
        {
            if ((dtItinerary.DefaultView[row][0].ToString()) != "")
            {
                return Convert.ToInt32(dtItinerary.DefaultView[row][0]);
            }
            return 9;//Empty icon !
        }
        /// <summary>
        /// Every row except a day header parses its icon cell as the image index; header rows,
        /// which hold the Day category value, get 5.
        /// </summary>
        public int MyGetExpenseImageIndexForRow(int row)
        {
            if ((dtExpense.DefaultView[row][0].ToString()) != ((int)ExpenseItemsCategory.Day).ToString())
            {
                return Convert.ToInt32(dtExpense.DefaultView[row][0]);
            }
            return 5;//Empty icon !
        }
        /// <summary>
        /// A row with note text gets image 7. An item row without a note has a time and returns -1.
        /// A day header has no time and gets 9.
        /// </summary>
        public int MyGetNoteImageIndexForRow(int row)//Notes
        {
            if ((dtItinerary.DefaultView[row][3].ToString()) != "")
            {
                return 7;
            }
            if ((dtItinerary.DefaultView[row][1].ToString()) != "")
            {
                return -1;
            }
            return 9;//Empty icon !
        }
        /// <summary>
        /// Follows the same rule as the note column, using the alarm cell (column 4) and image 8.
        /// </summary>
        public int MyGetAlarmImageIndexForRow(int row)
        {
            if ((dtItinerary.DefaultView[row][4].ToString()) != "")
            {
                return 8;
            }
            if ((dtItinerary.DefaultView[row][1].ToString()) != "")
            {
                return -1;
            }
            return 9;//Empty icon !
        }
    }
}
