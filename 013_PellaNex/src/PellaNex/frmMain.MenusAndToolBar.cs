using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Policy;
using System.Text;
using System.Data;
using System.Drawing.Text;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Windows.Forms;

using Fenrofen;
using Fenrofen.BussinessLogic;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using ExpenseSchemeToEntity;

using Microsoft.Win32;

namespace PellaNex {	
	/// <summary>
	/// Summary description for frmMain.	
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form	{	
		/// <summary>
		/// Single-instance entry point. A second launch brings the running copy's window forward,
		/// forwards its first argument and exits; only the first launch creates and runs the main
		/// form.
		/// </summary>
		[STAThread]
		static void  Main( string[] args)		{
			
			////check to see if an instance is running
			String ProcName = Process.GetCurrentProcess().ProcessName;
			// Processes are matched by executable name only, so any process with the same name
			// counts as a running copy, including this one, which is why the test is for more than
			// one.
			Process[] ProcList = Process.GetProcessesByName(ProcName); 
			if (ProcList.Length > 1)	//if another instance is running
			{
				// The list does not say where the current process sits, so its id is compared with
				// the first entry to pick the other copy's index. With three or more matches, only
				// entries 0 and 1 are considered.
				Process ThisProc = Process.GetCurrentProcess();
				int Index = 0;
				if (ProcList[0].Id == ThisProc.Id) {Index = 1;}
				_otherHwnd = ProcList[Index].MainWindowHandle;	
				// The main window handle is zero when the other copy has no visible main window
				// (for example hidden in the tray), so the windows are enumerated by process id to
				// find a handle instead.
				if (_otherHwnd.ToInt32() == 0)
				{
					//if the main window handle was not found, then use this.
					EnumWindows(new EnumWindowsProcDel(EnumWindowsProc), ProcList[Index].Id);					
				}
				else
				{
					// 9 is the show command passed to ShowWindowAsync for a minimised window; a
					// minimised window is restored before it is brought to the foreground.
					if(IsIconic(_otherHwnd)) ShowWindowAsync(_otherHwnd,9);					
				}				
				SetForegroundWindow(_otherHwnd);

				// Only the first argument is forwarded. "Automatic" is never forwarded, so an
				// automatic launch only brings the existing window forward.
				if(args.Length > 0)
				{
					if(args[0] != "Automatic")
					{					
						//send a message to the main window
						string szMessage = args[0];
						Send(szMessage,_otherHwnd);
					}
				}
				// The second copy ends here without creating a form, which leaves only one running
				// main window.
				return;
				//Exit the application
			}
			else
			{
				frmMain oFrmMain = new frmMain(args);
				// The constructor can set mUnhandledException, and in that case the message loop
				// is never started and the process ends.
				if(!frmMain.mUnhandledException)                
					System.Windows.Forms.Application.Run(oFrmMain);
			}
		}
		#region eventsClick on File/new,File/open, window/Item,window/Trip
		//events
		//menu event
		private void mnMainMenuEventClick(object sender, System.EventArgs e)
		{
			// All menu handlers cast the sender to MenuItem, so they must only be wired to
			// MenuItem events.
			MenuItem mi = (MenuItem)sender;
			
			MenuSelected(mi);
		}
		//events
		//menu event
		private void mnAddItemEventClick(object sender, System.EventArgs e)
		{
			MenuItem mi = (MenuItem)sender;
			MenuSelected(mi);
		}
		//events
		//menu event
		private void mnAddTripEventClick(object sender, System.EventArgs e)
		{
			MenuItem mi = (MenuItem)sender;
			
			MenuSelected(mi);
		}
		/// <summary>
		/// Tool bar button click event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ToolBarButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			/// Evaluates which button was pressed in the main toolbar
			if(e.Button == tbNewFile)
			{
                // These checks are separate ifs, not else-ifs; the tabs are exclusive, so at most
                // one branch runs. On the weather or info tab the button does nothing.
                if (_CurrentTab == eTabsItems.EXPENSE)
                {
                    pbNewExpense_Click(null, null);
                }
                if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                {
                    pbNewFile_Click(null, null);
                }
            }			
			else if(e.Button == tbOpen)
			{
                if (_CurrentTab == eTabsItems.EXPENSE)
                {
                    OpenExpenseFileFromApplication();
                }
                if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                {
                    OpenFileFromApplication();
                }
            }
			else if(e.Button == tbSave)
			{
                if (_CurrentTab == eTabsItems.EXPENSE)
                {
                    // Expenses and listExpenses are indexed in step: the selected list row index
                    // is used directly as the index into Expenses, so both must be kept in the
                    // same order.
                    if (listExpenses.SelectedItems.Count > 0)
                    {
                        ExpenseSchemeEntity oExpenses = (ExpenseSchemeEntity)this.Expenses[listExpenses.SelectedItems[0].Index];
                        // The changed flag is cleared only when the save succeeds, so a cancelled or
                        // failed save leaves the report counted as unsaved.
                        if (SaveExpense(false, oExpenses, true, false))
                            this._IsLastOpenedExpenseChanged = false;
                    }
                }
                if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                {
                    if (listTrips.SelectedItems.Count > 0)
                    {
                        // Trips and listTrips share the same index, in the same way as expenses.
                        Trip oTrips = (Trip)this.Trips[listTrips.SelectedItems[0].Index];
                        SaveTrip(false, oTrips, true, true);
                    }
                }
            }
			else if(e.Button == tbDeleteFile)
			{
                if (_CurrentTab == eTabsItems.EXPENSE)
                {
                    if (listExpenses.SelectedItems.Count > 0)
                    {
                        // Delete removes the selected grid row if there is one; with no row
                        // selected it closes the whole report. The row index is stored first
                        // because the item delete handler reads it from that field.
                        int iRowIndex = GetSelectedRowInDataGrid(dgExpenseItems);
                        if (iRowIndex != -1)
                        {
                            LastRightClickedExpenseItemDataGridRowIndex = iRowIndex;
                            mitExpenseItemDGDelete_Click(null, null);
                        }
                        else
                        {
                            ExpenseSchemeToEntity.ExpenseSchemeEntity ExpenseToClose = (ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
                            CloseExpense(ExpenseToClose, true);
                            ClearDetailsPanel();
                        }
                    }
                }
                if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                {
                    if (listTrips.SelectedItems.Count > 0)
                    {
                        // The same rule applies to itineraries: a selected grid row deletes that
                        // item, otherwise the whole trip file is closed.
                        int iRowIndex = this.GetSelectedRowInDataGrid(this.dgItineraryItems);
                        if (iRowIndex != -1)
                        {
                            this.LastRightClickedItineraryItemDataGridRowIndex = iRowIndex;
                            this.mitItinerayItemDelete_Click(null, null);
                        }
                        else
                        {
                            this.pbDeleteFile_Click(null, null);
                        }
                    }				
                }
			}			
			else if(e.Button == tbEditFile)
			{
                if (_CurrentTab == eTabsItems.EXPENSE)
                {
                    EditExpense("");
                }
                if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                {
                    if (listTrips.SelectedItems.Count > 0)
                    {
                        pbEditItinerary_Click(null, null);
                    }
                }
            }
			else if(e.Button == tbSendMail)
			{                
                if (_CurrentTab == eTabsItems.EXPENSE)
                {
                    SendExpenseMail();
                }
                if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                {
                    SendMail();
                }
            }
			else if(e.Button == tbPrint)
			{                
                Print();
            }            
            else if(e.Button == tbImportMeetings)
			{
                if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                {
                    if (listTrips.SelectedItems.Count > 0)
                    {
                        ImportMeetingsFromOutlook();
                    }
                }
			}
			else if (e.Button == this.tbPassengerManagement )
			{
				// With a trip selected, the dialog edits that trip's passengers; without one it
				// opens in general management mode and nothing is copied back.
				if (this._CurrentTab == eTabsItems.TRIPS_MANAGEMENT )
				{
					frmPassManagment oPassManagementForm = null;
					if (this.listTrips.SelectedItems.Count > 0)
					{			
						oPassManagementForm = new frmPassManagment (true);
						Trip oCurTrip = (Trip)this.Trips[this.listTrips.SelectedItems[0].Index];
						oPassManagementForm.SetItinerary (oCurTrip.PrTripName, oCurTrip.PrPassengersArray );
						DialogResult oDlgRes = oPassManagementForm.ShowDialog (this);
						// Panels are refreshed whatever the result, because the dialog may have
						// changed shared passenger data even when cancelled.
						this.RefreshAllPanels();
						if (oDlgRes == DialogResult.OK)
						{
							// The trip's list is cleared and refilled only on OK, so a cancel
							// leaves the trip's passengers unchanged.
							oCurTrip.PrPassengersArray.Clear ();
							for(int i=0; i<oPassManagementForm.PrAssignedPassengers.Count; i++)
							{
								oCurTrip.PrPassengersArray.Add (oPassManagementForm.PrAssignedPassengers [i]);
							}
						}
					}
					else
					{						
						oPassManagementForm = new frmPassManagment (false);
						oPassManagementForm.ShowDialog (this);	
						this.RefreshAllPanels();
					}
					oPassManagementForm.Dispose();
				}
			}
			else if (e.Button == this.tbExportExpenseReport)
			{
				if ( this._CurrentTab == eTabsItems.EXPENSE )
				{
					ExportSelectedReport();
				}
			}
			else if (e.Button == this.tbCurrency)
			{
				ShowCurrencyConverter();
			}
		}

		/// <summary>
		/// Export the selected report
		/// </summary>
		private void ExportSelectedReport()
		{
			// Export does nothing when no report is selected.
			if (this.listExpenses.SelectedItems.Count > 0)
			{							
				ExpenseSchemeEntity oExpenseToExport = (ExpenseSchemeEntity)this.Expenses[this.listExpenses.SelectedItems[0].Index];				
				// The report's item dates are passed sorted, so the export form gets them in
				// order.
				ArrayList oExpenseItemsDates = ExpenseGlobalFunctions.GetAllDatesListSorted(oExpenseToExport);
				frmExpenseExportReport oFrmExport = new frmExpenseExportReport(oExpenseToExport.GetXml(), frmExpenseExportReport.FormatTypes.ISEXPORTABLE, oExpenseItemsDates);
				oFrmExport.ShowDialog();
				RefreshAllPanels();
				oFrmExport.Dispose();
			}
		}

		#endregion		
		#region menues				
		//events
		//show currency panel menu event
		public void ShowCurrencyConverter()
		{			
			frmCurrency oCurrencyInfo = new frmCurrency();
			oCurrencyInfo.ShowDialog();	
			oCurrencyInfo.Dispose();
		}
		/// <summary>
		/// handle new itinerary item menu item - new itinerary item  - Flight
		/// </summary>
		private void NewItineraryItemFlight()
		{
			// switch panel to itinerary
			if (this._CurrentTab != eTabsItems.TRIPS_MANAGEMENT)
			{
				// Every new-item menu command first switches to the trips tab, so the item form or
				// the prompt shows over the itinerary view.
				this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
			}
			// _NewItemsEnabled is false while no trip file is open; the user is then offered a new
			// trip instead of the item form.
			if(this._NewItemsEnabled)
			{		
				this.pbFlight_Click(null, null);
			}
			else
			{
				HandleNewFileNeeded();
			}
		}
		/// <summary>
		/// handle new itinerary item menu item - new itinerary item Hotel
		/// /// </summary>
		private void NewItineraryItemHotel()
		{
            // switch panel to Trip Management
            if (this._CurrentTab != eTabsItems.TRIPS_MANAGEMENT)
			{
				this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
			}
			if(this._NewItemsEnabled)
			{	
				this.pbHotel_Click(null, null);
			}
			else
			{
				HandleNewFileNeeded();
			}
		}
		/// <summary>		
		/// handle new itinerary item menu item - new itinerary item- Car
		/// </summary>
		private void NewItineraryItemCar()
		{
			// switch panel to itinerary
			if (this._CurrentTab != eTabsItems.TRIPS_MANAGEMENT)
			{
				this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
			}
			if(this._NewItemsEnabled)
			{		
				this.pbCar_Click(null, null);
			}
			else
			{
				HandleNewFileNeeded();
			}
		}
		/// <summary>
		/// handle new itinerary item menu item - new itinerary item - Meeting
		/// </summary>
		private void NewItineraryItemMeeting()
		{
			// switch panel to itinerary
			if (this._CurrentTab != eTabsItems.TRIPS_MANAGEMENT)
			{
				this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
			}
			if(this._NewItemsEnabled)
			{
				this.pbMeeting_Click(null, null);
			}
			else
			{
				HandleNewFileNeeded();
			}
		}
		/// <summary>
		/// handle new itinerary item menu item - new itinerary item - Cruise
		/// </summary>
		private void NewItineraryItemCruise()
		{
			// switch panel to itinerary
            if (this._CurrentTab != eTabsItems.TRIPS_MANAGEMENT)
			{
				this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
			}
			if(this._NewItemsEnabled)
			{			
				this.pbCruise_Click(null, null);
			}
			else
			{
				HandleNewFileNeeded();
			}
		}
		/// <summary>
		/// handle new itinerary item menu item - new itinerary item - Train
		/// </summary>
		private void NewItineraryItemTrain()
		{
			// switch panel to itinerary
			if (this._CurrentTab != eTabsItems.TRIPS_MANAGEMENT)
			{
				this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
			}
			if(this._NewItemsEnabled)
			{		
				this.pbTrain_Click(null, null);
			}
			else
			{
				HandleNewFileNeeded();
			}
		}
		#endregion menu events
		/// <summary>
		/// MenuSelected actions.Called from mnMainMenuEventClick and mnAddItemEventClick and mnAddTripEventClick.
		/// </summary>
		/// <param name="item"></param>
		public void MenuSelected(MenuItem item)
		{								
			//if selected item = new item - Flight
			if (item.Text == this.miNewItemFlight.Text)
			{
				// Menu items are matched by their display text, not by reference, so two menu
				// items with the same text would run the same branch. The text comparison must
				// still hold after localisation.
				NewItineraryItemFlight();
			}
			// new item - Hotel
			else if (item.Text == miNewItemHotel.Text)
			{
				NewItineraryItemHotel();
			}
			// new item - Car
			else if (item.Text == miNewItemCar.Text)
			{
				NewItineraryItemCar();
			}
			// new item - Meeting
			else if (item.Text == miNewItemMeeting.Text)
			{
				NewItineraryItemMeeting();
			}
			// new item - cruse
			else if (item.Text == miNewItemCruise.Text)
			{
				NewItineraryItemCruise();
			}
				// new item - train
			else if (item.Text == miNewItemTrain.Text)
			{
				NewItineraryItemTrain();
			}
			
				
			// The commands in this block work on an open file; with no file open they are ignored
			// silently.
			if(this._NewItemsEnabled) 
			//these actions require format to be open
			{
				// handle toollbar
				if(item.Text ==  this.miSave.Text)
				{
                    if (_CurrentTab == eTabsItems.EXPENSE)
                    //save expense report
                    {
                        if (listExpenses.SelectedItems.Count > 0)
                        {
                            ExpenseSchemeEntity oExpenses = (ExpenseSchemeEntity)this.Expenses[listExpenses.SelectedItems[0].Index];
                            if (SaveExpense(false, oExpenses, true, false))
                                this._IsLastOpenedExpenseChanged = false;
                        }
                    }
                    if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                    //save itineary
                    {
                        if (listTrips.SelectedItems.Count > 0)
                        {
                            Trip oTrips = (Trip)Trips[listTrips.SelectedItems[0].Index];
                            SaveTrip(false, oTrips, true, true);
                        }
                    }
                }
                
				else if(item.Text ==  this.miSaveAs.Text)
				{
                    //save trip as new file
                    if (this._CurrentTab == eTabsItems.TRIPS_MANAGEMENT && listTrips.SelectedItems.Count > 0)
                    {
                        Trip oTrips = (Trip)Trips[listTrips.SelectedItems[0].Index];
                        SaveTrip(true, oTrips, true, true);
                    }
                    //save expense as new file
                    if (_CurrentTab == eTabsItems.EXPENSE)
                    {
                        if (listExpenses.SelectedItems.Count > 0)
                        {
                            ExpenseSchemeEntity oExpenses = (ExpenseSchemeEntity)this.Expenses[listExpenses.SelectedItems[0].Index];
                            this.SaveExpense(true, oExpenses, true, true);
                        }
                    }
                }
                else if(item.Text ==  this.miPrint.Text)
				{
                    Print();
                }				
				else if(item.Text ==  this.miExport.Text)
				{
					if ( this._CurrentTab == eTabsItems.EXPENSE  )
					{
                        this.ExportSelectedReport();
                    }
					else if ( this._CurrentTab == eTabsItems.TRIPS_MANAGEMENT )
					{
						// Export exists only for expense reports; on the trips tab the user only
						// gets an information message.
						MessageBox.Show( this, rm.GetString("strMessageExportItinerary") , rm.GetString("strWorldMateDesktopCompanion") , MessageBoxButtons.OK , MessageBoxIcon.Information);
					}
                }	
				else if(item.Text ==  this.miClose.Text)
				{
                    if (this._CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
                    {
                        if (this.listTrips.SelectedItems.Count > 0)
                        {
                            this.pbDeleteFile_Click(null, null);
                        }
                    }
                    if (this._CurrentTab == eTabsItems.EXPENSE)
                    {
                        if (listExpenses.SelectedItems.Count > 0)
                        {
                            ExpenseSchemeEntity oExpenses = (ExpenseSchemeEntity)this.Expenses[listExpenses.SelectedItems[0].Index];
                            this.CloseExpense(oExpenses, true);
                            this.ClearDetailsPanel();
                        }
                    }
                   
                }
				else if(item.Text ==  this.miSendMail.Text)
				{
					if ( this._CurrentTab == eTabsItems.TRIPS_MANAGEMENT )
					{
						SendMail();
					}
					if ( this._CurrentTab == eTabsItems.EXPENSE )
					{
						SendExpenseMail();
					}
				}
                else if (item.Text == this.miImportMeetings.Text)
                {
                    ImportMeetingsFromOutlook();
                }
            }
            // commands allowed when no new tirp is open
            if (item.Text ==  this.miOpen.Text) //menu open
			{
				if ( this._CurrentTab == eTabsItems.TRIPS_MANAGEMENT )
				{
					OpenFileFromApplication();
				}
				if ( this._CurrentTab == eTabsItems.EXPENSE )
				{
					OpenExpenseFileFromApplication();
				}
            }
			//Expense menu
			else if (item.Text ==  this.miTrip.Text) //menu Trip 
			{
				this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT); 
				//open new form
				pbNewFile_Click(null,null);
			}
			//Add expense
			else if (item.Text ==  this.miExpense.Text) //menu "Expense"
			{
				this.Tabs_SwitchPanels(eTabsItems.EXPENSE); 
				//open new form
				pbNewExpense_Click(null,null);
			}
			
			else if(item.Text ==  this.miExit.Text)
			{
				this.Close();
			}
			
			//menus ---Help - Contents, Subscription management, About
			else if(item.Text == this.miContents.Text)
			{
				Contents();
			}
			else if(item.Text == this.miActivateProduct.Text)
			{
				SubscriptionManagement();
			}
			else if(item.Text == this.miAboutWorldMateDesktop.Text)
			{
				AboutWorldMateDesktop();
			}
			else if(item.Text == this.menuOptions.Text)
			{
				OpenOptionsForm();
			}
			// menu - currency converter
			else if (item.Text == this.miCurrencyConverter.Text)
			{
				this.ShowCurrencyConverter();
			}
			else if(item.Text == this.menuManagePassengers.Text)
			{
				OpenPassengerManagementForm();
			}
			else if (item.Text == this.miUpdateContent.Text)
			{
				UpdateContent();					
			}
			//show hide applications
			else if (item.Text == this.miItineraryInfo.Text)
			{
				this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
			}
			else  if(item.Text == this.miexpenseInfo.Text)
			{
				this.Tabs_SwitchPanels(eTabsItems.EXPENSE);
			}
			else if(item.Text == this.miWeatherForcast.Text)
			{
				this.Tabs_SwitchPanels(eTabsItems.GLOBAL_WEATHER);
			}
			else if(item.Text == this.miTravelInfo.Text)
			{
				this.Tabs_SwitchPanels(eTabsItems.INFO);
			}
			else if (item.Text == this.miSendUsFeedback.Text)
			{
				GlobalFunctions.SendFeedback();
			}
			else if (item.Text == this.miPurchaseOnline.Text)
			{
				GlobalFunctions.Purchase();
			}
			else if (item.Text == this.miCheckForUpdates.Text)
			{
				GlobalFunctions.CheckForUpdates(this);
			}
			else if (item.Text == this.miFood.Text || item.Text == this.miTransportation.Text
				|| item.Text == this.miLodging.Text || item.Text == this.miMileage.Text || item.Text == this.miOther.Text)
			{
				HandleNewExpenseItemClicked(item.Text);
			}
				
		}
		private void ActivateFoodItemClick()
		{
			HandleNewExpenseItemClicked(this.miFood.Text);
		}
		private void ActivateTransportItemClick()
		{
			HandleNewExpenseItemClicked(this.miTransportation.Text);
		}
		private void ActivateLodgingItemClick()
		{
			HandleNewExpenseItemClicked(this.miLodging.Text);
		}
		private void ActivateMilageItemClick()
		{
			HandleNewExpenseItemClicked(this.miMileage.Text);
		}
		private void ActivateOtherItemClick()
		{
			HandleNewExpenseItemClicked(this.miOther.Text);
		}
		/// <summary>
		/// Opens the proper Expense item form
		/// </summary>
		/// <param name="CategoryNameText">The category name text to show in the form</param>
		private void HandleNewExpenseItemClicked(string CategoryNameText)
		{
			// The tab is switched first, so the expense view is visible behind the item form.
			if (this._CurrentTab != eTabsItems.EXPENSE)
			{
				this.Tabs_SwitchPanels(eTabsItems.EXPENSE);
			}
			if (this.listExpenses.SelectedItems.Count > 0)
			{						
				// The category index is looked up from the menu text, so the localised category
				// names must match what GetCategoryIndexFromName expects.
				int iCatIndex = ExpenseGlobalFunctions.GetCategoryIndexFromName( CategoryNameText );
				// DateTime.MinValue means no item date is selected; the form is then told that no
				// default date was found.
				DateTime dateSelectedOfExpense = this.GetSelectedExpenseItemDate();
				bool bDateSelectedOfExpenseFound = (dateSelectedOfExpense != DateTime.MinValue);
				// The report id is read from the first ExpenseReport row, so every open report
				// must have at least one such row.
				FrmExpenseItem oFrmNewItem = new FrmExpenseItem((ExpenseSchemeEntity)this.Expenses[listExpenses.SelectedItems[0].Index], iCatIndex, ((ExpenseSchemeEntity)this.Expenses[listExpenses.SelectedItems[0].Index]).ExpenseReport[0]["ExpenseReport_Id"].ToString(), bDateSelectedOfExpenseFound, dateSelectedOfExpense );
				DialogResult dlgRes = oFrmNewItem.ShowDialog( );
				this.RefreshAllPanels();
				oFrmNewItem.Dispose();
				if (dlgRes == DialogResult.OK)
				{
					// The report is marked as changed and shown again only on OK; a cancelled form
					// only refreshes the panels.
					this._IsLastOpenedExpenseChanged = true;
					this.ShowExpense((ExpenseSchemeEntity)this.Expenses[listExpenses.SelectedItems[0].Index]);
				}
			}
			else
			{
				HandleNewExpenseNeeded();
			}
		}
		/// <summary>
		/// handle new expense is not open, then  display message box - a new expense report must be created
		/// </summary>
		private void HandleNewExpenseNeeded()
		{
			DialogResult oRes = MessageBox.Show(rm.GetString("strNeedCreateNewExpense"), rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if(oRes == DialogResult.Yes) //yes
			{
				pbNewExpense_Click(null,null);
			}			
		}
		/// <summary>
		///  handle new itinery is not open, display message box ",a new itinerary must be created
		/// </summary>
		private void HandleNewFileNeeded()
		{
			DialogResult oRes = MessageBox.Show(rm.GetString("strNeedCreateNewItinerary"), rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if(oRes == DialogResult.Yes) //yes
			{
				pbNewFile_Click(null,null);
			}			
		}
		/// <summary>
		/// handle Contents menu item
		/// </summary>
		private void Contents()
		{
			try
			{
				System.Diagnostics.Process.Start(URL.urlMenuManual);
			}
			catch
			{
				//do nothing..
			}
		}
		/// <summary>
		/// //handle About WorldMate Desktop menu item
		/// </summary>
		private void AboutWorldMateDesktop()
		{
			//opening a form without parameters = without argumentsz				
			frmAbout oFrmAbout = new frmAbout();
			oFrmAbout.ShowDialog();
			// if data changed, refresh Actual city weather legend in main form
			RefreshAllPanels();	
		}
		#region city color info events

		/// <summary>
		/// The grid or list of the start tab gets focus so keyboard commands act on it straight
		/// away.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{		
            Tabs_SwitchPanels(this._CurrentTab);
            if (this._CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
            {
                this.listTrips.Select();
            }
            if (this._CurrentTab == eTabsItems.EXPENSE)
            {
                this.listExpenses.Select();
            }
        }

		private void CityColorInfoClicked(object sender, System.EventArgs e)
		{
            try
			{
				// The dialog opens only when frmLocation.status is non-zero; status is set back to
				// 1 after the dialog closes.
				if (frmLocation.status != 0)
				{				
                    ctWeatherperCity oCtWeatherPerCity = (ctWeatherperCity)sender;
                    ManagerBL oManagerBL = new ManagerBL();
                    string strCityCode = oCtWeatherPerCity.PrCityCode;
                    // A weather control with no city code does nothing when clicked.
                    if (strCityCode != null)
                    {
                        string strCountryCode = oManagerBL.GetCountryCodeByCityCode(strCityCode);
                        _frmLocation = new frmLocation(strCityCode, strCountryCode);
                        // The control's position on the form is handed to the location form, so
                        // that form can update the matching weather control through _mainForm.
                        this.PrControlIndex = oCtWeatherPerCity.PrLocationOnForm;	//index of selected control
                        _frmLocation.PrIndexOnfrmMain = this.PrControlIndex;
                        _frmLocation._mainForm = this;
                        // The dialog is owned by the clicked control, so the control must
                        // implement IWin32Window, which a Control does.
                        _frmLocation.ShowDialog((IWin32Window)sender);
                        //if city weather information has changed, refresh form- information is updated within city info form
                        this.RefreshAllPanels();
                        _frmLocation.Dispose();
                        sender = oCtWeatherPerCity;	//return sender value
                        frmLocation.status = 1;
                    }
                }
			}
			catch(Exception ex)
			{
				// Any failure, such as a country lookup or a form error, is shown to the user
				// instead of being raised further.
				String strUsrMsg = ex.Message;
				MessageBox.Show(strUsrMsg, rm.GetString("strWorldMateDesktopCompanion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// city color button click events. All events call CityColorInfoClicked method with sender of related button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void wc1City_ButtonClicked(object sender, System.EventArgs e)
		{   
			// index of selected control
			this.PrControlIndex = wc1City.PrLocationOnForm;
			// PrControlIndex is set here and set again inside CityColorInfoClicked from the
			// sender, so the index always comes from the control that was clicked.
			CityColorInfoClicked(sender, e);
		}
		private void wc2City_ButtonClicked(object sender, System.EventArgs e)
		{   
			// index of selected control
			this.PrControlIndex = wc2City.PrLocationOnForm;
			CityColorInfoClicked(sender, e);
		}   
		private void wc3City_ButtonClicked(object sender, System.EventArgs e)
		{   
			// index of selected control
			this.PrControlIndex = wc3City.PrLocationOnForm;
			CityColorInfoClicked(sender, e);
		}   
		private void wc4City_ButtonClicked(object sender, System.EventArgs e)
		{   
			// index of selected control
			this.PrControlIndex = wc4City.PrLocationOnForm;
			CityColorInfoClicked(sender, e);
		}   
		private void wc5City_ButtonClicked(object sender, System.EventArgs e)
		{   
			// index of selected control
			this.PrControlIndex = wc5City.PrLocationOnForm;
			CityColorInfoClicked(sender, e);
		}  
			
		#endregion city color info events
		
		/// <summary>
		/// gets ControlIndex 
		/// sets ControlIndex 
		/// </summary>
		public int PrControlIndex
		{
			
			get
			{
				
				return _ControlIndex;
			}
			
			set
			{
				_ControlIndex = value;
			}
		}
		/// <summary>
		/// function HandleNewItemButtonClick - handles all itinerary item form new opening action
		/// </summary>
		/// <param name="ioFrmItineraryItem"></param>
		/// <param name="ioItineratyItem"></param>
		private void HandleNewItemButtonClick(frmbaseItineraryItem ioFrmItineraryItem, ItemItiniraryBase ioItineratyItem)
        {
            Trip oTrip = new global::Fenrofen.BussinessEntity.Trip();
            oTrip = (Trip)Trips[listTrips.SelectedItems[0].Index];
            ioItineratyItem.PrLastUpdateDate = DateTime.Now;
            // The item id is made from the current time down to ticks. Example: "2024/01/05
            // 09:30:12:1234567" is passed to CalculateDatabaseKey, so two items created in the
            // same tick would get the same key.
            ioItineratyItem.PrItemId = GlobalFunctions.CalculateDatabaseKey(ioItineratyItem.PrLastUpdateDate.ToString("yyyy/MM/dd HH:mm:ss:fffffff"));
            // The blank item is added to the trip before the form opens; HandleFormDialogResult
            // takes it off again on cancel, relying on it still being the last item.
            oTrip.PrArrItems.Add(ioItineratyItem);
            ioFrmItineraryItem.PrItemId = ioItineratyItem.PrItemId;
            // This assumes a trip is selected; with no selection SelectedItems[0] throws. The
            // callers reach this only while _NewItemsEnabled is set.
            ioFrmItineraryItem.PrTripIndex = listTrips.SelectedItems[0].Index;
            ioFrmItineraryItem.PrIsNewItem = true;
            ioFrmItineraryItem.MyParent = this;
            ioFrmItineraryItem.PrSelectedItineraryItem = this.GetSelectedItineraryItem();
            // The last country, city and time used in the trip are passed as defaults for the new
            // item; null values leave the form's own defaults in place.
            if (oTrip.PrLastCountryCode != null)
            {
                ioFrmItineraryItem.PrLastCountryCode = oTrip.PrLastCountryCode;
            }
            if (oTrip.PrLastCityId != null)
            {
                ioFrmItineraryItem.PrLastCityId = oTrip.PrLastCityId;
            }
            ioFrmItineraryItem.PrLastDateTime = oTrip.PrLastDateTime;
        }
		/// <summary>
		/// the click events for Trip types
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pbFlight_Click(object sender, System.EventArgs e)
		{
			if(this._NewItemsEnabled)
			{						
				//Switch panel if Global weather is active
				if(this._CurrentTab == eTabsItems.GLOBAL_WEATHER)
				{
					this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
				}
								
				//are we working on new flight or on edited trip?
				frmItineraryFlight ofrmNewItineraryFlight = new frmItineraryFlight(this, true);

				// The airport list is loaded from the database once and cached on the form. The
				// extra "Hidden" column is added only on that first load, because adding it twice
				// would throw.
				if(this.dsTravelerInfoAirports == null)
				{
					ManagerBL manger = new ManagerBL();
					this.dsTravelerInfoAirports = manger.getAirportListFromDB();
					this.dsTravelerInfoAirports.Tables[0].Columns.Add(new System.Data.DataColumn("Hidden", typeof(string)));
				}
				
				ofrmNewItineraryFlight.AirPortsDS = this.dsTravelerInfoAirports;
			
				//gets the selected dates for the item			
				ItemFlight oFlight = new ItemFlight();
				this.HandleNewItemButtonClick(ofrmNewItineraryFlight, oFlight);
				ofrmNewItineraryFlight.ShowDialog();
								
				this.RefreshAllPanels();
				// The dialog result is read from the form after ShowDialog returns; the panels are
				// refreshed first, whatever the result.
				this.HandleFormDialogResult(ofrmNewItineraryFlight, true);
			}
		}
		private void pbHotel_Click(object sender, System.EventArgs e)
		{
			if(this._NewItemsEnabled)
			{						
				//Switch panel if Global weather is active
				if(this._CurrentTab == eTabsItems.GLOBAL_WEATHER)
				{
					this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
				}
				
				//are we working on new hotel or on edited trip
				frmItineraryHotel ofrmNewItItineraryHotel = new frmItineraryHotel(true);
				//base on item itinerary type
				//gets the selected dates for the item			
				ItemHotel oHotel = new ItemHotel();
				HandleNewItemButtonClick(ofrmNewItItineraryHotel, oHotel);
				ofrmNewItItineraryHotel.ShowDialog();
				this.RefreshAllPanels();
				this.HandleFormDialogResult(ofrmNewItItineraryHotel, true);
			}
		}
		private void pbCar_Click(object sender, System.EventArgs e)
		{
			if(this._NewItemsEnabled)
			{						
				//Switch panel if Global weather is active
				if(this._CurrentTab == eTabsItems.GLOBAL_WEATHER)
				{
					this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
				}
				
				//are we working on new car or on edited trip
				frmItineraryCar ofrmNewItineraryImproved = new frmItineraryCar(true);
				//base on item itinerary type
				//gets the selected dates for the item			
				ItemCarRental oCar = new ItemCarRental();
				HandleNewItemButtonClick(ofrmNewItineraryImproved, oCar);
				ofrmNewItineraryImproved.ShowDialog();				
				this.RefreshAllPanels();
				this.HandleFormDialogResult(ofrmNewItineraryImproved, true);
			}
		}
		private void pbTrain_Click(object sender, System.EventArgs e)
		{
			if(this._NewItemsEnabled)
			{						
				//Switch panel if Global weather is active
				if(this._CurrentTab == eTabsItems.GLOBAL_WEATHER)
				{
					this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
				}
				
				//are we working on new train or on edited trip
				frmItineraryTrain ofrmNewItineraryImproved = new frmItineraryTrain(true);
				//base on item itinerary type
				//gets the selected dates for the item			
				ItemTrain oTrain = new ItemTrain();
				HandleNewItemButtonClick(ofrmNewItineraryImproved, oTrain);
				ofrmNewItineraryImproved.ShowDialog();				
				this.RefreshAllPanels();
				this.HandleFormDialogResult(ofrmNewItineraryImproved, true);
			}
		}
		private void pbCruise_Click(object sender, System.EventArgs e)
		{
			if(this._NewItemsEnabled)
			{						
				//Switch panel if Global weather is active
				if(this._CurrentTab == eTabsItems.GLOBAL_WEATHER)
				{
					this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
				}
				
				//are we working on new cruise or on edited trip
				frmItineraryCruise ofrmNewItineraryImproved = new frmItineraryCruise(true);
				//base on item itinerary type
				//gets the selected dates for the item			
				ItemCruise oCruise = new ItemCruise();
				HandleNewItemButtonClick(ofrmNewItineraryImproved, oCruise);
				ofrmNewItineraryImproved.ShowDialog();								
				this.RefreshAllPanels();
				this.HandleFormDialogResult(ofrmNewItineraryImproved, true);
			}
		}
		private void pbMeeting_Click(object sender, System.EventArgs e)
		{
			if(this._NewItemsEnabled)
			{						
				//Switch panel if Global weather is active
				if(this._CurrentTab == eTabsItems.GLOBAL_WEATHER)
				{
					this.Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
				}
				
				//are we working on new meeting or on edited trip
				frmItineraryMeeting ofrmNewItineraryImproved = new frmItineraryMeeting(true);
				//base on item itinerary type
				//gets the selected dates for the item			
				ItemMeeting oMeeting = new ItemMeeting();
				HandleNewItemButtonClick(ofrmNewItineraryImproved, oMeeting);
				ofrmNewItineraryImproved.ShowDialog();								
				this.RefreshAllPanels();
				this.HandleFormDialogResult(ofrmNewItineraryImproved, true);
			}
		}
		/// <summary>
		/// HandleFormDialogResult- evaluates itinerary form dailog result and manipulates data accroding to it
		/// </summary>
		/// <param name="ioFrmItem">itinerary form</param>
		/// <param name="inIsNewItem">is a new item or an edited extisting item</param>
		private void HandleFormDialogResult(frmbaseItineraryItem ioFrmItem, bool inIsNewItem)
		{
			// This runs after every item form closes. On OK the item stays; otherwise a newly
			// added blank item is removed.
			if (ioFrmItem.DialogResult.Equals(DialogResult.OK)) //if data was entered, set relevant panel
			{
				if (ioFrmItem.PrAddItemToExpense)
				// flag AddItemToExpense was set in the form when OK was pressed and user answered Yes to the question to add item to expense
				{
					// A newly added item is the last one in PrArrItems, so the last index is the
					// item to copy into the expense report.
					int iArrItemsCount = ((Trip)Trips[listTrips.SelectedItems[0].Index]).PrArrItems.Count;
					int iItemIndex = iArrItemsCount - 1;
					ItemItiniraryBase oItemItineraryBase = (ItemItiniraryBase)(((Trip)Trips[listTrips.SelectedItems[0].Index]).PrArrItems[iItemIndex]);
					AddItemToExpenseReport((Trip)Trips[listTrips.SelectedItems[0].Index], oItemItineraryBase, false, false);
				}

				this.lblNoItineraryItemsTop.Visible = false;
				this.lblNoItineraryItemsTop.Refresh();
				this.lblNoItineraryItemsBottom.Visible = false;
				this.lblNoItineraryItemsBottom.Refresh();
				this.SetNoItineraryItemsLabelText();
				
                // The item of the current row is kept before the itinerary is rebuilt and its row
                // selected afterwards, because rebuilding resets the current row and can move the item.
                if (((Trip)Trips[listTrips.SelectedItems[0].Index]).PrArrItems.Count >0)
				{				
					int OldRowInDataGrid= this.dgItineraryItems.CurrentRowIndex;
					string OldItemId = OldRowInDataGrid > -1 && OldRowInDataGrid < dtItinerary.DefaultView.Count ? dtItinerary.DefaultView[OldRowInDataGrid][General.EDataTableItineraryColumns.ItemId.ToString()].ToString() : "";
					this.ShowItinerary ((Trip)Trips[listTrips.SelectedItems[0].Index]);					
					this.RefreshdgItineraryItemsAndItineraryDetails((Trip)Trips[listTrips.SelectedItems[0].Index]);
					//if an item was in the current row - return grid to the row it is in now, found by its id
					for (int i = 0; OldItemId != "" && i < dtItinerary.DefaultView.Count; i++)
					{
						if (dtItinerary.DefaultView[i][General.EDataTableItineraryColumns.ItemId.ToString()].ToString() == OldItemId)
						{
							//select the proper row
							this.dgItineraryItems.Select(i);
							break;
						}
					}
				}
				
			}
			else //otherwise remove the added blank item
			{
				// Only new items are removed. On cancel an edited existing item stays, since
				// nothing was added for it.
				if (inIsNewItem) //if a new item was added (not altered) the one added is the last item in arr
				{
					
					// A count of 1 means the item about to be removed is the only one, so the "no
					// items" hint is shown again. The count is read before RemoveAt.
					if(((Trip)Trips[listTrips.SelectedItems[0].Index]).PrArrItems.Count == 1) //first item,show "click on image.." message
					{
						this.lblNoItineraryItemsTop.Visible = true;
						this.lblNoItineraryItemsTop.Refresh();
						this.lblNoItineraryItemsBottom.Visible = true;
						this.lblNoItineraryItemsBottom.Refresh();
					}
					this.SetNoItineraryItemsLabelText();
					int IdxOfLastItem = ((Trip)Trips[listTrips.SelectedItems[0].Index]).PrArrItems.Count -1;
					((Trip)Trips[listTrips.SelectedItems[0].Index]).PrArrItems.RemoveAt(IdxOfLastItem);
				}
			}
			//destroy the form
			ioFrmItem.Dispose();
			
		}
	}	
}
