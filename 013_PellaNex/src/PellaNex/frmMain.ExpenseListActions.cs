/*
 * Handles the main form's expense-report list and the menus, toolbar and grids around it, plus a
 * few itinerary menu commands. The Expenses ArrayList runs parallel to listExpenses, so the index
 * of the first selected list item is used throughout to find the ExpenseSchemeEntity being acted
 * on. Mouse handlers record whether the last click was a left click and set up the context menu.
 * Each action opens a modal dialog, calls RefreshAllPanels, and, on success, sets
 * _IsLastOpenedExpenseChanged and redraws through ShowExpense. _LastOpenedExpense,
 * mLastExpenseNeverSaved and _IsLastOpenedExpenseChanged are shared by the close, duplicate,
 * send-mail and selection-restore paths.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Threading;
using System.Data;
using System.Data.SqlTypes;

using Fenrofen.General;
using Fenrofen.DataAccessLayer;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using ServerDataAccessLayer;
using PellaNex.Classes;
using PellaNex.General;
using PellaNex.Fenrofen.BussinessLogic;
using ExpenseSchemeToEntity;

namespace PellaNex
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        #region Private Parameters

        private void frmMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.SuspendLayout();
            // The home-city setup runs only during the first paint of the first entry into the
            // app, and only while bActivateHomeLocationForm is still set.
            if (GlobalEntity.PrNumOfEntersToApp == 1 && bActivateHomeLocationForm)
            {
                ManagerBL mmBL = new ManagerBL();

                // The flag is cleared before the other calls so that any later paint event skips
                // this block instead of repeating the setup.
                bActivateHomeLocationForm = false;
                HandleHomeCityCountry();
                Show();
              
                // Only a list of exactly five weather entries is changed. Entry zero gets the home
                // city's weather code first, and its name is then looked up from that code, so the
                // two assignments must stay in this order.
                if (Weathers != null && Weathers.Count == 5)
                {
                    ((Weather)Weathers[0]).PrCityCode = mmBL.GetCityWeatherCodeByCityId(GlobalEntity.PrHomeCityId);
                    ((Weather)Weathers[0]).PrCityName = mmBL.GetCityNameByCityCode(((Weather)Weathers[0]).PrCityCode);
                }
                InitializeClocksControlForFirstUsed();
                UpdateWeather();
            }

            this.ResumeLayout();
        }

        #endregion

        /// <summary>
        /// A null event argument counts as a left click. After a left click that leaves nothing
        /// selected, such as a click on empty space, the item at _LastOpenedExpense is selected
        /// again. For example, with three reports and index 1 last opened, clicking below the last
        /// row reselects row 1.
        /// </summary>
        private void listExpenses_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e != null && e.Button != MouseButtons.Left)
            {
                _isLastClickOnExpenseListIsLeftClick = false;
                return;
            }
            _isLastClickOnExpenseListIsLeftClick = true;
            if (listExpenses.Items.Count > 0 && listExpenses.SelectedItems.Count == 0 && _LastOpenedExpense > -1)
            {
                listExpenses.Items[_LastOpenedExpense].Selected = true;
            }
        }

        /// <summary>
        /// A left press selects the item under the pointer and sets the left-click flag. A right
        /// press stores the item under the pointer for the context-menu handlers and clears the
        /// flag. Other buttons only clear the flag.
        /// </summary>
        private void listExpenses_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _isLastClickOnExpenseListIsLeftClick = true;
                ListViewItem lvi = listExpenses.GetItemAt(e.X, e.Y);
                if (lvi != null)
                    lvi.Selected = true;
            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    CurrentExpenseItemRightClicked = listExpenses.GetItemAt(e.X, e.Y);
                    // On empty space the menu is still attached, but every entry that needs a
                    // report is disabled.
                    if (CurrentExpenseItemRightClicked == null)
                    {
                        listExpenses.ContextMenu = ExpenseListContextMenu;
                        miAddExpenseItem.Enabled = false;
                        miDuplicateReport.Enabled = false;
                        miCloseExpense.Enabled = false;
                        miViewReportDetails.Enabled = false;
                        miExportReport.Enabled = false;

                    }
                    else
                    {
                        listExpenses.ContextMenu = ExpenseListContextMenu;
                        miAddExpenseItem.Enabled = true;
                        
                        // We don't want to duplicate an expense report before it has been saved at least once
                        if (mLastExpenseNeverSaved)
                        {
                            miDuplicateReport.Enabled = false;
                        }
                        else {
                            miDuplicateReport.Enabled = true;
                        }
                        

                        miCloseExpense.Enabled = true;
                        miViewReportDetails.Enabled = true;
                        miExportReport.Enabled = true;
                    }
                }
                _isLastClickOnExpenseListIsLeftClick = false;
            }

        }

        private void listExpenses_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Column 1 sorts by name and column 2 by date. Any other column leaves the order
            // unchanged, but the list is still rebuilt below.
            switch (e.Column)
            {
                case 1: Expenses.Sort(new ExpenseNameComparer()); break;
                case 2: Expenses.Sort(new ExpenseDateComparer()); break;
            }

            // populate the list
            PopulateListExpenses();

            // The selection is restored by position through _LastOpenedExpense, which is applied
            // to the rebuilt list.
            if (_LastOpenedExpense > -1)
            {
                listExpenses.Items[_LastOpenedExpense].Selected = true;
            }
        }

        private void listExpenses_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete acts only when a report is selected. It goes through the same warning
                // path as the context menu and then empties the details panel.
                if (listExpenses.SelectedItems.Count > 0)
                {
                    ExpenseSchemeEntity seTmp = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
                    // Close
                    CloseExpense(seTmp, true);
                    ClearDetailsPanel();
                }
            }
        }


        public void CloseExpense(ExpenseSchemeEntity SelectedExpense, bool ShowWarning)
        {
            // The report is found from the first selected list item, not from the SelectedExpense
            // argument. This runs before the try block, so the list must have a selection.
            int i = listExpenses.SelectedItems[0].Index;
            ExpenseSchemeEntity se = (ExpenseSchemeEntity)Expenses[i];
            string sFileID = se.ExpenseReport[0].Id;
            ManagerExpenseBL ManagerExBL = new ManagerExpenseBL();
           
    
			try
			{
				bool DoSave;

                // With a warning, Cancel aborts the close and OK marks DoSave. Any other result
                // continues without the confirmation below. Without a warning, the close goes
                // straight ahead.
                if (ShowWarning)
                {
                    DialogResult rsltSave = HandleExpenseSaveFile(true);
                    if (rsltSave == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (rsltSave == DialogResult.OK)
                    {
                        DoSave = true;
                    }
                    else
                    {
                        DoSave = false;
                    }
                    System.Threading.Thread.Sleep(500);
                }
                else
                {
                    DoSave = false;
                }
				if (DoSave)
				{
					// The yes/no confirmation defaults to No and names the report from the list
					// item's second column. Answering No leaves the report open.
					DialogResult rsltYesNo  = MessageBox.Show(rm.GetString("strmbWantToCloseExpenseReport") + " \"" + listExpenses.SelectedItems[0].SubItems[1].Text + "\"? ",   rm.GetString("strMelteRexDesktopCompanion"),  MessageBoxButtons.YesNo , MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    
                     if (rsltYesNo == DialogResult.No)
				    {
					    // do nothing
					    return;
				    }
				}

				// The business-layer close and the removal of the unsaved local copy run only
				// while the report's id is still found in Expenses.
				if (ManagerExBL.IsExpenseInExpensesArray(Expenses, sFileID))
				{
                    // A failure inside the business-layer close is ignored, so the local removal
                    // below still runs.
                    try
                    {
                        ManagerExBL.CloseExpense(se.ExpenseReport[0].Id);
                    }
                    catch
                    {
                    }
                    System.Threading.Thread.Sleep(500);
					RemoveUnsavedExpenseFromLocal();
				}
                // Whether or not the report was in Expenses, new-item controls are disabled and
                // the details view is emptied.
                EnableNewItems(false);
				ShowExpense(null);
			}
			catch
            {
            }
		}

        private void listExpenses_DoubleClick(object sender, System.EventArgs e)
        {
            // This blocks the editor from opening when the double-click follows a right or middle
            // press, since those clear the flag.
            if (!_isLastClickOnExpenseListIsLeftClick)
            {
                return;
            }
            EditExpense("");
        }

        private void miAddExpenseItem_Click(object sender, System.EventArgs e)
        {
            if (listExpenses.SelectedItems.Count > 0)
            {
                DateTime selDateInGrid;
                bool isDTotSet;
                // A selected grid row prefills the new item's date. DateTime.MinValue means no
                // usable row, and in that case isDTotSet stays false.
                selDateInGrid = this.GetSelectedExpenseItemDate();
                isDTotSet = selDateInGrid != DateTime.MinValue;

                // The dialog opens with no category chosen and gets the report id from the first
                // ExpenseReport row.
                FrmExpenseItem ei = new FrmExpenseItem((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index], (int)eExpenseCategories.NO_CATEGORY, ((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]).ExpenseReport[0]["ExpenseReport_Id"].ToString(), isDTotSet, selDateInGrid );
                DialogResult dr = ei.ShowDialog();
                // The panels are refreshed and the dialog disposed whatever the result. Only OK
                // marks the report changed and redraws it.
                RefreshAllPanels();
                ei.Dispose();
                if (dr == DialogResult.OK)
                {
                    _IsLastOpenedExpenseChanged = true;
                    ShowExpense((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]);
                }
            }
        }


        private void miDuplicateReport_Click(object sender, System.EventArgs e)
        {
            if (listExpenses.SelectedItems.Count == 0)
            {
                return;
            }

            ManagerExpenseBL eManExpense = new ManagerExpenseBL();
            ServerExpenseDL seManExpense = new ServerExpenseDL();
            ExpenseSchemeEntity se = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
           
            // With a second argument of false, the current file path is looked up by report id,
            // and the report is then written back to it so that the saved file matches memory.
            string prevPath = seManExpense.GetExpensePathByID(se.ExpenseReport[0].Id, false);
             
            se.WriteXml(prevPath);
            _IsLastOpenedExpenseChanged = false;
            string tmpName = se.ExpenseReport[0].Name;
            string tmpId = se.ExpenseReport[0].Id;
            // The id is swapped for a new one only while the temporary copy is written. Both
            // fields are then restored, so the in-memory original keeps its identity and only the
            // copy carries the new id.
            se.ExpenseReport[0].Id = ExpenseGlobalFunctions.GenerateExpenseReportID(GlobalEntity.PrUserName, se.ExpenseReport[0].Name);
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            // The temporary file is named TempExpense and sits in the folder of the running
            // executable.
            string tempFilePath = fi.DirectoryName + Path.DirectorySeparatorChar + "TempExpense";
            se.WriteXml(tempFilePath);
            se.ExpenseReport[0].Name = tmpName;
            se.ExpenseReport[0].Id = tmpId;

            ExpenseSchemeEntity nse= new ExpenseSchemeEntity();

            // Reading the temporary file into a fresh entity gives a copy that shares no rows with
            // the original.
            nse.ReadXml(tempFilePath);
            ArrayList NamesUserCannotUse = GetFileNamesUserCannotUse(prevPath);
            frmExpense frmSubmit = new frmExpense(NamesUserCannotUse, nse, true);


			
            DialogResult dr = frmSubmit.ShowDialog();
            RefreshAllPanels();

            // On Cancel nothing else happens, and the temporary file is left where it is.
            if (dr == DialogResult.Cancel)
            {
                frmSubmit.Dispose();
                return;
            }

            // Values entered in the dialog, such as the name, purpose, sync setting, budget, cash
            // in advance and days of trip, are written into the copy.
            ExpenseGlobalFunctions.UpdateDuplicateFields(nse
                , frmSubmit.PrExpenseReportName
                , frmSubmit.PrExpenseReportPurposeOfTrip
                , frmSubmit.PrIsSync
                , frmSubmit.PrBudgerCurrencyTextBox
                , frmSubmit.PrBudgerCurrencyCombo
                , frmSubmit.PrCashInAdvanceTextBox
                , frmSubmit.PrCashInAdvanceCombo
                , frmSubmit.PrDaysOfTripTextBox);
            frmSubmit.Dispose();

            FileInfo SrcFileInfo = new FileInfo(prevPath);
            // The copy goes into the original's folder, named after its new report name. For
            // example, an original at Reports\Trip.wme with the new name Trip2 becomes
            // Reports\Trip2.wme.
            string newPath = SrcFileInfo.DirectoryName + Path.DirectorySeparatorChar + nse.ExpenseReport[0].Name + ".wme";

            int retVal = seManExpense.CreateNewExpenseFile(nse, newPath, nse.ExpenseReport[0].Id, eManExpense.GetReportSync(nse), nse.ExpenseReport[0].UpdateDate);

            Thread.Sleep(500);

            // Only a return value of 0 leads to reloading the list and selecting
            // _LastOpenedExpense. A failure while reselecting is ignored.
            if (retVal == 0)
            {
                try
                {
                    PopulateAndRefreshExpensesList();
                    listExpenses.Items[_LastOpenedExpense].Selected = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the list of names a new or duplicated report may not take. It holds every file
        /// name shown in listExpenses, then, unless the path is "ERROR", the name without extension
        /// of each .wme file in that path's folder. Duplicates are kept.
        /// </summary>
        private System.Collections.ArrayList GetFileNamesUserCannotUse(string path)
        {
            ArrayList NamesUserCannotUse = new ArrayList();


            //Get the trip names...
            foreach (ListViewItem item in listExpenses.Items)
            {
                NamesUserCannotUse.Add(item.SubItems[(int)eListTripsSubItems.FileName].Text);
            }

            if (path == "ERROR")
            {
                return NamesUserCannotUse;
            }

            FileInfo SrcFileInfo = new FileInfo(path);
            DirectoryInfo directoryInfo = SrcFileInfo.Directory;
            FileInfo[] files = directoryInfo.GetFiles();


            foreach (FileInfo fi in files)
            {
                // The match is case-sensitive, so a file ending in ".WME" is not counted.
                if (fi.Extension == ".wme")
                {
                    // Have the correct extension - add to the list
                    NamesUserCannotUse.Add(Path.GetFileNameWithoutExtension(fi.Name));
                }
            }

            return NamesUserCannotUse;
        }

        private void miRenameExpense_Click(object sender, System.EventArgs e)
        {
            // Cause there is no need in edit mode I replaced this function
            // in an rename function
            if (listExpenses.SelectedItems.Count > 0)
            {
                // Renaming opens the same editor as a double-click, called with an empty string.
                EditExpense("");
            }
        }

        private void miCloseExpense_Click(object sender, System.EventArgs e)
        {
            if (listExpenses.SelectedItems.Count > 0)
            {
                ExpenseSchemeEntity seTmp = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];

                // Close
                CloseExpense(seTmp, true);
            }
        }

        private void mitItinRename_Click(object sender, System.EventArgs e)
        {
            // Cause there is no need in edit mode I replaced this function
            // in an rename function
            if (listTrips.SelectedItems.Count > 0)
            {
                EditItinerary("");
            }
        }

        private void mitItinClose_Click(object sender, System.EventArgs e)
        {
            if (listTrips.SelectedItems.Count > 0)
            {
                // Closing an itinerary goes through the toolbar delete handler, called with null
                // sender and arguments.
                pbDeleteFile_Click(null, null);
            }
        }

        public void SendExpenseMail()
        {
            // Handle a problem that when there is an expense open, and there is no connection to the server
            // the frmSendExpenseMail still runs
            if (!GlobalFunctions.mEnableSendMail || _LastOpenedExpense == -1)
            {
                return;
            }
            
            ServerExpenseDL ImanExpenseDbConnector = new ServerExpenseDL();                       
            ExpenseSchemeEntity seTmp = (ExpenseSchemeEntity)Expenses[_LastOpenedExpense];
            string filePath;

            DialogResult rslt;
            // A report that was never saved or has unsaved changes must be saved before mailing.
            // No aborts and Yes saves it.
            if (mLastExpenseNeverSaved || _IsLastOpenedExpenseChanged)
            {
                rslt  = MessageBox.Show(rm.GetString("strSaveExpenseBeforeSendMail"),  rm.GetString("strMelteRexDesktopCompanion"),  MessageBoxButtons.YesNo , MessageBoxIcon.Warning);

                if (rslt == DialogResult.No)
                {
                    return;
                }
                
                // save
                SaveExpense(false, seTmp, true, false);
            }
            
            Thread.Sleep(500);


            // If no file path is found for the report id, nothing is sent and the saved and
            // changed flags stay as they were.
            filePath = ImanExpenseDbConnector.GetExpensePathByID(seTmp.ExpenseReport[0].Id, false);
            if (filePath == "ERROR")
            {
                return;
            }

            // The flags are cleared only once a file path exists for the report.
            mLastExpenseNeverSaved = false;
            _IsLastOpenedExpenseChanged = false;

            ArrayList dates = ExpenseGlobalFunctions.GetAllDatesListSorted(seTmp);

            // The export form is built from the report's XML and its sorted item dates, and is
            // used here only to produce the default Excel file that is attached to the mail.
            frmExpenseExportReport frmExpenseReport = new frmExpenseExportReport(seTmp.GetXml(), frmExpenseExportReport.FormatTypes.ISEXPORTABLE, dates);
            FileInfo fi = frmExpenseReport.AttachedExcelDefaultFile();
          
            GlobalFunctions.SendExpenseMail(seTmp, filePath, fi);
        }
        private void UpdateContent()
        {
            // The manual-update flag is set before the update handler is called, and the currency
            // rates are updated afterwards. The rate result is discarded.
            GlobalFunctions.PrIsManualUpdate = true;    // Make the form appeared
            pbUpdate_Click(null, null);
            UpdateCurrencies();
        }
        private bool UpdateCurrencies()
        {
            // Return true if used to find updated rates , otherwise false.
            return GlobalFunctions.UpdateRates();
        }

        private void RemoveExpense(string ExpenseId)
        {
            ManagerExpenseBL MExBL = new ManagerExpenseBL();
            ServerExpenseDL SExDL = new ServerExpenseDL();
            string filePath;

            // The file path is read by id before the database record for that id is removed.
            filePath = SExDL.GetExpensePathByID(ExpenseId, true);
            SExDL.RemoveExpenseFromDB(ExpenseId);
            // If the removed report is the open one, the details view is emptied first.
            if (GlobalEntity.PrLastOpenedExpense == ExpenseId)
            {
                ShowExpense(null);
            }

                       
            FileInfo fi = new FileInfo(filePath);
            // The file is deleted only if it exists, so a record without a file is still removed
            // from the database.
            if (fi.Exists)
            {
                fi.Delete();
            }

            // Expenses is reloaded from the business layer, sorted by name and redrawn, and the
            // last opened id is reset to an empty string.
            Expenses = MExBL.GetExpenses();

            GlobalEntity.PrLastOpenedExpense = "";
            Expenses.Sort(new ExpenseNameComparer());
            PopulateListExpenses();
            FixNoExpenseLabel();
        }








        /// <summary>
        /// This returns the index of the last selected row, or -1 when the grid is hidden,
        /// has no source, has no selection, or the selection is a date header row. Any exception
        /// also gives -1.
        /// </summary>
        private int GetSelectedRowInDataGrid(DataGrid inDataGrid)
        {
            int SelectedRow = -1;
            try
            {
                if (inDataGrid.DataSource == null || ! inDataGrid.Visible)
                {
                    return SelectedRow;
                }

                // Every row the grid shows, not only those that fit on its screen (VisibleRowCount).
                for (int i = 0; i < inDataGrid.BindingContext[inDataGrid.DataSource, inDataGrid.DataMember].Count; i++)
                {
                    if (inDataGrid.IsSelected(i))
                    {
                        SelectedRow = i;
                    }
                }
                if (SelectedRow == -1)
                {
                    return SelectedRow;
                }

                //Check if the selected index is not date
                if (inDataGrid == dgExpenseItems)
                {
                    // The expense grid is checked against dtExpense's row order, but the itinerary
                    // grid is checked through dtItinerary's DefaultView, which follows the view's
                    // sort and filter.
                    if (Convert.ToInt16(dtExpense.Rows[SelectedRow][EDataTableExpenseColumns.CategoryIconIndex.ToString()]) == (int)ExpenseCellSource.Header)
                        return -1;
                }
                if (inDataGrid == dgItineraryItems)
                {
                    if (Convert.ToInt16(dtItinerary.DefaultView[SelectedRow][EDataTableItineraryColumns.IconIndex.ToString()]) == (int)eItineraryIconsImageListIndexes.BlankBlueIcon)
                        return -1;
                }

            }
            catch
            {
                return -1;
            }

            return SelectedRow;
        }

        private DateTime GetSelectedExpenseItemDate()
        {
            ManagerExpenseBL managerEX = new ManagerExpenseBL();
            ExpenseSchemeEntity seTemp; 
            string itemID;
            string strQuery;
            ExpenseSchemeEntity.ExpenseItemRow[] rowFiltered;
            
            // DateTime.MinValue tells callers there is no date to prefill. It is returned when the
            // grid is hidden or unbound, or when no report is selected.
            if (dgExpenseItems.DataSource == null || !dgExpenseItems.Visible || listExpenses.SelectedItems.Count == 0)
            {
                return DateTime.MinValue;
            }

            // The last selected row among all the grid's rows; none for a date header row.
            int SelectedRow = GetSelectedRowInDataGrid(dgExpenseItems);
            if (SelectedRow == -1)
            {
                return DateTime.MinValue;
            }

            // The grid row gives the item id, which is then looked up among the selected report's
            // ExpenseItem rows.
            itemID = Convert.ToString(dtExpense.Rows[SelectedRow]["ExpenseItemID"]);
            seTemp = ((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]);
            // Single quotes are doubled so that an id containing one stays a string literal in the
            // filter. For example, a'b becomes Id ='a''b'.
            strQuery = "Id ='" + itemID.Replace("'", "''") + "'";
            rowFiltered = ((ExpenseSchemeEntity.ExpenseItemDataTable)seTemp.ExpenseItem).Select(strQuery) as ExpenseSchemeEntity.ExpenseItemRow[];
            
            // The first row that matches the filter supplies the date, which is read through
            // ManagerExpenseBL.
            return managerEX.GetDateFromExpenseItemRow(rowFiltered[0]);
        }


        private void toolBar_MouseEnter(object sender, System.EventArgs e)
        {
            int SelectedRow;

            // The delete button's tooltip names an item when a grid row is selected and a whole
            // file otherwise. If both grids are visible, the itinerary check runs last and its
            // text wins.
            if (dgExpenseItems.Visible == true)
            {
                SelectedRow = this.GetSelectedRowInDataGrid(dgExpenseItems);
                if (SelectedRow == -1)
                {
                    tbDeleteFile.ToolTipText = rm.GetString("strExpenseDeleteFileToolTip");
                }
                else
                {
                    tbDeleteFile.ToolTipText = rm.GetString("strExpenseDeleteItemToolTip");
                }
            }
            if (dgItineraryItems.Visible == true)
            {
                SelectedRow = this.GetSelectedRowInDataGrid(dgItineraryItems);
                if (SelectedRow == -1)
                {
                    tbDeleteFile.ToolTipText = rm.GetString("strDeleteFileToolTip");
                }
                else
                {
                    tbDeleteFile.ToolTipText = rm.GetString("strDeleteItemToolTip");
                }

            }
        }

        private void FixNoExpenseLabel()
        {
            // With no selection, or with a selected report that has no items, the empty-report
            // labels are shown and the grid's context menu is removed. When the report has items,
            // the labels are hidden but the context menu is not set back here.
            if (listExpenses.SelectedItems.Count == 0)
            {
                lblNoExpenseItem1.Text = rm.GetString("strlblNoExpenseItemsEnabled");
                lblNoExpenseItem2.Text = rm.GetString("strlblNoExpenseItemsEnableBottom");
                lblNoExpenseItem1.Visible = true;
                lblNoExpenseItem2.Visible = true;

                dgExpenseItems.ContextMenu = null;
            }
            else if (listExpenses.SelectedItems.Count > 0)
            {
                // Size is 0 which means empty item
                if (((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]).ExpenseItem.Rows.Count == 0)
                {
                    lblNoExpenseItem1.Text = rm.GetString("strlblNoExpenseItemsEnabled");
                    lblNoExpenseItem2.Text = rm.GetString("strlblNoExpenseItemsEnableBottom");
                    lblNoExpenseItem1.Visible = true;
                    lblNoExpenseItem2.Visible = true;

                    dgExpenseItems.ContextMenu = null;
                }
                else // The expense has items
                {
                    lblNoExpenseItem1.Visible = false;
                    lblNoExpenseItem2.Visible = false;
                }
            }
        }

        private void pbExpenseTransport_Click(object sender, System.EventArgs e)
        {
            HandleNewExpenseItemButtonClicked((int)eExpenseCategories.Transport);
        }

        private void pbExpenseLodging_Click(object sender, System.EventArgs e)
        {
            HandleNewExpenseItemButtonClicked((int)eExpenseCategories.Lodging);

        }

        private void pbExpenseMileage_Click(object sender, System.EventArgs e)
        {
            HandleNewExpenseItemButtonClicked((int)eExpenseCategories.Mileage);
        }

        private void pbExpenseOther_Click(object sender, System.EventArgs e)
        {
            HandleNewExpenseItemButtonClicked((int)eExpenseCategories.Other);
        }

        private void pbExpenseFood_Click(object sender, System.EventArgs e)
        {

            HandleNewExpenseItemButtonClicked((int)eExpenseCategories.Food);

        }

        /// <summary>
        /// Works like the add-item menu command, except that the dialog opens with the category of
        /// the button that was pressed.
        /// </summary>
        private void HandleNewExpenseItemButtonClicked(int CategoryIndex)
        {
            if (listExpenses.SelectedItems.Count > 0)
            {
                DateTime selDateInGrid;
                bool isDTotSet;
                selDateInGrid = this.GetSelectedExpenseItemDate();
                isDTotSet = selDateInGrid != DateTime.MinValue;

                FrmExpenseItem ei = new FrmExpenseItem((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index], CategoryIndex, ((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]).ExpenseReport[0]["ExpenseReport_Id"].ToString() , isDTotSet, selDateInGrid );
                DialogResult dr = ei.ShowDialog();
                RefreshAllPanels();
                ei.Dispose();
                if (dr == DialogResult.OK)
                {
                    _IsLastOpenedExpenseChanged = true;
                    ShowExpense((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]);
                }
            }
        }

        private void pnlRight_Resize(object sender, System.EventArgs e)
        {
            // The details panel fills the rest of pnlExpense, and the grid height ends where the
            // panel begins. The panel must be resized first because the grid height is derived
            // from its location.
            pnlExpenseDetails.Size = new Size(pnlRight.Width - pnlExpenseDetails.Location.X, pnlExpense.Height - pnlExpenseDetails.Location.Y);
            // For example, with pnlRight 800 wide, pnlExpense 600 high and the details panel at
            // (10, 400), the panel becomes 790 by 200. With the grid at Y 40, the grid becomes 360
            // high.
            dgExpenseItems.Height = pnlExpenseDetails.Location.Y - dgExpenseItems.Location.Y;
        }

        private void mitNewItemFlight_Click(object sender, System.EventArgs e)
        {
            NewItineraryItemFlight();
        }

        private void mitNewItemHotel_Click(object sender, System.EventArgs e)
        {
            NewItineraryItemHotel();
        }

        private void mitNewItemCar_Click(object sender, System.EventArgs e)
        {
            NewItineraryItemCar();
        }

        private void mitNewItemMeeting_Click(object sender, System.EventArgs e)
        {
            NewItineraryItemMeeting();
        }
        private void mitNewItemCruise_Click(object sender, System.EventArgs e)
        {
            NewItineraryItemCruise();
        }

        private void mitNewItemTrain_Click(object sender, System.EventArgs e)
        {
            NewItineraryItemTrain();
        }
        private void mitItineraryItemDuplicate_Click(object sender, System.EventArgs e)
        {
            // This needs a selected trip. The item to copy is the one whose id was stored as
            // LastRightClickedItineraryItemId.
            Trip currentItinerary = (Trip)Trips[listTrips.SelectedItems[0].Index];
            ManagerBL managerBL = new ManagerBL();
            ItemItiniraryBase itemToDuplicate = managerBL.GetItineraryItemFromId(currentItinerary, LastRightClickedItineraryItemId);
            // If no item matches the stored id, nothing is added and the itinerary is not redrawn.
            if (itemToDuplicate != null)
            {
                managerBL.AddClonedItemToTrip(currentItinerary, itemToDuplicate);
                ShowItinerary(currentItinerary);
            }


        }

        private void mitDuplicateItinerary_Click(object sender, System.EventArgs e)
        {
            Trip currentItinerary = (Trip)Trips[listTrips.SelectedItems[0].Index];
            DuplicateTrip(currentItinerary);
        }

        private void DuplicateTrip(Trip inCurrentItinerary)
        {

            // A trip with no file path cannot be duplicated, because the copy's path is built from
            // the original's folder.
            if (inCurrentItinerary.PrTripPath==null|| inCurrentItinerary.PrTripPath=="")
            {
                MessageBox.Show(rm.GetString("strPleaseSaveBeforeDuplication"));
                return;
            }
            Trip duplicatedTrip;
            // The clone gets a "copy of" name and a fresh id before the naming dialog opens, and
            // it is dropped if the dialog is not confirmed.
            duplicatedTrip = inCurrentItinerary.Clone();

            duplicatedTrip.PrTripName = rm.GetString("strCopyOf") + " " + inCurrentItinerary.PrTripName + "";
            // The new key is derived from the current time down to ticks, as an item's is, so
            // duplicating the same trip twice gets different ids.
            duplicatedTrip.PrTripId = GlobalFunctions.CalculateDatabaseKey(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fffffff"));
            // The second argument is true when the names are gathered for this duplicate.
            ArrayList NamesUserCannotUse = GetItineraryNamesUserCannotUse(duplicatedTrip, true);

            frmNewItinerary frmitn = new frmNewItinerary(NamesUserCannotUse, duplicatedTrip, true);

             DialogResult res = frmitn.ShowDialog();
            RefreshAllPanels();
            frmitn.Dispose();
            if (res == DialogResult.OK)
            {
                #region Update GlobalEntity, View, Managers
                FileInfo origFI = new FileInfo(duplicatedTrip.PrTripPath);


                // The copy is stored next to the original as the new trip name plus ".wmi".
                duplicatedTrip.PrTripPath= origFI.DirectoryName + Path.DirectorySeparatorChar + duplicatedTrip.PrTripName + ".wmi";
                ManagerItineraryBL ManBL = new ManagerItineraryBL();
               
                // The database is updated first and the trip file second. The trip is then added
                // to Trips, which is sorted by name and redrawn, and the trip at _LastOpenedTrip
                // is selected.
                ManBL.UpdateTripInDBOnly(duplicatedTrip, duplicatedTrip.PrTripPath);
                ManBL.UpdateTrip(duplicatedTrip, duplicatedTrip.PrTripPath, true);
                Trips.Add(duplicatedTrip);
                Trips.Sort(new ItineraryNameComparer());
                PopulateListTrips();
                listTrips.Items[_LastOpenedTrip].Selected = true;
                #endregion
            }
        }















        private void mitNewItinerary_Click(object sender, System.EventArgs e)
        {
            pbNewFile_Click(null, null);
        }

        #region ExpenseItemContextMenu

        private void mitExpenseItemDuplicate_Click(object sender, System.EventArgs e)
        {
            try
            {
                ManagerExpenseBL manBL = new ManagerExpenseBL();
                // The row index was stored earlier by the right-click or keyboard handlers. Both
                // the item id and the report id come from that dtExpense row.
                string itemId = dtExpense.Rows[LastRightClickedExpenseItemDataGridRowIndex]["ExpenseItemID"].ToString();
                string expId = dtExpense.Rows[LastRightClickedExpenseItemDataGridRowIndex]["ExpenseID"].ToString(); 
                ExpenseSchemeEntity currExpense = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
                
                string xml = "";
                // The XML passed by reference is not used afterwards. Only the returned row is
                // needed for the copy.
                ExpenseSchemeEntity.ExpenseItemRow eit = (ExpenseSchemeEntity.ExpenseItemRow)GetExpenseItemDataRowFromID(expId, itemId, ref xml);

                // The copy is added to the selected report, which is then marked changed and
                // redrawn. Any exception in these steps ends the handler with no change shown.
                manBL.DuplicateExpenseItem(currExpense, eit);
                _IsLastOpenedExpenseChanged = true;
                ShowExpense(currExpense);
            }
            catch
            {
            }
        }

        private void mitExpenseItemNew_Click(object sender, System.EventArgs e)
        {
            miAddExpenseItem_Click(sender, e);
        }
        #endregion

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void pictureBoxRates_Click(object sender, System.EventArgs e)
        {
            if (listExpenses.SelectedItems.Count > 0)
            {
                ExpenseSchemeEntity seTemp = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
                // The report is redrawn only when the rate dialog returns OK. The dialog is
                // disposed in either case.
                if (seTemp != null)
                {
                    frmExpenseRateManagement dlg = new frmExpenseRateManagement(seTemp);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        RefreshAllPanels();
                        ShowExpense(seTemp);
                    }
                    dlg.Dispose();
                }
            }
        }

        private void dgExpenseItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys do nothing when there is no table or it has no rows. Row 0 and any row whose
            // first column marks a date header are also skipped.
            if (dtExpense == null || dtExpense.Rows.Count == 0)
            {
                return;
            }
            int idx = dgExpenseItems.CurrentRowIndex;
            if (idx == 0)
            {
                return;
            }
            if (Convert.ToInt32(dtExpense.Rows[idx][0]) == (int)ExpenseCellSource.Header)
            {
                return;
            }

            // The keyboard row is stored in the same field the context-menu handlers read, so
            // Delete and Enter act on it as if it had been right-clicked.
            LastRightClickedExpenseItemDataGridRowIndex = idx;
            if (e.KeyCode == Keys.Delete)
            {
                mitExpenseItemDGDelete_Click(null, null);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter makes the stored row current again and then reuses the double-click
                // handler to open the item.
                dgExpenseItems.CurrentRowIndex = LastRightClickedExpenseItemDataGridRowIndex;
                dgExpenseItems_DoubleClick(null, null);
            }
            else if (e.Modifiers.ToString() == "Control")
            {
                e.Handled = true;
                dgExpenseItems.UnSelect(idx);
                listExpenses.Focus();
            }
        }
	}
}
