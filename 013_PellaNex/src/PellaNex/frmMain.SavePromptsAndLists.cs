/*
 * Manages the main form's save prompts, list views, edit dialogs, printing and shutdown for
 * itineraries (Trips, listTrips) and expense reports (Expenses, listExpenses). The in-memory lists
 * and the list view rows share the same order, so a row index is also an index into the list.
 * _LastOpenedTrip and _LastOpenedExpense are recomputed by the Populate methods from the ids
 * stored in GlobalEntity. Callers therefore sort the list, store the id, populate, and only then
 * select a row by index. The save prompts return a DialogResult where Cancel tells the caller to
 * stop. The path pickers signal a cancelled choice by returning the string "cancel".
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using ExpenseSchemeToEntity;
using Fenrofen.General;
using System.Management;
using System.Security.Principal;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.DataAccessLayer;
using Point = System.Drawing.Point;
using System.Linq;
using ServerDataAccessLayer;

namespace PellaNex
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the modal options dialog and then applies the changes that need work outside it.
        /// The tray icon is removed or created to match the new setting, and the auto-update setup
        /// is told what the old update mode was.
        /// </summary>
        private void OpenOptionsForm()
        {
            // Both values are read before the dialog opens, because the dialog can change these
            // globals and the checks below compare before with after.
            bool bTmpIsTeskBarChanged = global::Fenrofen.BussinessEntity.GlobalEntity.PrIsTeskBarShow;
            int iOnlineUpdateMode = global::Fenrofen.BussinessEntity.GlobalEntity.PrOnlineUpdates;
            frmOptions2 FormOptions = new frmOptions2();
            FormOptions.ShowDialog();
            // Runs after the modal dialog returns, so the panels repaint before the dialog object
            // is disposed.
            RefreshAllPanels();
            FormOptions.Dispose();
            // The panels were refreshed, so an open expense report on the expense tab is shown
            // again. Any exception from ShowExpense is swallowed, for example when the stored
            // index no longer fits Expenses.
            if ((_CurrentTab == eTabsItems.EXPENSE) && (_LastOpenedExpense != -1))
            {
                try
                {
                    ShowExpense((ExpenseSchemeEntity)Expenses[_LastOpenedExpense]);
                }
                catch { };
            }
            // The tray was on and is now off: the icon is hidden if one exists, and the reference
            // is dropped so a later switch-on builds a new one.
            if ((bTmpIsTeskBarChanged) && (!global::Fenrofen.BussinessEntity.GlobalEntity.PrIsTeskBarShow))
            {
                if (_systemTray != null)
                {
                    _systemTray.HideTrayIcon();
                }
                _systemTray = null;
            }
            // The tray was off and is now on, so a new tray bound to this form is created. When
            // the setting did not change, neither branch runs and any existing tray is kept.
            if ((!bTmpIsTeskBarChanged) && (global::Fenrofen.BussinessEntity.GlobalEntity.PrIsTeskBarShow))
            {
                _systemTray = new PellaNex.Classes.SystemTray(this);
            }

            // Receives the update mode from before the dialog, so the helper can compare it with
            // the current setting.
            global::Fenrofen.General.GlobalFunctions.SetAutoUpdateAfterOptionsForm(this, iOnlineUpdateMode);
        }



        /// <summary>
        /// Saves the open expense report if it has changes, returning Yes when nothing needed
        /// saving or the save went ahead, No when the user declined, and Cancel when the caller
        /// must stop. A report that was never saved gets a file path from GetExpensePath and a new
        /// file; otherwise the existing report is stamped and saved. With ShowMessage false no
        /// prompt appears and the result stays Yes, so the save happens silently.
        /// </summary>
        private DialogResult HandleExpenseSaveFile(bool ShowMessage)
        {
            DialogResult tmpDialogResult = DialogResult.Yes;
            // Nothing has changed, so there is no prompt and the result is Yes.
            if (!_IsLastOpenedExpenseChanged)
            {
                return tmpDialogResult;
            }

            // When no report is open (index -1), nothing is saved but Yes is still returned.
            if (_LastOpenedExpense > -1)
            {
                // The report's name and id live in the first row of its ExpenseReport table, which
                // every branch below reads.
                string sMessage = rm.GetString("strmbWantToSave") + " " + ((ExpenseSchemeEntity)Expenses[_LastOpenedExpense]).ExpenseReport[0].Name + " ?";
                if (ShowMessage)
                {
                    tmpDialogResult = MessageBox.Show(this, sMessage, rm.GetString("strWorldMateDesktopCompanion"),
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // Repaints the panels behind the message box once it closes.
                    RefreshAllPanels();
                }
                // Cancel is passed back unchanged, so the caller can abort what it was doing, for
                // example closing the form.
                if (tmpDialogResult == DialogResult.Cancel)
                {
                    return tmpDialogResult;
                }


                // Only Yes can come from the three-button prompt; OK is accepted as well.
                if (tmpDialogResult == DialogResult.Yes || tmpDialogResult == DialogResult.OK)
                {
                    // The report exists only in memory, so the user must first choose a file for
                    // it.
                    if (mLastExpenseNeverSaved)
                    {
                        string sTmpPath = GetExpensePath((ExpenseSchemeEntity)Expenses[_LastOpenedExpense], false, false);
                        // The picker returns "cancel" when the user backs out, and this becomes
                        // Cancel for the caller. Otherwise the report's name is taken from the
                        // file name, for example "C:\Reports\Spain.wme" gives "Spain". Replace
                        // removes every ".wme" in the name, not only the extension.
                        if (sTmpPath == "cancel")
                        {
                            return DialogResult.Cancel;
                        }
                        ((ExpenseSchemeEntity)Expenses[_LastOpenedExpense]).ExpenseReport[0].Name = sTmpPath.Substring(sTmpPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".wme", "");
                        ServerExpenseDL oTmpServerExpenseDL = new ServerExpenseDL();
                        PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL oTmpManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
                        // The sync flag and update date are read before the file is created,
                        // because CreateNewExpenseFile takes them as separate arguments along with
                        // the report id.
                        bool bTmpIsSync = oTmpManagerExpenseBL.GetReportSync((ExpenseSchemeEntity)Expenses[_LastOpenedExpense]);
                        DateTime dTmpUpdateDate = ((ExpenseSchemeEntity)Expenses[_LastOpenedExpense]).ExpenseReport[0].UpdateDate;
                        oTmpServerExpenseDL.CreateNewExpenseFile((ExpenseSchemeEntity)Expenses[_LastOpenedExpense], sTmpPath, ((ExpenseSchemeEntity)Expenses[_LastOpenedExpense]).ExpenseReport[0].Id, bTmpIsSync, dTmpUpdateDate);
                        // Both flags are cleared so this report is not offered for a first save
                        // again.
                        mLastExpenseNeverSaved = false;
                        _IsLastOpenedExpenseChanged = false;
                    }
                    else
                    {
                        // This branch leaves _IsLastOpenedExpenseChanged set; frmMain_Closing
                        // clears it after a Yes or OK result.
                        ServerExpenseDL oTmpServerExpenseDL = new ServerExpenseDL();
                        ((ExpenseSchemeEntity)Expenses[_LastOpenedExpense]).ExpenseReport[0].UpdateDate = DateTime.UtcNow;
                        // The update date is set to UTC now just before the save, so the stored
                        // report carries the save time.
                        oTmpServerExpenseDL.SaveExpense((ExpenseSchemeEntity)Expenses[_LastOpenedExpense]);
                    }
                }
                else
                {
                    // The user declined to save a report that was never written, so it is dropped
                    // from the local list rather than kept.
                    if (mLastExpenseNeverSaved)
                    {
                        RemoveUnsavedExpenseFromLocal();
                    }
                }
            }
            // Yes, No, or OK from the prompt reach the caller here; Cancel was returned earlier.
            return tmpDialogResult;
        }

        /// <summary>
        /// Discards an unsaved expense report by reloading Expenses from
        /// ManagerExpenseBL.GetExpenses, which replaces the in-memory list. The list view, flags
        /// and empty-list label are then rebuilt.
        /// </summary>
        private void RemoveUnsavedExpenseFromLocal()
        {
            PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL oTmpManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
            Expenses = oTmpManagerExpenseBL.GetExpenses();
            // Setting the stored id to empty means PopulateListExpenses matches no row, so
            // _LastOpenedExpense stays -1.
            GlobalEntity.PrLastOpenedExpense = @"";
            // The list is sorted before populating because rows are built in list order and row
            // indexes are used as indexes into Expenses.
            Expenses.Sort(new PellaNex.Classes.ExpenseNameComparer());
            PopulateListExpenses();
            _IsLastOpenedExpenseChanged = false;
            mLastExpenseNeverSaved = false;
            // Called last, so it sees the rebuilt list; it updates the label shown when there are
            // no expense reports.
            FixNoExpenseLabel();
        }

        /// <summary>
        /// Offers to save the open itinerary if it changed, returning Cancel when the caller must
        /// stop and otherwise Yes or No. On Yes the trip is written to a path from GetPath, and the
        /// mail is sent if the prompt's check box was ticked. On No, a trip that never had a file
        /// is removed from Trips, along with its linked expense report. The trip selected in the
        /// list is then found again and selected.
        /// </summary>
        private DialogResult HandleSaveFile()
        {
            DialogResult tmpDialogResult = DialogResult.Yes;
            if (_LastOpenedTrip > -1)
            {
                bool bPrevIsSyncVal = ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsSync;
                // The check box of the row with the same index holds the user's sync choice. A
                // difference from PrIsSync is copied into the trip and marks it changed, so
                // ticking the box alone is enough to trigger the prompt.
                bool bNewIsSyncVal = listTrips.Items[_LastOpenedTrip].Checked;
                if (bPrevIsSyncVal != bNewIsSyncVal)
                {
                    ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsSync = bNewIsSyncVal;
                    ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsChanged = true;
                }
                // Only a changed trip gets a prompt; otherwise the result stays Yes.
                if (((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsChanged)
                {
                    string sMessage = rm.GetString("strmbWantToSave") + @" " + ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripName + @" " + rm.GetString("strItinerary") + @"?";
                    string sTmpmbSendEmail = rm.GetString("strmbSendEmail");
                    // The prompt has Yes, No, and Cancel buttons plus a check box whose label
                    // comes from the strmbSendEmail resource. The box's state is read from
                    // PrChecked after a Yes.
                    MessageBoxWithCheckBox TmpMessageBoxWithCheckBox = new MessageBoxWithCheckBox(sMessage, sTmpmbSendEmail, false, MessageBoxWithCheckBox.eMessageBoxIcons.EXCLAMATION, MessageBoxWithCheckBox.eMessageBoxButtons.YesNoCancel);
                    tmpDialogResult = TmpMessageBoxWithCheckBox.ShowDialog();
                    RefreshAllPanels();
                    // Returns before the dispose call below, so a cancelled prompt hands control
                    // straight back to the caller.
                    if (tmpDialogResult == DialogResult.Cancel)
                    {
                        return tmpDialogResult;
                    }

                    if (tmpDialogResult == DialogResult.Yes)
                    {
                        try
                        {
                            global::Fenrofen.BussinessLogic.ManagerItineraryBL oTmpManagerItineraryDAL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
                            // GetPath returns "cancel" when the user backs out of choosing a file.
                            string sTmpPath = GetPath((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip], false);
                            // The trip's name is taken from the chosen file name without ".wmi",
                            // for example "D:\Trips\Rome.wmi" gives "Rome". UpdateTrip then writes
                            // it to that path, and PrIsChanged is cleared so the trip is not
                            // offered again.
                            if (sTmpPath != "cancel")
                            {
                                ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripName = sTmpPath.Substring(sTmpPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".wmi", "");
                                oTmpManagerItineraryDAL.UpdateTrip((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip], sTmpPath, false);
                                ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsChanged = false;
                                statusBarPanelTrips.Text = rm.GetString("strstatusBarPanelTripsSaveTrip");
                            }
                            else
                            {
                                // Backing out of the path choice becomes Cancel, so the caller
                                // stops as if the prompt had been cancelled.
                                tmpDialogResult = DialogResult.Cancel;
                            }
                        }
                        catch (Exception e)
                        {
                            // A save error is shown, but the result stays Yes, so the caller
                            // carries on.
                            MessageBox.Show(e.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Runs after the save attempt in every Yes case, whether the save
                        // succeeded, failed or was cancelled at the path step.
                        if (TmpMessageBoxWithCheckBox.PrChecked)
                        {
                            SendMail();
                        }
                    }
                    else
                    {
                        ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsChanged = false;
                        // A null or empty path means the trip was never written to disk, so
                        // declining to save discards it entirely.
                        if ((((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripPath == null) || (((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripPath.Length == 0))
                        {
                            // The linked expense report id is read before the trip is removed from
                            // Trips.
                            String expenseReportId = ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrExpenseReportID;
                            // The trip selected in the list view, which can differ from the open
                            // one, is remembered. Its id is stored globally so PopulateListTrips
                            // can find its row again after the removal and sort.
                            global::Fenrofen.BussinessEntity.Trip selTrip = (global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index];
                            global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip = selTrip.PrTripId;
                            // The open trip is removed by its old index before sorting, while that
                            // index still points at it.
                            Trips.RemoveAt(_LastOpenedTrip);
                            Trips.Sort(new PellaNex.Classes.ItineraryNameComparer());
                            // Rebuilds the rows and sets _LastOpenedTrip to the row whose id
                            // matches the stored one, or to -1.
                            PopulateListTrips();
                            // A null argument is passed here because the removed trip can no
                            // longer be shown.
                            RefreshdgItineraryItemsAndItineraryDetails(null);
                            // A removed trip with a linked expense report also loses that report.
                            if ((expenseReportId != null) && (expenseReportId != ""))
                            {
                                RemoveExpense(expenseReportId);
                            }
                            int i;
                            // Finds the selected trip's new index after the sort and selects its
                            // row. A blank row and an empty Trip are appended together, so the
                            // list and Trips keep the same length. mNextItinerary records the
                            // index for timerListTrips, which is then started.
                            for (i = 0; i < Trips.Count; i++)
                            {
                                if (((global::Fenrofen.BussinessEntity.Trip)Trips[i]).PrTripId == selTrip.PrTripId)
                                {
                                    _LastOpenedTrip = i;
                                    listTrips.Items[_LastOpenedTrip].Selected = true;
                                    listTrips.Items.Add("");
                                    Trips.Add(new global::Fenrofen.BussinessEntity.Trip());
                                    mNextItinerary = _LastOpenedTrip;
                                    timerListTrips.Start();
                                    break;
                                }
                            }
                            // The loop ends with i equal to Count only when no trip matched, so no
                            // trip is open.
                            if (i == Trips.Count)
                            {
                                _LastOpenedTrip = -1;
                            }
                        }
                    }
                    // Disposes the prompt once its PrChecked value has been read.
                    TmpMessageBoxWithCheckBox.Dispose();
                }
            }
            return tmpDialogResult;
        }

        /// <summary>
        /// Re-sorts Trips when the name column (1) or date column (2) header is clicked, matching
        /// the subitems built by PopulateListTrips. Any other column only rebuilds the rows without
        /// sorting.
        /// </summary>
        private void listTrips_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            switch (e.Column)
            {
                case 1: Trips.Sort(new PellaNex.Classes.ItineraryNameComparer());
                    break;
                case 2: Trips.Sort(new PellaNex.Classes.ItineraryDateComparer());
                    break;
            }

            PopulateListTrips();
            // PopulateListTrips recomputed _LastOpenedTrip from the stored trip id, so the open
            // trip stays selected at its new position.
            if (_LastOpenedTrip > -1)
            {
                listTrips.Items[_LastOpenedTrip].Selected = true;
            }
        }


        /// <summary>
        /// With a trip selected, the passenger dialog opens for that trip. On OK, the trip's
        /// passenger list is replaced with the assigned passengers in the dialog's order. With no
        /// selection, the dialog opens in its general mode and its result is ignored.
        /// </summary>
        private void OpenPassengerManagementForm()
        {
            frmPassManagment TmpfrmPassManagment = null;
            if (listTrips.SelectedItems.Count > 0)
            {
                TmpfrmPassManagment = new frmPassManagment(true);
                global::Fenrofen.BussinessEntity.Trip TmpTrip = (global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index];
                TmpfrmPassManagment.SetItinerary(TmpTrip.PrTripName, TmpTrip.PrPassengersArray);
                DialogResult TmpDialogResult = TmpfrmPassManagment.ShowDialog(this);
                RefreshAllPanels();
                if (TmpDialogResult == DialogResult.OK)
                {
                    // The passenger list is cleared and refilled only on OK, so any other result
                    // leaves the trip's passengers as they were.
                    TmpTrip.PrPassengersArray.Clear();
                    for (int i = 0; i < TmpfrmPassManagment.PrAssignedPassengers.Count; i++)
                    {
                        TmpTrip.PrPassengersArray.Add(TmpfrmPassManagment.PrAssignedPassengers[i]);
                    }
                }
            }
            else
            {
                // The false argument is the no-trip counterpart of the true used above.
                TmpfrmPassManagment = new frmPassManagment(false);
                TmpfrmPassManagment.ShowDialog(this);
                RefreshAllPanels();
            }
            TmpfrmPassManagment.Dispose();
        }

        /// <summary>
        /// Rebuilds the expense list view from Expenses in list order. Each row has a blank first
        /// column for the check box, then the report name and the update date in short date format.
        /// The check box shows the report's sync state, and Tag holds the report itself.
        /// _LastOpenedExpense becomes the index of the report whose id equals the stored
        /// last-opened id, or stays -1.
        /// </summary>
        public void PopulateListExpenses()
        {
            PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL oTmpManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
            // Reset first so a stale index never survives a rebuild when no report matches.
            _LastOpenedExpense = -1;
            listExpenses.Items.Clear();
            for (int i = 0; i < Expenses.Count; i++)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = "";
                lvItem.SubItems.Add(((ExpenseSchemeEntity)Expenses[i]).ExpenseReport[0].Name);
                lvItem.SubItems.Add(((ExpenseSchemeEntity)Expenses[i]).ExpenseReport[0].UpdateDate.ToString("d"));
                lvItem.Checked = oTmpManagerExpenseBL.GetReportSync((ExpenseSchemeEntity)Expenses[i]);
                lvItem.Tag = Expenses[i];
                listExpenses.Items.Add(lvItem);
                // Null or empty stored ids never match. If two reports shared an id, the last one
                // would win, because the loop does not stop at a match.
                if ((global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedExpense != null) && (global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedExpense != "") && (((ExpenseSchemeEntity)Expenses[i]).ExpenseReport[0].Id == global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedExpense))// using UniqueId
                { _LastOpenedExpense = i; }
            }
            // Forces a repaint once all rows are added.
            listExpenses.Refresh();


        }

        /// <summary>
        /// Rebuilds the itinerary list view from Trips in list order, with a blank check-box
        /// column, then the trip name and last update date in short date format. The check box
        /// shows PrIsSync. _LastOpenedTrip is set to the index of the trip whose id equals the
        /// stored last-opened id, or stays -1.
        /// </summary>
        public void PopulateListTrips()
        {
            // Reset before rebuilding, so callers that reselect by _LastOpenedTrip get -1 when the
            // stored id is missing.
            _LastOpenedTrip = -1;
            listTrips.Items.Clear();
            for (int i = 0; i < Trips.Count; i++)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = "";
                lvItem.SubItems.Add(((global::Fenrofen.BussinessEntity.Trip)Trips[i]).PrTripName);
                lvItem.SubItems.Add(((global::Fenrofen.BussinessEntity.Trip)Trips[i]).PrLastUpdateDate.ToString("d"));
                lvItem.Checked = ((global::Fenrofen.BussinessEntity.Trip)Trips[i]).PrIsSync;
                listTrips.Items.Add(lvItem);
                if ((global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip != null) && (global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip != "") && (((global::Fenrofen.BussinessEntity.Trip)Trips[i]).PrTripId == global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip))
                { _LastOpenedTrip = i; }
            }
        }

        /// <summary>
        /// Copies the open row's check box into the trip's sync flag, marking the trip changed if
        /// the two differ, before opening the edit dialog. This is the same step HandleSaveFile
        /// takes before its prompt.
        /// </summary>
        private void pbEditItinerary_Click(object sender, EventArgs e)
        {
            bool bPrevIsSyncVal = ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsSync;
            bool bNewIsSyncVal = listTrips.Items[_LastOpenedTrip].Checked;
            if (bPrevIsSyncVal != bNewIsSyncVal)
            {
                ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsSync = bNewIsSyncVal;
                ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrIsChanged = true;
            }
            EditItinerary(null);
        }

        /// <summary>
        /// Edits the selected expense report through frmExpense and applies the results on OK. When
        /// the name changed and the report has a file, a path is chosen and the database is pointed
        /// at a file named after the new name. The report is saved and the old file is removed. The
        /// list is then re-sorted and rebuilt, and the report is marked modified.
        /// </summary>
        private void EditExpense(string inMessage)
        {

            if (listExpenses.SelectedItems.Count > 0)
            {
                // Handles any change to the sync check boxes before the report is read and edited.
                IsExpenseSyncCheckBoxChangesd();
                ExpenseSchemeEntity TmpExpenseSchemeEntity = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
                ServerExpenseDL oTmpServerExpenseDL = new ServerExpenseDL();
                PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL oTmpManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
                // The report's current file path is looked up by id; it is used to build the list
                // of names the user cannot use and, later, to delete the old file.
                string sTmpOldPath = oTmpServerExpenseDL.GetExpensePathByID(TmpExpenseSchemeEntity.ExpenseReport[0].Id, false);
                System.Collections.ArrayList TmpOtherNames = GetFileNamesUserCannotUse(sTmpOldPath);
                frmExpense TmpEditExpenseForm = new frmExpense(TmpOtherNames, TmpExpenseSchemeEntity, false);
                TmpEditExpenseForm.PrMessage = inMessage;
                DialogResult dTmpdiagRes = TmpEditExpenseForm.ShowDialog();
                RefreshAllPanels();

                // Any result other than OK disposes the dialog and leaves the report untouched.
                if (dTmpdiagRes != DialogResult.OK)
                {
                    TmpEditExpenseForm.Dispose();
                    return;
                }

                if (dTmpdiagRes == DialogResult.OK)
                {
                    // Copies the dialog's fields into the report and may set
                    // _IsLastOpenedExpenseChanged through the ref argument.
                    global::Fenrofen.General.ExpenseGlobalFunctions.UpdateExpenseFields(TmpExpenseSchemeEntity, TmpEditExpenseForm.PrExpenseReportName, TmpEditExpenseForm.PrExpenseReportPurposeOfTrip, TmpEditExpenseForm.PrIsSync, TmpEditExpenseForm.PrBudgerCurrencyTextBox, TmpEditExpenseForm.PrBudgerCurrencyCombo, TmpEditExpenseForm.PrCashInAdvanceTextBox, TmpEditExpenseForm.PrCashInAdvanceCombo, TmpEditExpenseForm.PrDaysOfTripTextBox, ref _IsLastOpenedExpenseChanged);

                    // The file work below runs only if the report's name still differs from the
                    // name entered in the dialog.
                    if (TmpExpenseSchemeEntity.ExpenseReport[0].Name != TmpEditExpenseForm.PrExpenseReportName)
                    {
                        // "ERROR" from the path lookup means the report has no file, so only the
                        // in-memory name changes.
                        if (sTmpOldPath == "ERROR")
                        {
                            TmpExpenseSchemeEntity.ExpenseReport[0].Name = TmpEditExpenseForm.PrExpenseReportName;
                        }
                        else
                        {
                            // The old name is kept, so cancelling the path choice can restore the
                            // report exactly.
                            string sTmpRollBackName = TmpExpenseSchemeEntity.ExpenseReport[0].Name;
                            TmpExpenseSchemeEntity.ExpenseReport[0].Name = TmpEditExpenseForm.PrExpenseReportName;
                            ServerExpenseDL oTmpServerExpenseDAL = new ServerExpenseDL();
                            // The new name is set first, so the path picker works with the new
                            // name.
                            string sTmpPath = GetExpensePath(TmpExpenseSchemeEntity, false, false);
                            if (sTmpPath == "cancel")
                            {
                                TmpExpenseSchemeEntity.ExpenseReport[0].Name = sTmpRollBackName;
                                TmpEditExpenseForm.Dispose();
                                return;
                            }
                            string sTmpNewPath = sTmpPath;
                            FileInfo f = new FileInfo(sTmpPath);
                            // The directory comes from the chosen path, but the file name is the
                            // new report name plus ".wme". The database is pointed at that file,
                            // and the old file is then deleted if it exists and is another file.
                            sTmpPath = f.DirectoryName + Path.DirectorySeparatorChar + TmpEditExpenseForm.PrExpenseReportName + ".wme";
                            // For example, a chosen path "D:\Exp\Old.wme" with the new name
                            // "Paris" gives "D:\Exp\Paris.wme". The database record gets that path
                            // along with the sync flag and update date, and then SaveExpense runs.
                            oTmpServerExpenseDAL.UpdateExpenseInDBOnly(TmpExpenseSchemeEntity.ExpenseReport[0].Id, oTmpManagerExpenseBL.GetReportSync(TmpExpenseSchemeEntity), sTmpPath, TmpExpenseSchemeEntity.ExpenseReport[0].UpdateDate);
                            oTmpServerExpenseDAL.SaveExpense(TmpExpenseSchemeEntity);
                            FileInfo fileobj = new FileInfo(sTmpOldPath);
                            // The full paths are compared ignoring case, so a rename such as
                            // "Paris" to "paris", which resolves to the same file on a
                            // case-insensitive file system, does not delete the file just saved.
                            if (fileobj.Exists && !string.Equals(fileobj.FullName, new FileInfo(sTmpPath).FullName, StringComparison.OrdinalIgnoreCase))
                            {
                                fileobj.Delete();
                            }
                        }
                    }


                    // The name may have changed, so the list is re-sorted before rebuilding.
                    // Selection uses the _LastOpenedExpense that PopulateListExpenses recomputed
                    // from the stored id.
                    Expenses.Sort(new PellaNex.Classes.ExpenseNameComparer());
                    PopulateListExpenses();
                    EnableNewItems(true);
                    listExpenses.Items[_LastOpenedExpense].Selected = true;
                    PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL oTmpManagerExpenseBAL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();                  
                    // Marks the edited report as modified after the list is rebuilt.
                    oTmpManagerExpenseBAL.SetReportModified(TmpExpenseSchemeEntity);
                }
                TmpEditExpenseForm.Dispose();
            }
        }


        /// <summary>
        /// Collects names taken by other itineraries: the names in the list plus, if the trip has a
        /// file, the base names of every .wmi file in its folder. For example, "Rome.v2.wmi" yields
        /// "Rome.v2". The list includes the trip's own name.
        /// </summary>
        private System.Collections.ArrayList GetItineraryNamesUserCannotUse(global::Fenrofen.BussinessEntity.Trip itinerary, bool GetFileNameFromPath)
        {
            // The trip's own name is in this list too, because every row of the list view is read.
            System.Collections.ArrayList TmpList = new System.Collections.ArrayList();
            foreach (ListViewItem item in listTrips.Items)
            {
                // Subitem 1 is the name column built by PopulateListTrips.
                TmpList.Add(item.SubItems[1].Text);// Get Itinerary Names
            }
            // Folder names are added only when asked for and when the trip has a file on disk;
            // otherwise only the names in the list are returned.
            if (GetFileNameFromPath && (itinerary.PrTripPath != null && itinerary.PrTripPath != ""))
            {
                FileInfo f = new FileInfo(itinerary.PrTripPath);
                // Lists only the files directly in the trip file's folder, not its subfolders.
                FileInfo[] files = f.Directory.GetFiles();
                foreach (FileInfo file in files)
                {
                    // The extension check is exact and case-sensitive, so a file such as
                    // "Rome.WMI" is not counted.
                    if (file.Extension == ".wmi")
                    {
                        TmpList.Add(Path.GetFileNameWithoutExtension(file.Name));
                    }
                }
            }
            return TmpList;
        }


        /// <summary>
        /// Edits the selected itinerary through frmNewItinerary and applies the result on OK. A
        /// trip saved on disk whose name changed is written under the new name in the same folder,
        /// and the old file is deleted. The list is then re-sorted, rebuilt and reselected by trip
        /// id, and the details grid is refreshed.
        /// </summary>
        private void EditItinerary(string inMessage)
        {
            if (listTrips.SelectedItems.Count > 0)
            {
                global::Fenrofen.BussinessEntity.Trip TmpItinerary = (global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index];
                ArrayList TmpOtherNames = GetItineraryNamesUserCannotUse(TmpItinerary, true);
                // The name from before the dialog is kept for the restore branch below.
                string sOldTripName = TmpItinerary.PrTripName;
                frmNewItinerary TmpEditItinerary = new frmNewItinerary(TmpOtherNames, TmpItinerary, false);
                TmpEditItinerary.PrMessage = inMessage;
                DialogResult TmpDialogResult = TmpEditItinerary.ShowDialog();
                RefreshAllPanels();
                if (TmpDialogResult == DialogResult.OK)
                {
                    // Set on every OK, whether or not the trip has a file.
                    TmpItinerary.PrNameChanged = true;
                    if ((TmpItinerary.PrTripPath != null) && (TmpItinerary.PrTripPath != ""))
                    {
                        if (TmpEditItinerary.PrIsNameChanged)
                        {
                            string sOldPath = TmpItinerary.PrTripPath;
                            string sNewPath;
                            FileInfo f = new FileInfo(sOldPath);
                            // Uses the trip's name as the dialog left it. For example,
                            // "C:\Trips\Rome.wmi" renamed to "Milan" gives "C:\Trips\Milan.wmi".
                            sNewPath = f.DirectoryName + Path.DirectorySeparatorChar + TmpItinerary.PrTripName + ".wmi";
                            global::Fenrofen.BussinessLogic.ManagerItineraryBL oTmpManagerItineraryBAL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
                            if (sNewPath == "cancel")
                            {
                                TmpItinerary.PrTripName = sOldTripName;
                                TmpItinerary.PrTripPath = sOldPath;
                                TmpItinerary.PrNameChanged = false;
                                TmpItinerary.PrIsChanged = false;
                                TmpEditItinerary.Dispose();
                                return;

                            }
                            // The trip is written to the new path before the old file is removed.
                            // The flags are then cleared so no save prompt follows for this
                            // rename.
                            oTmpManagerItineraryBAL.UpdateTrip(TmpItinerary, sNewPath, false);
                            TmpItinerary.PrNameChanged = false;
                            TmpItinerary.PrIsChanged = false;
                            FileInfo fileobj = new FileInfo(sOldPath);
                            if (fileobj.Exists)
                            {
                                fileobj.Delete();
                            }

                        }
                    }
                    Trips.Sort(new PellaNex.Classes.ItineraryNameComparer());
                    // The id is stored before populating, so PopulateListTrips sets
                    // _LastOpenedTrip to the edited trip's new row after the sort.
                    global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip = TmpItinerary.PrTripId;
                    PopulateListTrips();
                    listTrips.Items[_LastOpenedTrip].Selected = true;
                    EnableNewItems(true);
                    // Refreshes the items grid and details with the edited trip.
                    RefreshdgItineraryItemsAndItineraryDetails(TmpItinerary);
                }
                TmpEditItinerary.Dispose();
            }

        }

        /// <summary>
        /// Prints what is selected on the current tab. On the trips tab it prints the selected
        /// itinerary; on the expense tab it opens the report form in printable mode for the
        /// selected report. Nothing happens with no selection, with an empty trip or report, or on
        /// any other tab.
        /// </summary>
        private void Print()
        {
            if (_CurrentTab == eTabsItems.TRIPS_MANAGEMENT)
            {
                if (listTrips.SelectedItems.Count > 0)
                {
                    global::Fenrofen.BussinessEntity.Trip TmpTrip = new global::Fenrofen.BussinessEntity.Trip();
                    TmpTrip = (global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index];
                    // A trip with no items has nothing to print.
                    if (TmpTrip.PrArrItems.Count == 0)
                    {
                        return;
                    }
                    // The printer is kept in the itineraryPrinter field rather than a local
                    // variable.
                    itineraryPrinter = new PellaNex.Classes.ItineraryPrinter(TmpTrip);
                    itineraryPrinter.PrintItinerary();
                }
            }
            else
                if (_CurrentTab == eTabsItems.EXPENSE)
                {
                    if (listExpenses.SelectedItems.Count > 0)
                    {
                        ExpenseSchemeEntity TmpExpenseSchemeEntity = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
                        // A report with no expense rows has nothing to print.
                        if (TmpExpenseSchemeEntity.ExpenseItem.Rows.Count == 0)
                        {
                            return;
                        }
                        // The sorted list of report dates is passed to the report form, together
                        // with the report's XML and the printable format.
                        System.Collections.ArrayList TmpExpenseIds = global::Fenrofen.General.ExpenseGlobalFunctions.GetAllDatesListSorted(TmpExpenseSchemeEntity);
                        frmExpenseExportReport frmExpenseExportReport = new frmExpenseExportReport(TmpExpenseSchemeEntity.GetXml(), frmExpenseExportReport.FormatTypes.ISPRINTABLE, TmpExpenseIds);
                        frmExpenseExportReport.ShowDialog();
                        frmExpenseExportReport.Dispose();
                    }
                }
        }




        /// <summary>
        /// On close, the window state, size, current tab and other settings are saved first. An
        /// error there is shown but does not stop the close. While the window is visible, the user
        /// is then offered a save for a changed expense report and a changed itinerary. Cancel at
        /// any step, a cancelled path, or a failed itinerary save keeps the form open. Finally,
        /// with the tray in use, a close that did not come from the tray hides the window.
        /// </summary>
        public void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            try
            {
                global::Fenrofen.BussinessLogic.ManagerBL oTmpManagerBL = new global::Fenrofen.BussinessLogic.ManagerBL();
                PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL oTmpManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
                // The maximized flag is saved along with the size so the next start can restore
                // the same window state.
                if (WindowState == FormWindowState.Maximized)
                {
                    global::Fenrofen.BussinessEntity.GlobalEntity.PrIsMaximized = true;
                }
                else
                {
                    global::Fenrofen.BussinessEntity.GlobalEntity.PrIsMaximized = false;
                }
                global::Fenrofen.BussinessEntity.GlobalEntity.PrFormWidthInPixels = this.Size.Width;
                global::Fenrofen.BussinessEntity.GlobalEntity.PrFormHeightInPixels = this.Size.Height;
                // The current tab is saved as an int, to be used as the left panel kind on the
                // next start.
                global::Fenrofen.BussinessEntity.GlobalEntity.PrLeftPanelKind = (int)_CurrentTab;
                // Writes the configuration, then the expense settings, the expense columns, the
                // weather table and the clock data, in that order. An exception stops the
                // remaining writes in this block.
                oTmpManagerBL.WriteConfigurationSettings();
                oTmpManagerExpenseBL.WriteExpenseSettings();
                UpdateExpenseColumnsToDB();

                global::Fenrofen.DataAccessLayer.ManagerDL oTmpManagerDAL = new global::Fenrofen.DataAccessLayer.ManagerDL();
                oTmpManagerDAL.UpdateWeatherTableFromWeathersList(Weathers);
                WriteClocksData();
            }
            catch (Exception eInst)
            {
                MessageBox.Show(eInst.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



            // The prompts and tray handling run only while the window is visible, so a close while
            // hidden in the tray skips them.
            if (this.Visible)
            {
                if (_IsLastOpenedExpenseChanged)
                {
                    // The prompt is shown; on a first save it can also open the path picker.
                    DialogResult expSaveFileRes = HandleExpenseSaveFile(true);
                    if (expSaveFileRes == DialogResult.Yes || expSaveFileRes == DialogResult.OK)
                    {
                        _IsLastOpenedExpenseChanged = false;
                    }
                    if (expSaveFileRes == DialogResult.Cancel)
                    {
                        // Clearing PrIsExitFromTray means the next close attempt is treated as a
                        // normal window close again.
                        this.PrIsExitFromTray = false;
                        e.Cancel = true;
                        return;
                    }
                    // After No, HandleExpenseSaveFile has already discarded a never-saved report;
                    // the flags are cleared here so the report is not offered again.
                    if (expSaveFileRes == DialogResult.No)
                    {
                        if (mLastExpenseNeverSaved)
                        {
                            mLastExpenseNeverSaved = false;
                        }
                        _IsLastOpenedExpenseChanged = false;
                    }
                }

                if (listTrips.SelectedItems.Count > 0)
                {
                    // The prompt uses a plain message box whose default button is the second one
                    // (No), unlike the expense prompt, which defaults to Yes.
                    if (((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrIsChanged)
                    {
                        DialogResult TmpDialogResult = MessageBox.Show(rm.GetString("strmbWantToSave") + " " + ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripName + @" " + rm.GetString("strItinerary") + @"?", rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (TmpDialogResult == DialogResult.Cancel)
                        {
                            this.PrIsExitFromTray = false;
                            e.Cancel = true;
                            return;
                        }

                        if (TmpDialogResult == DialogResult.Yes)
                        {
                            try
                            {
                                statusBarPanelTrips.Text = rm.GetString("strstatusBarPanelTripsSaveTrip");
                                global::Fenrofen.BussinessLogic.ManagerItineraryBL oTmpManagerItineraryDAL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
                                // A cancelled path choice keeps the form open, so the unsaved
                                // itinerary is not lost.
                                string sTmpPath = GetPath((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index], false);
                                if (sTmpPath != "cancel")
                                {
                                    oTmpManagerItineraryDAL.UpdateTrip((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index], sTmpPath, false);
                                }
                                else
                                {
                                    this.PrIsExitFromTray = false;
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            catch (Exception eInst)
                            {
                                // A failed save is reported and the close is stopped, so the user
                                // can retry.
                                MessageBox.Show(eInst.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.PrIsExitFromTray = false;
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            // Declining to save a trip that never had a file discards it, as in
                            // HandleSaveFile.
                            if ((((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripPath == null) || (((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripPath.Length == 0))
                            {
                                global::Fenrofen.BussinessEntity.Trip removeTrip = (global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index];
                                // Storing the removed trip's id means PopulateListTrips finds no
                                // matching row, so _LastOpenedTrip is normally -1 afterwards and
                                // the empty view below is shown.
                                global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip = removeTrip.PrTripId;
                                Trips.RemoveAt(_LastOpenedTrip);
                                Trips.Sort(new PellaNex.Classes.ItineraryNameComparer());
                                PopulateListTrips();
                                if (_LastOpenedTrip == -1)
                                {
                                    // An empty Trip clears the itinerary view; new item commands
                                    // are disabled and the empty-itinerary labels are set.
                                    ShowItinerary(new global::Fenrofen.BussinessEntity.Trip());
                                    dgItineraryItems.CaptionText = "";
                                    EnableNewItems(false);
                                    if (listTrips.SelectedItems.Count == 0)
                                    {
                                        lblNoItineraryItemsTop.Visible = true;
                                        lblNoItineraryItemsTop.Refresh();

                                        lblNoItineraryItemsBottom.Visible = true;
                                        lblNoItineraryItemsBottom.Refresh();

                                    }
                                    else
                                    {
                                        lblNoItineraryItemsTop.Visible = false;
                                        lblNoItineraryItemsTop.Refresh();

                                        lblNoItineraryItemsBottom.Visible = false;
                                        lblNoItineraryItemsBottom.Refresh();
                                    }
                                    SetNoItineraryItemsLabelText();
                                }
                            }

                        }
                    }
                    // Cleared after the prompt, so the trip is not offered for saving again.
                    if (listTrips.SelectedItems.Count > 0)
                    {
                        ((global::Fenrofen.BussinessEntity.Trip)Trips[listTrips.SelectedItems[0].Index]).PrIsChanged = false;
                    }
                }

                // While the tray icon is in use, a close that did not come from the tray hides the
                // window instead of exiting.
                if ((!this.PrIsExitFromTray) && global::Fenrofen.BussinessEntity.GlobalEntity.PrIsTeskBarShow)
                {
                    // Cancelling the close and hiding keeps the application running in the tray.
                    e.Cancel = true;
                    Hide();
                }
            }
        }

        /// <summary>
        /// A one-shot timer that selects the expense row at mNextExpenseIndex once control returns
        /// to the message loop. It disables itself first so it fires only once. The change flags
        /// are restored from the saved values after the selection.
        /// </summary>
        private void timerListExpenses_Tick(object sender, EventArgs e)
        {
            timerListExpenses.Enabled = false;
            try
            {
                // Cleared before the selection so no report counts as open while the new row is
                // selected.
                _LastOpenedExpense = -1;
                // mCancelSave is true only while the selection is made and is reset right after
                // it.
                mCancelSave = true;
                listExpenses.Items[mNextExpenseIndex].Selected = true;
                // The saved values replace whatever the selection left in the flags, so the newly
                // selected report keeps its own changed and never-saved state.
                _IsLastOpenedExpenseChanged = mOriginalIsLastOpenedExpenseChanged;
                mLastExpenseNeverSaved = mOriginalLastExpenseNeverSaved;
                mCancelSave = false;
            }
            catch { };
        }
    }
}
