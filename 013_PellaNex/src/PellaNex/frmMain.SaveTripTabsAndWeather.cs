/*
 * Handles the main window's trip saving, tab switching, toolbar state, weather refresh,
 * temperature scale and world clocks. Saving a trip can first copy the selected row's checkbox
 * into the trip's sync flag. It then writes the trip through the itinerary business layer and
 * reads per-user registry values to decide whether to show reminder dialogs. Switching tabs stores
 * the current tab before anything else, because the toolbar methods read it, and then shows one
 * footer and one content area for that tab. Weather updates run on a background thread guarded by
 * a lock on the form and pass their results to controls through the window's thread, while a timer
 * re-armed on each tick keeps the clocks on minute boundaries.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Runtime.Serialization.Formatters.Soap;
using System.Resources;
using Fenrofen.General;
using System.Security.Permissions;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using System.ServiceProcess;
using Interop_Outlook = Microsoft.Office.Interop.Outlook;
using ExpenseSchemeToEntity;
using PellaNex.Classes;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

namespace PellaNex
{
    /// Summary for frmMain
    public partial class frmMain : System.Windows.Forms.Form
    {

        //*************************************************
        private bool SaveTrip(bool inSaveAs, global::Fenrofen.BussinessEntity.Trip inCurrentItinerary, bool inCheckSyncStatus, bool inSendMailAlert)
        {
            #region update trip prop from chk box

            // Returns true when the trip was written, and false when the user cancels the path
            // choice or any step inside the try throws. The reminder dialog and registry work
            // before the try are outside it, so exceptions there reach the caller instead of
            // becoming false.
            string currentTripid;
            bool prevTripSegmentPrSync;
            bool currentTripCheckBoxStatus;
            bool syncChanged;
            //check if current TR - checkbox status was changed
            //do the sync only if current TR - sync checkbox was changed
            if (inCheckSyncStatus)
            {
                // The checkbox is compared only when the selected row holds the same trip as
                // inCurrentItinerary; if another trip is selected, the sync flag is left as it is.
                // This needs a selected row.
                currentTripid = ((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrTripId;
                if (currentTripid == inCurrentItinerary.PrTripId)
                {
                    prevTripSegmentPrSync = inCurrentItinerary.PrIsSync;
                    currentTripCheckBoxStatus = listTrips.SelectedItems[0].Checked;
                    // For example, PrIsSync false with the row's box checked gives syncChanged
                    // true, so the trip takes the box's state and is marked changed.
                    syncChanged = prevTripSegmentPrSync != currentTripCheckBoxStatus; //remember if the sync status(check box) was changed
                    if (syncChanged)
                    {
                        inCurrentItinerary.PrIsSync = currentTripCheckBoxStatus;
                        inCurrentItinerary.PrIsChanged = true; //even if only sync changed, we should save the whole trip
                    }
                }
            }

            #endregion

            //save without passengers mss
            #region show save withough passengers mss and registry key

            if ((inSendMailAlert) && (inCurrentItinerary.PrPassengersArray.Count == 0))
            {
                #region added show msg and set registry

                // This reminder appears only when mail alerts are requested and the trip has no
                // passengers. The send-to-passengers prompt further down needs at least one
                // passenger on the selected trip.
                RegistryKey ParentKeyShowSendPassengers = null;
                RegistryKey ChildKeyShowSendPassengers = null;

                // OpenBaseKey with the default view opens HKEY_CURRENT_USER on the
                // local machine. The subkey is opened writable so the "don't remind me" choice can
                // be stored.
                ParentKeyShowSendPassengers = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
                ChildKeyShowSendPassengers = ParentKeyShowSendPassengers.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString, true);

                // A missing value is seeded with "1", so the reminder shows the first time. "0" is
                // written only when the user ticks the don't-remind box, which suppresses the
                // reminder on later saves.
                if (ChildKeyShowSendPassengers.GetValue("ShowPassengerNotAttachedMB") == null)
                    ChildKeyShowSendPassengers.SetValue("ShowPassengerNotAttachedMB", "1");

                if (ChildKeyShowSendPassengers.GetValue("ShowPassengerNotAttachedMB") == null || ChildKeyShowSendPassengers.GetValue("ShowPassengerNotAttachedMB").ToString() == "1")
                {

                    string msgBoxData = rm.GetString("strmbSaveWithoutPasengers");
                    string Lable = rm.GetString("strmbDontRemindMeAgain");

                    MessageBoxWithCheckBox newMessage = new MessageBoxWithCheckBox(msgBoxData, Lable, false, MessageBoxWithCheckBox.eMessageBoxIcons.INFORMATION, MessageBoxWithCheckBox.eMessageBoxButtons.OK);
                    // This dialog only informs the user; saving goes on whatever they do.
                    newMessage.ShowDialog();
                    if (newMessage.PrChecked == true)
                    {
                        ChildKeyShowSendPassengers.SetValue("ShowPassengerNotAttachedMB", "0");
                    }
                }

                #endregion

            }

            #endregion

            bool retV = true;

            try
            {
                global::Fenrofen.BussinessLogic.ManagerItineraryBL ManagerItineraryBL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();

                // check path
                string path = GetPath(inCurrentItinerary, inSaveAs);
                // GetPath signals a cancelled choice with the literal "cancel", which makes the
                // method return false without saving anything.
                if (path != "cancel")
                {
                    //if it is save as then copy
                    if (inSaveAs)
                    {
                        //Create new trip and insert it to the list
                        global::Fenrofen.BussinessEntity.Trip newTrip = inCurrentItinerary.Clone();
                        // The trip name is the file name without folders or ".wmi". For
                        // "C:\Trips\Paris.wmi", the last backslash is found, +1 starts at
                        // "Paris.wmi", and Replace gives "Paris". With no separator,
                        // LastIndexOfAny returns -1, so +1 starts at 0 and the whole string is
                        // kept. Replace removes every ".wmi" in the name, not just a trailing one.
                        newTrip.PrTripName = (path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1)).Replace(".wmi", "");
                        // The new id is derived from the current time down to ticks, as an item's is.
                        // This keeps it distinct from the original trip and from earlier copies.
                        newTrip.PrTripId = GlobalFunctions.CalculateDatabaseKey(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fffffff"));

                        // after trip save as - open new added trip
                        GlobalEntity.PrLastOpenedTrip = newTrip.PrTripId;

                        // Adding, sorting by name and rebuilding the list shifts row positions, so
                        // the row at _LastOpenedTrip is selected afterwards. Every step below
                        // works on the selected row rather than on inCurrentItinerary.
                        Trips.Add(newTrip);

                        Trips.Sort(new Classes.ItineraryNameComparer());
                        PopulateListTrips();
                        listTrips.Items[_LastOpenedTrip].Selected = true;
                    }
                    else
                    {
                        // A plain save renames the passed trip to match the chosen file name.
                        inCurrentItinerary.PrTripName = (path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1)).Replace(".wmi", "");
                    }

                    // update new itinerary according to selected index
                    ((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrLastUpdateDate = DateTime.Now.Date;
                    ((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrIsChanged = true;

                    // update manager
                    ManagerItineraryBL.UpdateTrip(((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]), path, inSaveAs);
                    // The changed flag is raised before UpdateTrip and cleared, together with the
                    // name-changed flag, only after it returns. If UpdateTrip throws, the catch
                    // returns false and the trip stays marked as changed.
                    statusBarPanelTrips.Text = rm.GetString("strstatusBarPanelTripsSaveTrip");

                    // update list view items
                    ((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrIsChanged = false;
                    ((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrNameChanged = false;

                    // The grid caption and the Last Modified cell are set directly, without
                    // rebuilding the list.
                    dgItineraryItems.CaptionText = ((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrTripName;

                    // The cell shows only the date, matching PrLastUpdateDate, which was set to
                    // DateTime.Now.Date above.
                    listTrips.SelectedItems[0].SubItems[(int)eListTripsSubItems.LastModified].Text = System.DateTime.Now.Date.ToShortDateString();

                    //itiner mail MessageBoxButtons
                    if ((inSendMailAlert) && ((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrPassengersArray.Count > 0)
                    {//will show only if have passengers to send to

                        #region added show msg and set registry

                        // This follows the same registry pattern as the no-passenger reminder,
                        // under its own value name, so the two reminders are suppressed
                        // independently.
                        RegistryKey ParentKeyShowSendPassengers = null;
                        RegistryKey ChildKeyShowSendPassengers = null;

                        ParentKeyShowSendPassengers = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
                        ChildKeyShowSendPassengers = ParentKeyShowSendPassengers.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString, true);

                        if (ChildKeyShowSendPassengers.GetValue("ShowSendFileToPassengersMB") == null)
                            ChildKeyShowSendPassengers.SetValue("ShowSendFileToPassengersMB", "1");

                        if (ChildKeyShowSendPassengers.GetValue("ShowSendFileToPassengersMB") == null || ChildKeyShowSendPassengers.GetValue("ShowSendFileToPassengersMB").ToString() == "1")
                        {
                            string msgBoxData = rm.GetString("strmbSendFileToPasengers");
                            string Lable = rm.GetString("strmbDontRemindMeAgain");

                            MessageBoxWithCheckBox newMessage = new MessageBoxWithCheckBox(msgBoxData, Lable, false, MessageBoxWithCheckBox.eMessageBoxIcons.QUESTION, MessageBoxWithCheckBox.eMessageBoxButtons.YesNo);
                            DialogResult result = newMessage.ShowDialog();
                            // Panels are refreshed right after the dialog closes and before any
                            // mail is sent, so the window repaints first.
                            RefreshAllPanels();

                            // To release resources used by the form
                            newMessage.Dispose();

                            // Mail is sent only on Yes. The don't-remind choice is stored whatever
                            // the answer, so ticking it and answering No also suppresses future
                            // prompts.
                            if (result == DialogResult.Yes)
                            {
                                SendMail();
                            }

                            if (newMessage.PrChecked == true)
                            {
                                ChildKeyShowSendPassengers.SetValue("ShowSendFileToPassengersMB", "0");
                            }
                        }

                        #endregion
                    }
                }
                else
                {
                    retV = false;
                }
            }
            catch
            {
                // Any failure inside the try, including the registry, dialogs or SendMail, gives
                // false with no message.
                retV = false;
            }
            return retV;

        }//SaveTrip

        //*************************************************
        public void frmMain_Closed(object sender, System.EventArgs e)
        {
            //stop timer
            StopTimer();
        }//frmMain_Closed

        //*************************************************
        public string WriteClocksData()
        {
            // Writes the first five entries of _ClocksDataArrayList to the database one by one. A
            // failure shows a message box and returns "ERROR", and entries already written stay
            // written. A list with fewer than five entries throws on the missing index and also
            // ends in "ERROR".
            string RetVal = "ERROR";
            try
            {
                global::Fenrofen.BussinessLogic.ManagerBL AManagerBL = new global::Fenrofen.BussinessLogic.ManagerBL();
                int loop = 0;
                for (loop = 0; loop < 5; loop++)
                {
                    ClockData tmpCD = ((ClockData)this._ClocksDataArrayList[loop]);
                    AManagerBL.UpdateClockDataInDataBase(tmpCD);
                }

                if (loop == 5)
                { //passed all clocks
                    RetVal = "SUCCESS";
                }
            }
            catch (Exception excp)
            {

                MessageBox.Show(excp.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
            }
            return RetVal;
        }//WriteClocksData

        //*************************************************
        private void Tabs_Click(object sender, System.EventArgs e)
        {
            //select AKA TR tab
            if (sender == pbTab01)
            {
                // Each of the four tab picture boxes maps to one tab; any other sender does
                // nothing.
                Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
            }
            else if (sender == pbTab02)
            {
                Tabs_SwitchPanels(eTabsItems.GLOBAL_WEATHER);
            }
            else if (sender == pbTab03)
            {
                Tabs_SwitchPanels(eTabsItems.INFO);
            }
            else if (sender == pbTab04)
            {
                Tabs_SwitchPanels(eTabsItems.EXPENSE);
            }
        }//Tabs_Click

        //*************************************************
        private void Tabs_SwitchPanels(eTabsItems inSelectedTab)
        {
            //remember
            _CurrentTab = inSelectedTab;

            //tabs
            pbTab01.Selected = inSelectedTab == eTabsItems.TRIPS_MANAGEMENT;
            // _CurrentTab, set just above, must be stored before the switch, because
            // EnableMenuAndToolBar reads it rather than its argument to choose toolbar images.
            // Exactly one tab picture ends up selected.
            pbTab02.Selected = inSelectedTab == eTabsItems.GLOBAL_WEATHER;
            pbTab03.Selected = inSelectedTab == eTabsItems.INFO;
            pbTab04.Selected = inSelectedTab == eTabsItems.EXPENSE;

            //check current tab and enable its design side
            switch (inSelectedTab)
            {
                // The trips tab does not call EnableMenuAndToolBar, so toolbar images keep their
                // last state, while FixToolTipsAndButtons enables every button.
                case eTabsItems.TRIPS_MANAGEMENT:

                    FixToolTipsAndButtons(eTabsItems.TRIPS_MANAGEMENT);

                    //enable parts
                    pnlBottom.Visible = true;
                    splitterHorizontal.Visible = true;

                    //weather
                    if (lblLastUpdatedTime.Text != "")
                    {

                        // The weather focus flags are cleared when leaving the weather tab only
                        // once lblLastUpdatedTime has text, which UpdateWeather sets after a
                        // successful fetch. Before that, the flags keep their values.
                        mUpdatemCurrentWeatherCityCode = false;
                        mActivateWeatherFocusEvents = false;
                    }

                    //foter
                    pnlFtrTrips.Visible = true;
                    pnlFtrWeather.Visible = false;
                    pnlFtrInfo.Visible = false;
                    pnlFtrExpense.Visible = false;

                    //top part
                    pnlLists.Visible = false;

                    //botton part
                    pnlItineraryItems.Visible = true;
                    pnlWeatherCityForecast.Visible = false;
                    pnlExpense.Visible = false;

                    //refresh
                    if (listTrips.SelectedItems.Count > 0)
                    {
                        // The itinerary grid and details are rebuilt from the selected trip only
                        // if a row is selected.
                        RefreshdgItineraryItemsAndItineraryDetails((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]);
                    }

                    break;

                case eTabsItems.GLOBAL_WEATHER:
                    FixToolTipsAndButtons(eTabsItems.GLOBAL_WEATHER);

                    // _CurrentTab already names the weather tab, so this call takes the early
                    // branch that shows disabled images whatever the argument.
                    EnableMenuAndToolBar(false);

                    //enable parts
                    pnlBottom.Visible = true;
                    splitterHorizontal.Visible = true;

                    //weather
                    mUpdatemCurrentWeatherCityCode = true;
                    mActivateWeatherFocusEvents = true;

                    pnlFtrWeather.Visible = true;
                    pnlFtrTrips.Visible = false;
                    pnlFtrInfo.Visible = false;
                    pnlFtrExpense.Visible = false;

                    pnlLists.Visible = false;

                    //botton part
                    pnlItineraryItems.Visible = false;
                    pnlWeatherCityForecast.Visible = true;
                    pnlExpense.Visible = false;


                    //refresh status bar
                    statusBarPanelTrips.Text = "";

                    break;

                case eTabsItems.INFO://will show the available DB

                    FixToolTipsAndButtons(eTabsItems.INFO);

                    EnableMenuAndToolBar(false);

                    //enable parts
                    pnlBottom.Visible = true;
                    splitterHorizontal.Visible = true;

                    //weather
                    if (lblLastUpdatedTime.Text != "")
                    {

                        mUpdatemCurrentWeatherCityCode = false;
                        mActivateWeatherFocusEvents = false;
                    }

                    //foter
                    pnlFtrInfo.Visible = true;
                    pnlFtrTrips.Visible = false;
                    pnlFtrWeather.Visible = false;
                    pnlFtrExpense.Visible = false;

                    // The footer and the three list panels are repainted here before pnlLists is
                    // made visible.
                    pnlFtrInfo.Refresh();
                    pnlAirline.Refresh();
                    pnlAirport.Refresh();
                    pnlHotels.Refresh();

                    pnlLists.Visible = true;
                    pnlItineraryItems.Visible = false;
                    pnlWeatherCityForecast.Visible = false;
                    pnlExpense.Visible = false;

                    refreshListDataGrid();

                    //refresh status bar
                    statusBarPanelTrips.Text = "";

                    break;

                case eTabsItems.EXPENSE:

                    FixToolTipsAndButtons(eTabsItems.EXPENSE);

                    //disable parts
                    pnlBottom.Visible = false;
                    // The expense tab is the only case that hides the bottom area and the
                    // horizontal splitter; it shows pnlExpense instead.
                    splitterHorizontal.Visible = false;

                    //weather
                    if (lblLastUpdatedTime.Text != "")
                    {

                        mUpdatemCurrentWeatherCityCode = false;
                        mActivateWeatherFocusEvents = false;
                    }

                    // The selected expense is shown again on entry. It is looked up by row index
                    // into Expenses, so the list order must match the Expenses order.
                    if (listExpenses.SelectedItems.Count > 0)
                    {
                        ExpenseSchemeEntity selectedExpense;
                        selectedExpense = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
                        ShowExpense(selectedExpense);
                    }

                    pnlFtrTrips.Visible = false;
                    pnlFtrWeather.Visible = false;
                    pnlFtrInfo.Visible = false;
                    pnlFtrExpense.Visible = true;

                    pnlExpense.Visible = true;
                    pnlLists.Visible = false;
                    pnlItineraryItems.Visible = false;
                    pnlWeatherCityForecast.Visible = false;

                    break;
            }
            // After any case, the panels are refreshed and the status bar is set for the tab. A
            // value outside the four cases skips the switch but still reaches these calls.
            RefreshAllPanels();

            //set status bar text according to selected tab
            UpdateStatusBarPanel(inSelectedTab);

        }//Tabs_SwitchPanels

        //*************************************************
        private void FixToolTipsAndButtons(eTabsItems currentTab)
        {
            // The expense and trips tabs enable every toolbar button and set their own tooltips.
            // Other tabs only blank the tooltips and leave each button's Enabled state as it was.
            if (currentTab == eTabsItems.EXPENSE)//Expense
            {
                foreach (ToolBarButton item in toolBar.Buttons)
                {
                    item.Enabled = true;
                }
                //just to make sure they are enable
                tbOpen.ToolTipText = rm.GetString("strExpenseOpenTip");
                tbSave.ToolTipText = rm.GetString("strExpenseSaveTip");
                tbNewFile.ToolTipText = rm.GetString("strExpenseNewFileToolTip");
                tbDeleteFile.ToolTipText = rm.GetString("strExpenseDeleteFileToolTip");
                tbEditFile.ToolTipText = rm.GetString("strExpnseToolTipViewDetails");
                tbSendMail.ToolTipText = rm.GetString("strExpenseSendToMailTip");
                tbPrint.ToolTipText = "Print";
                tbImportMeetings.ToolTipText = rm.GetString("strExpenseImportMeetingsTip");
                tbPassengerManagement.ToolTipText = rm.GetString("strExpensebtnPassengersManagement");
                tbExportExpenseReport.ToolTipText = rm.GetString("strExportExpenseReport");
            }
            else
                if (currentTab == eTabsItems.TRIPS_MANAGEMENT)//TM
                {
                    foreach (ToolBarButton item in toolBar.Buttons)
                    {
                        item.Enabled = true;
                    }
                    //just to make sure they are enable
                    tbOpen.ToolTipText = rm.GetString("strOpenTip");
                    tbSave.ToolTipText = rm.GetString("strSaveTip");
                    tbNewFile.ToolTipText = rm.GetString("strNewFileToolTip");
                    tbDeleteFile.ToolTipText = rm.GetString("strDeleteFileToolTip");
                    tbEditFile.ToolTipText = rm.GetString("strToolTipViewItineraryDetails");
                    tbSendMail.ToolTipText = rm.GetString("strSendToMailTip");
                    tbPrint.ToolTipText = "Print";
                    tbImportMeetings.ToolTipText = rm.GetString("strImportMeetingsTip");
                    tbPassengerManagement.ToolTipText = rm.GetString("strbtnPassengersManagement");
                    tbExportExpenseReport.ToolTipText = rm.GetString("strExportExpenseReport");
                }
                else
                {
                    tbOpen.ToolTipText = "";
                    tbSave.ToolTipText = "";
                    tbPrint.ToolTipText = "";
                    tbNewFile.ToolTipText = "";
                    tbDeleteFile.ToolTipText = "";
                    tbEditFile.ToolTipText = "";
                    tbSendMail.ToolTipText = "";
                    tbImportMeetings.ToolTipText = "";
                    tbPassengerManagement.ToolTipText = "";
                    tbExportExpenseReport.ToolTipText = "";
                }

            //tool tip
            tbCurrency.ToolTipText = "Currency Converter";

        }//FixToolTipsAndButtons

        //*************************************************
        public void UpdateSystemTrayCallbackFunc()
        {
            _systemTray.ShowSystemTrayDataBaloon(false);
        }//UpdateSystemTrayCallbackFunc

        //*************************************************
        private void EnableNewItems(bool inSetEnabled)
        {
            EnableMenuAndToolBar(inSetEnabled);
            _NewItemsEnabled = inSetEnabled;
        }//EnableNewItems		

        //*************************************************
        private void EnableMenuAndToolBar(bool inSetEnabled)
        {
            // On the info and weather tabs, every file action gets a disabled image and the method
            // returns early, ignoring inSetEnabled. Some buttons change only ImageIndex here;
            // their Enabled state comes from FixToolTipsAndButtons.
            if (_CurrentTab == eTabsItems.INFO || _CurrentTab == eTabsItems.GLOBAL_WEATHER)
            {
                //these will be the defualt
                tbOpen.ImageIndex = (int)General.EToolBarPictures.DisableOpen;
                tbNewFile.ImageIndex = (int)General.EToolBarPictures.DisableNew;
                tbSave.ImageIndex = (int)General.EToolBarPictures.DisableSave;
                tbDeleteFile.ImageIndex = (int)General.EToolBarPictures.DisableDelete;
                tbEditFile.ImageIndex = (int)General.EToolBarPictures.DisableEdit;
                tbSendMail.ImageIndex = (int)General.EToolBarPictures.DisableEmail;
                //defualt
                tbImportMeetings.Enabled = false;
                tbPrint.ImageIndex = (int)General.EToolBarPictures.DisablePrint;
                tbExportExpenseReport.Enabled = false;
                tbPassengerManagement.Enabled = false;
                return;
            }

            //defualt
            tbOpen.ImageIndex = (int)General.EToolBarPictures.Open;
            tbNewFile.ImageIndex = (int)General.EToolBarPictures.New;

            if (inSetEnabled == true)
            {
                //active
                tbSave.ImageIndex = (int)General.EToolBarPictures.Save;
                tbDeleteFile.ImageIndex = (int)General.EToolBarPictures.Delete;
                tbEditFile.ImageIndex = (int)General.EToolBarPictures.Edit;
                tbPrint.ImageIndex = (int)General.EToolBarPictures.Print;
            }
            else
            {
                //inactive
                tbSave.ImageIndex = (int)General.EToolBarPictures.DisableSave;
                tbDeleteFile.ImageIndex = (int)General.EToolBarPictures.DisableDelete;
                tbEditFile.ImageIndex = (int)General.EToolBarPictures.DisableEdit;
                tbPrint.ImageIndex = (int)General.EToolBarPictures.DisablePrint;
            }

            // Mail and meeting import need both GlobalFunctions.mOutlookExist and inSetEnabled
            // true; if either is false, both are shown disabled.
            if (GlobalFunctions.mOutlookExist && inSetEnabled != false)
            {//Outlook is installed

                //active
                tbSendMail.ImageIndex = (int)General.EToolBarPictures.Email;
                tbImportMeetings.ImageIndex = (int)General.EToolBarPictures.ImportMeeting;
                tbImportMeetings.Enabled = true;
            }
            else
            {//Outlook isn't installed

                //inactive
                tbSendMail.ImageIndex = (int)General.EToolBarPictures.DisableEmail;
                tbImportMeetings.ImageIndex = (int)General.EToolBarPictures.DisableImportMeeting;
                tbImportMeetings.Enabled = false;
            }

            // Expense report export is enabled only on the expense tab with inSetEnabled true.
            if (_CurrentTab == eTabsItems.EXPENSE && inSetEnabled != false)
            {
                tbExportExpenseReport.ImageIndex = (int)General.EToolBarPictures.ExportExpense;
                tbExportExpenseReport.Enabled = true;
            }
            else
            {
                tbExportExpenseReport.ImageIndex = (int)General.EToolBarPictures.DisableExportExpense;
                tbExportExpenseReport.Enabled = false;
            }


            //TM tabs
            if (_CurrentTab == eTabsItems.EXPENSE)
            {
                //not release
                tbImportMeetings.Enabled = false;
                // On the expense tab this overrides the Outlook branch above, so meeting import
                // stays disabled there even when Outlook is present.
                tbImportMeetings.ImageIndex = (int)General.EToolBarPictures.DisableImportMeeting;
                tbPassengerManagement.Enabled = false;
                tbPassengerManagement.ImageIndex = (int)General.EToolBarPictures.DisablePassangerManagement;

            }
            else
            {
                //defualt

                tbPassengerManagement.Enabled = true;
                // On the other tabs, passenger management is enabled whatever inSetEnabled is.
                tbPassengerManagement.ImageIndex = (int)General.EToolBarPictures.PassangerManagement;

            }

        }//EnableMenuAndToolBar		

        //*************************************************
        private void EnableItineraryOperations(bool inSetEnabled)
        {
            // Only records the flag; no control changes here.
            _ItinOperationsEnabled = inSetEnabled;

        }//EnableItineraryOperations

        //*************************************************
        private void EnableWeatherControls()
        {
            // Enables the update button, all five city controls and the vertical splitter.
            // DisableWeatherControls is its exact reverse, and UpdateWeather brackets the fetch
            // with the pair.
            pbUpdate.Enabled = true;

            wc1City.Enabled = true;
            wc2City.Enabled = true;
            wc3City.Enabled = true;
            wc4City.Enabled = true;
            wc5City.Enabled = true;
            splitterVertical.Enabled = true;
        }//EnableWeatherControls		

        //*************************************************
        private void DisableWeatherControls()
        {
            pbUpdate.Enabled = false;

            wc1City.Enabled = false;
            wc2City.Enabled = false;
            wc3City.Enabled = false;
            wc4City.Enabled = false;
            wc5City.Enabled = false;
            splitterVertical.Enabled = false;
        }//DisableWeatherControls		

        //*************************************************
        // Update runs on a thread of its own: the controls are set from the window's thread, without
        // waiting for it (disposing the window waits for the update's lock on the form), and are left
        // as they are once the window is gone.
        private void SetFromWindowThread(MethodInvoker inSet)
        {
            // On the window's thread the delegate runs at once and synchronously. From another
            // thread it is queued and runs later, in the order it was queued relative to other
            // BeginInvoke calls.
            if (!InvokeRequired)
            {
                inSet();
                return;
            }
            try
            {
                // Errors from BeginInvoke, for example once the window handle is gone, are
                // swallowed so the background update can go on to release its lock.
                BeginInvoke(inSet);
            }
            catch
            {
            }
        }//SetFromWindowThread

        //*************************************************
        public void UpdateWeather()
        {
            #region Thread Begin
            try
            {
                // TryEnter does not wait. If another update holds the form's lock, this call
                // returns at once, so a second click during a fetch is dropped rather than queued.
                if (Monitor.TryEnter(this) == false)
                {
                    return;
                }

            }
            catch
            {
                return;
            }

            #endregion

            // updated stays false if the fetch throws or returns false, which leaves the
            // last-updated timestamp unchanged.
            bool updated = false;
            try
            {

                global::Fenrofen.BussinessLogic.ManagerBL ManagerBL = new global::Fenrofen.BussinessLogic.ManagerBL();

                SetFromWindowThread(DisableWeatherControls);

                // The fetch runs on this background thread and is given the form itself. The line
                // after reads Weathers[0]; an empty list throws and skips to the empty catch.
                updated = ManagerBL.GetWeatherInfoFromSAM(this.Weathers, this);

                //update cur city code
                mCurrentWeatherCityCode = ((global::Fenrofen.BussinessEntity.Weather)Weathers[0]).PrCityCode;

                SetFromWindowThread(UpdateCityControls);

                // The control is looked up on this thread and captured by the delegate; only the
                // focus call runs on the window's thread.
                ctWeatherperCity temp = GetWeatherControlByIndex(PrLastIndexHandled);
                SetFromWindowThread(delegate { CityControlEnterFocus(temp); });

            }
            catch
            {
            }

            // The weather controls are re-enabled even when the fetch failed, because the catch above
            // swallows the error; the timestamp is set only when a forecast came. lblLastUpdatedTime
            // becoming non-empty is what the tab switching checks before it turns the weather focus
            // events off.
            SetFromWindowThread(EnableWeatherControls);

            if (updated)
                SetFromWindowThread(delegate { lblLastUpdatedTime.Text = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToString(GlobalFunctions.gHoursFormat); });

            // _CurrentTab is read from this thread; only the status bar update is queued to the
            // window.
            if (_CurrentTab == eTabsItems.GLOBAL_WEATHER)
            {
                //update status bar
                SetFromWindowThread(delegate { UpdateStatusBarPanel(frmMain.eTabsItems.GLOBAL_WEATHER); });
            }


            #region thread End
            // The lock taken by TryEnter is released here. Errors in the fetch and control updates
            // are caught above, so they do not skip this line.
            Monitor.Exit(this);
            #endregion

        }//UpdateWeather		

        //*************************************************
        public void pbUpdate_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A background thread does not keep the process alive when the window closes.
                // PrIsManualUpdate is set before Start, so it is already true when the thread
                // begins.
                System.Threading.Thread UpdateWeatherThread = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateWeather));
                UpdateWeatherThread.IsBackground = true;
                GlobalFunctions.PrIsManualUpdate = true;
                UpdateWeatherThread.Start();
            }
            catch (System.Exception ex)
            {

                // Only errors in creating or starting the thread land here; UpdateWeather handles
                // its own errors.
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
            }
        }//pbUpdate_Click		

        //*************************************************
        public void UpdateDegSystemForAllCityControls(Char degSystem)
        {
            global::Fenrofen.BussinessLogic.ManagerBL ManagerBL = new global::Fenrofen.BussinessLogic.ManagerBL();
            // There is one slot per city control, five in all, with the index matching wc1City to
            // wc5City. Slots for cities past Weathers.Count stay null and are assigned as null.
            string[] highTempArray = new string[5];
            string[] lowTempArray = new string[5];

            int i = 0;
            for (i = 0; i < Weathers.Count; i++)
            {
                global::Fenrofen.BussinessEntity.Weather curWeather = (global::Fenrofen.BussinessEntity.Weather)Weathers[i];
                string curCityCode = curWeather.PrCityCode;

                // If any city lacks high temperatures or has no start index, the method returns
                // before touching any control, so all five keep their previous values.
                if (curWeather.PrHighTemp == null || curWeather.PrHighTemp.Count == 0)
                    return;

                // GetWeatherStartIndex picks the one position used in both the high and low lists;
                // -1 means there is none.
                int hourIndex = GetWeatherStartIndex(curWeather);

                if (hourIndex == -1)
                    return;

                highTempArray[i] = "";
                lowTempArray[i] = "";


                // The conversion is chosen by GlobalEntity.PrTemperatureScale, which Celsius and
                // Farenheit set before calling this. "c" converts the stored strings through
                // TransformDeg; any other value shows them as stored.
                if (GlobalEntity.PrTemperatureScale == "c")
                {
                    highTempArray[i] = ManagerBL.TransformDeg((string)curWeather.PrHighTemp[hourIndex].ToString(), 'c');
                    lowTempArray[i] = ManagerBL.TransformDeg((string)curWeather.PrLowTemp[hourIndex].ToString(), 'c');
                }
                else
                {
                    highTempArray[i] = (string)curWeather.PrHighTemp[hourIndex];
                    lowTempArray[i] = (string)curWeather.PrLowTemp[hourIndex];

                }



            }

            wc1City.SetMaxTemp = highTempArray[0];
            wc1City.SetMinTemp = lowTempArray[0];

            wc2City.SetMaxTemp = highTempArray[1];
            wc2City.SetMinTemp = lowTempArray[1];

            wc3City.SetMaxTemp = highTempArray[2];
            wc3City.SetMinTemp = lowTempArray[2];

            wc4City.SetMaxTemp = highTempArray[3];
            wc4City.SetMinTemp = lowTempArray[3];

            wc5City.SetMaxTemp = highTempArray[4];
            wc5City.SetMinTemp = lowTempArray[4];

        }//UpdateDegSystemForAllCityControls		

        //*************************************************
        private void Celsius()
        {
            try
            {
                // The wait cursor is restored in finally, so it is reset even when the update
                // throws and a message box is shown.
                Cursor.Current = Cursors.WaitCursor;

                //change selected option for init
                GlobalEntity.PrTemperatureScale = "c";

                // The scale is stored before this check, so it is remembered even when there is no
                // weather yet to convert.
                if (Weathers.Count != 0)
                {
                    //change() all info to 'c'
                    UpdateDegSystemForAllCityControls('c');

                    //get current selected city index
                    ctWeatherperCity tempCWPC = GetWeatherControlByIndex(PrLastIndexHandled);

                    // The forecast panel is redrawn for the city control last handled, using its
                    // city code.
                    UpdateForecastControls(tempCWPC.PrCityCode);
                }
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }//Celsius		

        //*************************************************
        private void rbCelsius_CheckedChanged(System.Object sender, System.EventArgs e)
        {

            // CheckedChanged fires both when a radio button is checked and when it is unchecked.
            // Acting only on the checked one runs the conversion once per switch.
            if (rbCelsius.Checked == true)
            {
                Celsius();
            }

        }//rbCelsius_CheckedChanged		

        //*************************************************
        private void Farenheit()
        {
            try
            {

                Cursor.Current = Cursors.WaitCursor;

                //change selected option for init
                GlobalEntity.PrTemperatureScale = "f";

                // Same steps as Celsius, with "f" stored as the scale.
                if (Weathers.Count != 0)
                {
                    //change all to 'f'
                    UpdateDegSystemForAllCityControls('f');
                    //get current selected city index
                    ctWeatherperCity tempCWPC = GetWeatherControlByIndex(PrLastIndexHandled);
                    UpdateForecastControls(tempCWPC.PrCityCode);

                }

            }

            catch (Exception excp)
            {
                MessageBox.Show(excp.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }//Farenheit

        //*************************************************
        private void rbFahrenheit_CheckedChanged(System.Object sender, System.EventArgs e)
        {

            // Acts only when this button becomes checked, so the unchecked event of the other
            // button does not convert twice.
            if (rbFahrenheit.Checked == true)
            {

                Farenheit();
            }

        }//rbFahrenheit_CheckedChanged		

        //*************************************************
        public void timerWorldMateSystemTimer_Tick(System.Object sender, System.EventArgs e)
        {

            // The timer is stopped and re-armed on each tick so the next tick falls on a minute
            // boundary. At second 45 the interval becomes (60 − 45) × 1000 = 15000 ms; at second 0
            // it becomes 60000 ms.
            StopTimer();
            DateTime currentTime = DateTime.Now;
            int currentSecond = currentTime.Second;

            //desktop/wm - update to one minute
            //other-update to one second
            if (currentSecond > 0)
            {

                this.timerWorldMateSystemTimer.Interval = (60 - currentSecond) * 1000;

            }
            else if (currentSecond == 0)
            {

                if (this.timerWorldMateSystemTimer.Interval != 60 * 1000)
                {
                    this.timerWorldMateSystemTimer.Interval = 60 * 1000;

                }
            }

            // The timer restarts before the clocks are updated, so the time spent updating does
            // not push the next tick back.
            this.StartTimer();

            // Clocks are refreshed every tick, with each city's time worked out from the current
            // UTC time.
            UpdateClocksTime();

            #region desktop/wm - check whether after 00:00
            //refresh all days
            if (System.DateTime.Now.Hour == 0)
            {
                if (System.DateTime.Now.Minute == 0)
                {
                    if (System.DateTime.Now.Second == 0)
                    {
                        RefreshWeather();
                    }
                }
            }
            #endregion

        }//timerWorldMateSystemTimer_Tick		

        //*************************************************
        private void RefreshWeather()
        {
            // LastIndex is saved before the loop. After each of the five city controls has been
            // focused in turn, focus goes back to the control that was handled before.
            int LastIndex = PrLastIndexHandled;
            for (int i = 0; i < 5; i++)
            {
                CityControlEnterFocus(GetWeatherControlByIndex(i));
            }

            CityControlEnterFocus(GetWeatherControlByIndex(LastIndex));
        }//RefreshWeather		

        //*************************************************
        private void UpdateClocksTime()
        {

            try
            {

                global::Fenrofen.BussinessLogic.ManagerBL ManagerBL = new global::Fenrofen.BussinessLogic.ManagerBL();

                MmDesktopClockControl _mmDesktopClockControl = null;
                System.Collections.ArrayList tempClocksDataArrayList = new System.Collections.ArrayList(5);
                for (int i = 0; i < 5; i++)
                {
                    ClockData clkData = new ClockData();
                    tempClocksDataArrayList.Add(clkData);
                }

                // Times are computed into _ClocksDataArrayList in place. Each of the five entries
                // is then copied to the clock control with the same index, and one DateTime feeds
                // both the analog and digital displays.
                UpdateTimeToClockDataArray(_ClocksDataArrayList);

                for (int i = 0; i < 5; i++)
                {
                    ClockData clockData = (ClockData)_ClocksDataArrayList[i];
                    _mmDesktopClockControl = GetClockControlByIndex(i);
                    _mmDesktopClockControl.PrAnalogTime = clockData.PrTargetCityDateTime;
                    _mmDesktopClockControl.PrDigitalTime = clockData.PrTargetCityDateTime;
                    _mmDesktopClockControl.PrCityLabelText = clockData.PrCityName;
                    _mmDesktopClockControl.PrCityId = clockData.PrCityId;
                }
            }
            catch (Exception excp)
            {

                MessageBox.Show(excp.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
            }
        }//UpdateClocksTime

        //*************************************************
        public string UpdateTimeToClockDataArray(System.Collections.ArrayList tempClkArrLst)
        {

            string RetVal = "ERROR";

            try
            {
                global::Fenrofen.BussinessLogic.ManagerBL ManagerBL = new global::Fenrofen.BussinessLogic.ManagerBL();
                // One UTC reading is taken before the loop, so every clock is computed from the
                // same instant.
                DateTime curUTCTime = DateTime.UtcNow;
                string cityCode;
                foreach (ClockData loop in tempClkArrLst)
                {
                    cityCode = "";
                    try
                    {
                        // Each clock's city id is mapped to a weather city code, and the local
                        // time is computed from it. If either call throws, the fixed code in the
                        // catch is used so the clock still shows a time.
                        cityCode = ManagerBL.GetCityWeatherCodeByCityId(loop.PrCityId);
                        loop.PrTargetCityDateTime = ManagerBL.CalculateTimeForCityCode(curUTCTime, cityCode);
                    }
                    catch
                    {//in case user remove item from the next report - clocks file
                        cityCode = "USNY0996";
                        loop.PrTargetCityDateTime = ManagerBL.CalculateTimeForCityCode(curUTCTime, cityCode);
                    }

                }

                // "SUCCESS" is returned once every clock has a time. Only a failure of the
                // fallback computation reaches the outer catch and returns "ERROR".
                RetVal = "SUCCESS";

            }
            catch (Exception excp)
            {

                MessageBox.Show(excp.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
            }
            return RetVal;
        }//UpdateTimeToClockDataArray

        //*************************************************
        public string SortIndexedClocks(System.Collections.ArrayList tempClkArrLst)
        {

            string RetVal = "ERROR";

            return RetVal;
        }//SortIndexedClocks

        //*************************************************
        private void _mmDesktopClockControl_CityLabelClicked(object sender, System.EventArgs e)
        {
            // All five clock label handlers forward sender and event unchanged to
            // ClockCityLabelClicked, so that shared handler can tell the clocks apart by sender.
            ClockCityLabelClicked(sender, e);
        }//_mmDesktopClockControl_CityLabelClicked

        //*************************************************
        private void _mmDesktopClockControl1_CityLabelClicked(object sender, System.EventArgs e)
        {
            ClockCityLabelClicked(sender, e);
        }//_mmDesktopClockControl1_CityLabelClicked		

        //*************************************************
        private void _mmDesktopClockControl2_CityLabelClicked(object sender, System.EventArgs e)
        {
            ClockCityLabelClicked(sender, e);
        }//_mmDesktopClockControl2_CityLabelClicked		

        //*************************************************
        private void _mmDesktopClockControl3_CityLabelClicked(object sender, System.EventArgs e)
        {
            ClockCityLabelClicked(sender, e);
        }//_mmDesktopClockControl3_CityLabelClicked		

        //*************************************************
        private void _mmDesktopClockControl4_CityLabelClicked(object sender, System.EventArgs e)
        {
            ClockCityLabelClicked(sender, e);
        }//_mmDesktopClockControl4_CityLabelClicked		
    }
}
