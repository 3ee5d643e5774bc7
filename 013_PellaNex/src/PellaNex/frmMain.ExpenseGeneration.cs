/*
 * Main-form logic for the trips, weather, info and expense tabs: status-bar text per tab, saving
 * the selected itinerary, weather lookups, creating expense reports by hand or from a trip, adding
 * itinerary items to a report, and the expense grid's context menus and column visibility. All
 * handlers share the form's lists, and Trips and Expenses are indexed by the ListView item indexes
 * of listTrips and listExpenses, so the two must stay in the same order. The expense handlers also
 * share _LastOpenedExpense, dtExpense, ExpenseColumsStatus and the LastRightClicked* fields.
 * GenerateExpense needs CurrentItineraryItemRightClicked to be set before it is called, which
 * AddItemToExpenseReport does itself.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.IO;
using PellaNex.Classes;
using PellaNex.General;
using ExpenseSchemeToEntity;
using PellaNex.Fenrofen.BussinessLogic;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.Classes;
using Fenrofen.General;
using ServerDataAccessLayer;

namespace PellaNex
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sets statusBarPanelTrips for the given tab. Any exception is swallowed and leaves the
        /// text as it was. On INFO, a null data source also leaves the old text, and a data source
        /// that is not a DataTable throws on the cast and is caught.
        /// </summary>
        private void UpdateStatusBarPanel(eTabsItems tabItem)
        {
            try
            {
                switch (tabItem)
                {
                    case eTabsItems.TRIPS_MANAGEMENT:
                        // Trips is indexed by the selected item's position in listTrips, so both
                        // must hold trips in the same order.
                        if (listTrips.SelectedItems.Count > 0)
                        {
                            RefreshdgItineraryItemsAndItineraryDetails(((Trip)Trips[listTrips.SelectedItems[0].Index]));
                        }
                        else
                        {
                            RefreshdgItineraryItemsAndItineraryDetails(null);
                        }

                        break;
                    case eTabsItems.EXPENSE:
                        if (listExpenses.SelectedItems.Count > 0)
                        {
                            // Shows the item count of the selected report, which is looked up
                            // through the same index alignment between Expenses and listExpenses.
                            ExpenseSchemeEntity exp = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
                            this.statusBarPanelTrips.Text = exp.ExpenseItem.Count.ToString() + " " + rm.GetString("strItemsInTrip");
                        }
                        else
                        {
                            this.statusBarPanelTrips.Text = "";
                        }
                        break;
                    case eTabsItems.GLOBAL_WEATHER:
                        if (Weathers == null)
                        {
                            this.statusBarPanelTrips.Text = "";
                            return;
                        }
                        // The last-update text is shown only when forecasts exist and the update
                        // button is enabled.
                        if (Weathers.Count > 0 && pbUpdate.Enabled)
                            this.statusBarPanelTrips.Text = rm.GetString("strLastUpdate") + " " + this.lblLastUpdatedTime.Text;
                        else
                            this.statusBarPanelTrips.Text = "";
                        break;
                    case eTabsItems.INFO:
                        DataTable dt = (DataTable)dgLists.DataSource;
                        if (dt != null)
                        {
                            this.statusBarPanelTrips.Text = dt.Rows.Count.ToString() + " " + rm.GetString("strItemsInTrip");

                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }
		private void listTrips_DoubleClick(object sender, EventArgs e)
		{
			// A double-click does nothing unless the flag records that the last click on the list
			// was a left click.
			if (_isLastClickOnTripsListIsLeftClick == false)
			{
				return;
			}
			pbEditItinerary_Click(null, null);
			this.UpdateNoItiniraryLabel();
		}

		/// <summary>
		/// Copies the checkbox state of the selected list item into PrIsSync, which marks the trip
		/// changed, and writes the trip only when it is marked changed. After the write it clears
		/// both change flags and stamps today's date on the trip and in the LastModified column.
		/// </summary>
		private void SaveCurrentItineraryToMyItineraries()
		{
			if (listTrips.SelectedItems.Count > 0)
			{
				Trip trip = (Trip)Trips[listTrips.SelectedItems[0].Index];
				if (listTrips.SelectedItems[0].Checked != trip.PrIsSync)
				{
					trip.PrIsSync = listTrips.SelectedItems[0].Checked;
					trip.PrIsChanged = true;
				}
				if (trip.PrIsChanged == true)
				{
					string filePath = trip.PrTripPath;
					// A missing or stale path gets a new file under the user's Personal folder, in
					// a subfolder named by a resource string. Both folders are created when
					// absent.
					if (filePath == null || filePath.Length == 0 || !File.Exists(filePath))
					{
						DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
						if (!di.Exists) di.Create();
						string dirPath = di.FullName + Path.DirectorySeparatorChar + rm.GetString("strMyItineraries") + Path.DirectorySeparatorChar;
						if (!Directory.Exists(dirPath)) Directory.CreateDirectory(dirPath);

						// Single quotes in the trip name are doubled in the file name: a trip
						// named O'Hare is saved as O''Hare.wmi.
						filePath = dirPath + trip.PrTripName.Replace("'", "''") + ".wmi";
						trip.PrTripPath = filePath;
					}

					trip.PrLastUpdateDate = DateTime.Now.Date;
                    ManagerItineraryBL manager = new ManagerItineraryBL();
                    manager.UpdateTrip(trip, filePath, false);
					trip.PrIsChanged = false;
					trip.PrNameChanged = false;
					dgItineraryItems.CaptionText = ((Trip)Trips[listTrips.SelectedItems[0].Index]).PrTripName;
					listTrips.SelectedItems[0].SubItems[(int)eListTripsSubItems.LastModified].Text = DateTime.Now.Date.ToShortDateString();
				}
			}
		}

		/// <summary>
		/// Returns how many whole days the city's local time is past the forecast start date, or
		/// -1. With a start date 3 days and 6 hours ago it returns 3, while 5 or more days gives
		/// -1. A start date later than local time gives a negative count, which also passes the
		/// check. A null forecast, an empty city code or any exception gives -1.
		/// </summary>
		private int GetWeatherStartIndex(Weather inWeather)
		{
			if (inWeather == null)
			{
				return -1;
			}
			try
			{
				if (inWeather.PrCityCode == null || inWeather.PrCityCode == "")
				{
					return -1;
				}
				string cityCode = inWeather.PrCityCode;
                ManagerBL manager = new ManagerBL();
				DateTime localTripDate = manager.CalculateTimeForCityCode(DateTime.UtcNow, cityCode);
				TimeSpan rangeTS = localTripDate.Subtract(inWeather.PrStartDate);
				if (rangeTS.Days < 5)
				{
					return rangeTS.Days;
				}
				return -1;
			}
			catch
			{
				return -1;
			}
		}

		public string getIconNameFromWeatherLookUp(string WeatherCode)
		{
			// Quotes are doubled so the code cannot break the DataTable.Select expression, and
			// null is treated as an empty code.
			string filter = "WeatherCode = '" + (WeatherCode ?? "").Replace("'", "''") + "'";

			DataRow[] dr = dtWeatherLookUp.Select(filter);
			// With no matching lookup row the icon name is empty, and when several rows match the
			// first one wins.
			if (dr.Length == 0)
			{
				return "";
			}
			return dr[0]["IconName"].ToString();
		}


		public string getDescriptionIDFromWeatherLookUp(string WeatherCode)
		{
			// Same lookup as for the icon name, but returns the DescriptionID column, and returns
			// empty on no match.
			string filter = "WeatherCode = '" + (WeatherCode ?? "").Replace("'", "''") + "'";

			DataRow[] dr = dtWeatherLookUp.Select(filter);
			if (dr.Length == 0)
			{
				return "";
			}
			return dr[0]["DescriptionID"].ToString();
		}


		/// <summary>
		/// Settles the open report before creating a new one. Cancel aborts, and No discards the
		/// unsaved report and returns without opening the new-report dialog. Yes or OK clears the
		/// unsaved flags and continues.
		/// </summary>
		private void pbNewExpense_Click(object sender, System.EventArgs e)
		{
			if (IsExpenseSyncCheckBoxChangesd())
			{
				_IsLastOpenedExpenseChanged = true;
			}
			DialogResult res = HandleExpenseSaveFile(true);
			if (res == DialogResult.Cancel)
			{
				return;
			}
			else if (res == DialogResult.No)
			{
				RemoveUnsavedExpenseFromLocal();
				return;
			}
			else if (res == DialogResult.Yes || res == DialogResult.OK)
			{
				_IsLastOpenedExpenseChanged = false;
				mLastExpenseNeverSaved = false;
			}

			frmExpense frm = new frmExpense();
			DialogResult res2 = frm.ShowDialog();


			// Panels are refreshed whatever the dialog returned.
			this.RefreshAllPanels();
			if (res2 != DialogResult.OK) 
			{
				frm.Dispose();
				return;
			}

			// Report names are compared with exact string equality against column 1 of the list,
			// and a duplicate aborts after the warning.
			foreach (ListViewItem item in this.listExpenses.Items)
			{
				if (frm.PrExpenseReportName == item.SubItems[1].Text)
				{
					frm.Dispose();
					MessageBox.Show(this.rm.GetString("strmbNameExist"), this.rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			ExpenseSchemeEntity entity = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity(frm.PrExpenseReportName, frm.PrExpenseReportPurposeOfTrip, frm.PrIsSync, frm.PrBudgerCurrencyTextBox, frm.PrBudgerCurrencyCombo, frm.PrCashInAdvanceTextBox, frm.PrCashInAdvanceCombo, frm.PrDaysOfTripTextBox);
			// Disposed once read: under Mono the finalizer of a dialog that showed a message ends the program.
			frm.Dispose();

            try
            {
                ManagerExpenseBL manager = new ManagerExpenseBL();
				// Expenses is replaced by a fresh list from the manager, and the new report, which
				// is still only in memory, is appended to it.
				this.Expenses = manager.GetExpenses();
				this.Expenses.Add(entity);

				GlobalEntity.PrLastOpenedExpense = entity.ExpenseReport[0].Id;
				// The sort must match the order that PopulateListExpenses gives the list view, so
				// that the indexes stay aligned. Any exception in this block is swallowed after
				// the dialog has closed.
				this.Expenses.Sort(new ExpenseNameComparer());
				this.PopulateListExpenses();
				_IsLastOpenedExpenseChanged = true;
				// Selects the row at _LastOpenedExpense, so that index must be valid for the
				// repopulated list.
				listExpenses.Items[_LastOpenedExpense].Selected = true;
				this.FixNoExpenseLabel();
				this.EnableNewItems(true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves the column states as their integer enum values, in column order, with index i
		/// holding column i.
		/// </summary>
		private void UpdateExpenseColumnsToDB()
		{
            ManagerExpenseBL Manager = new ManagerExpenseBL();
			System.Collections.ArrayList columnStatus = new System.Collections.ArrayList();
			for (int i = 0; i < ExpenseColumsStatus.Length; i++)
			{

				columnStatus.Add((int)ExpenseColumsStatus[i]);

			}
			Manager.UpdateExpenseColumnsToDB(columnStatus);

		}

		/// <summary>
		/// Restores ExpenseColumsStatus from the stored list by position. A stored value that
		/// matches none of the three states leaves that column as it was. The stored list must not
		/// be longer than the array.
		/// </summary>
		private void InitializeExpenseColumnStatusFromDB()
		{
            ManagerExpenseBL Manager = new ManagerExpenseBL();
			System.Collections.ArrayList statusFromDB = Manager.ReadExpenseColumnStatusFromDB();
			for (int i = 0; i < statusFromDB.Count; i++)
			{
				if (System.Convert.ToInt32(statusFromDB[i]) == (int)General.eColumnStatus.Visible)
				{
					ExpenseColumsStatus[i] = General.eColumnStatus.Visible;
				}
				if (System.Convert.ToInt32(statusFromDB[i]) == (int)General.eColumnStatus.Not_Visible)
				{
					ExpenseColumsStatus[i] = General.eColumnStatus.Not_Visible;
				}
				if (System.Convert.ToInt32(statusFromDB[i]) == (int)General.eColumnStatus.Fixed)
				{
					ExpenseColumsStatus[i] = General.eColumnStatus.Fixed;
				}
			}

		}

		/// <summary>
		/// Rebuilds the column menu for grid columns 1 to 5, so menu index i-1 stands for column i.
		/// Fixed columns are shown checked and disabled so they cannot be hidden. The menu is
		/// cleared first, so each click handler belongs to a newly added item.
		/// </summary>
		private void HandleExpenseItemsTitleContextMenu()
		{
			ExpenseDGColumnsMenu.MenuItems.Clear();
			//skip the first column and the last column
			for (int i = 1; i < 6; i++)
			{
				ExpenseDGColumnsMenu.MenuItems.Add(rm.GetString(ExpenseColumnResourseNames[i]));
				if (ExpenseColumsStatus[i] == General.eColumnStatus.Fixed)
				{
					ExpenseDGColumnsMenu.MenuItems[i - 1].Enabled = false;
					ExpenseDGColumnsMenu.MenuItems[i - 1].Checked = true;
				}
				if (ExpenseColumsStatus[i] == General.eColumnStatus.Visible)
				{
					ExpenseDGColumnsMenu.MenuItems[i - 1].Checked = true;
				}
				if (ExpenseColumsStatus[i] == General.eColumnStatus.Not_Visible)
				{
					ExpenseDGColumnsMenu.MenuItems[i - 1].Checked = false;
				}
				ExpenseDGColumnsMenu.MenuItems[i - 1].Click += new EventHandler(ExpenseColumnMenuItem_Click);


			}
			dgExpenseItems.ContextMenu = ExpenseDGColumnsMenu;
		}

		/// <summary>
		/// Edit, delete and the third item are enabled only when the right-click hit an item row,
		/// and New only when a report is selected.
		/// </summary>
		private void HandleExpenseItemsContextMenu(bool inOnItem)
		{
			dgExpenseItems.ContextMenu = EditExpensecontextMenu;
			EditExpensecontextMenu.MenuItems[0].Enabled = inOnItem;
			EditExpensecontextMenu.MenuItems[1].Enabled = inOnItem;
			EditExpensecontextMenu.MenuItems[2].Enabled = inOnItem;
			if (listExpenses.SelectedItems.Count == 0)
			{
				this.mitExpenseItemNew.Enabled = false;
			}
			else
			{
				this.mitExpenseItemNew.Enabled = true;
			}
		}

		/// <summary>
		/// On a right-click, tests every visible column against every dtExpense row and ignores
		/// header rows, whose first column holds the Header source value. A hit clears the grid
		/// selection, records the row's item id and index, and selects that row.
		/// </summary>
		private void dgExpenseItems_MouseDown(object sender, MouseEventArgs e)
		{
			dgExpenseItems.Focus();
			bool onItem = false;
			int TitleHeight = -1;
			int HeaderTextHeight = -1;
			if (dgExpenseItems.VisibleColumnCount > 0)
			{
				try
				{

					// Fixed pixel heights place the column-title band at 19 < Y < 38.
					TitleHeight = 19;
					HeaderTextHeight = 19;
				}
				catch
				{
				}
			}
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
                for (int col = 0; col < dgExpenseItems.VisibleColumnCount; col++)
                {
                    for (int i = 0; i < dtExpense.Rows.Count; i++)
                    {
                        if ((dgExpenseItems.GetCellBounds(i, col).Contains(new System.Drawing.Point(e.X, e.Y))) && (!(System.Convert.ToInt32(dtExpense.Rows[i][0]) == (int)ExpenseCellSource.Header)))
                        {
                            try
                            {
                               
                                    for (int j = 0; j < dtExpense.Rows.Count; j++)
                                    {
                                        dgExpenseItems.UnSelect(j);
                                    }
                                   
                            }
                            catch
                            {
                            }
                            // These two fields are what the edit and delete menu handlers act on
                            // later.
                            this.LastRightClickedExpenseItemId = dtExpense.Rows[i]["ExpenseItemID"].ToString();
                            this.LastRightClickedExpenseItemDataGridRowIndex = i;
                            dgExpenseItems.Select(i);
                            onItem = true;
                        }
                    }
                }
				// With no visible columns both heights stay -1, the band -1 < Y < -2 is empty, and
				// the item menu is always shown.
				if (e.Y > HeaderTextHeight && e.Y < HeaderTextHeight + TitleHeight)
				{
					HandleExpenseItemsTitleContextMenu();

				}
				else
					HandleExpenseItemsContextMenu(onItem);
			}
		}

		/// <summary>
		/// Finds the sender's position i in the column menu and toggles column i+1, which mirrors
		/// the i-1 offset used when the menu was built. The new state is stored before the grid
		/// refresh. If no report is selected, the refresh throws and is swallowed, but the stored
		/// state remains.
		/// </summary>
		private void ExpenseColumnMenuItem_Click(object sender, EventArgs e)
		{
			try
			{

				for (int i = 0; i < ExpenseDGColumnsMenu.MenuItems.Count; i++)
				{
					if (sender == ExpenseDGColumnsMenu.MenuItems[i])
					{
						if (ExpenseDGColumnsMenu.MenuItems[i].Checked == true)
						{
							ExpenseColumsStatus[i + 1] = General.eColumnStatus.Not_Visible;
							RefreshExpenseDataGrid((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]);
							break;
						}
						else
						{
							ExpenseColumsStatus[i + 1] = General.eColumnStatus.Visible;
							RefreshExpenseDataGrid((ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]);
							break;
						}
					}
				}
			}
			catch
			{
			}

		}
		private void dgExpenseItems_Click(object sender, EventArgs e)
		{
            int i = 0;
			// A click while any visible row is selected ends here.
			for ( i = 0; i < dgExpenseItems.VisibleRowCount; i++)
			{
				try
				{
					if (dgExpenseItems.IsSelected(i) == true)
					{
						return;
					}
				}
				catch
				{
				}
			}
			bool OnCell = false;
            // Otherwise scans the visible cells against the cursor position, skipping header rows.
            for (int col = 0; col < dgExpenseItems.VisibleColumnCount; col++)
            {
                for (int row = 0; row < dgExpenseItems.VisibleRowCount; row++)
                {
                    Rectangle r = dgExpenseItems.GetCellBounds(row, col);
                    if ((r.Contains(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y))) && (!(System.Convert.ToInt32(dtExpense.Rows[row][0]) == (int)ExpenseCellSource.Header)))
                    {
                        OnCell = true;
                    }
                }
            }
		}

        public string PrTerminateMessage
        {
            get { return mTerminateMessage; }
            set { mTerminateMessage = value; }
        }

        public int PrWM_TERMINATE
        {
            // Read-only access to the form's WM_TERMINATE value.
            get { return WM_TERMINATE; }
        }

        public System.Windows.Forms.Timer PrtimerTerminate
        {
            get { return timerTerminate; }

            set { timerTerminate = value; }
        }
		
		private void iconColumn_WidthChanged(object sender, EventArgs e)
		{
			((DataGridIconOnlyColumn)sender).WidthChanged -= new EventHandler(this.iconColumn_WidthChanged);
			((DataGridIconOnlyColumn)sender).Width = this.ilItineraryItems.Images[0].Size.Width + 1;
			((DataGridIconOnlyColumn)sender).WidthChanged += new EventHandler(this.iconColumn_WidthChanged);
		}

		private void mitListGenerateExpense_Click(object sender, EventArgs e)
		{
			// From the trip list's context menu a report is generated together with its items.
			GenerateExpense(true);
		}

		/// <summary>
		/// Builds a report for the right-clicked trip and links the trip to it. The trip is found
		/// through the list item's Index in Trips. A trip that already has a report first asks Yes
		/// or No, and No aborts.
		/// </summary>
		private void GenerateExpense(bool GenerateItems)
		{
			if (this.CurrentItineraryItemRightClicked != null)
			{
				Trip trip = (Trip)Trips[CurrentItineraryItemRightClicked.Index];
				if (trip.PrExpenseReportID != null && trip.PrExpenseReportID != "")
				{
					DialogResult res1 = System.Windows.Forms.MessageBox.Show(rm.GetString("strExpenseReportAlreadyExists"), rm.GetString("strWorldMateDesktopCompanion"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
					if (res1 == System.Windows.Forms.DialogResult.No)
					{
						return;
					}
				}

				ExpenseSchemeEntity expEntity = GenerateExpenseReportOutOfTrip(trip, GenerateItems);
				trip.PrExpenseReportID = expEntity.ExpenseReport[0].Id;

				ManagerItineraryBL managerItinerary;

                //if the trip has no path yet, mark it as changed instead of updating the DB
                if (trip.PrTripPath != null && trip.PrTripPath !="")
                {
                    managerItinerary = new ManagerItineraryBL();
                    managerItinerary.UpdateTripInDBOnly(trip, trip.PrTripPath);
                }
                else 
                {
                    trip.PrIsChanged = true;
                }


				// The first candidate file name uses the trip name. This matches the report name,
				// because GenerateExpenseReportOutOfTrip names the report after the trip.
				string docPath = ExpenseGlobalFunctions.GetExpenseDocumentPath() + trip.PrTripName + ".wme";

				bool found = false;
				FileInfo fi = new FileInfo(docPath);
				if (fi.Exists)
					found = true;

				string filePath = docPath, NewName = expEntity.ExpenseReport[0].Name;
				int i = 2;
				// Tries suffixes from 2 upward until the name is neither in the expense list nor
				// on disk. If Paris.wme exists, it tries Paris(2), then Paris(3), and so on. The
				// suffixed name is checked against both the list and the files, but the unsuffixed
				// name only against the files.
				while (found)
				{
					NewName = expEntity.ExpenseReport[0].Name + "(" + Convert.ToString(i) + ")";
					found = false;
					foreach (ListViewItem listItem in this.listExpenses.Items)
					{
						if (listItem.SubItems[1].Text == NewName)
						{
							found = true;
							break;
						}
					}
					filePath = fi.DirectoryName + Path.DirectorySeparatorChar + NewName + ".wme";
					fi = new FileInfo(filePath);
					if (fi.Exists)
						found = true;
					i++;
				}
				expEntity.ExpenseReport[0].Name = NewName;
				
                ManagerExpenseBL expenseManager = new ManagerExpenseBL();
                ServerExpenseDL expenseDAL = new ServerExpenseDL();
           
				int result = expenseDAL.CreateNewExpenseFile(expEntity, filePath, expEntity.ExpenseReport[0].Id, expenseManager.GetReportSync(expEntity), expEntity.ExpenseReport[0].UpdateDate);
				
                System.Threading.Thread.Sleep(500);
				// A result of 0 is taken as success, and only then is the list repopulated.
				if (result == 0)
				{
					try
					{
						// The open report object is captured before repopulating and put back by
						// matching Id, so in-memory edits to it survive the reload.
						ExpenseSchemeEntity selectedEscheme = null;
						if (this._LastOpenedExpense != -1)
						{
							selectedEscheme = (ExpenseSchemeEntity)Expenses[this._LastOpenedExpense];
						}
						this.PopulateAndRefreshExpensesList();
						if (selectedEscheme != null)
						{
							for (int j = 0; j < Expenses.Count; j++)
							{
								if (((ExpenseSchemeEntity)Expenses[j]).ExpenseReport[0].Id == selectedEscheme.ExpenseReport[0].Id)
									this.Expenses[j] = selectedEscheme;
							}
						}

					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Adds one itinerary item to the trip's report. A trip without a report first gets an
		/// empty one through GenerateExpense(false). That call uses the selected trip list item, so
		/// the selection must be selectedTrip.
		/// </summary>
		public void AddItemToExpenseReport(Trip selectedTrip, ItemItiniraryBase inItem, bool isFixedDate, bool useToDate)
		{
			bool isExpenseOpen = false;
            ManagerExpenseBL manager = new ManagerExpenseBL();
			if (selectedTrip.PrExpenseReportID == null || selectedTrip.PrExpenseReportID == "")
			{
				this.CurrentItineraryItemRightClicked = this.listTrips.SelectedItems[0];
				GenerateExpense(false);
				isExpenseOpen = false;
			}
			ExpenseSchemeEntity selectedExpense = null;
			try
			{
				// If the trip's report is the one currently open, the in-memory entity is edited
				// so the open view sees the change. Otherwise the report is loaded from the
				// manager.
				if (selectedTrip.PrExpenseReportID == GlobalEntity.PrLastOpenedExpense)
				{
					selectedExpense = (ExpenseSchemeEntity)Expenses[this._LastOpenedExpense];
					isExpenseOpen = true;
				}
				else
				{
					selectedExpense = manager.GetExpense(selectedTrip.PrExpenseReportID);
					isExpenseOpen = true;
				}
			}
			catch
			{
				// If loading fails, the link is cleared and an empty report is generated and
				// loaded again. A second failure returns without adding the item.
				selectedTrip.PrExpenseReportID = "";
				this.CurrentItineraryItemRightClicked = listTrips.SelectedItems[0];
				GenerateExpense(false);
				try
				{
					selectedExpense = manager.GetExpense(selectedTrip.PrExpenseReportID);
					isExpenseOpen = false;
				}
				catch (Exception e)
				{
					string ss = e.Message;
					return;
				}
			}
			// The item is linked through the ExpenseReport_Id column of the report row, and the
			// whole report is then saved.
			string expenseId = ((DataRow)selectedExpense.ExpenseReport[0])["ExpenseReport_Id"].ToString();
			ExpenseGlobalFunctions.AddItemToExpense(selectedExpense, selectedExpense.ExpenseItem, inItem, expenseId, isFixedDate, useToDate);
			ServerExpenseDL expensedl = new ServerExpenseDL();
			expensedl.SaveExpense(selectedExpense);
		}

		private void SaveCurrentExpense()
		{
			// With no open report there is nothing to save.
			if (_LastOpenedExpense != -1)
			{
				ExpenseSchemeEntity ExpenseentityDS = (ExpenseSchemeEntity)Expenses[_LastOpenedExpense];
				ServerExpenseDL expensedl = new ServerExpenseDL();
				if (mLastExpenseNeverSaved == true)
				{

					// If the Personal folder does not exist, the path falls back to the C drive
					// root instead of the resource-named subfolder.
					string myExpensesPath = "C:\\";
					
					DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
					if(di.Exists)
					myExpensesPath = di.FullName + Path.DirectorySeparatorChar + rm.GetString("strMyExpenses");
					
					string wmePath = myExpensesPath + Path.DirectorySeparatorChar + ExpenseentityDS.ExpenseReport[0].Name + ".wme";

					// A never-saved report gets a new file named after the report. Otherwise the
					// existing report is saved. Both unsaved flags are cleared after either
					// branch.
					expensedl.CreateNewExpenseFile(ExpenseentityDS, wmePath, ExpenseentityDS.ExpenseReport[0].Id, ExpenseentityDS.ExpenseReport[0].Sync, ExpenseentityDS.ExpenseReport[0].UpdateDate);
					
				}
				else
				{
					expensedl.SaveExpense(ExpenseentityDS);
				}
				
				_IsLastOpenedExpenseChanged = false;
				mLastExpenseNeverSaved = false;
				
			}
		}

		/// <summary>
		/// Creates a synced report named after the trip, with empty purpose, budget and cash fields
		/// and 0 days. With GenerateItems false it is returned without items.
		/// </summary>
		private ExpenseSchemeEntity GenerateExpenseReportOutOfTrip(Trip inTrip, bool GenerateItems)
		{
			ExpenseSchemeEntity entityES = ExpenseGlobalFunctions.CreateInitializedExpenseReportEntity(inTrip.PrTripName, "", true, "", "", "", "", "0");
			string expenseReportID = ((DataRow)entityES.ExpenseReport[0])["ExpenseReport_Id"].ToString();

			if (GenerateItems == false)
			{
				return entityES;
			}
			for (int i = 0; i < inTrip.PrArrItems.Count; i++)
			{
				// An item is skipped only when auto-generation is on and its type's flag is off.
				// With auto-generation on and hotels off, a hotel is skipped but a flight is added
				// when flights are on. Item types outside this list, and every item when
				// auto-generation is off, are always added.
				if (!((GlobalExpenseEntity.PrAutoGenerateExpenseReport == true) && (((inTrip.PrArrItems[i] is ItemFlight) && (GlobalExpenseEntity.PrAutoGenerateFlights == false)) || ((inTrip.PrArrItems[i] is ItemCruise) && (GlobalExpenseEntity.PrAutoGenerateCruise == false)) || ((inTrip.PrArrItems[i] is ItemHotel) && (GlobalExpenseEntity.PrAutoGenerateHotels == false)) || ((inTrip.PrArrItems[i] is ItemMeeting) && (GlobalExpenseEntity.PrAutoGenerateMeetings == false)) || ((inTrip.PrArrItems[i] is ItemCarRental) && (GlobalExpenseEntity.PrAutoGenerateCarRental == false)) || ((inTrip.PrArrItems[i] is ItemTrain) && (GlobalExpenseEntity.PrAutoGenerateTrains == false)))))
				{
					ExpenseGlobalFunctions.AddItemToExpense(entityES, entityES.ExpenseItem, (ItemItiniraryBase)inTrip.PrArrItems[i], expenseReportID, false, false);
				}
			}

			return entityES;
		}
		private void mitItineraryItemAddToExpenseReport_Click(object sender, EventArgs e)
		{
			try
			{

				Trip trip = (Trip)Trips[listTrips.SelectedItems[0].Index];
				ManagerBL manager = new ManagerBL(); 
				// Adds the right-clicked itinerary item with a fixed date. The remembered flag
				// decides whether the row's to-date is used. A missing item or any exception does
				// nothing.
				ItemItiniraryBase item = manager.GetItineraryItemFromId(trip, LastRightClickedItineraryItemId);
				if (item != null)
				{
					this.AddItemToExpenseReport(trip, item, true, LastItemRightClickedRowRepresentsToDate);
				}
			}
			catch
			{
			}
		}

		private void mitItineraryItemEdit_Click(object sender, EventArgs e)
		{
			// Points the grid at the remembered row so the existing double-click handler edits the
			// right-clicked item.
			this.dgItineraryItems.CurrentRowIndex = this.LastRightClickedItineraryItemDataGridRowIndex;
			this.dgItineraryItems_DoubleClick(null, null);
		}

		private void mitItinerayItemDelete_Click(object sender, EventArgs e)
		{
			// Points the grid at the remembered row so the existing delete routine removes the
			// right-clicked item.
			this.dgItineraryItems.CurrentRowIndex = this.LastRightClickedItineraryItemDataGridRowIndex;
			this.DeleteItineraryItem(null, null);
		}

		//For handling Expenses
		private void mitExpenseItemDGEdit_Click(object sender, EventArgs e)
		{
			// Same approach for the expense grid: the remembered right-clicked row becomes current
			// before the shared double-click edit runs.
			this.dgExpenseItems.CurrentRowIndex = this.LastRightClickedExpenseItemDataGridRowIndex;
			this.dgExpenseItems_DoubleClick(null, null);
		}

		private void mitExpenseItemDGDelete_Click(object sender, EventArgs e)
		{

			try
			{
				// The ids come from the right-clicked grid row. The report entity, however, comes
				// from the list selection, so the two must refer to the same report.
				string ItemId = dtExpense.Rows[LastRightClickedExpenseItemDataGridRowIndex]["ExpenseItemID"].ToString();
				string ReportId = dtExpense.Rows[LastRightClickedExpenseItemDataGridRowIndex]["ExpenseID"].ToString();
				string itemType = "";
				DataRow drItineraryItem = GetExpenseItemDataRowFromID(ReportId, ItemId, ref itemType);
				if (drItineraryItem != null)
				{
					string strQuestion = rm.GetString("strDoYouWantToDeleteItineraryItem");
					string strCaption = rm.GetString("strWorldMateDesktopCompanion");
					// The confirmation defaults to No.
					DialogResult res = MessageBox.Show(strQuestion, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification);
					if (res == System.Windows.Forms.DialogResult.Yes)
					{
                        ManagerExpenseBL managerExpense = new ManagerExpenseBL();

						ExpenseSchemeEntity entityES = (ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index];
						foreach (DataRow dr in entityES.ExpenseItem.Rows)
						{
							if (dr["Id"].ToString() == ItemId)
							{
								// The deletion is recorded with the item's Version. If recording
								// fails, a warning is shown but the row is still removed.
								bool inOk = managerExpense.InsertDeletedExpenseItemToDB(ReportId, ItemId, Convert.ToInt32(dr["Version"]));
								if (inOk == false)
								{
									MessageBox.Show(rm.GetString("strCouldNotWriteDeletedItemInDB"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								break;
							}
						}
						_IsLastOpenedExpenseChanged = true;
						// The row is removed from whichever table GetExpenseItemDataRowFromID
						// found it in, and the report is redrawn.
						DataTable x = drItineraryItem.Table;
					    x.Rows.Remove(drItineraryItem);
						ShowExpense(entityES);
						FixNoExpenseLabel();
					}
				}
			}
			catch
			{
			}
		}

		private void cbShowPersonalItems_CheckedChanged(object sender, EventArgs e)
		{

			try
			{
				// Redraws the selected report under the new personal-items setting. With no
				// selection the index throws and nothing changes.
				ShowExpense((ExpenseSchemeEntity)Expenses[this.listExpenses.SelectedItems[0].Index]);

			}
			catch
			{
			}
		}

		private void listExpenses_VisibleChanged(object sender, EventArgs e)
		{
			if (listExpenses.Visible == true)
			{
				this.statusBarPanelTrips.Text = "";
				// When the list becomes visible, the last opened report is reselected and new-item
				// controls are enabled only if its index is within the list. Otherwise the
				// controls are disabled.
				if ((_LastOpenedExpense > -1) && (_LastOpenedExpense < listExpenses.Items.Count))
				{
					this.listExpenses.Items[this._LastOpenedExpense].Selected = true;
					this.EnableNewItems(true);
				}
				else
				{
					this.EnableNewItems(false);
				}
			}
		}
	}
}
