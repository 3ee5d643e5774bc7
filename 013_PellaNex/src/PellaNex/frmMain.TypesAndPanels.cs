/*
 * Declares the interop struct, delegate types and enums that the rest of the main form uses, and
 * handles events for the trips list, the info lists, the itinerary panel and the expense panel.
 * Visibility handlers wire each popup menu to an array of delegates the first time the panel is
 * shown. List-selection handlers load their DataSet once, cache it and rebuild the list panel and
 * grid. The expense handler acts when a registry flag is present: it builds an expense report for
 * each trip, writes a .wme file for it and removes the flag. Splitter handlers divide the expense
 * panel's height between the grid and the details panel.
 */
using System;
using System.Threading;

namespace PellaNex
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Structures
		/// <summary>
		/// Mirrors the Win32 COPYDATASTRUCT used with WM_COPYDATA, so the field order and types
		/// must stay as they are for marshaling to match the native layout.
		/// </summary>
		struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			/// <summary>
			/// Number of bytes in the block that lpData points to.
			/// </summary>
			public int cbData;
			public IntPtr lpData;
		};
		#endregion

        #region Delegates
        public delegate void UpdateSystemTrayCallback();
        private delegate void RefreshAllPannelsDelegate();
        private delegate void PopupItemsDelegate();
        /// <summary>
        /// Signature of an EnumWindows callback: it receives each top-level window handle, and
        /// returning false stops the enumeration.
        /// </summary>
        private delegate bool EnumWindowsProcDel(IntPtr hwnd, int lParam);
        #endregion

        #region Enums

         public enum eWEATHER_CHANNEL_PICTURE_BOX
        {
            ENOUGH_SPACE = 60,
            SPACE_BETWEEN_UPDATEBUTTON_TO_WEATHER_CHANNEL_PICTURE_BOX = 6
        }

         /// <summary>
         /// Each category's selected value is even and its not-selected value is the next odd
         /// number, so selected + 1 gives the matching not-selected index (for example,
         /// HOTELS_SELECTED 4 gives HOTELS_NOT_SELECTED 5).
         /// </summary>
         protected enum eInfoPictures
         {
             AIRLINE_SELECTED = 0,
             AIRLINE_NOT_SELECTED = 1,
             AIRPORT_SELECTED = 2,
             AIRPORT_NOT_SELECTED = 3,
             HOTELS_SELECTED = 4,
             HOTELS_NOT_SELECTED = 5,
             CARS_SELECTED = 6,
             CARS_NOT_SELECTED = 7,
             CODES_SELECTED = 8,
             CODES_NOT_SELECTED = 9,
             USCODES_SELECTED = 10,
             USCODES_NOT_SELECTED = 11
         }
         /// <summary>
         /// NONE = -1 stands for no tab, so that value sits outside the 0..3 range of real tabs.
         /// </summary>
         protected enum eTabsItems
         {
             NONE = -1,
             TRIPS_MANAGEMENT = 0,
             GLOBAL_WEATHER = 1,
             INFO = 2,
             EXPENSE = 3
         }
         /// <summary>
         /// MIN_INDEX to MAX_INDEX inclusive gives positions 0..4, which is five controls and
         /// agrees with CONTROLS_COUNT.
         /// </summary>
         protected enum eCityWeatherControls
         {
             MAX_INDEX = 4,
             MIN_INDEX = 0,
             FIRST_CONTROL = 0,
             SECOND_CONTROL = 1,
             THIRD_CONTROL = 2,
             FOURTH_CONTROL = 3,
             FIFTH_CONTROL = 4,
             CONTROLS_COUNT = 5
         }

         /// <summary>
         /// Mixes small counters with time constants derived step by step: MINUTE_MILI = 1000 * 60
         /// = 60,000, HOURE_MILI = 60,000 * 60 = 3,600,000 and DAY_MILI = 3,600,000 * 24 =
         /// 86,400,000, which still fits in the int range.
         /// </summary>
         public enum eCLOCKS
         {
             Zero = 0,
             One = 1,
             Two = 2,
             Three = 3,
             four = 4,
             COUNT = 5,
             MINUTE = 60,
             MILI_IN_SECOND = 1000,
             MINUTE_MILI = MILI_IN_SECOND * 60,
             HOURE_MILI = MINUTE_MILI * MINUTE,
             DAY_MILI = HOURE_MILI * 24
         }

         /// <summary>
         /// Starts at SUN = 1, so the values run 1..7 with SAT = 7, unlike System.DayOfWeek, where
         /// Sunday is 0.
         /// </summary>
         private enum eDAYS
         {
             SUN = 1,
             MON,
             TUE,
             WED,
             THU,
             FRI,
             SAT
         }

         /// <summary>
         /// ERROR = -1 marks no valid day, and the implicit values run TODAY = 0 to
         /// LAST_DAY_OF_FORECAST = 4, which is five forecast days.
         /// </summary>
         private enum eForeCastControl
         {
             ERROR = -1,
             TODAY = 0,
             TOMMOROW,
             DAY_AFTER_TOMMOROW,
             TWO_DAYS_AFTER_TOMMOROW,
             LAST_DAY_OF_FORECAST
         }

        protected enum eUpdateButtonPics
        {
            UPDATE_NORMAL = 0,
            UPDATE_HOVER,
            UPDATE_DISABLED,
            UPDATE_PRESSED
        }

        /// <summary>
        /// Implicit numbering gives ICON = 0 up to DATE = 6, so inserting or reordering a member
        /// shifts every column index after it.
        /// </summary>
        protected enum eItineraryColumns
        {
            ICON = 0,
            TIME,
            DESCRIPTION,
            NOTE,
            ALARM,
            ITEM_ID,
            DATE
        }
        #endregion

        #region Events

        /// <summary>
        /// When the trip list becomes visible, new-item commands are enabled only if
        /// _LastOpenedTrip is a valid index into its items; -1, or an index at or past Count,
        /// disables them. Hiding the list leaves them unchanged.
        /// </summary>
        private void listTrips_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.listTrips.Visible)
            {
                if ((_LastOpenedTrip > -1) && (_LastOpenedTrip < this.listTrips.Items.Count))
                {
                    EnableNewItems(true);
                    return;
                }
                EnableNewItems(false);
            }
        }

        /// <summary>
        /// Reuses the new-expense picture button handler, passing null sender and args.
        /// </summary>
        private void miNewExpneseReport_Click(object sender, System.EventArgs e)
        {
            this.pbNewExpense_Click(null, null);
        }

        /// <summary>
        /// Returns null unless a trip is selected in listTrips and GetSelectedRowInDataGrid finds a
        /// row other than -1; otherwise it reads the ItemId of that row and asks ManagerBL for the
        /// matching item of the trip.
        /// </summary>
        private global::Fenrofen.BussinessEntity.ItemItiniraryBase GetSelectedItineraryItem()
        {
            if (this.listTrips.SelectedItems.Count > 0)
            {
                // Trips is indexed by the list item's position, so Trips and listTrips must keep
                // the same order.
                global::Fenrofen.BussinessEntity.Trip t = (global::Fenrofen.BussinessEntity.Trip)this.Trips[this.listTrips.SelectedItems[0].Index];

                int rowIndex = GetSelectedRowInDataGrid(this.dgItineraryItems);

                if (rowIndex != -1)
                {
                    // The row index is applied to DefaultView rather than Rows, so it follows the
                    // view's current sort and filter order, matching what the grid shows.
                    System.String guid = dtItinerary.DefaultView[rowIndex][General.EDataTableItineraryColumns.ItemId.ToString()].ToString();
                    global::Fenrofen.BussinessLogic.ManagerBL man = new global::Fenrofen.BussinessLogic.ManagerBL();

                    return man.GetItineraryItemFromId(t, guid);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rebinds the expense grid whenever this column's width changes, passing true, whereas the
        /// splitter handler passes false.
        /// </summary>
        private void colorColumn_WidthChanged(object sender, System.EventArgs e)
        {
            BindExpenseGridStyleAndData(dtExpense, true);
        }

        /// <summary>
        /// Loads the car rental data only on the first selection and caches it in dsCarRentals with
        /// an extra string column named Hidden. Exceptions are swallowed, so the view still
        /// switches, and a failed load leaves dsCarRentals null, so the next selection tries again.
        /// </summary>
        private void CarRentalListSelected(object sender, System.EventArgs e)
        {
            try
            {
                global::Fenrofen.BussinessLogic.ManagerBL man = new global::Fenrofen.BussinessLogic.ManagerBL();
                if (dsCarRentals == null)
                {
                    dsCarRentals = man.getCarRentalsFromDB();
                    dsCarRentals.Tables[0].Columns.Add(new System.Data.DataColumn("Hidden", typeof(string)));
                }
            }
            catch { }

            // The global view name and _currentList are both set before the panel and grid are
            // rebuilt.
            global::Fenrofen.BussinessEntity.GlobalEntity.PrCurrentListView = ListType.CAR_RENTALS.ToString();
            ClearCurrentListsPnl();
            _currentList = ListType.CAR_RENTALS;
            UpdateCurrentListsPnl();
            UpdateCurrentListGrid();
        }

        /// <summary>
        /// Same load-once pattern as the car rental list, and it also strips single quotes from
        /// every column name, so a column named "Code's" becomes "Codes".
        /// </summary>
        private void InterDialPrefixlListSelected(object sender, System.EventArgs e)
        {
            try
            {
                global::Fenrofen.BussinessLogic.ManagerBL man = new global::Fenrofen.BussinessLogic.ManagerBL();
                if (dsInterDialingPrefix == null)
                {
                    dsInterDialingPrefix = man.GetDialCodesINT();
                    this.dsInterDialingPrefix.Tables[0].Columns.Add(new System.Data.DataColumn("Hidden", typeof(string)));
                    foreach (System.Data.DataColumn dc in this.dsInterDialingPrefix.Tables[0].Columns)
                    {
                        dc.ColumnName = dc.ColumnName.Replace("'", "");
                    }
                }
            }
            catch { }
			global::Fenrofen.BussinessEntity.GlobalEntity.PrCurrentListView = ListType.INTERNATIONAL_DIALING_PREFIX.ToString();
            ClearCurrentListsPnl();
            _currentList = ListType.INTERNATIONAL_DIALING_PREFIX;
            UpdateCurrentListsPnl();
            UpdateCurrentListGrid();
        }

        /// <summary>
        /// Same as the international list, but for the US dialing codes, cached in
        /// dsUsaDialingPrefix.
        /// </summary>
        private void UsaDialPrefixlListSelected(object sender, System.EventArgs e)
        {
            try
            {
                global::Fenrofen.BussinessLogic.ManagerBL man = new global::Fenrofen.BussinessLogic.ManagerBL();
                if (dsUsaDialingPrefix == null)
                {
                    dsUsaDialingPrefix = man.GetDialCodesUSA();
                    dsUsaDialingPrefix.Tables[0].Columns.Add(new System.Data.DataColumn("Hidden", typeof(string)));
                    foreach (System.Data.DataColumn dc in dsUsaDialingPrefix.Tables[0].Columns)
                    {
                        dc.ColumnName = dc.ColumnName.Replace("'", "");
                    }
                }
            }
            catch { }
			global::Fenrofen.BussinessEntity.GlobalEntity.PrCurrentListView = ListType.US_DIALING_PREFIX.ToString();
            ClearCurrentListsPnl();
            _currentList = ListType.US_DIALING_PREFIX;
            UpdateCurrentListsPnl();
            UpdateCurrentListGrid();
        }

        /// <summary>
        /// Refreshes the current list each time the info footer panel is shown; hiding it does
        /// nothing.
        /// </summary>
        private void pnlFtrInfo_VisibleChanged(object sender, System.EventArgs e)
        {
            if (!pnlFtrInfo.Visible)
            {
                return;
            }
            UpdateCurrentList();
        }

        private void pnlItineraryItems_VisibleChanged(object sender, System.EventArgs e)
        {
            // The null check on MyDelegates means the popup is wired only once. The six delegates,
            // in the order flight, hotel, car, meeting, cruise and train, match the count of 6
            // passed below.
            if (pnlItineraryItems.Visible && this.popupItineraryItems.MyDelegates == null)
            {
                System.Delegate d1 = new PopupItemsDelegate(NewItineraryItemFlight);
                System.Delegate d2 = new PopupItemsDelegate(NewItineraryItemHotel);
                System.Delegate d3 = new PopupItemsDelegate(NewItineraryItemCar);
                System.Delegate d4 = new PopupItemsDelegate(NewItineraryItemMeeting);
                System.Delegate d5 = new PopupItemsDelegate(NewItineraryItemCruise);
                System.Delegate d6 = new PopupItemsDelegate(NewItineraryItemTrain);

                System.Delegate[] dArr ={ d1, d2, d3, d4, d5, d6 };
                popupItineraryItems.MyDelegates = dArr;
                popupItineraryItems.RefreshAllPannelsDelegate = new RefreshAllPannelsDelegate(RefreshAllPanels);

                popupItineraryItems.SetNumberOfItemInControl(6);
            }
        }

        private void pnlExpense_VisibleChanged(object sender, System.EventArgs e)
        {
            // Two separate try blocks, so a failure in auto-generation does not stop the popup
            // from being wired.
            if(this.pnlExpense.Visible)
            {

                try
                {
                    // If the subkey does not exist, key is null, and the catch below ends this
                    // step without generating anything.
                    Microsoft.Win32.RegistryKey key, rk = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
                    key = rk.OpenSubKey(global::Fenrofen.General.GlobalFunctions.gWorldMateDesktopRegistryString, true);
                    // Only the presence of the flag matters. It is deleted only after every report
                    // has been written, so if anything throws earlier the flag remains and
                    // generation runs again the next time the panel is shown.
                    if (key.GetValue("AutoGenerateExpenses") != null)
                    {
                        this.RefreshAllPanels();

                        // For each trip, this builds a report, stores its id on the trip, saves
                        // the trip or marks it changed, and writes the report file.
                        foreach (global::Fenrofen.BussinessEntity.Trip t in this.Trips)
                        {
                            global::ExpenseSchemeToEntity.ExpenseSchemeEntity oldDataSet = GenerateExpenseReportOutOfTrip(t, true);
                            t.PrExpenseReportID = oldDataSet.ExpenseReport[0].Id;
                            if ((t.PrTripPath != null) && (t.PrTripPath != ""))
                            {
                                global::Fenrofen.BussinessLogic.ManagerItineraryBL miBL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
                                miBL.UpdateTripInDBOnly(t, t.PrTripPath);
                            }
                            else // This is a new trip that has not yet been saved
                            {
                                t.PrIsChanged = true; //marks it to be saved
                            }
                            // The file name comes from the trip name, for example the expense
                            // document folder + "Rome" + ".wme".
                            string pathWME = global::Fenrofen.General.ExpenseGlobalFunctions.GetExpenseDocumentPath() + t.PrTripName + ".wme";
                            oldDataSet.ExpenseReport[0].Name = oldDataSet.ExpenseReport[0].Name;
                            Fenrofen.BussinessLogic.ManagerExpenseBL expBL = new global::PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
                            global::ServerDataAccessLayer.ServerExpenseDL server = new global::ServerDataAccessLayer.ServerExpenseDL();
                            server.CreateNewExpenseFile(oldDataSet, pathWME, oldDataSet.ExpenseReport[0].Id, expBL.GetReportSync(oldDataSet), oldDataSet.ExpenseReport[0].UpdateDate);
                            // The sleep runs inside this event handler, so with ten trips the
                            // panel waits about five extra seconds before it refreshes.
                            Thread.Sleep(500);// So that every report will be generated at least half a second after the previous one.
                        }
                        
                        // The list and all the expense views are repainted once, after the loop
                        // rather than for each trip.
                        this.PopulateAndRefreshExpensesList();
                        this.pnlExpense.Refresh();
                        this.pnlExpenseDetails.Refresh();
                        this.collapsibleSplitter1.Refresh();
                        this.dgExpenseItems.Refresh();
                        
                        key.DeleteValue("AutoGenerateExpenses");
                    }
                }
                catch
                { }
                try
                {
                    if (this.popupExpenseItems.MyDelegates == null)
                    {
                        System.Delegate d1 = new PopupItemsDelegate(ActivateFoodItemClick);
                        System.Delegate d2 = new PopupItemsDelegate(ActivateTransportItemClick);
                        System.Delegate d3 = new PopupItemsDelegate(ActivateLodgingItemClick);
                        System.Delegate d4 = new PopupItemsDelegate(ActivateMilageItemClick);
                        System.Delegate d5 = new PopupItemsDelegate(ActivateOtherItemClick);

                        // The array order differs from the declaration order: transport comes
                        // first, then food, lodging, mileage and other. Its length of five matches
                        // SetNumberOfItemInControl(5).
                        System.Delegate[] dArr = { d2, d1, d3, d4, d5 };
                        popupExpenseItems.MyDelegates = dArr;
                        popupExpenseItems.RefreshAllPannelsDelegate = new RefreshAllPannelsDelegate(RefreshAllPanels);

                        popupExpenseItems.SetNumberOfItemInControl(5); 
                    }
                }
                catch { }
            }
          
        }

        /// <summary>
        /// The grid stretches from its top to the splitter at e.Y, and the details panel takes what
        /// remains below the splitter. With a panel height of 500, e.Y of 300, a grid top of 40 and
        /// a splitter height of 8, the grid is 260 high and the details panel 192.
        /// </summary>
        private void collapsibleSplitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            dgExpenseItems.Height = e.Y - this.dgExpenseItems.Location.Y;
            pnlExpenseDetails.Height = this.pnlExpense.Height - e.Y - collapsibleSplitter1.Height;
            // Rebinds only when the grid already has a data source.
            if (dgExpenseItems.DataSource != null)
            {
                BindExpenseGridStyleAndData(dtExpense, false);
            }
        }

        private void collapsibleSplitter1_Click(object sender, System.EventArgs e)
        {
            // Extends the grid to the bottom of the expense panel.
            dgExpenseItems.Height = pnlExpense.Height - dgExpenseItems.Location.Y;
        }

        private void miExportReport_Click(object sender, System.EventArgs e)
        {
            ExportSelectedReport();
        }

        private void pnlExpenseDetails_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps groupBox2 as tall as the details panel.
            this.groupBox2.Height = this.pnlExpenseDetails.Height;
        }

        /// <summary>
        /// Static, so one value is shared by every frmMain instance.
        /// </summary>
        private static bool mUnhandledException = false;
        #endregion
 

    }
}
