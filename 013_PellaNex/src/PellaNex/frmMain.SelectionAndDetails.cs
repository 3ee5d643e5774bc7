/*
 * Keeps the main window's trip and expense views in step with the user's selection and window
 * size, and draws the expense totals panel. When a trip or expense report is picked, the selection
 * handlers first settle the report that was open before. Cancelling hands the switch to
 * timerListTrips or timerListExpenses. Otherwise they load the picked item from storage, or fall
 * back to the copy held in Trips or Expenses. ShowExpense then refreshes the toolbar buttons,
 * rebuilds the totals panel and fills the expense grid. The totals panel is laid out top to
 * bottom: each row's currency label returns its bottom edge, and the next row starts there.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Text;

using Fenrofen;
using Fenrofen.BussinessLogic;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using ExpenseSchemeToEntity;


namespace PellaNex
{
	public partial class frmMain :System.Windows.Forms.Form
	{
        /// <summary>
        /// Rebinds the grids and clamps the splitter after any size change, skipping the minimized
        /// state.
        /// </summary>
        private void frmMain_SizeChanged(object sender, System.EventArgs e)
        {

            if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                // Only grids that already have a data source are rebound, so a grid with nothing
                // opened stays empty.
                if (this.dgItineraryItems.DataSource != null)
                {
                    BindGridStyleAndData(dtItinerary);
                }

                if (this.dgExpenseItems.DataSource != null)
                {
                    BindExpenseGridStyleAndData(dtExpense, false);
                }




                // If the right panel is narrower than the splitter's MinExtra, the left panel is
                // shrunk so the right side gets MinExtra plus 8 pixels. For example, Width 800 and
                // MinExtra 200 give a left width of 592. The splitter-moved handler is then run by
                // hand to redo the layout that depends on it.
                if (this.pnlRight.Size.Width < this.splitterVertical.MinExtra)
                {
                    this.pnlLeft.Size = new System.Drawing.Size(this.Width - (splitterVertical.MinExtra + 8), this.pnlLeft.Size.Height);
                    splitter1_SplitterMoved(null, null);
                }
                refreshListDataGrid();
            }
        }

        /// <summary>
        /// Forces the focus onto column 6 of whatever row the user clicked and highlights the whole
        /// row, so the expense grid behaves as a row picker.
        /// </summary>
        private void dgExpenseItems_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridCell HandleCell = this.dgExpenseItems.CurrentCell;

            HandleCell.ColumnNumber = 6;
            this.dgExpenseItems.CurrentCell = HandleCell;
            this.dgExpenseItems.Select(this.dgExpenseItems.CurrentRowIndex);
        }

        /// <summary>
        /// Same row-picker behaviour for the itinerary grid, using column 4.
        /// </summary>
        private void dgItineraryItems_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridCell HandleCell = this.dgItineraryItems.CurrentCell;
            HandleCell.ColumnNumber = 4;
            this.dgItineraryItems.CurrentCell = HandleCell;
            this.dgItineraryItems.Select(this.dgItineraryItems.CurrentRowIndex);
            // A row with text in column 1 holds a real item and enables the itinerary operations;
            // a blank row disables them. This is the only place in this code that turns them back
            // on after listTrips_SelectedIndexChanged turns them off.
            if (this.dgItineraryItems[this.dgItineraryItems.CurrentRowIndex, 1].ToString() != "")
            {
                this.EnableItineraryOperations(true);
            }
            else
            {
                this.EnableItineraryOperations(false);
            }
        }

        /// <summary>
        /// Has three cases. With no trips, the "no itinerary items" labels are shown. With a
        /// selected trip that has no items, they are shown as well. With no selection, they are
        /// hidden. A selected trip that has items leaves the labels as they already were.
        /// </summary>
        private void UpdateNoItiniraryLabel()
        {

            if (this.listTrips.Items.Count == 0)
            {
                SetNoItineraryItemsLabelText();
                this.lblNoItineraryItemsTop.Visible = true;
                this.lblNoItineraryItemsBottom.Visible = true;
            }
            else if (this.listTrips.SelectedItems.Count > 0)
            {
                if (((global::Fenrofen.BussinessEntity.Trip)this.Trips[this.listTrips.SelectedItems[0].Index]).PrArrItems.Count == 0)
                {
                    SetNoItineraryItemsLabelText();
                    this.lblNoItineraryItemsTop.Visible = true;
                    this.lblNoItineraryItemsBottom.Visible = true;
                }
            }
            else
            {
                this.lblNoItineraryItemsTop.Visible = false;
                this.lblNoItineraryItemsBottom.Visible = false;
            }
            this.lblNoItineraryItemsTop.Refresh();
            this.lblNoItineraryItemsBottom.Refresh();
        }

        /// <summary>
        /// Loads both label texts from the resource manager for either value of _NewItemsEnabled.
        /// </summary>
        private void SetNoItineraryItemsLabelText()
        {
            if (this._NewItemsEnabled)
            {
                this.lblNoItineraryItemsTop.Text = rm.GetString("strlblNoItineraryItemsEnable");
                this.lblNoItineraryItemsBottom.Text = rm.GetString("strlblNoItineraryItemsEnableBottom");
            }
            else
            {
                this.lblNoItineraryItemsTop.Text = rm.GetString("strlblNoItineraryItemsEnable");
                this.lblNoItineraryItemsBottom.Text = rm.GetString("strlblNoItineraryItemsEnableBottom");
            }
            this.lblNoItineraryItemsTop.Refresh();
            this.lblNoItineraryItemsBottom.Refresh();
        }

		/// <summary>
		/// Handles a change of selected expense report. If the report open before it has changes
		/// and is a different report, that earlier report is dealt with first. The new selection is
		/// then loaded and shown.
		/// </summary>
		public void listExpenses_SelectedIndexChanged( System.Object sender, System.EventArgs e ) 
		{
            if (this.listExpenses.SelectedItems.Count > 0)
            {
                // The sync check box changing counts as an edit of the open report.
                if (this.IsExpenseSyncCheckBoxChangesd())
                {
                    this._IsLastOpenedExpenseChanged = true;
                }
             
                this.meLoad = false;
             
                // PrLastOpenedExpense holds the Id of the report last shown, so reselecting that
                // same report never triggers the save handling.
                if (_IsLastOpenedExpenseChanged && global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedExpense != ((ExpenseSchemeToEntity.ExpenseSchemeEntity)this.listExpenses.SelectedItems[0].Tag).ExpenseReport[0].Id)
				{
                    DialogResult tAnswer = HandleExpenseSaveFile(true);
                    if (tAnswer == DialogResult.Yes || tAnswer == DialogResult.OK)
                    {
                        _IsLastOpenedExpenseChanged = false;
                        mLastExpenseNeverSaved = false;
                        // The list can lose its selection while the save is handled; there is then
                        // nothing to load.
                        if (this.listExpenses.SelectedItems.Count == 0)
                        {
                            return;
                        }
                        // _LastOpenedExpense still points at the previous report here. If its list
                        // row shows a name other than the entity's name, the row is updated and
                        // that report is marked modified.
                        if (this.listExpenses.Items[_LastOpenedExpense].SubItems[1].Text != ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[_LastOpenedExpense]).ExpenseReport[0].Name)
                        {
                            this.listExpenses.Items[_LastOpenedExpense].SubItems[1].Text = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[_LastOpenedExpense]).ExpenseReport[0].Name;
                            PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL tManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
                            tManagerExpenseBL.SetReportModified((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[_LastOpenedExpense]);
                        }
                    }
                    // On Cancel, the old index goes into mNextExpenseIndex and the flags as they
                    // were go into the mOriginal fields. The live flags are cleared and
                    // timerListExpenses is enabled. The method then returns without loading the
                    // new selection.
                    if (tAnswer == DialogResult.Cancel)
                    {
                        mNextExpenseIndex = _LastOpenedExpense;
                        _LastOpenedExpense = this.listExpenses.SelectedItems[0].Index;
                        mOriginalIsLastOpenedExpenseChanged = _IsLastOpenedExpenseChanged;
                        mOriginalLastExpenseNeverSaved = mLastExpenseNeverSaved;
                        _IsLastOpenedExpenseChanged = false;
                        mLastExpenseNeverSaved = false;
                        this.timerListExpenses.Enabled = true;
                        return;
                    }

                    // On No, the local unsaved report is removed, and this call also returns
                    // without loading the new selection.
                    if (tAnswer == DialogResult.No)
                    {
                        RemoveUnsavedExpenseFromLocal();
                        return;
                    }
				}

			
                // Handle New Items button state
                this.EnableNewItems(true);

                // _LastOpenedExpense now moves to the new selection, so later code and the next
                // change event treat it as the open report.
                PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL tManagerExpenseBL2 = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
				_LastOpenedExpense = this.listExpenses.SelectedItems[0].Index;  
				ExpenseSchemeToEntity.ExpenseSchemeEntity Expense = new ExpenseSchemeToEntity.ExpenseSchemeEntity(); 
				string LocalExpensPath ="";
				try 
				{
					// A failed lookup or an "ERROR" path both mark the report as never saved and
					// changed. The copy already held in Expenses is then used instead of reading
					// from disk.
					LocalExpensPath =tManagerExpenseBL2.GetExpensePathByID(((ExpenseSchemeToEntity.ExpenseSchemeEntity)this.listExpenses.SelectedItems[0].Tag).ExpenseReport[0].Id);								
				}
				catch 
				{
					this.mLastExpenseNeverSaved = true;
					this._IsLastOpenedExpenseChanged = true;
				}
				if (LocalExpensPath =="ERROR")
				{
					this.mLastExpenseNeverSaved = true;
					this._IsLastOpenedExpenseChanged = true;								
				}

                // mCancelSave also forces the in-memory copy, so a cancelled save keeps the user's
                // unsaved edits on screen.
                if (this.mLastExpenseNeverSaved || this._IsLastOpenedExpenseChanged || this.mCancelSave)
                {
                    Expense = (ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[_LastOpenedExpense];
                    global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedExpense = Expense.ExpenseReport[0].Id;
                }
                else
                {								
                    global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedExpense = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)this.listExpenses.SelectedItems[0].Tag).ExpenseReport[0].Id;
                    try
                    {					
                        // The report is read from storage. The name shown in the list wins over
                        // the stored name, so a rename made in the list survives the reload.
                        Expense = tManagerExpenseBL2.GetExpense(((ExpenseSchemeToEntity.ExpenseSchemeEntity)this.listExpenses.SelectedItems[0].Tag).ExpenseReport[0].Id);
                        if (this.listExpenses.SelectedItems[0].SubItems[1].Text != Expense.ExpenseReport[0].Name)
                        {
                            Expense.ExpenseReport[0].Name = this.listExpenses.SelectedItems[0].SubItems[1].Text;                        
                        }
						
                    }
                    catch 
                    {
						
						// On a read failure, a warning is shown and the still-empty entity built
						// above is passed to CloseExpense. Nothing is stored into Expenses or
						// shown.
						MessageBox.Show(rm.GetString("strFailedToLoadExpenseFile"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);						
						
                        CloseExpense(Expense, false);                        
                        return;
                    }
                }


				// The loaded or fallback entity replaces the list's slot, so the next selection of
				// this row can use it as the in-memory copy.
				Expenses[this.listExpenses.SelectedItems[0].Index] = Expense;
				ShowExpense (Expense);
				FixNoExpenseLabel ();
			}
		}

		/// <summary>
		/// Handles a change of selected trip. It only acts when mLoad is set or the selection
		/// really moved away from _LastOpenedTrip.
		/// </summary>
		public void listTrips_SelectedIndexChanged( System.Object sender, System.EventArgs e)
		{	
			if (this.listTrips.SelectedItems.Count > 0)
				if (this.mLoad | _LastOpenedTrip != this.listTrips.SelectedItems[0].Index)
				{
                    mLoad = false;
                    // Both the save handling and the version check run before either answer is
                    // tested. Cancel from either one keeps the switch from going ahead.
                    DialogResult tAnswer = HandleSaveFile();
                    DialogResult tVerAnswer = CheckVersionSuitability((global::Fenrofen.BussinessEntity.Trip)this.Trips[this.listTrips.SelectedItems[0].Index]);
                    if (tAnswer == DialogResult.Cancel || tVerAnswer == DialogResult.Cancel)
                    {
                        // On Cancel, the previous index goes into mNextItinerary and
                        // _LastOpenedTrip takes the new index. timerListTrips is enabled, and the
                        // new trip is not loaded here.
                        this.mNextItinerary = _LastOpenedTrip;
                        _LastOpenedTrip = this.listTrips.SelectedItems[0].Index;
                        this.timerListTrips.Enabled = true;

                        return;
                    }
                    // -1 means no trip was open yet. Otherwise the row of the trip being left gets
                    // its current name back.
                    if (_LastOpenedTrip != -1)
                    {
                        this.listTrips.Items[_LastOpenedTrip].SubItems[1].Text = ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripName;
                    }
                    // Handle New Items button state
                    this.EnableNewItems(true);

                    // Operations stay disabled until a non-empty itinerary row is picked in
                    // dgItineraryItems_CurrentCellChanged.
                    this.EnableItineraryOperations(false);

					global::Fenrofen.BussinessLogic.ManagerItineraryBL ManagerBL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
					_LastOpenedTrip = this.listTrips.SelectedItems[0].Index;  
					global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedTrip = ((global::Fenrofen.BussinessEntity.Trip)Trips[_LastOpenedTrip]).PrTripId;
					global::Fenrofen.BussinessEntity.Trip Trip = new global::Fenrofen.BussinessEntity.Trip(); 
					try
					{
						// An exception while loading, or a trip with an empty path, falls back to
						// the copy held in Trips. This covers trips that were never written to
						// disk.
						Trip=ManagerBL.GetTrip(((global::Fenrofen.BussinessEntity.Trip)this.Trips[this.listTrips.SelectedItems[0].Index]).PrTripId);
					}
					catch
					{
						Trip.PrTripPath = string.Empty;
					}
					if (Trip.PrTripPath == null || Trip.PrTripPath.Length == 0)
					{
						Trip = (global::Fenrofen.BussinessEntity.Trip)Trips[this.listTrips.SelectedItems[0].Index];
					}
					// Every trip that is opened is stamped with the running version, whether it
					// came from storage or memory.
					Trip.PrVersionNumber=global::Fenrofen.General.GlobalFunctions.GetCurrentVersion();
					
					Trips[this.listTrips.SelectedItems[0].Index] = Trip;
					// Both branches show the itinerary; only the visibility of the "no items"
					// labels differs.
					if (Trip.PrArrItems.Count > 0)
					{
						this.lblNoItineraryItemsTop.Visible = false;
						this.lblNoItineraryItemsBottom.Visible = false;
						this.lblNoItineraryItemsTop.Refresh();
						this.lblNoItineraryItemsBottom.Refresh();
						this.ShowItinerary(Trip);
					}
					else
					{
						this.lblNoItineraryItemsTop.Visible = true;
						this.lblNoItineraryItemsBottom.Visible = true;
						this.lblNoItineraryItemsTop.Refresh();
						this.lblNoItineraryItemsBottom.Refresh();

						// A trip with no items shows its empty table, as a new trip does (under Mono a
						// grid with no data source fails when it gets or loses the focus).
						this.ShowItinerary(Trip);
					}
					RefreshdgItineraryItemsAndItineraryDetails(Trip);
                    UpdateNoItiniraryLabel();
				}
		}

        /// <summary>
        /// Hides all eighteen totals labels and groupBox1, leaving the expense details panel blank.
        /// </summary>
        private void ClearDetailsPanel()
        {
            lblTotalTxt.Visible = false;
            lblTotalNum.Visible = false;
            lblTotalCurr.Visible = false;
            lblTotalInText.Visible = false;
            lblTotalInNum.Visible = false;
            lblTotalInCurr.Visible = false;
            lblTypesText.Visible = false;
            lblTypesNum.Visible = false;
            lblTypesCurr.Visible = false;
            lblClaimedtxt.Visible = false;
            lblClaimedNum.Visible = false;
            lblClaimedCurr.Visible = false;
            lblTripAllowText.Visible = false;
            lblTripAllowNum.Visible = false;
            lblTripAllowCurr.Visible = false;
            lblTotalReimbursmentTxt.Visible = false;
            lblTotalReimbursmentNum.Visible = false;
            lblTotalReimbursmentCurr.Visible = false;
            this.groupBox1.Visible = false;
          
        }

        /// <summary>
        /// Appends dots one at a time, measuring the text in the label's font on a 1×1 bitmap,
        /// until it is wider than the label. It then drops the last dot, giving the longest dotted
        /// text that fits. A string already too wide comes back unchanged, because the single dot
        /// added is removed again.
        /// </summary>
        private String AddDotsToStringLine(String inString, Label inLabel)
        {
            String Answer = inString;
            do
            {
                Answer += ".";
                Bitmap bitMap = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(bitMap);
                SizeF UnmanagedSize = g.MeasureString(Answer, inLabel.Font);
                if (UnmanagedSize.Width > inLabel.Width)
                {
                    break;
                }
            } while (true);
            Answer = Answer.Substring(0, Answer.Length - 1);
            return Answer;
        }

        /// <summary>
        /// Pads a label's current text with leader dots, so its Width and Font must be set before
        /// the call.
        /// </summary>
        private void FillLabelTextWithDots(Label inLabel)
        {
            String tempString = AddDotsToStringLine(inLabel.Text, inLabel);
            inLabel.Text = tempString;

        }
        /// <summary>
        /// Builds the totals panel in three columns. Captions sit at x 5 with width 195, amounts at
        /// x 200 with width 90, and currency codes at x 290 with width 35, making groupBox1 320
        /// wide. loCurrentPoint tracks the next free y.
        /// </summary>
        private void FixExpenseTotalsPanel(ExpenseSchemeToEntity.ExpenseSchemeEntity inExpense)
        {
			this.groupBox1.BackColor = pnlExpenseDetails.BackColor;
			this.groupBox1.ForeColor = Color.DarkBlue;
            string tString;
            PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL tmanagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
            if (inExpense == null)
            {
                groupBox1.Visible = false;
            }
            System.Collections.Hashtable AmountsHashTable = ExpenseGlobalFunctions.GetTotalsByCurrency(inExpense);
            Hashtable TypesHashTable = ExpenseGlobalFunctions.GetTotalsByTypes(inExpense);

            int fldTxtLeft = 5;
            int fldmonLeft = 200;
            int fldCurrLeft = 290;

            int loStartPoint = SW_SHOWDEFAULT;
            int loCurrentPoint = loStartPoint; ;
            int loLineSpacing = 3;
            // The standard font is used for plain rows. The bold font and the white background
            // mark the headline rows: total expenses, claimed reimbursement and total
            // reimbursement.
            Font stdFont = new Font(this.Font, this.Font.Style);
            Font boldFont = new Font(this.Font, FontStyle.Bold);
            Color BackGroungColor = pnlExpenseDetails.BackColor;
            Color WhiteColor = Color.White;
            Color tempColor1 = Color.FromArgb(28, 49, 81);
            Color tempColor2 = Color.FromArgb(212, 0, 0);
            int fldTxtWidth = fldmonLeft - fldTxtLeft; 
            int fldmonWid = fldCurrLeft - fldmonLeft; 
            int fldCurrWid = 35; 
            int FinalLocationX = SW_SHOWDEFAULT; 

            this.groupBox1.Width = fldTxtWidth + fldmonWid + fldCurrWid;

            FixExpenseDetailsLabelText(lblTotalTxt, rm.GetString("strTotalExpenses"), fldTxtLeft, loCurrentPoint, fldTxtWidth, stdFont, tempColor1, WhiteColor);
			FillLabelTextWithDots(lblTotalTxt);
            double TotalExpense = ExpenseGlobalFunctions.CalculateTotalExpenseFromHashTable(inExpense, TypesHashTable);
                // The report currency comes from the expense itself. A null expense, or a failure
                // reading ReportCurrency, falls back to the global home currency.
                String tempHomeCurrencyCode ="";
                if(inExpense == null)
                {
                    tempHomeCurrencyCode = GlobalExpenseEntity.PrHomeCurrencyIsoCode;
                }
                else
                {
                    try
                    {
                        tempHomeCurrencyCode = inExpense.ReportCurrency[0].Code;
                    }
                    catch
                    {
                        tempHomeCurrencyCode = GlobalExpenseEntity.PrHomeCurrencyIsoCode;
                    }
                }
                // Amounts are cut, not rounded, to 12 characters. For example, 1234.5678901234
                // becomes "1234.5678901".
                tString = TotalExpense.ToString();
                if (tString.Length > 12)
                {
                    tString = tString.Remove(12, (tString.Length - 12));
                }
                FixExpenseDetailsLabelText(lblTotalNum, tString, fldmonLeft, loCurrentPoint, fldmonWid, boldFont,tempColor2,WhiteColor);
                

            // Only the currency label's return value is kept, because the three labels of a row
            // share one top and the row's bottom is the same for all of them.
            loCurrentPoint = FixExpenseDetailsLabelText(lblTotalCurr, tempHomeCurrencyCode, fldCurrLeft, loCurrentPoint, fldCurrWid, stdFont, tempColor1, WhiteColor);
            
            loCurrentPoint+=loLineSpacing;
			
			if (AmountsHashTable.Keys.Count !=0)
			{
                loCurrentPoint += FinalLocationX; 
				// A breakdown by currency is pointless when every item is in the report currency.
				// For example, only USD on a USD report hides it, while USD and EUR give two
				// lines.
				if (AmountsHashTable.Keys.Count ==1 && AmountsHashTable.ContainsKey (tempHomeCurrencyCode))
				{
					lblTotalInText.Visible = false;
					lblTotalInNum.Visible = false;
					lblTotalInCurr.Visible = false;
				}
				else
				{
					string tempTotalInText = "";
					string tempTotalIn = "";
					string tempCurrencies = "";

                    lblTotalInText.Width = fldTxtWidth;
					// Each currency adds one line to each of three newline-joined strings.
					// Caption, amount and code therefore line up row by row across the three
					// multiline labels.
					foreach (String tempKey in AmountsHashTable.Keys)
					{
						string tempStr = rm.GetString("strTotalIn") + " " + tempKey + ":";
                        tempStr = AddDotsToStringLine(tempStr, lblTotalInText);
                        
						tempTotalInText = tempTotalInText + tempStr + Environment.NewLine;
						tString = AmountsHashTable[tempKey].ToString();
						if (tString.Length > 12)
						{
							tString = tString.Remove(12, (tString.Length - 12));
						}
						tempTotalIn = tempTotalIn + tString + Environment.NewLine;
						tempCurrencies = tempCurrencies +tempKey + Environment.NewLine;
					}
					FixExpenseDetailsLabelText(lblTotalInText, tempTotalInText, fldTxtLeft, loCurrentPoint, fldTxtWidth, stdFont, tempColor1, (Color)BackGroungColor);
					FixExpenseDetailsLabelText(lblTotalInNum, tempTotalIn, fldmonLeft, loCurrentPoint, fldmonWid, stdFont, tempColor1, (Color)BackGroungColor);
					loCurrentPoint = FixExpenseDetailsLabelText(lblTotalInCurr, tempCurrencies, fldCurrLeft, loCurrentPoint, fldCurrWid, stdFont, tempColor1, (Color)BackGroungColor);

					lblTotalInText.Visible = true;
					lblTotalInNum.Visible = true;
					lblTotalInCurr.Visible = true;
				}
			}
			else
			{
				lblTotalInText.Visible = false;
				lblTotalInNum.Visible = false;
				lblTotalInCurr.Visible = false;
			}
			// groupBox1 is placed just below the per-currency block, or below the total row when
			// that block is hidden.
			this.groupBox1.Location = new System.Drawing.Point(0, loCurrentPoint);
			this.groupBox1.Visible = true;			


			loCurrentPoint+=loLineSpacing;
			


            lblTypesText.Width = fldTxtWidth;
			Double ExpenseAdvancedCash = 0;
			Double ExpenseTypesTotal = 0;
			// The type captions make five lines: the Business heading, the indented Reimbursable
			// and Non-reimbursable lines, then Personal and Cash in advance. The amount column
			// below must produce its values in that same line order.
			String tempTypesText = rm.GetString ("strBusiness");
			{
                String tempTypesText2 = tempTypesText + Environment.NewLine;

                tempTypesText = "   " + rm.GetString("strReimbursable") + ":";
                tempTypesText = AddDotsToStringLine(tempTypesText, lblTypesText);
                tempTypesText2 = tempTypesText2 + tempTypesText + Environment.NewLine;
                
                tempTypesText = "   " + rm.GetString("strNonReimbursable") + ":";
                tempTypesText = AddDotsToStringLine(tempTypesText, lblTypesText);
                tempTypesText2 = tempTypesText2 + tempTypesText + Environment.NewLine;

                tempTypesText = rm.GetString("strPersonal") + ":";
                tempTypesText = AddDotsToStringLine(tempTypesText, lblTypesText);
                tempTypesText2 = tempTypesText2 + tempTypesText + Environment.NewLine;

                tempTypesText = rm.GetString("strCashInAdvance") + ":";
                tempTypesText = AddDotsToStringLine(tempTypesText, lblTypesText);
                tempTypesText2 = tempTypesText2 + tempTypesText + Environment.NewLine;



                // The amount and currency columns start with a newline, so their first value sits
                // beside Reimbursable and not beside the heading.
                String tempTypesVal = Environment.NewLine;
				String tempTypesCurr = Environment.NewLine;



                // Key "2" lands on the Reimbursable line and is the only type kept as a number, as
                // ExpenseTypesTotal for the claim below. A missing key leaves an empty line so the
                // later rows stay aligned.
                if (TypesHashTable.ContainsKey("2"))
                {
                    ExpenseTypesTotal = Convert.ToDouble(TypesHashTable["2"]);
                    tString = TypesHashTable["2"].ToString();
                    if (tString.Length > 12)
                    {
                        tString = tString.Remove(12, (tString.Length - 12));
                    }
                    tempTypesVal = tempTypesVal + tString + Environment.NewLine;
                }
                else
                {
                    tempTypesVal = tempTypesVal + Environment.NewLine;
                }
                // Key "3" fills the Non-reimbursable line.
                if (TypesHashTable.ContainsKey("3"))
                {
                    tempTypesVal = tempTypesVal + TypesHashTable["3"].ToString() + Environment.NewLine;
                }
                else
                {
                    tempTypesVal = tempTypesVal + Environment.NewLine;
                }

                ExpenseAdvancedCash = 0;
                // Cash in advance is converted into the report currency. If any step throws, the
                // amount stays 0 and PrAdvancedCashInHomeCurrency keeps its earlier value.
                try
                {
                    ExpenseAdvancedCash = ExpenseGlobalFunctions.ConvertCurrencyValueForSpecificExpense(inExpense,
                        tmanagerExpenseBL.GetAdvancedCashAmount(inExpense),
                        tmanagerExpenseBL.GetAdvancedCashRowForExpenseReport(inExpense).AdvancedCurrencyCode,
                        tempHomeCurrencyCode, true); ;
                    GlobalExpenseEntity.PrAdvancedCashInHomeCurrency = ExpenseAdvancedCash;
                }
                catch { }

                // Key "1" fills the Personal line, and the converted advance closes the column.
                if (TypesHashTable.ContainsKey("1"))
                {
                    tempTypesVal = tempTypesVal + TypesHashTable["1"].ToString() + Environment.NewLine;
                }
                else
                {
                    tempTypesVal = tempTypesVal + Environment.NewLine;
                }

                tempTypesVal = tempTypesVal + ExpenseAdvancedCash;
				{
					// The currency column repeats the report currency on each of the four value
					// lines, after a blank line for the heading.
					String[] tempCurrStrArr = {Environment.NewLine, tempHomeCurrencyCode, Environment.NewLine, tempHomeCurrencyCode, Environment.NewLine, tempHomeCurrencyCode, Environment.NewLine, tempHomeCurrencyCode};
					tempTypesCurr = String.Concat(tempCurrStrArr);
                    FixExpenseDetailsLabelText(lblTypesText, tempTypesText2, fldTxtLeft, loCurrentPoint, fldTxtWidth, stdFont, tempColor1, BackGroungColor);
					FixExpenseDetailsLabelText(lblTypesNum, tempTypesVal, fldmonLeft, loCurrentPoint, fldmonWid, stdFont, tempColor1, BackGroungColor);
					loCurrentPoint = FixExpenseDetailsLabelText(lblTypesCurr, tempTypesCurr, fldCurrLeft, loCurrentPoint, fldCurrWid, stdFont, tempColor1, BackGroungColor);
				}
			}

            // The SW_SHOWDEFAULT constant is added as extra space before the claim row, in the
            // same way it sets the panel's starting point above.
            loCurrentPoint += loLineSpacing + SW_SHOWDEFAULT;
			
            FixExpenseDetailsLabelText(lblClaimedtxt, rm.GetString("strClaimedReimbursement") + ":", fldTxtLeft, loCurrentPoint, fldTxtWidth, boldFont, tempColor1, WhiteColor);
            FillLabelTextWithDots(lblClaimedtxt);

            // The claimed amount is the reimbursable total minus the cash advance. For example,
            // 500 reimbursable and 120 advanced give 380.
            Double ExpenseTotal = ExpenseTotal = ExpenseTypesTotal - ExpenseAdvancedCash;
            tString = ExpenseTotal.ToString();
            if (tString.Length > 12)
            {
                tString = tString.Remove(12, (tString.Length - 12));
            }

            FixExpenseDetailsLabelText(lblClaimedNum, tString, fldmonLeft, loCurrentPoint, fldmonWid, boldFont, tempColor2, WhiteColor);
            
            loCurrentPoint = FixExpenseDetailsLabelText(lblClaimedCurr, tempHomeCurrencyCode, fldCurrLeft, loCurrentPoint, fldCurrWid, stdFont, tempColor1, WhiteColor);



            // The allowance rows need the global setting turned on and an actual report.
            if (GlobalExpenseEntity.PrIncludeTripAllowance && inExpense != null)
            {
                double TripAllowence = 0, AllowencePerDay = 0;
                String tempCurrencyCode = "";

                // The daily budget is converted into the report currency and multiplied by the
                // trip's days. For example, 50 per day over 3 days gives 150. A failure here
                // leaves the allowance at 0.
                try
                {
                    AllowencePerDay = Convert.ToDouble(tmanagerExpenseBL.GetBudgetRowForExpenseReport(inExpense).Amount);
                    tempCurrencyCode = tmanagerExpenseBL.GetBudgetRowForExpenseReport(inExpense).BudgetCurrencyCode;
                    Double tConverdAmount = ExpenseGlobalFunctions.ConvertCurrencyValueForSpecificExpense(inExpense, AllowencePerDay, tempCurrencyCode, inExpense.ReportCurrency[0].Code, true);
                    TripAllowence = tConverdAmount * Convert.ToDouble(tmanagerExpenseBL.getReportDaysOfTrip(inExpense));

                }
                catch { }
                // With zero trip days, both allowance rows are hidden even when the setting is on.
                if (Convert.ToDouble(tmanagerExpenseBL.getReportDaysOfTrip(inExpense)) != 0)
                {
                    FixExpenseDetailsLabelText(lblTripAllowText, rm.GetString("strTripAllowence") + ":", fldTxtLeft, loCurrentPoint, fldTxtWidth, stdFont, tempColor1, (Color)BackGroungColor);
                    
                    FillLabelTextWithDots(lblTripAllowText);

                    tString = TripAllowence.ToString();
                    if (tString.Length > 12)
                    {
                        tString = tString.Remove(12, (tString.Length - 12));
                    }

                    FixExpenseDetailsLabelText(lblTripAllowNum, tString, fldmonLeft, loCurrentPoint, fldmonWid, stdFont, tempColor1, (Color)BackGroungColor);
                    

                    loCurrentPoint = FixExpenseDetailsLabelText(lblTripAllowCurr, inExpense.ReportCurrency[0].Code, fldCurrLeft, loCurrentPoint, fldCurrWid, stdFont, tempColor1, (Color)BackGroungColor);

                    // The total reimbursement adds the allowance to the claim. For example, 380 +
                    // 150 = 530.
                    Double TotalReimbursment = ExpenseTotal + TripAllowence;

                    FixExpenseDetailsLabelText(lblTotalReimbursmentTxt, rm.GetString("strTotalReimbursement") + ":", fldTxtLeft, loCurrentPoint, fldTxtWidth, boldFont, tempColor1, WhiteColor);
                    FillLabelTextWithDots(lblTotalReimbursmentTxt);

                    tString = TotalReimbursment.ToString();
                    if (tString.Length > 12)
                    {
                        tString = tString.Remove(12, (tString.Length - 12));
                    }

                    FixExpenseDetailsLabelText(lblTotalReimbursmentNum, tString, fldmonLeft, loCurrentPoint, fldmonWid, boldFont, tempColor2, WhiteColor);
                    

                    // The total reimbursement row uses the white background and the bold amount,
                    // like the other headline rows.
                    loCurrentPoint = FixExpenseDetailsLabelText(lblTotalReimbursmentCurr, inExpense.ReportCurrency[0].Code, fldCurrLeft, loCurrentPoint, fldCurrWid, stdFont, tempColor1, WhiteColor);
                    setAllowenceAndReimbursableTextVisible(true);
                }
                else
                {
                    setAllowenceAndReimbursableTextVisible(false);
                }
            }
            else
            {
                setAllowenceAndReimbursableTextVisible(false);
            }
			// Fix the edges of the details pnl
			if (pnlExpenseDetails.Height > loCurrentPoint)
                groupBox2.Height = pnlExpenseDetails.Height + 2;
			else
				groupBox2.Height = loCurrentPoint+2; 
				
            pnlExpenseDetails.Refresh();

        }

        private void setAllowenceAndReimbursableTextVisible(bool isVisible)
        {
            lblTripAllowText.Visible = isVisible;
            lblTripAllowNum.Visible = isVisible;
            lblTripAllowCurr.Visible = isVisible;
            lblTotalReimbursmentTxt.Visible = isVisible;
            lblTotalReimbursmentNum.Visible = isVisible;
            lblTotalReimbursmentCurr.Visible = isVisible;
        }

        /// <summary>
        /// Places and styles a label in one call. The height is the text's measured height in the
        /// given font plus 4, and the label is always made visible. The return value is the label's
        /// bottom edge: top 10 with a measured height of 13 gives a height of 17 and returns 27.
        /// Callers use it as the next row's top.
        /// </summary>
        private int FixExpenseDetailsLabelText(Label InLabel, String stringToDisplay, int left, int top, int width, Font infont, Color inColor, Color inBackGroundColor)
        {
            Bitmap bitMap = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(bitMap);
            SizeF UnmanagedSize = g.MeasureString(stringToDisplay, infont);
            InLabel.Location = new Point(left, top);
            InLabel.Size = new Size(width, (int)UnmanagedSize.Height + 4);
            InLabel.Font = infont;
            InLabel.ForeColor = inColor;
            InLabel.BackColor = inBackGroundColor;

            InLabel.TextAlign = ContentAlignment.MiddleLeft;
            InLabel.Text = stringToDisplay;
            InLabel.Visible = true;
            return (InLabel.Location.Y + InLabel.Size.Height);
        }

        /// <summary>
        /// Sets the toolbar state from the given report before the panel and grid are redrawn.
        /// </summary>
        private void UpdateGuiButtons(ExpenseSchemeToEntity.ExpenseSchemeEntity inExpense)
        {
            handlePrintButton(inExpense);
            handleReportRatesButton(inExpense);
        }

		/// <summary>
		/// Shows a report in order: the toolbar buttons first, then the totals panel, then the item
		/// grid.
		/// </summary>
		private void ShowExpense( ExpenseSchemeToEntity.ExpenseSchemeEntity inExpense )
		{
            UpdateGuiButtons(inExpense);
            FixExpenseTotalsPanel(inExpense);
            RefreshExpenseDataGrid(inExpense);
		}

        /// <summary>
        /// A missing report, or one with no item rows, shows the disabled print image instead of
        /// disabling the button.
        /// </summary>
        private void handlePrintButton(ExpenseSchemeToEntity.ExpenseSchemeEntity inExpense)
        {
            if (inExpense == null || inExpense.ExpenseItem.Rows.Count == 0)
            {
                this.tbPrint.ImageIndex = (int)General.EToolBarPictures.DisablePrint;
            }
            else
            {
                this.tbPrint.ImageIndex = (int)General.EToolBarPictures.Print;
            }
        }

        /// <summary>
        /// Report rates are only offered when the report has items in a currency other than its
        /// own. A single currency equal to the report currency, no items, or no report all disable
        /// the button.
        /// </summary>
        private void handleReportRatesButton(ExpenseSchemeToEntity.ExpenseSchemeEntity inExpense)
        {
            System.Collections.Hashtable AmountsHashTable = ExpenseGlobalFunctions.GetTotalsByCurrency(inExpense);
            if (inExpense == null || inExpense.ExpenseItem.Rows.Count == 0 ||
                ((AmountsHashTable.Keys.Count == 1) && (AmountsHashTable.ContainsKey(inExpense.ReportCurrency[0].Code))))
            {
                this.btnReportRates.Enabled = false;
            }
            else
            {
                this.btnReportRates.Enabled = true;
            }
        }
    }
}
