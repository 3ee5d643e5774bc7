/*
 * Drives the itinerary list, mailing of the opened trip, the periodic weather and currency
 * refresh, meeting import into the selected trip, and the reference lists grid (airlines,
 * airports, hotels, car rentals, dialing prefixes). Choosing a list unmarks the old list's panel,
 * switches _currentList, marks the new panel, binds that list's DataSet table to dgLists and
 * rebuilds its column styles. The airline, airport and hotel tables are loaded from the database
 * on first use and cached. numColsIndgLists, set when the styles are rebuilt, is read by the
 * grid's mouse and current-cell handlers, and _LastOpenedTrip links the trips timer to SendMail.
 * Many steps sit inside empty catch blocks, so errors there are silently ignored.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using System.Resources;
using System.Reflection.Emit;
using System.ComponentModel;
using System.Collections.Generic;

using Application = System.Windows.Forms.Application;

using Fenrofen;
using Fenrofen.Classes;
using Fenrofen.General;
using Fenrofen.BussinessEntity;

using Fenrofen.BussinessLogic;


namespace PellaNex
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Itinerary list
				
		/// <summary>
		/// The selected index will be changed when the timer is finished
		/// The timer is needed in order to let the PrTripPath to be changed and updated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timerListTrips_Tick(object sender, EventArgs e)
		{
			// Turning the timer off first makes each tick run once; it ticks again only after
			// something enables it.
			timerListTrips.Enabled = false;
			//Because of a bug in DotNet 2.0 we have created a "dummy" item if the last save didn't succeed to save the trip
			if (listTrips.Items[listTrips.Items.Count -1].SubItems.Count == 1)
			{
				// The row and its Trips entry are removed together so a row index still addresses
				// the same trip in Trips, which ImportMeetingsFromOutlook relies on through
				// SelectedItems[0].Index.
				listTrips.Items.RemoveAt(listTrips.Items.Count -1);
				Trips.RemoveAt(Trips.Count - 1);
			}
			try
			{
				// With _LastOpenedTrip at -1, SendMail does nothing until the field is set again.
				// If mNextItinerary is out of range the selection throws and the empty catch
				// absorbs it.
				this._LastOpenedTrip=-1;
				listTrips.Items[mNextItinerary].Selected=true;
			}
			catch
			{
			}            
		}

		/// <summary>
		/// Mails the trip at _LastOpenedTrip. It returns at once when mailing is off or no trip is
		/// open (-1). A trip with no file path or with unsaved changes needs a save first: No on
		/// the prompt aborts, Yes calls SaveTrip, and the mail goes out only if that returns true
		/// and the trip then has a path.
		/// </summary>
		public void SendMail()
		{
			// If mailing is disabled must return
			if (!GlobalFunctions.mEnableSendMail || this._LastOpenedTrip == -1)
				return;

			Trip MyTrip = (Trip)this.Trips[this._LastOpenedTrip];

            // A null or empty path means the trip was never written to a file, and PrIsChanged
            // means the file is older than the trip in memory.
            if (MyTrip.PrTripPath == null || MyTrip.PrTripPath.Length == 0 || MyTrip.PrIsChanged )
            {
                DialogResult myDlg = MessageBox.Show(rm.GetString("strSaveItineraryBeforeSendMail"),
                    rm.GetString("strMelteRexDesktopCompanion"),
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                
                if (myDlg == System.Windows.Forms.DialogResult.No)
                    return;
                // SaveTrip returns false when the user cancels the save or the save fails, so the
                // mail is not sent in that case.
                if (!this.SaveTrip(false, MyTrip, true,false) || MyTrip.PrTripPath == null || MyTrip.PrTripPath.Length == 0)
                    return; // Must be aborted
            }

			GlobalFunctions.SendMail(MyTrip.PrPassengersArray, MyTrip);		
		}

		#endregion

		#region Weather
		/// <summary>
		/// Runs the automatic weather refresh; PrIsManualUpdate is cleared so GlobalFunctions sees
		/// this update as not manual. PrLastIndexHandled is read before UpdateWeather, and the city
		/// control at that index gets focus handling again afterwards. Currencies are refreshed
		/// next, and the tray balloon is shown only when the taskbar and balloon options are both
		/// on and _systemTray exists.
		/// </summary>
		private void timerWatherUpdate_Tick(object sender, EventArgs e)
		{
            GlobalFunctions.PrIsManualUpdate = false;
			mActivateWeatherFocusEvents = true;
			int PrevIndex = PrLastIndexHandled;

            UpdateWeather();
			
			ctWeatherperCity ws = GetWeatherControlByIndex(PrevIndex);
			CityControlEnterFocus(ws);

			UpdateCurrencies();


			if (GlobalEntity.PrIsTeskBarShow && GlobalEntity.PrIsShowBaloon && _systemTray != null)				
                _systemTray.ShowSystemTrayDataBaloon(false);            
		}
		#endregion

		#region Trips
		/// <summary>
		/// Returns OK unless the trip file's version is newer than the running version, in which
		/// case the user's OK or Cancel is returned. A version of 0 or less skips the check, and an
		/// exception from GetCurrentVersion leaves OK. Example: file 5 against current 4 shows the
		/// warning; file 0 returns OK with no prompt.
		/// </summary>
		private DialogResult CheckVersionSuitability(Trip inItinerary)
		{
			DialogResult ans = DialogResult.OK;
			if (inItinerary.PrVersionNumber > 0)
			{
				try
				{
                    if (inItinerary.PrVersionNumber > GlobalFunctions.GetCurrentVersion())
					{
						ans = MessageBox.Show(rm.GetString("strFileOfNewerVersionWarning"), rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
					}
				}
				catch
				{
				}
			}            
			return ans;
        }
        #endregion


        #region Import from Outlook
        /// <summary>
        /// Merges meetings picked in frmImportMeetings into the selected trip, and does nothing
        /// unless a row in listTrips is selected. The dialog's date range is taken from the current
        /// itinerary's start and end only when each value is neither null nor DBNull. After OK,
        /// each imported meeting replaces the trip item that has the same PrItemId or, with no
        /// match, is appended.
        /// </summary>
        private void ImportMeetingsFromOutlook()
        {
            //we must have itinerary selected 
            if (this.listTrips.SelectedItems.Count > 0)
            {
                //need to find the dates for the meetings imported
                frmImportMeetings frmImportMeetingsObject = new frmImportMeetings();

                if (!(this.mCurrentItineraryStartDate is DBNull) && this.mCurrentItineraryStartDate != null)
                    frmImportMeetingsObject.PrStartDate = Convert.ToDateTime(this.mCurrentItineraryStartDate );
                if (!(this.mCurrentItineraryEndDate is DBNull) && this.mCurrentItineraryEndDate!= null)
                    frmImportMeetingsObject.PrEndDate = Convert.ToDateTime(this.mCurrentItineraryEndDate );
                
                DialogResult ans = frmImportMeetingsObject.ShowDialog();

                
                this.RefreshAllPanels();
                if (ans == DialogResult.OK)
                {
                    // The trip is found by the selected row's index, so listTrips and Trips must
                    // list trips in the same order.
                    Trip MyTrip = (Trip)this.Trips[this.listTrips.SelectedItems[0].Index];
                    for (int i = 0; i < frmImportMeetingsObject.PrMeetingsArray.Count; i++)
                    {
                        int index = -1;
                        ItemItiniraryBase itemToCheck = null;
                        ItemItiniraryBase itemItinArray = null;
                        // Linear search for the first trip item with the same PrItemId. Example:
                        // trip ids [3, 7] and imported ids [7, 9] replace the item at index 1 and
                        // append 9, giving [3, 7', 9].
                        for (int j = 0; j < MyTrip.PrArrItems.Count; j++)
                        {
                            itemToCheck = (ItemItiniraryBase)frmImportMeetingsObject.PrMeetingsArray[i];
                            itemItinArray = (ItemItiniraryBase)MyTrip.PrArrItems[j];

                            if (itemToCheck.PrItemId == itemItinArray.PrItemId)
                            {
                                index = j;
                                break;
                            }
                        }
                        if (index > -1)
                        {
                            MyTrip.PrArrItems[index] = frmImportMeetingsObject.PrMeetingsArray[i];
                        }
                        else
                        {
                            MyTrip.PrArrItems.Add(frmImportMeetingsObject.PrMeetingsArray[i]);
                        }
                    }

                    // The trip is flagged as changed and redrawn only when at least one meeting
                    // came back, so an empty import leaves PrIsChanged as it was. The grid is
                    // hidden and a wait cursor shown while ShowItinerary rebuilds it.
                    if (frmImportMeetingsObject.PrMeetingsArray.Count > 0)
                    {
                        MyTrip.PrIsChanged = true;
                        this.dgItineraryItems.Visible = false;
                        this.Cursor = Cursors.WaitCursor;
                        this.ShowItinerary(MyTrip);
                        this.UpdateNoItiniraryLabel();
                        this.dgItineraryItems.Visible = true;
                        this.Cursor = Cursors.Default;

                        this.RefreshdgItineraryItemsAndItineraryDetails(MyTrip);
                        
                        this.RefreshAllPanels();
                    }
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here, after PrMeetingsArray has been read.
                frmImportMeetingsObject.Dispose();
            }
            this.lblNoItineraryItemsTop.Visible = false;
            this.lblNoItineraryItemsBottom.Visible = false;
            this.RefreshAllPanels();
        }
        #endregion

        #region Airline info List
        /// <summary>
        /// Show airline information on the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AirlineListSelected(object sender, System.EventArgs e)
        {
            // The airline table is loaded once and cached in dsTravelerInfoAirlines. The Hidden
            // column is added only on that first load, because adding a second column with the
            // same name to a DataTable throws. If the load fails the field stays null, and the
            // binding in UpdateListsOnDataGrid then fails inside its own empty catch.
            try
            {
                ManagerBL mgr = new ManagerBL();
                if (dsTravelerInfoAirlines == null)
                {
                    dsTravelerInfoAirlines = mgr.getAirlinesListFromDB();
                    dsTravelerInfoAirlines.Tables[0].Columns.Add(new System.Data.DataColumn("Hidden", typeof(System.String)));               // second hidden column for passenger Id at Airline List
                }

            }
            catch
            {
            }
            GlobalEntity.PrCurrentListView = ListType.AIRLINE_RESERVATION.ToString();
            // ClearCurrentListsPnl reads _currentList, so it runs while the field still holds the
            // previous list, unmarking the old panel before the new one is marked.
            ClearCurrentListsPnl();
            _currentList = ListType.AIRLINE_RESERVATION;
            this.UpdateCurrentListsPnl();
            this.UpdateCurrentListGrid();
        }
        #endregion 

        #region Airport List
        /// <summary>
        /// Show airports List on the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AirportListSelected(object sender, System.EventArgs e)
        {
            // Same cached load and panel-switch order as AirlineListSelected, for the airport
            // table.
            try
            {
                ManagerBL mgr = new ManagerBL();
                if (dsTravelerInfoAirports == null)
                {
                    dsTravelerInfoAirports = mgr.getAirportListFromDB();
                    dsTravelerInfoAirports.Tables[0].Columns.Add(new System.Data.DataColumn("Hidden", typeof(System.String)));               // second hidden column for airport Id at Airport List
                }

            }
            catch
            {
            }
            GlobalEntity.PrCurrentListView = ListType.AIRPORT_CODE.ToString();
            ClearCurrentListsPnl();
            _currentList = ListType.AIRPORT_CODE;
            this.UpdateCurrentListsPnl();
            this.UpdateCurrentListGrid();
        }
        #endregion

        #region Hotel List
        /// <summary>
        /// Show hotels list on the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HotelListSelected(object sender, System.EventArgs e)
        {
            // Same cached load and panel-switch order as AirlineListSelected, for the hotel table.
            try
            {
                ManagerBL mgr = new ManagerBL();
                if (dsTravelerInfoHotels == null)
                {
                    dsTravelerInfoHotels = mgr.getHotelsListFromDB();
                    dsTravelerInfoHotels.Tables[0].Columns.Add(new System.Data.DataColumn("Hidden", typeof(System.String)));               // second hidden column for Hotel Id at Hotels List
                }

            }
            catch
            {
            }
            GlobalEntity.PrCurrentListView = ListType.HOTEL_RESERVATION.ToString();
            ClearCurrentListsPnl();
            _currentList = ListType.HOTEL_RESERVATION;
            this.UpdateCurrentListsPnl();
            this.UpdateCurrentListGrid();
        }
        #endregion
        		
		#region Others Lists
		/// <summary>
		/// Clear all panels state
		/// </summary>
		private void ClearCurrentListsPnl()
		{
			// Puts the panel of the list in _currentList back to its unselected image and bright
			// blue background; NON and any other value change nothing. It has to be called before
			// _currentList is reassigned.
			switch (_currentList)
			{
                case ListType.AIRLINE_RESERVATION:
                    //must be the one opposite to InitListPanels()
					pbAirlineInfo.Image= ilLists.Images[(int)eInfoPictures.AIRLINE_NOT_SELECTED];					
					pnlAirline.BackColor = GlobalFunctions.clrBrightBlueBG;
					pnlAirline.Refresh();					
					break;


                case ListType.AIRPORT_CODE:
                    //must be the one opposite to InitListPanels()
					pbAirportInfo.Image= ilLists.Images[(int)eInfoPictures.AIRPORT_NOT_SELECTED];					
					pnlAirport.BackColor = GlobalFunctions.clrBrightBlueBG;
					pnlAirport.Refresh();					
					break;

                case ListType.HOTEL_RESERVATION:
                    //must be the one opposite to InitListPanels()
					pbHotelsInfo.Image= ilLists.Images[(int)eInfoPictures.HOTELS_NOT_SELECTED];					
					pnlHotels.BackColor = GlobalFunctions.clrBrightBlueBG;
					pnlHotels.Refresh();					
					break;

				case ListType.CAR_RENTALS:
					pbCarRental.Image= ilLists.Images[(int)eInfoPictures.CARS_NOT_SELECTED];					
					pnlCarRental.BackColor = GlobalFunctions.clrBrightBlueBG;
					pnlCarRental.Refresh();					
					break;

				case ListType.INTERNATIONAL_DIALING_PREFIX:
					pbInternationalDialingPrefix.Image= ilLists.Images[(int)eInfoPictures.CODES_NOT_SELECTED];					
					pnlInterDialingPrefix.BackColor = GlobalFunctions.clrBrightBlueBG;
					pnlInterDialingPrefix.Refresh();					
					break;

				case ListType.US_DIALING_PREFIX:
					pbUsaDialingPrefix.Image= ilLists.Images[(int)eInfoPictures.USCODES_NOT_SELECTED];					
					pnlUsaDialingPrefix.BackColor = GlobalFunctions.clrBrightBlueBG;
					pnlUsaDialingPrefix.Refresh();					
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Update panels after being selected according to the picture
		/// </summary>
		private void UpdateCurrentListsPnl()
		{
			// Counterpart of ClearCurrentListsPnl: gives the panel of the list in _currentList its
			// selected image and the sub-form background.
			switch (_currentList)
			{
				case ListType.AIRLINE_RESERVATION:
					pbAirlineInfo.Image= ilLists.Images[(int)eInfoPictures.AIRLINE_SELECTED];					
					pnlAirline.BackColor = GlobalFunctions.clrSubFormBG;
					pnlAirline.Refresh();					
					break;

				case ListType.AIRPORT_CODE:
					pbAirportInfo.Image= ilLists.Images[(int)eInfoPictures.AIRPORT_SELECTED];					
					pnlAirport.BackColor = GlobalFunctions.clrSubFormBG;
					pnlAirport.Refresh();					
					break;

				case ListType.HOTEL_RESERVATION:
					pbHotelsInfo.Image= ilLists.Images[(int)eInfoPictures.HOTELS_SELECTED];					
					pnlHotels.BackColor = GlobalFunctions.clrSubFormBG;
					pnlHotels.Refresh();					
					break;

				case ListType.CAR_RENTALS:
					pbCarRental.Image= ilLists.Images[(int)eInfoPictures.CARS_SELECTED];					
					pnlCarRental.BackColor = GlobalFunctions.clrSubFormBG;
					pnlCarRental.Refresh();					
					break;

				case ListType.INTERNATIONAL_DIALING_PREFIX:
					pbInternationalDialingPrefix.Image= ilLists.Images[(int)eInfoPictures.CODES_SELECTED];					
					pnlInterDialingPrefix.BackColor = GlobalFunctions.clrSubFormBG;
					pnlInterDialingPrefix.Refresh();					
					break;

				case ListType.US_DIALING_PREFIX:
					pbUsaDialingPrefix.Image= ilLists.Images[(int)eInfoPictures.USCODES_SELECTED];					
					pnlUsaDialingPrefix.BackColor = GlobalFunctions.clrSubFormBG;
					pnlUsaDialingPrefix.Refresh();					
					break;

				default:
					break;
			}
		}
				
		/// <summary>
		/// Update datagrid 
		/// </summary>
		/// <param name="CountryFilter"></param>
		/// <param name="CityFilter"></param>
		private void UpdateListsOnDataGrid(ListType requestedList,string CountryFilter, string CityFilter)	
		{
			// Binds dgLists to the first table of the DataSet for requestedList, and returns
			// before binding while the form is minimized. dsCarRentals, dsInterDialingPrefix and
			// dsUsaDialingPrefix are not loaded in this method. A null DataSet throws inside the
			// try, so the grid keeps its previous source.
			ManagerBL mgr = new ManagerBL();
            if(this.WindowState==System.Windows.Forms.FormWindowState.Minimized)return;

			try
			{
				switch (requestedList)
				{
					case ListType.AIRLINE_RESERVATION: 
						{
							dgLists.DataSource= dsTravelerInfoAirlines.Tables[0];
						}
						break;

					case ListType.AIRPORT_CODE: 
						{
							dgLists.DataSource= dsTravelerInfoAirports.Tables[0];
						}
						break;

					case ListType.HOTEL_RESERVATION: 
						{
							dgLists.DataSource= dsTravelerInfoHotels.Tables[0];
						}
						break;

					case ListType.CAR_RENTALS:
						{
							dgLists.DataSource= dsCarRentals.Tables[0];																				
						}
						break;

					case ListType.INTERNATIONAL_DIALING_PREFIX:
						{							
							dgLists.DataSource= dsInterDialingPrefix.Tables[0];
						}
						break;

					case ListType.US_DIALING_PREFIX:
						{																					
							dgLists.DataSource= dsUsaDialingPrefix.Tables[0];
						}
						break;

					default:
						break;
				}

				dgLists.Show();
			}
			catch
			{}
		}

		/// <summary>
		/// Fill the grid with the current list
		/// </summary>
		private void UpdateCurrentListGrid()
		{
			// NON means no list has been chosen. Binding comes before refreshListDataGrid because
			// that method reads the table back from dgLists.DataSource.
			if (this._currentList== ListType.NON)
				return;

            string CountryFilter = "";
            string CityFilter = "";
			
			this.UpdateListsOnDataGrid(this._currentList, CountryFilter, CityFilter);
			this.refreshListDataGrid();
		}
		#endregion
		
		#region Mouse Events
		/// <summary>
		/// OR adds underline while keeping the other style bits. Example: Bold becomes Bold |
		/// Underline.
		/// </summary>
		private void lblAddress_MouseEnter(object sender, EventArgs e)
		{
			System.Windows.Forms.Label l = (System.Windows.Forms.Label)sender;
            Font f = new Font(l.Font, l.Font.Style | FontStyle.Underline);
			l.Font=f;
		}

		private void lblAddress_MouseLeave(object sender, EventArgs e)
		{
			System.Windows.Forms.Label l = (System.Windows.Forms.Label)sender;
			// XOR toggles the underline bit, so Bold | Underline set on enter goes back to Bold
			// here.
			Font f = new Font(l.Font, l.Font.Style ^ FontStyle.Underline);
			l.Font=f;
		}

		private void dgLists_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;		
		}
		
		/// <summary>
		/// Finds the column under the pointer from the horizontal bounds of row 0's cells and shows
		/// a hand cursor over Website or Info columns, the default cursor elsewhere. Zero-width
		/// columns (Hidden, IsLinkEnable) have equal Left and Right, so the strict comparisons
		/// never match them. When the pointer is over no column the cursor is left unchanged.
		/// </summary>
		private void dgLists_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.dgLists == null)
				return;
			
			System.Data.DataTable dt;
			
			try
			{
				 // A data source that is not a DataTable makes this cast throw, and the handler
				 // returns.
				 dt =(System.Data.DataTable) this.dgLists.DataSource;
			}
			catch
			{
				return;
			}

			if (dt==null)
				return;

			try
			{
				for(int i =0; i < dt.Columns.Count; i++)
				{
					if (dgLists.GetCellBounds(0, i).Left < e.X)
					{							
						if (dgLists.GetCellBounds(0, i).Right > e.X)
						{																									
							if( dt.Columns[i].ColumnName=="Website" || dt.Columns[i].ColumnName=="Info")
							{									
								this.Cursor = Cursors.Hand;
							}
							else
							{
								this.Cursor = Cursors.Default;
							}							
						}
					}																	
				}			
			}
			catch
			{
			}
		
		}
		
		/// <summary>
		/// Acts only when the button is released inside the current cell's bounds. A Website cell's
		/// text is opened with Process.Start. An Info cell opens a link built from the row's first
		/// column. Nothing is opened for an empty cell or any other column.
		/// </summary>
		private void dgLists_MouseUp(object sender, MouseEventArgs e)
		{
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)return;
			
			if (this.dgLists==null)
				return;

			DataGridCell myDataGridCell;
			myDataGridCell = this.dgLists.CurrentCell;
            int iCol = 1;
			
			try
			{
				iCol = myDataGridCell.ColumnNumber;
			}
			catch
			{
				return;
			}

			Rectangle bounds;
			Point location;

			try
			{
				 bounds = this.dgLists.GetCurrentCellBounds();
				 location = new Point(e.X, e.Y);
			}
			catch
			{
				return;
			}
			
			if (!bounds.Contains(location))
			{				
				return;
			}
			DataTable dt;
			
			dt=(DataTable)this.dgLists.DataSource;
			if (dt==null)
				return;

            try
            {
                if (dt.Columns[iCol].ColumnName == "Website")
                {
                    // DataGridCell is a struct, so myDataGridCell still holds the clicked cell
                    // after the grid's current cell is moved to the last column of the same row,
                    // and the value below is read from the clicked cell.
                    if (this.numColsIndgLists > -1)
                    {
                        int x = this.numColsIndgLists - 1;
                        int y = myDataGridCell.RowNumber;
                        this.dgLists.CurrentCell = new DataGridCell(y, x);
                    }

                    if (this.dgLists[myDataGridCell].ToString() != "")
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(this.dgLists[myDataGridCell].ToString());
                        }
                        catch
                        {

                        }
                    }
                }
                else if (((System.Data.DataTable)dgLists.DataSource).Columns[iCol].ColumnName == "Info")
                {
                    if (this.numColsIndgLists > -1)
                    {
                        int x = this.numColsIndgLists - 1;
                        int y = myDataGridCell.RowNumber;
                        this.dgLists.CurrentCell = new DataGridCell(y, x);
                    }
                    if (this.dgLists[myDataGridCell].ToString() != "")
                    {
                        try
                        {
                            string url = "";
                            // The value in column 0 of the clicked row goes between the two
                            // resource strings. The url check below fails only when all three
                            // parts are empty.
                            string code = dgLists[myDataGridCell.RowNumber, 0].ToString();
                            url = rm.GetString("strlnkWeatherChannelNoCityID") + code + rm.GetString("strlnkWheatherTrackingString");
                            if (url != "")
                            {
                                System.Diagnostics.Process.Start(url);
                            }
                        }
                        catch
                        {
                            //Do nothing
                        }
                    }
                }
            }
            catch
            { 
            }
		}
		#endregion

		#region Service functions
		
		/// <summary>
		/// Rebuilds the grid's table style for the bound table: a caption per list, fixed widths
		/// for certain column names, and an equal integer width for the rest. Example: an airport
		/// grid 700 wide with 8 columns gives (700 - 16 - 45 - 45) / 5 = 118. For NON, width stays
		/// 0. A column count equal to the number subtracted in the divisor divides by zero, and the
		/// empty catch then leaves the previous style in place.
		/// </summary>
		private void refreshListDataGrid()
		{
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized) return;
			int width=0;
			try	
			{                
                // update dgLists properties like GridColumnStyles regardless of Content
				if (dgLists.DataSource!=null)
				{
                    DataTable dt = (DataTable)dgLists.DataSource;

					// The table style is replaced while the grid stays bound, so the grid takes the
					// new column styles: every list's table has the same name, and Mono's grid,
					// detached and bound again to a table of that name, keeps the style it had.
					if (_currentList== ListType.AIRPORT_CODE)
					{
                        dgLists.CaptionText = rm.GetString("strAirportInfo");
                        width = (this.dgLists.Size.Width - 16 - 45 - 45) / (dt.Columns.Count-3);
					}

					if (this._currentList== ListType.AIRLINE_RESERVATION)
					{
                         dgLists.CaptionText = rm.GetString("strAirlineInfo");
                        width = (this.dgLists.Size.Width - 16 - 45 ) / (dt.Columns.Count - 2);
					}
					if (this._currentList== ListType.HOTEL_RESERVATION)
					{
                        dgLists.CaptionText = rm.GetString("strHotelInfo");
                        width = (this.dgLists.Size.Width - 16) / (dt.Columns.Count - 1);
					}
					if (this._currentList== ListType.CAR_RENTALS)
					{
                        dgLists.CaptionText = rm.GetString("strlblHeaderCar");
                        width = (this.dgLists.Size.Width - 16) / (dt.Columns.Count - 1);
					}
					if (this._currentList== ListType.INTERNATIONAL_DIALING_PREFIX)
					{
                        dgLists.CaptionText = rm.GetString("strInternationalDialingPrefix");
                        width = (this.dgLists.Size.Width - 16) / (dt.Columns.Count - 1);
					}
					if (this._currentList== ListType.US_DIALING_PREFIX)
					{
                        dgLists.CaptionText = rm.GetString("strUsaDialingPrefix");
                        width = (this.dgLists.Size.Width - 16) / (dt.Columns.Count - 1);
					}			
		
					// define TableStyle as if data is of type DataTable
					DataGridTableStyle ts = new DataGridTableStyle();
					ts.MappingName = dt.TableName;
					ts.RowHeadersVisible = false; 
					
					//Instantiate and define textcolumns
					int ColsToBuild = dt.Columns.Count;					
					// Saved so the mouse-up and current-cell handlers can address the last column
					// as numColsIndgLists - 1.
					numColsIndgLists = ColsToBuild;
					for(int i =0;i<ColsToBuild;i++)
					{
                        // Code columns get a fixed 45-pixel read-only text column.
                        if (dt.Columns[i].ColumnName == "Code")
						{
							BaseColoredDataGridTextBoxColumn myTextCol = new BaseColoredDataGridTextBoxColumn();
							myTextCol.HeaderText = dt.Columns[i].ColumnName;
							myTextCol.MappingName =dt.Columns[i].ColumnName;
                            myTextCol.Width = 45;
							myTextCol.ReadOnly=true;
							ts.GridColumnStyles.Add(myTextCol);
						}
						else if (dt.Columns[i].ColumnName == "Hidden")
						{
							// Width 0 keeps the Hidden column bound but invisible.
							BaseColoredDataGridTextBoxColumn myTextCol = new BaseColoredDataGridTextBoxColumn();
							myTextCol.HeaderText = dt.Columns[i].ColumnName;
							myTextCol.MappingName =dt.Columns[i].ColumnName;
							myTextCol.Width = 0;							
							ts.GridColumnStyles.Add(myTextCol);
						}
                        else if (dt.Columns[i].ColumnName == "Info")
                        {
                            // Info and Website become link columns. Unlike the text columns they
                            // are not set read-only; Info is 45 wide, Website takes the computed
                            // width.
                            LinkDataGridTextBoxColumn myTextCol = new LinkDataGridTextBoxColumn();
                            myTextCol.HeaderText = dt.Columns[i].ColumnName;
                            myTextCol.MappingName = dt.Columns[i].ColumnName;
                            myTextCol.Width = 45;
                            ts.GridColumnStyles.Add(myTextCol);
                        }//end lnkCol
                        else if (dt.Columns[i].ColumnName == "Website")
						{
							LinkDataGridTextBoxColumn myTextCol = new LinkDataGridTextBoxColumn();
							myTextCol.HeaderText = dt.Columns[i].ColumnName;
							myTextCol.MappingName =dt.Columns[i].ColumnName;
                            myTextCol.Width = width;
							ts.GridColumnStyles.Add(myTextCol);
						}//end lnkCol
						else if (dt.Columns[i].ColumnName == "IsLinkEnable")
						{
							// IsLinkEnable is also kept bound at width 0.
							BaseColoredDataGridTextBoxColumn myTextCol = new BaseColoredDataGridTextBoxColumn();
							myTextCol.HeaderText = dt.Columns[i].ColumnName;
							myTextCol.MappingName =dt.Columns[i].ColumnName;
							myTextCol.Width = 0;							
							ts.GridColumnStyles.Add(myTextCol);
						}
						else
						{
							BaseColoredDataGridTextBoxColumn myTextCol = new BaseColoredDataGridTextBoxColumn();
							myTextCol.HeaderText = dt.Columns[i].ColumnName;
							myTextCol.MappingName =dt.Columns[i].ColumnName;
							myTextCol.Width = width;
							myTextCol.ReadOnly=true;
							ts.GridColumnStyles.Add(myTextCol);

							// DataGridTableStyle on a column added to ts is ts itself, so these
							// header colours apply to the whole table and are replaced after the
							// loop by the kTic header colours.
							ts.GridColumnStyles[dt.Columns[i].ColumnName].DataGridTableStyle.HeaderBackColor = Color.FromArgb(159, 172, 188);// light blue
							ts.GridColumnStyles[dt.Columns[i].ColumnName].DataGridTableStyle.HeaderForeColor = Color.Black;							
						}

						// Back colour and alternating colour are the same, so rows are not
						// striped.
						ts.GridColumnStyles[dt.Columns[i].ColumnName].DataGridTableStyle.BackColor = kTicRowBackgroundColor;
						ts.GridColumnStyles[dt.Columns[i].ColumnName].DataGridTableStyle.AlternatingBackColor = kTicRowBackgroundColor;						
					}
                    ts.GridColumnStyles[dt.Columns[0].ColumnName].DataGridTableStyle.HeaderBackColor = kTicHeaderBackgroundColor;
                    ts.GridColumnStyles[dt.Columns[0].ColumnName].DataGridTableStyle.HeaderForeColor = kTicHeaderForegroundColor;

					
					// TableStyles does not accept two styles with the same MappingName, so the old
					// style is removed before the new one is added.
					dgLists.TableStyles.Clear();
					dgLists.TableStyles.Add(ts);
					
					// update TableStyle depending of DataSource
					// done by setting the data source again
					dgLists.DataSource = dt;

                    this.UpdateStatusBarPanel(frmMain.eTabsItems.INFO);
				}
			}
			catch{}
		}

		#endregion
		
		#region Subscription Management

		private void SubscriptionManagement()
		{
			ManagerSubscriptionBL.ActivateProductFromSubscriptionManagement();
		}
		#endregion
				
		#region Weather forecast helper functions

		/// <summary>
		/// Opens the resource URL with the shell's default handler; a failed start is ignored.
		/// </summary>
		private void pictureBox2_Click(object sender, EventArgs e)
		{
            string Url = rm.GetString("strWeatherChannelHomePage");
			try
			{
				Process.Start(Url);
			}
			catch
			{}
		}
		#endregion
		 
        #region ListItineraryContextMenu
        /// <summary>
        /// Attaches the itinerary context menu and enables entries 0, 1, 2 and 6 only when a trip
        /// row was right-clicked; the other entries keep their current state. The menu needs at
        /// least seven entries.
        /// </summary>
        private void HandleItineraryListContextMenu(bool inOnTrip)
        {
            this.listTrips.ContextMenu = this.ListItineraryContexMenu;
            this.ListItineraryContexMenu.MenuItems[0].Enabled = inOnTrip;
            this.ListItineraryContexMenu.MenuItems[1].Enabled = inOnTrip;
            this.ListItineraryContexMenu.MenuItems[2].Enabled = inOnTrip;
            this.ListItineraryContexMenu.MenuItems[6].Enabled = inOnTrip;
        }


        /// <summary>
        /// A left click selects the row under the pointer; clicking empty space leaves the
        /// selection alone. A right click stores the row under the pointer (null on empty space)
        /// and enables the trip-only menu entries to match. The flag is true only after a left
        /// click; middle and other buttons clear it too.
        /// </summary>
        private void listTrips_MouseDown(object sender, MouseEventArgs e)
        {
            // Left Click
            if (e.Button == MouseButtons.Left)
            {
                _isLastClickOnTripsListIsLeftClick = true;  // without this flag bug in showing right click menu
                System.Windows.Forms.ListViewItem clickedItem = this.listTrips.GetItemAt(e.X,e.Y);
                if (clickedItem != null)
                {
                    clickedItem.Selected = true;
                }
                this.UpdateNoItiniraryLabel();
            }  // Left Click
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    CurrentItineraryItemRightClicked = this.listTrips.GetItemAt(e.X, e.Y);
                    this.HandleItineraryListContextMenu(this.CurrentItineraryItemRightClicked != null);
                }
                // Right Click
                _isLastClickOnTripsListIsLeftClick = false;  // without this flag bug in showing right click menu

            }  // Right Click

        }

        /// <summary>
        /// Delete runs the delete-file handler with null sender and args, only while
        /// _NewItemsEnabled is set. The no-itinerary label is updated after any key.
        /// </summary>
        private void listTrips_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && _NewItemsEnabled)
			{				
				this.pbDeleteFile_Click(null, null);													
            }
            this.UpdateNoItiniraryLabel();

        }  // method listTrips_KeyDown()
        #endregion    
        /// <summary>
        /// Builds the weather URL as prefix + mCurrentWeatherCityCode + postfix. Nothing opens when
        /// there is no city code, and a failed start is ignored.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (mCurrentWeatherCityCode != null && mCurrentWeatherCityCode.Length > 0)
            {
                string Url = URL.urlTWCWeather;
                Url+=mCurrentWeatherCityCode ;
                Url+=URL.urlTWCWeatherPostfix;
                try
                {
                    Process.Start(Url);
                }
                catch
                {}
            }
        }

		/// <summary>
		/// Moves any current cell outside the Website and Info columns to the last column of the
		/// same row. myDataGridCell is a struct copy, so changing its ColumnNumber has no effect
		/// until it is assigned back to CurrentCell.
		/// </summary>
		private void dgLists_CurrentCellChanged(object sender, EventArgs e)
		{
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized) return;
			try
			{
				DataGridCell myDataGridCell;
				myDataGridCell = this.dgLists.CurrentCell;
				
				string x = ((System.Data.DataTable)dgLists.DataSource).Columns[myDataGridCell.ColumnNumber].ColumnName;
				if (x != "Website" && x != "Info" && this.numColsIndgLists>-1)
				{
					myDataGridCell.ColumnNumber = this.numColsIndgLists-1;
					this.dgLists.CurrentCell = myDataGridCell;
				}
			}
			catch
			{}			
		}

        /// <summary>
        /// Repaints the form, then the three grids only when the form is not minimized, then the
        /// panels every time. Each grid refresh has its own try, so a failure in one does not skip
        /// the others.
        /// </summary>
        public void RefreshAllPanels()
        {
            this.Refresh();
            if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                try
                {
                    this.dgLists.Refresh();
                }
                catch
                { }
                try
                {
                    this.dgExpenseItems.Refresh();
                }
                catch
                { }
                try
                {
                    this.dgItineraryItems.Refresh();
                }
                catch
                { }

            }

            pnlRight.Refresh();
            pnlItineraryItems.Refresh();
            pnlClocks.Refresh();
            pnlWeatherCityForecast.Refresh();
            pnlFtrTrips.Refresh();
            pnlFtrInfo.Refresh();
            pnlFtrWeather.Refresh();
            pnlFtrExpense.Refresh();
            pnlExpense.Refresh();
            pnlAirline.Refresh();
            pnlAirport.Refresh();
            pnlBottom.Refresh();
            pnlExpenseDetails.Refresh();
            pnlHotels.Refresh();
            pnlLeft.Refresh();
            pnlLists.Refresh();
            pnlTripPlans.Refresh();
            pnlWheatherLocation.Refresh();



        }
    } // class frmMain 
}  // namespace PellaNex
