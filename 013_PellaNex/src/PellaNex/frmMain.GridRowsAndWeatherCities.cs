/*
 * Handles the main form's grid rows, its toolbar commands for adding and deleting trips and
 * itinerary items, and the weather panel. Both grids read rows from dtItinerary or dtExpense: the
 * colour and header helpers classify a row by its first cell, and the double-click handlers find
 * the matching entity in Trips or Expenses and open an edit dialog on it. In the weather panel,
 * five city controls share one enter handler and one leave handler, and those handlers use
 * PrLastIndexHandled to decide which control to repaint. Entering a city refills the five forecast
 * controls from the Weathers list through UpdateForecastControls. GetMainForecastString builds the
 * same forecast as text and bitmaps for printing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using Microsoft.Win32;
using System.Resources;
using System.Globalization;
using System.Data;
using PellaNex.Classes;



namespace PellaNex
{
    /// <summary>
    /// Main Form
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Color Handling
        /// <summary>
        /// Rows with an empty first cell are header rows (see ItineraryGridHeaderRow) and get the
        /// darker colour, as in the grid's text columns. All other rows get the lighter one.
        /// </summary>
        public Color ItineraryGridGetBackgroundColor(int row)
        {
            Color cWihtItems = Color.FromArgb(179, 192, 208);
            Color cNoItems = Color.FromArgb(236, 240, 243);
            // The check reads the grid's DefaultView rather than the table itself, so row is a
            // position in the grid's current sort and filter. For example, a row whose first cell
            // holds an id gets (236, 240, 243).
            if (dtItinerary.DefaultView[row][0].ToString() != "")
                return cNoItems;
            else return cWihtItems;
        }

        public Color ExpenseGridGetBackgroundColor(int row)
        {
            Color cHeader = Color.FromArgb(136, 151, 181);
            Color VatColor = Color.FromArgb(222, 255, 222);
            Color ItemColor = Color.FromArgb(255, 255, 222);
            Color SubTotalColor = Color.FromArgb(222, 231, 255);

            // A first cell equal to the Header value, written as an integer string, marks a header
            // row. For every other row the colour comes from the numeric Type column.
            if (dtExpense.DefaultView[row][0].ToString() != ((int)PellaNex.General.ExpenseCellSource.Header).ToString())
            {
                int type = Convert.ToInt32(dtExpense.DefaultView[row]["Type"]);
                switch (type)
                {
                    case (int)PellaNex.General.ExpenseCellSource.Vat:
                        return VatColor;
                    case (int)PellaNex.General.ExpenseCellSource.Item:
                        return ItemColor;
                    case (int)PellaNex.General.ExpenseCellSource.Subtotal:
                        return SubTotalColor;
                }
            }
            else
                return cHeader;

            // Reached when Type matches none of the three cases; this is the row that the trailing
            // remark calls Total.
            return Color.White; // Total

        }
        #endregion

        /// <summary>
        /// This uses the same empty-first-cell rule that ItineraryGridGetBackgroundColor uses to
        /// choose the header colour, so the two methods must change together.
        /// </summary>
        public bool ItineraryGridHeaderRow(int row)
        {
            if (dtItinerary.DefaultView[row][0].ToString() == "")
                return true;
            else return false;

        }

        /// <summary>
        /// Mirrors the test in ExpenseGridGetBackgroundColor, so a row counts as a header here
        /// exactly when it gets the header colour there.
        /// </summary>
        public bool ExpenseGridHeaderRow(int row)
        {
            if (dtExpense.DefaultView[row][0].ToString() == ((int)PellaNex.General.ExpenseCellSource.Header).ToString())
                return true;
            else return false;

        }

        /// <summary>
        /// Under Mono a grid with no rows fails on a key that moves its current cell (Tab, the
        /// arrows, Home, End, the page keys): in an empty report's or trip's grid they do nothing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            DataGrid grid = Control.FromHandle(msg.HWnd) as DataGrid;
            // Masking with KeyCode drops the modifier bits, so Shift+Tab is caught as well as Tab.
            // PageUp through Down is a contiguous run of the Keys enum: PageUp, PageDown, End,
            // Home, Left, Up, Right, Down.
            Keys key = keyData & Keys.KeyCode;
            // The cast assumes the DataSource of either grid is a DataTable whenever it is set.
            // Returning true marks the key as handled, so the grid never sees it.
            if ((grid == dgExpenseItems || grid == dgItineraryItems) && (grid.DataSource == null || ((DataTable)grid.DataSource).DefaultView.Count == 0)
                && (key == Keys.Tab || (key >= Keys.PageUp && key <= Keys.Down)))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void pbNewFile_Click(object sender, System.EventArgs e)
        {
            //if itinerary unsaved, ask user if he wants to save it
            DialogResult temp = HandleSaveFile();
            // Cancel from the save prompt leaves the current trip untouched and creates nothing.
            if (temp == DialogResult.Cancel) return;

            //save the current items in a variable so we can compare it to the new item's name
            System.Collections.ArrayList AlreadyTakenNameArr = GetItineraryNamesUserCannotUse(null, false);

            //create an item with a name we can use
            frmNewItinerary frmNewItinerary = new frmNewItinerary(AlreadyTakenNameArr);
            // The dialog gets the names already in use so that it can refuse a duplicate trip
            // name.
            System.Windows.Forms.DialogResult TripResult = frmNewItinerary.ShowDialog();
            RefreshAllPanels();

            if (TripResult == DialogResult.OK)
            {
                // Cleared before the new trip is added and shown.
                mLoad = false;



                global::Fenrofen.BussinessEntity.Trip tempTrip = frmNewItinerary.PrItinerary;

                Trips.Add(tempTrip);
                // Trips is kept in name order. The new trip's id is stored as the last opened trip
                // before the list is rebuilt, and _LastOpenedTrip is then used as the index of the
                // row to select.
                Trips.Sort(new Classes.ItineraryNameComparer());

                global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip = tempTrip.PrTripId;
                PopulateListTrips();

                //show it is selected
                this.listTrips.Items[this._LastOpenedTrip].Selected = true;

                EnableNewItems(true);
                this.RefreshdgItineraryItemsAndItineraryDetails(tempTrip);
                ShowItinerary(tempTrip);	//set data to view

                // With auto-generation on, the context-menu handler for generating an expense
                // report is reused. CurrentItineraryItemRightClicked is pointed at the new trip
                // first, because that handler works on the right-clicked item and is called here
                // with no sender.
                if (global::Fenrofen.BussinessEntity.GlobalExpenseEntity.PrAutoGenerateExpenseReport)
                {
                    CurrentItineraryItemRightClicked = listTrips.Items[_LastOpenedTrip];
                    mitListGenerateExpense_Click(null, null);
                }

                //set user name in global entity

                //povide data for exp. report				
                try
                {
                    // Creator name and email are filled from the new trip only while they are
                    // still empty, so earlier values are kept. The empty catch means a missing
                    // creator leaves them blank without stopping the method.
                    if (global::Fenrofen.BussinessEntity.GlobalEntity.PrCreatorName.Length == 0)
                        global::Fenrofen.BussinessEntity.GlobalEntity.PrCreatorName = global::Fenrofen.General.GlobalFunctions.BuildName(frmNewItinerary.PrItinerary.PrCreator);
                    if (global::Fenrofen.BussinessEntity.GlobalEntity.PrCreatorEmail.Length == 0)
                        global::Fenrofen.BussinessEntity.GlobalEntity.PrCreatorEmail = frmNewItinerary.PrItinerary.PrCreator.PrEmailAddress;
                }
                catch
                {
                }
            }

            // The labels are reset and the panels refreshed whether or not the dialog returned OK.
            lblNoItineraryItemsTop.Text = rm.GetString("strlblNoItineraryItemsEnable");
            lblNoItineraryItemsBottom.Text = rm.GetString("strlblNoItineraryItemsEnableBottom");
            lblNoItineraryItemsTop.Refresh();
            lblNoItineraryItemsBottom.Refresh();

            RefreshAllPanels();

            // The dialog is disposed only at the end, because its PrItinerary is read above after
            // the dialog has closed.
            frmNewItinerary.Dispose();
        }

        private void pbDeleteFile_Click(object sender, System.EventArgs e)
        {
            // The id is read before the save prompt, while the selection is known. This line needs
            // a selected trip, because SelectedItems[0] fails when nothing is selected.
            string tripIDBefore = ((global::Fenrofen.BussinessEntity.Trip)Trips[this.listTrips.SelectedItems[0].Index]).PrTripId;

            //if itinerary unsaved, ask user if he wants to save it
            DialogResult res = HandleSaveFile();
            if (res == DialogResult.Cancel) return;
            // The delete confirmation is asked only when the save prompt returns OK. For any other
            // result except Cancel it is skipped, and mAskToDelete is set back to true for the
            // next delete.
            if (res == DialogResult.OK)
                mAskToDelete = true;
            else mAskToDelete = false;

            if (mAskToDelete)
            {
                // Button2 makes No the default, so pressing Enter keeps the trip.
                DialogResult result = MessageBox.Show(rm.GetString("strmbWantToDelete") + " " + "\"" + this.listTrips.SelectedItems[0].SubItems[(int)eListTripsSubItems.FileName].Text + "\"? ", rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.No)
                    return;
            }
            else mAskToDelete = true;


            try
            {
                //we want to delete from the database
                global::Fenrofen.BussinessLogic.ManagerItineraryBL newMan = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
                // The trip is removed only if its id is still found in Trips.
                if (newMan.GetTripFromTripsArrayByID(Trips, tripIDBefore) != null)
                {
                    int intSelIndex = this.listTrips.SelectedItems[0].Index;
                    // The list view and Trips are removed at the same index, so the two must stay
                    // parallel, with row n of listTrips belonging to Trips[n].
                    this.listTrips.Items.RemoveAt(intSelIndex);

                    global::Fenrofen.BussinessEntity.Trip objTrip = (global::Fenrofen.BussinessEntity.Trip)Trips[intSelIndex];
                    Trips.RemoveAt(intSelIndex);

                    global::Fenrofen.BussinessLogic.ManagerItineraryBL delMan = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
                    // Removes the trip from storage through the business layer, after it has left
                    // the in-memory list.
                    delMan.DeleteTrip(objTrip);
                }
                // No trip is open after a delete: the last-opened markers are cleared, and a blank
                // Trip is shown so that the detail panels empty.
                this._LastOpenedTrip = -1;
                global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip = null;
                ShowItinerary(new global::Fenrofen.BussinessEntity.Trip());
                dgItineraryItems.CaptionText = "";
                EnableNewItems(false);
                // With no selection left, the no-items labels are shown; otherwise they are
                // hidden.
                if (this.listTrips.SelectedItems.Count == 0)
                {
                    lblNoItineraryItemsTop.Visible = true;
                    lblNoItineraryItemsBottom.Visible = true;

                    lblNoItineraryItemsTop.Refresh();
                    lblNoItineraryItemsBottom.Refresh();
                }
                else
                {
                    lblNoItineraryItemsTop.Visible = false;
                    lblNoItineraryItemsBottom.Visible = false;

                    lblNoItineraryItemsTop.Refresh();
                    lblNoItineraryItemsBottom.Refresh();
                }
                SetNoItineraryItemsLabelText();


            }
            catch (Exception ex)
            {
                // Any failure above is shown in a message box instead of propagating, so the list
                // and Trips may stay as they were when the error happened.
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #region Expense

        /// <summary>
        /// Searches every expense entity for the report whose first ExpenseReport row has the id
        /// ExpenseID, then searches that report's item rows for ItemID. On a hit the report's Name
        /// is written to expeseId and the row is returned; if nothing matches, null is returned and
        /// expeseId keeps its old value.
        /// </summary>
        private DataRow GetExpenseItemDataRowFromID(string ExpenseID, string ItemID, ref string expeseId)
        {
            //Expenses is an ArrayList of Expense Entities. we go through the entities and find the id
            for (int exp_ind = 0; exp_ind < Expenses.Count; exp_ind++)
                if (((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[exp_ind]).ExpenseReport[0].Id == ExpenseID)
                {
                    for (int Expense_item = 0; Expense_item < ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[exp_ind]).ExpenseItem.Rows.Count; Expense_item++)
                        if (((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[exp_ind]).ExpenseItem.Rows[Expense_item]["Id"].ToString() == ItemID)
                        {
                            expeseId = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[exp_ind]).ExpenseReport[0].Name;
                            return ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[exp_ind]).ExpenseItem.Rows[Expense_item];
                        }
                }

            return null;

        }

        private void dgExpenseItems_DoubleClick(object sender, System.EventArgs e)
        {
            // A CurrentRowIndex of -1 means the grid has no current row.
            if (dgExpenseItems.CurrentRowIndex == -1) return;

            DataRow itemrow = null;
            int ExpenseIndex = -1;
            try
            {
                // The ids are taken from dtExpense.Rows at the grid's current index, so this
                // relies on the grid rows and the table rows being in the same order.
                string ExpenseItemid = dtExpense.Rows[dgExpenseItems.CurrentRowIndex]["ExpenseItemID"].ToString();


                if (dtExpense != null)
                {
                    String tripID = dtExpense.Rows[dgExpenseItems.CurrentRowIndex]["ExpenseID"].ToString();


                    // Finds the expense entity for the row and, inside it, the item row with the
                    // same id. Without a break, the last matching item wins. Any exception during
                    // the lookup is swallowed, and the method then ends at the null check below.
                    for (int i = 0; i < Expenses.Count; i++)
                        if (((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[i]).ExpenseReport[0].Id == tripID)
                        {
                            ExpenseIndex = i;
                            for (int j = 0; j < ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[i]).ExpenseItem.Rows.Count; j++)
                            {

                                if (((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[i]).ExpenseItem.Rows[j]["Id"].ToString() == ExpenseItemid)
                                {
                                    itemrow = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[i]).ExpenseItem.Rows[j];
                                }

                            }
                        }
                }
            }
            catch { }
            if (itemrow == null)
                return;

            string dtID = itemrow["ExpenseItem_Id"].ToString();
            // Starts from a new, detached receipt row and replaces it with the last receipt linked
            // to the item through ExpenseItem_Id. An item without a receipt therefore hands the
            // dialog an empty row to fill in.
            DataRow ReceiptItem = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).Receipt.NewRow();
            for (int j = 0; j < ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).Receipt.Rows.Count; j++)
            {

                if (((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).Receipt.Rows[j]["ExpenseItem_Id"].ToString() == dtID)
                {
                    ReceiptItem = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).Receipt.Rows[j];
                }

            }

            // The currency override row is chosen with the same rule: the last linked ItemCurrency
            // row, or a new detached row.
            DataRow ChangedCurrencyItem = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).ItemCurrency.NewRow();
            for (int j = 0; j < ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).ItemCurrency.Rows.Count; j++)
            {

                if (((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).ItemCurrency.Rows[j]["ExpenseItem_Id"].ToString() == dtID)
                {
                    ChangedCurrencyItem = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).ItemCurrency.Rows[j];
                }

            }


            //pass expense to Expense Item
            FrmExpenseItem frmExpenseItem = new FrmExpenseItem(((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]), ref itemrow, ref ReceiptItem, ref ChangedCurrencyItem, ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]).Receipt);
            // The rows are passed by ref together with the Receipt table, so the dialog edits the
            // rows that belong to the entity.
            DialogResult result = frmExpenseItem.ShowDialog();
            RefreshAllPanels();
            frmExpenseItem.Dispose();

            // Only OK marks the open expense report as changed and redraws it.
            if (result == DialogResult.OK)
            {
                //indicate on the user
                _IsLastOpenedExpenseChanged = true;
                ShowExpense(((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[ExpenseIndex]));//refresh view
            }
        }

        #endregion

        #region Weather Update Processes
        private void dgItineraryItems_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.dgItineraryItems.CurrentRowIndex == -1) return;

            frmbaseItineraryItem frm = null;
            string sID;
            string type;

            // Column 6 holds the item type name and column 5 its id. The case strings have to
            // match those type names exactly.
            // Date header rows have no type, and nothing opens for them.
            switch (type = (dgItineraryItems[dgItineraryItems.CurrentRowIndex, 6] as string))
            {
                case "Flight":
                    frm = new frmItineraryFlight(this, false);
                    // The airport list is loaded from the database once, on the first Flight edit,
                    // and kept in dsTravelerInfoAirports. The extra Hidden column is added only on
                    // that first load, so it is never added twice.
                    if (dsTravelerInfoAirports == null)
                    {
                        global::Fenrofen.BussinessLogic.ManagerBL man = new global::Fenrofen.BussinessLogic.ManagerBL();
                        this.dsTravelerInfoAirports = man.getAirportListFromDB();

                        //add one more column. later it will contain info on a hiden state of airports
                        dsTravelerInfoAirports.Tables[0].Columns.Add(new DataColumn("Hidden", typeof(string)));
                    }
                    //as a dataset
                    ((frmItineraryFlight)frm).AirPortsDS = dsTravelerInfoAirports;
                    break;
                case "Hotel":
                    frm = new frmItineraryHotel(false);
                    break;
                case "Meeting":
                    frm = new frmItineraryMeeting(false);
                    break;
                case "CarRent":
                    frm = new frmItineraryCar(false);
                    break;
                case "Train":
                    frm = new frmItineraryTrain(false);
                    break;
                case "Cruise":
                    frm = new frmItineraryCruise(false);
                    break;
            }
            // A null frm means the row's type matched no case, for example a date header row, so
            // nothing opens.
            if (frm != null)
            {
                sID = (string)dgItineraryItems[dgItineraryItems.CurrentRowIndex, 5];
                frm.PrItemId = sID;
                // The item is tied to the trip selected in listTrips, so a trip must be selected
                // when a row is double-clicked.
                frm.PrTripIndex = listTrips.SelectedItems[0].Index;
                frm.PrIsNewItem = false;
                frm.MyParent = this;
                frm.PrSelectedItineraryItem = GetSelectedItineraryItem();
                frm.ShowDialog();
                RefreshAllPanels();


                // An Ignore result shows the same dialog a second time and then disposes it,
                // without going through HandleFormDialogResult. Every other result is passed to
                // HandleFormDialogResult.
                if (((System.Enum)frm.DialogResult).Equals((DialogResult.Ignore)))
                {
                    frm.ShowDialog();
                    RefreshAllPanels();
                    frm.Dispose();
                }
                else
                    HandleFormDialogResult(frm, false);
            }

        }


        private void CityControlClicked(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// A public way to highlight a city control: the control goes in as the sender, with no
        /// event arguments.
        /// </summary>
        public void CityControlEnterFocus(ctWeatherperCity ct)
        {
            CityControlEnterFocus(ct, null);
        }

        private void CityControlEnterFocus(object sender, System.EventArgs e)
        {
            // With no weather data loaded there is nothing to show, so focus changes are ignored.
            if (Weathers == null || Weathers.Count == 0)
            {
                return;
            }
            ctWeatherperCity ct1 = (ctWeatherperCity)sender;

            if (this.mActivateWeatherFocusEvents)
            {
                ct1.BackColor = global::Fenrofen.General.GlobalFunctions.clrSubFormBG;
                // PrLastIndexHandled is set to the entered control before each leave call in the
                // loop. CityControlLeaveFocus therefore skips repainting that control but paints
                // every other control blue. Each leave call overwrites the value with the looped
                // control's location, so it is set back afterwards. For example, entering control
                // 2 repaints controls 0, 1, 3 and 4 and keeps control 2 highlighted.
                PrLastIndexHandled = ct1.PrLocationOnForm;

                ctWeatherperCity ctLoop;
                for (int i = 0; i < 5; i++)
                {
                    ctLoop = GetWeatherControlByIndex(i);

                    if (ct1 == ctLoop)
                    {
                        try
                        {
                            // Only the entered control is refilled, from the Weathers entry at its
                            // loop position. An error here, for example when fewer than five
                            // cities are loaded, is ignored.
                            UpdateCityControl(i, (global::Fenrofen.BussinessEntity.Weather)Weathers[i]);
                        }
                        catch
                        {
                        }
                    }
                    CityControlLeaveFocus(ctLoop, null);
                    PrLastIndexHandled = ct1.PrLocationOnForm;
                }

                try
                {
                    // The current city code is stored only after the forecast update returns
                    // without an exception.
                    UpdateForecastControls(ct1.PrCityCode);
                    mCurrentWeatherCityCode = ct1.PrCityCode;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }



                PrLastIndexHandled = ct1.PrLocationOnForm;
                string strTemp = ct1.SetCity;

                // The label shows as much of the city name as fits its width, and the tooltip
                // holds the full name whenever the label is not empty.
                lblWeatherCity.Text = global::Fenrofen.General.GlobalFunctions.GetTruncatedText(lblWeatherCity.Width, strTemp, lblWeatherCity.Font);
                if (lblWeatherCity.Text.Length > 0)
                    toolTip.SetToolTip(lblWeatherCity, strTemp);

            }
        }

        /// <summary>
        /// Holds the form location of the last city control handled. CityControlLeaveFocus compares
        /// against it to avoid repainting the control that is being highlighted.
        /// </summary>
        public int PrLastIndexHandled
        {
            get { return _LastIndexHandled; }
            set { _LastIndexHandled = value; }
        }

        /// <summary>
        /// Fills the five forecast controls for one city, starting at the day GetWeatherStartIndex
        /// picks. Any exception inside the try is swallowed, including the ERROR city code check
        /// below, so the controls stay as they were at that point.
        /// </summary>
        private void UpdateForecastControls(string inCityCode)
        {
            // Update runs on a thread of its own; the rows are shown from the window's thread.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateForecastControls), inCityCode);
                return;
            }
            try
            {
                global::Fenrofen.BussinessLogic.ManagerBL BLWeather = new global::Fenrofen.BussinessLogic.ManagerBL();
                global::Fenrofen.BussinessEntity.Weather objWeather = BLWeather.GetWeatherByCityCode(Weathers, inCityCode);
                // With no low temperatures, or with no usable start day further down, only the
                // first control is kept and it shows the no-weather message.
                if (objWeather.PrLowTemp == null || objWeather.PrLowTemp.Count == 0)
                {
                    SetNullForecastControls();
                    return;
                }
                //get data for forecast panel vor location =0
                int s = Convert.ToInt32(objWeather.PrLocationOnForm);

                if (objWeather.PrCityCode == "ERROR")
                {
                    throw new PellaNex.General.DataLogicException(PellaNex.General.eDataLogicExceptionErrorMessages.Weather_City_Code_Not_Found);
                }
                // The current city code is overwritten from the weather entry only while
                // mUpdatemCurrentWeatherCityCode is set.
                if (this.mUpdatemCurrentWeatherCityCode)
                    this.mCurrentWeatherCityCode = objWeather.PrCityCode;

                //get the correct index
                int intWeatherCorrectStartIndex = GetWeatherStartIndex(objWeather);
                if (intWeatherCorrectStartIndex == -1)
                {
                    SetNullForecastControls();
                    return;
                }

                //then enter in data for the forecast controls
                int intDisplayControlIndex = 0;
                global::Fenrofen.BussinessLogic.ManagerBL objMan = new global::Fenrofen.BussinessLogic.ManagerBL();
                // Dates are counted from the current UTC time moved to the city's local time. For
                // example, the third control shows that local date plus two days.
                DateTime dtCurrent = objMan.CalculateTimeForCityCode(System.DateTime.UtcNow, inCityCode);
                // Each day from the start index to the end of the lists fills the next display
                // control in order. Because GetWeatherDisplayControl accepts indices 0 to 4 only,
                // the lists must hold no more than five days from the start index.
                for (int i = intWeatherCorrectStartIndex; i < objWeather.Pr3charsDay.Count; i++)
                {
                    ctWeatherDisplay objWD = GetWeatherDisplayControl(intDisplayControlIndex);

                    //set Day
                    if (intDisplayControlIndex == 0)
                        objWD.SetDay = global::Fenrofen.General.GlobalFunctions.GetResourceFile().GetString("strToday");
                    else
                        objWD.SetDay = global::Fenrofen.General.GlobalFunctions.ReplaceDAYtoDay(objWeather.Pr3charsDay[i].ToString());

                    //handle temp
                    string strHighTemp = objWeather.PrHighTemp[i].ToString();
                    string strLowTemp = objWeather.PrLowTemp[i].ToString();
                    // Temperatures are kept as received unless the user's scale is "c", in which
                    // case TransformDeg converts them.
                    if (global::Fenrofen.BussinessEntity.GlobalEntity.PrTemperatureScale == "c")//if user chose C then convert
                    {
                        strHighTemp = objMan.TransformDeg((objWeather.PrHighTemp[i]).ToString(), 'c');
                        strLowTemp = objMan.TransformDeg((objWeather.PrLowTemp[i]).ToString(), 'c');
                    }

                    // PrDescriptionID holds resource keys, so each description is looked up in the
                    // resource file in the user's language.
                    objWD.SetDesc = global::Fenrofen.General.GlobalFunctions.GetResourceFile().GetString((string)objWeather.PrDescriptionID[i]);
                    objWD.SetMaxTemp = strHighTemp;
                    objWD.SetMinTemp = strLowTemp;
                    //store localeformat property in a variable
                    System.Globalization.CultureInfo enLocaleFormat;
                    // The date is formatted with en-US, so the month abbreviation does not depend
                    // on the machine's culture. For example, 5 March gives "Mar 05".
                    enLocaleFormat = new System.Globalization.CultureInfo("en-US");
                    string strDate = dtCurrent.AddDays((double)(intDisplayControlIndex)).ToString("MMM dd", enLocaleFormat);
                    objWD.SetDate = strDate;


                    string path = (PrPlaceOfWeatherGifs + objWeather.PrIconName[i].ToString());
                    // The icon is read from a resource embedded in this assembly, whose name is
                    // the prefix followed by the icon name.
                    Bitmap bmpImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(path));
                    objWD.SetSymbol = bmpImage;
                    objWD.Visible = true;
                    objWD.Refresh();
                    intDisplayControlIndex++;
                }

                //set rest of forecast controls to nothing
                for (int i = intDisplayControlIndex; i < 5; i++)
                {
                    ctWeatherDisplay objWD = GetWeatherDisplayControl(i);
                    objWD.Visible = false;
                    objWD.Refresh();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Prepares the forecast for the first city in Weathers as printable lines and matching
        /// bitmaps in two parallel lists. It returns false when anything fails, for example when
        /// Weathers is empty, and the lists may then hold only part of the forecast.
        /// </summary>
        public bool GetMainForecastString()
        {
            try
            {
                // Function Get Main city's forecast 
                //and passes them to main form formbookmarks
                //for printing.


                //init vars
                MainCityForecastStringDetails.Clear();
                MainCityForecastImageDetails.Clear();
                global::Fenrofen.BussinessLogic.ManagerBL objMan = new global::Fenrofen.BussinessLogic.ManagerBL();

                //get correct city from city control
                ctWeatherperCity firstCityControl = GetWeatherControlByIndex(0);
                // The city code comes from the first Weathers entry, while the printed city name
                // comes from the first city control, so the two have to refer to the same city.
                string strCityCode = ((global::Fenrofen.BussinessEntity.Weather)Weathers[0]).PrCityCode;

                global::Fenrofen.BussinessEntity.Weather objWeather;

                objWeather = objMan.GetWeatherByCityCode(Weathers, strCityCode);
                gcityName = firstCityControl.SetCity;
                //get the correct index
                int intWeatherCorrectStartIndex = GetWeatherStartIndex(objWeather);


                int intDisplayControlIndex = 0;
                for (int i = intWeatherCorrectStartIndex; i < objWeather.Pr3charsDay.Count; i++)
                {
                    // Each line is "day|high/low", for example "Today|75°/60°". A temperature of
                    // "*" is printed without the degree sign.
                    string strPrint = "";//reset string for each line
                    ctWeatherDisplay forecastControl;
                    forecastControl = GetWeatherDisplayControl(intDisplayControlIndex);
                    if (intDisplayControlIndex == 0)
                    {
                        strPrint = global::Fenrofen.General.GlobalFunctions.GetResourceFile().GetString("strToday") + "|";
                    }
                    else
                    {
                        strPrint = global::Fenrofen.General.GlobalFunctions.ReplaceDAYtoDay(objWeather.Pr3charsDay[i].ToString()) + "|";
                    }

                    //handle temp
                    string strHighTemp = objWeather.PrHighTemp[i].ToString();
                    string strLowTemp = objWeather.PrLowTemp[i].ToString();
                    if (global::Fenrofen.BussinessEntity.GlobalEntity.PrTemperatureScale == "c")//if user chose C then convert
                    {
                        strHighTemp = objMan.TransformDeg((objWeather.PrHighTemp[i]).ToString(), 'c');
                        strLowTemp = objMan.TransformDeg((objWeather.PrLowTemp[i]).ToString(), 'c');
                    }
                    //add the degree sign
                    if (strHighTemp != "*") strHighTemp += "°";
                    if (strLowTemp != "*") strLowTemp += "°";
                    strPrint += strHighTemp + "/" + strLowTemp;
                    string path = (PrPlaceOfWeatherGifs + objWeather.PrIconName[i].ToString());
                    Bitmap bmpImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(path));
                    // The string and the bitmap are added together, so index i in both lists
                    // belongs to the same day.
                    MainCityForecastStringDetails.Add(strPrint);
                    MainCityForecastImageDetails.Add(bmpImage);

                    intDisplayControlIndex++;
                }
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Hiding the first control before changing it, then showing it again, means it is redrawn
        /// only once, with the no-weather message.
        /// </summary>
        private void SetNullForecastControls()
        {
            ctWeatherDisplay wd1Day = GetWeatherDisplayControl(0);
            wd1Day.Visible = false;
            wd1Day.Refresh();

            //set label on the first day forecast - telling the user the we don't have a forecast for him
            wd1Day.SetDesc = rm.GetString("strNoWeatherToDisplay");
            wd1Day.SetMaxTemp = "";
            wd1Day.SetMinTemp = "";
            wd1Day.SetDate = "";
            wd1Day.SetDay = "";
            wd1Day.SetSymbol = null;
            wd1Day.Visible = true;
            wd1Day.Refresh();

            for (int i = 1; i < (5); i++)
            {
                ctWeatherDisplay wD = GetWeatherDisplayControl(i);
                wD.Visible = false;
                wD.Refresh();
            }
        }
        /// <summary>
        /// A prefix for embedded resource names. It is joined straight to the icon name with no
        /// separator, so it must already end in one.
        /// </summary>
        public string PrPlaceOfWeatherGifs
        {
            get
            {
                return _PlaceOfWeatherGifs;
            }
        }
        #endregion

        #region Weather City Enter/Leave Focus Handling
        /// <summary>
        /// Makes all five forecast controls visible without changing their contents. Any exception
        /// is passed on to the caller.
        /// </summary>
        public void ShowAllForeCastControls()
        {
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    ctWeatherDisplay objWD = GetWeatherDisplayControl(i);
                    objWD.Show();

                }
            }
            catch (Exception ex)
            {
                String strEx = ex.Message;
                throw;
            }

        }

        /// <summary>
        /// Clears the five forecast controls to single spaces while keeping them visible. It always
        /// returns an empty string, and errors are shown in a message box instead of being thrown.
        /// </summary>
        private string NillForeCastControls()
        {
            string strTemp = "";
            try
            {
                for (int i = 0; i < 5; i++)
                {

                    ctWeatherDisplay objWD = GetWeatherDisplayControl(i);
                    objWD.Visible = true;
                    objWD.SetDate = " ";
                    objWD.SetDay = " ";
                    objWD.SetMaxTemp = " ";
                    objWD.SetMinTemp = " ";
                    objWD.SetSymbol = null;
                    objWD.SetDesc = " ";

                }
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return strTemp;
        }
        /// <summary>
        /// Maps positions 0 to 4 onto the five forecast controls, bounded by the TODAY and
        /// LAST_DAY_OF_FORECAST values of eForeCastControl. An index out of range shows an error
        /// box and returns null, so callers get null instead of an exception.
        /// </summary>
        private ctWeatherDisplay GetWeatherDisplayControl(int inIndexOfControl)
        {
            ctWeatherDisplay ct = null;
            try
            {
                if (inIndexOfControl < (int)eForeCastControl.TODAY || inIndexOfControl > (int)eForeCastControl.LAST_DAY_OF_FORECAST)
                {
                    throw new PellaNex.General.DataLogicException(PellaNex.General.eDataLogicExceptionErrorMessages.ForeCast_Control_Index_Exceeded_bounderies);
                }

                switch (inIndexOfControl)
                {
                    case 0:
                        ct = wd1Day;
                        break;
                    case 1:
                        ct = wd2Day;
                        break;
                    case 2:
                        ct = wd3Day;
                        break;
                    case 3:
                        ct = wd4Day;
                        break;
                    case 4:
                        ct = wd5Day;
                        break;
                    default:
                        throw new PellaNex.General.DataLogicException(PellaNex.General.eDataLogicExceptionErrorMessages.ForeCast_Control_Index_Exceeded_bounderies);
                }

            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ct;
        }
        private void CityControlLeaveFocus(object sender, System.EventArgs e)
        {
            ctWeatherperCity ct1 = (ctWeatherperCity)sender;
            // The control named by PrLastIndexHandled keeps its colour. Every other control is
            // painted blue.
            if (ct1.PrLocationOnForm != this.PrLastIndexHandled)//i dont want to repaint if I am going to paint this control
            {
                ct1.BackColor = global::Fenrofen.General.GlobalFunctions.clrBrightBlueBG;
                ct1.Refresh();
            }
            // The value is always overwritten with this control's location, which is why
            // CityControlEnterFocus sets it back after each call.
            this.PrLastIndexHandled = ct1.PrLocationOnForm;
        }

        #endregion
        #region Events Handling Weather Cities

        /// <summary>
        /// All five city controls share one enter handler and one leave handler, which tell them
        /// apart by the sender.
        /// </summary>
        private void wc1City_Enter(object sender, System.EventArgs e)
        {
            CityControlEnterFocus(sender, e);
        }
        private void wc2City_Enter(object sender, System.EventArgs e)
        {
            CityControlEnterFocus(sender, e);
        }
        private void wc3City_Enter(object sender, System.EventArgs e)
        {
            CityControlEnterFocus(sender, e);
        }
        private void wc4City_Enter(object sender, System.EventArgs e)
        {
            CityControlEnterFocus(sender, e);
        }
        private void wc5City_Enter(object sender, System.EventArgs e)
        {
            CityControlEnterFocus(sender, e);
        }

        private void wc1City_Leave(object sender, System.EventArgs e)
        {
            CityControlLeaveFocus(sender, e);
        }
        private void wc2City_Leave(object sender, System.EventArgs e)
        {
            CityControlLeaveFocus(sender, e);
        }
        private void wc3City_Leave(object sender, System.EventArgs e)
        {
            CityControlLeaveFocus(sender, e);
        }
        private void wc4City_Leave(object sender, System.EventArgs e)
        {
            CityControlLeaveFocus(sender, e);
        }
        private void wc5City_Leave(object sender, System.EventArgs e)
        {
            CityControlLeaveFocus(sender, e);
        }
        #endregion

        #region Itinerary

        private void DeleteItineraryItem(object sender, System.EventArgs e)
        {
            //detete chosen ItineraryItem from the trip

            try
            {
                // Nothing is deleted when the grid shows no columns, has no visible rows or has no
                // data source. A row whose second column is empty is skipped without asking.
                if (dgItineraryItems.VisibleColumnCount == 0) return;
                if ((dgItineraryItems.VisibleRowCount > 0) && (dgItineraryItems.DataSource != null))
                {
                    if (dgItineraryItems[dgItineraryItems.CurrentRowIndex, 1].ToString() != "")
                    {
                        System.Resources.ResourceManager objRM = global::Fenrofen.General.GlobalFunctions.GetResourceFile();
                        string strMessage = objRM.GetString("strDoYouWantToDeleteItineraryItem");
                        string strCaption = objRM.GetString("strWorldMateDesktopCompanion");
                        // No is the default answer, and ServiceNotification shows the box as a
                        // service notification.
                        DialogResult result = MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification);

                        if (result == DialogResult.Yes)
                        {
                            //get the corresponding itinerary item from the trips array
                            //handle items in the table

                            global::Fenrofen.BussinessEntity.Trip refrenceTrip = (global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index];

                            // The count is taken before the removal. The loop removes only the
                            // first item whose id matches the grid row's id, taken from column 5.
                            int intItineraryItemsArrayCount = refrenceTrip.PrArrItems.Count;
                            for (int i = 0; i < intItineraryItemsArrayCount; i++)
                            {
                                String id = dgItineraryItems[dgItineraryItems.CurrentRowIndex, 5].ToString();

                                global::Fenrofen.BussinessEntity.ItemItiniraryBase itemItinirary = (global::Fenrofen.BussinessEntity.ItemItiniraryBase)refrenceTrip.PrArrItems[i];

                                if (itemItinirary.PrItemId == id)
                                {
                                    ((global::Fenrofen.BussinessEntity.Trip)Trips[this.listTrips.SelectedItems[0].Index]).PrArrItems.RemoveAt(i);
                                    break;
                                }
                            }

                            // A count of one before the removal means the trip is now empty, so
                            // the no-items labels are shown.
                            if (intItineraryItemsArrayCount == 1)
                            {
                                lblNoItineraryItemsTop.Visible = true;
                                lblNoItineraryItemsTop.Refresh();
                                lblNoItineraryItemsBottom.Visible = true;
                                lblNoItineraryItemsBottom.Refresh();
                                SetNoItineraryItemsLabelText();
                            }
                            //show the complete data
                            ShowItinerary(refrenceTrip);
                            // After the grid is rebuilt, the item toolbar is turned off because no
                            // item is selected any more. The trip is marked as changed so that it
                            // is offered for saving.
                            RefreshdgItineraryItemsAndItineraryDetails(refrenceTrip);
                            //turn off toolbar to prevent wrong use
                            EnableItineraryOperations(false);

                            //finally set IsChanged to true, since we just changed the indexed trip.
                            ((global::Fenrofen.BussinessEntity.Trip)Trips[this.listTrips.SelectedItems[0].Index]).PrIsChanged = true;

                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any failure during the delete is shown in a message box instead of being passed
                // on.
                MessageBox.Show(objEx.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region ToolStripMenu Implementation
        /// <summary>
        /// The toolbar delete button uses the same path as any other caller of DeleteItineraryItem.
        /// </summary>
        private void pbItineraryDelete_Click(object sender, System.EventArgs e)
        {
            DeleteItineraryItem(sender, e);
        }
        #endregion
    }
}
