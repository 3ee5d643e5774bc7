/*
 * Runs the main window's world clocks, the save-path prompts for expense and itinerary files, the
 * itinerary grid's right-click menu, the startup timers and the five-slot weather list. Clock
 * slots 0 to 4 map to five clock controls, and their labels are filled from `_ClocksDataArrayList`
 * each time the clock panel is laid out. The clock panel is laid out again whenever the form is
 * resized or the splitter is painted or moved. On activation the form may hide itself to the tray;
 * otherwise it closes the splash, does first-run setup and enables `timerWeather`. The first
 * `timerWeather` tick starts the version-update timer and a thread running `UpdateWeather`, while
 * `timerTerminate` can show a nag dialog and exit the program. `GetExpensePath` and `GetPath` both
 * return either a usable file path or the string "cancel", reopening a save dialog until the
 * chosen name clashes with no listed item and no existing file.
 */
using System;
using System.Drawing;
using System.Data;
using System.Timers;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.IO;
using System.Management;
using System.Diagnostics;

using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
using Microsoft.Win32;

using ExpenseSchemeToEntity;
using PellaNex.General;
using PellaNex.Classes;
using System.Net.NetworkInformation;
using System.Linq;


/// <summary>
/// Class: frmMain
///                                                               
/// Namespace: PellaNex
/// </summary>
namespace PellaNex
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
        #region Events

        /// <summary>
        /// Event: ClockCityLabelClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClockCityLabelClicked(object sender, System.EventArgs e)
        {
            // Any exception from the cast, the lookup or the dialog is caught below and shown in a
            // message box, so the click handler itself never throws.
            try
            {
                // The handler must be wired only to clock controls; any other sender fails this
                // cast and lands in the outer catch.
                MmDesktopClockControl clockControl = (MmDesktopClockControl)sender;

                string thisCityId = clockControl.PrCityId;
                ManagerBL bl = new ManagerBL();
                string WeatherCountryCode = "";

                try
                {
                    // If the country lookup or the dialog's constructor throws, the inner catch
                    // opens the dialog with a fixed fallback city id and the country code "US"
                    // instead.
                    WeatherCountryCode = bl.GetCountryCodeByCityId(thisCityId);
                    _clockLocation = new clockLocation(thisCityId, WeatherCountryCode);
                }
                catch
                {
                    WeatherCountryCode = "US";
                    _clockLocation = new clockLocation("USNY63095178", "US");
                }

                // The dialog is given its clock slot and a back reference to this form before
                // `ShowDialog`, because it runs modally and reads them while open.
                _clockLocation.PrIndexOfClock = clockControl.PrPlaceOnMainForm;
                _clockLocation._frmMain = this;              
                _clockLocation.PrIndexOfClock = clockControl.PrPlaceOnMainForm;
                // `ShowDialog` blocks until the user closes the location dialog; the panels are
                // refreshed after that and the dialog is disposed, since a modally shown form is
                // not disposed when it closes.
                _clockLocation.ShowDialog(sender as IWin32Window);
                RefreshAllPanels();
                _clockLocation.Dispose();
                sender = clockControl;
                // Runs the system timer's tick handler at once with null arguments, rather than
                // waiting for its next interval.
                timerWorldMateSystemTimer_Tick(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #endregion
        
        #region Methods

        /// <summary>
        /// Method: GetClockControlByIndex
        /// </summary>
        /// <param name="inClockIndex"></param>
        /// <returns></returns>
        public MmDesktopClockControl GetClockControlByIndex(int inClockIndex)
        {
            // Maps a slot number onto one of five clock control fields, for example 0 gives
            // `_mmDesktopClockControl` and 4 gives `_mmDesktopClockControl4`. The int is cast to
            // `eCLOCKS`, so a value matching none of the five named members, such as 5, reaches
            // `default`.
            MmDesktopClockControl returnedClock;
            try
            {
                eCLOCKS clockIndex = (eCLOCKS)inClockIndex;

                switch (clockIndex)
                {
                    /// Clock 1
                    case eCLOCKS.Zero:
                        {
                            returnedClock = _mmDesktopClockControl;
                            break;
                        }
                    /// Clock 2
                    case eCLOCKS.One:
                        {
                            returnedClock = _mmDesktopClockControl1;
                            break;
                        }
                    /// Clock 3
                    case eCLOCKS.Two:
                        {
                            returnedClock = _mmDesktopClockControl2;
                            break;
                        }
                    /// Clock 4
                    case eCLOCKS.Three:
                        {
                            returnedClock = _mmDesktopClockControl3;
                            break;
                        }
                    /// Clock 5
                    case eCLOCKS.four:
                        {
                            returnedClock = _mmDesktopClockControl4;
                            break;
                        }                   
                    default:
                        {
                            // An out-of-range slot throws `DataLogicException`; the catch blocks
                            // below rethrow it unchanged, so callers see this exception.
                            throw new DataLogicException(eDataLogicExceptionErrorMessages.CLOCK_CONTROLS_INDEX_EXCEEDED_ARRAY);
                        }
                }
            }
            catch (DataLogicException DLogicEx)
            {
                string exMsg = DLogicEx.Message;
                throw;
            }
            catch (Exception ex)
            {
                string exMsg = ex.Message;
                throw;
            }
            // Reached only after one of the five cases has assigned a control.
            return returnedClock;
        }
        
        /*
         * Method: HandleHomeCityCountry
        */
        /// <summary>
        /// Method: HandleHomeCityCountry
        /// </summary>
        private void HandleHomeCityCountry()
        {

            frmHomeLocation frmHomeLoc = new frmHomeLocation();
            frmHomeLoc.ShowDialog();
            frmHomeLoc.Dispose();

            RefreshAllPanels();
        }    

        /// <summary>
        /// Method: StopTimer
        /// </summary>
        public void StopTimer()
        {
            timerWorldMateSystemTimer.Stop();
        }

        /// <summary>
        /// Method: StartTimer
        /// </summary>
        public void StartTimer()
        {
            timerWorldMateSystemTimer.Start();
        }

        /// <summary>
        /// Method: pnlClocks_Paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlClocks_Paint(object sender, PaintEventArgs e)
        {
            // Lays out the five clocks side by side across the panel, each keeping its own Y and
            // height, and pushes each slot's city name into its label on every paint.
            Panel pnlClocks = (Panel)sender;
            // At 450 pixels or less every clock gets a fixed width of 90, placed at X = 0, 90,
            // 180, 270 and 360, so the row always spans 450 pixels.
            if (pnlClocks.Width <= 450)//min width of frmMain
            {
                for (int i = 0; i < 5; i++)
                {
                    MmDesktopClockControl clock = GetClockControlByIndex(i);

                    Rectangle cRec = clock.ClientRectangle;
                    cRec.X = i * 90;

                    clock.SetBounds(cRec.X, cRec.Y, 90, cRec.Height);
                    // `_ClocksDataArrayList` must hold at least five `ClockData` entries in slot
                    // order, or the index throws during painting.
                    ClockData CD = (ClockData)_ClocksDataArrayList[i];
                    clock.PrCityLabelText = CD.PrCityName;
                    clock.Update();
                    cRec.ToString();
                }
            }
            else if (pnlClocks.Width > 450)
            {
                // Wider panels divide the width equally with integer division. For example, a
                // 603-pixel panel gives clocks 120 wide at X = 0, 120, 240, 360 and 480, leaving 3
                // pixels unused on the right.
                for (int i = 0; i < 5; i++)
                {
                    MmDesktopClockControl clock = GetClockControlByIndex(i);

                    Rectangle cRec = clock.ClientRectangle;
                    int clockWidth = pnlClocks.Width / 5;

                    cRec.X = i * clockWidth;

                    clock.SetBounds(cRec.X, cRec.Y, clockWidth, cRec.Height);
                    ClockData CD = (ClockData)_ClocksDataArrayList[i];
                    clock.PrCityLabelText = CD.PrCityName;
                    clock.Update();
                    cRec.ToString();
                }
            }

        }

        /// <summary>
        /// Method: splitter1_Paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitter1_Paint(object sender, PaintEventArgs e)
        {
            // Invalidating the clock panel makes `pnlClocks_Paint` run again, so the clocks are
            // laid out for the new splitter position.
            this.Invalidate();
            pnlClocks.Invalidate();
        }

        /// <summary>
        /// Method: splitter1_SplitterMoved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // After the splitter moves, the clocks are laid out again. Each grid is rebound only
            // when it already has a data source, and all column and text work is skipped while the
            // window is minimized.
            this.Invalidate();
            pnlClocks.Invalidate();
            if (dgItineraryItems.DataSource != null)
            {
                if (this.WindowState != FormWindowState.Minimized)
                    BindGridStyleAndData(dtItinerary);
            }
            if (dgExpenseItems.DataSource != null)
            {
                if (this.WindowState != FormWindowState.Minimized)
                    BindExpenseGridStyleAndData(dtExpense, false);
            }
            if (this.WindowState != FormWindowState.Minimized)
            {
                if (listTrips.SelectedItems.Count > 0)
                {
                    // The trips list's middle column takes whatever width columns 0 and 2 leave.
                    // For example, a 300-pixel list with columns of 80 and 60 gives it 160.
                    listTrips.Columns[1].Width = listTrips.Width - listTrips.Columns[0].Width - listTrips.Columns[2].Width;
                }
            }
            if (this.WindowState != FormWindowState.Minimized)
            {
                RefreshWeatherControlsText();
            }
        }

        /// <summary>
        /// Method: frmMain_Resize
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Resize(object sender, System.EventArgs e)
        {
            // Resizing invalidates the clock and weather footer panels so their Paint handlers lay
            // them out at the new size, then refreshes the list and grid.
            this.Invalidate();
            pnlClocks.Invalidate();
            pnlFtrWeather.Invalidate();
            refreshListDataGrid();
        }

        /// <summary>
        /// Method: GetExpensePath
        /// </summary>
        /// <param name="inExpense"></param>
        /// <param name="inSaveAs"></param>
        /// <param name="ForceFileDialog"></param>
        /// <returns></returns>
        private string GetExpensePath(ExpenseSchemeEntity inExpense, bool inSaveAs, bool ForceFileDialog)
        {
            // Returns the stored file path when that path is still usable and this is not a Save
            // As. Otherwise it returns a path chosen in a save dialog, or "cancel" if the user
            // cancels. Callers must test for the "cancel" string before using the result as a file
            // name.
            string path = null;
            string workingPath = null;
            string retPath = "";
            ServerDataAccessLayer.ServerExpenseDL expense = new ServerDataAccessLayer.ServerExpenseDL();
            try
            {
                // The stored path is looked up by the first report's id. Any exception leaves
                // `workingPath` null, and a literal "ERROR" result is treated as no stored path.
                retPath = expense.GetExpensePathByID(inExpense.ExpenseReport[0].Id, false);
                workingPath = retPath;
            }
            catch
            {
            }

            if (workingPath == "ERROR")
            {
                workingPath = null;
            }

            // When the last expense's name has changed, the stored path is dropped so the user is
            // asked for a file under the new name.
            if (workingPath != null && _IsLastExpenseNameChanged)
                workingPath = null;

            if (workingPath != null)
            {
                // A stored path under the temporary internet files folder (matched
                // case-insensitively against a resource string) or one that no longer exists is
                // discarded, which forces the dialog.
                if (workingPath.ToLower().IndexOf(rm.GetString("strTemporaryInternetFiles").ToLower()) > -1 || !File.Exists(workingPath))
                {
                    workingPath = null;
                }
            }

            if (!inSaveAs)
            {
                path = workingPath;
            }

            // The dialog appears when there is no usable path, on Save As, or when the caller
            // forces it.
            if (path == null || inSaveAs || ForceFileDialog)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "MelteRex Expense File|*.wme";
                dlg.Title = "Save an Expense File";
                dlg.AddExtension = true;

                DirectoryInfo dir = null;
                // With Save As or a forced dialog and a known file, the dialog opens in that
                // file's folder. Otherwise it opens in a named subfolder of My Documents, but only
                // if that folder exists.
                if ((inSaveAs == true || ForceFileDialog) && workingPath != null)
                {
                    dir = new DirectoryInfo(workingPath);
                    FileInfo dirFile = new FileInfo(workingPath);

                    dlg.InitialDirectory = dirFile.DirectoryName;
                }
                else
                {
                    dir = new DirectoryInfo(System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));

                    if (dir.Exists)
                    {
                        string dirStr = dir.FullName;
                        dirStr += System.IO.Path.DirectorySeparatorChar + rm.GetString("strMyExpenses");
                        if (Directory.Exists(dirStr))
                        {
                            dlg.InitialDirectory = dirStr;
                        }
                    }
                }

                dlg.FileName = inExpense.ExpenseReport[0].Name;

                // On Save As, if any listed expense already has this name in column 1, the
                // proposed name gets the localized "copy of" prefix.
                if (inSaveAs == true)
                {
                    foreach (ListViewItem item in listExpenses.Items)
                    {
                        if (inExpense.ExpenseReport[0].Name == item.SubItems[1].Text)
                        {
                            dlg.FileName = rm.GetString("strCopyOf") + " " + inExpense.ExpenseReport[0].Name;
                        }
                    }
                }

                // The dialog's own overwrite prompt is off because the loop below rejects every
                // existing file itself.
                dlg.OverwritePrompt = false;
                DialogResult result = dlg.ShowDialog();
                RefreshAllPanels();
                bool bError = true;

                // Keeps reopening the dialog until the user picks an acceptable name or cancels.
                // Each pass derives a bare name by dropping the folder and every ".wme"; for
                // example, "C:\Docs\Trip A.wme" becomes "Trip A".
                while (bError)
                {
                    bError = false;

                    if (dlg.FileName != "" && result == DialogResult.OK)
                    {
                        /// check the file name
                        string fileName = dlg.FileName.Substring(dlg.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".wme", "");
                        // A name equal to a listed expense is accepted only on a plain save of
                        // that same report, compared by id at the same index in `Expenses`. This
                        // relies on `listExpenses` rows being in the same order as `Expenses`.
                        foreach (ListViewItem item in listExpenses.Items)
                        {
                            if (fileName == item.SubItems[1].Text)
                            {
                                if (inSaveAs == false && (inExpense.ExpenseReport[0].Id == ((ExpenseSchemeEntity)Expenses[item.Index]).ExpenseReport[0].Id))
                                {
                                    bError = false;
                                }
                                else
                                {
                                    bError = true;
                                }
                            }
                        }
                        FileInfo fi = new FileInfo(dlg.FileName);
                        // Any file already on disk under the chosen name is rejected, whatever the
                        // list check decided.
                        if (fi.Exists)
                        {
                            bError = true;
                        }

                        if (bError)
                        {
                            string strErMsg = rm.GetString("strCannotSavExpense");
                            strErMsg += " '" + fileName + "':";
                            strErMsg += " " + rm.GetString("strExpenseReportNameExists");
                            MessageBox.Show(strErMsg, rm.GetString("strErrorSavingItinraryFile"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            if (inSaveAs == true)
                            {
                                dlg.FileName = rm.GetString("strCopyOf") + " " + inExpense.ExpenseReport[0].Name;
                            }
                            else
                            {
                                dlg.FileName = inExpense.ExpenseReport[0].Name;
                            }
                            // The reopened dialog's result replaces `result`, so the next loop
                            // pass checks the new choice, and a Cancel there yields "cancel".
                            result = dlg.ShowDialog();
                            RefreshAllPanels();
                        }
                        else
                        {
                            path = dlg.FileName;
                            string fileNameOnly = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".wme", "");
                            // Bare names longer than 20 characters are cut to 20 in the same
                            // folder. For example, "Quarterly Sales Conference.wme" (26
                            // characters) becomes "Quarterly Sales Conf.wme".
                            if (fileNameOnly.Length > 20)
                            {
                                fileNameOnly = fileNameOnly.Substring(0, 20);
                                FileInfo fi1 = new FileInfo(path);
                                path = fi1.DirectoryName + Path.DirectorySeparatorChar + fileNameOnly + ".wme";
                            }
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // A cancelled dialog leaves `bError` false, so the loop ends and returns
                        // the sentinel "cancel".
                        path = "cancel";
                    }
                }
            }
            
            return path;
        }

        /// <summary>
        /// Method: GetPath
        /// </summary>
        /// <param name="inTrip"></param>
        /// <param name="inSaveAs"></param>
        /// <returns></returns>
        private string GetPath(Trip inTrip, bool inSaveAs)
        {
            // Works like `GetExpensePath` for trips, using ".wmi" files and the trips list. It has
            // no forced-dialog flag and does not truncate names. It returns the stored path, a
            // chosen path, or "cancel".
            string path = null;
            string workingPath = null;

            ManagerItineraryBL itineraryBL = new ManagerItineraryBL();
            // The stored path comes from the itinerary layer by trip id. When the trip was
            // renamed, the trip's own `PrTripPath` is used in its place.
            workingPath = itineraryBL.GetPath(inTrip.PrTripId);

            if (workingPath != null && inTrip.PrNameChanged)
                workingPath = inTrip.PrTripPath;

            if (workingPath != null)
            {
                // As for expenses, a path under temporary internet files or one missing on disk is
                // treated as absent.
                if (workingPath.ToLower().IndexOf(rm.GetString("strTemporaryInternetFiles").ToLower()) > -1 || !File.Exists(workingPath))
                {
                    workingPath = null;
                }
            }

            if (!inSaveAs)
            {
                path = workingPath;
            }

            if (path == null || inSaveAs)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "MelteRex Itinerary File|*.wmi";
                dlg.Title = "Save an Itinerary File";
                dlg.AddExtension = true;

                DirectoryInfo dir = null;
                if (inSaveAs == true && workingPath != null)
                {
                    dir = new DirectoryInfo(workingPath);
                }
                else
                {
                    dir = new DirectoryInfo(System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
                    if (dir.Exists)
                    {
                        string dirStr = dir.FullName;
                        dirStr += System.IO.Path.DirectorySeparatorChar + rm.GetString("strMyItineraries");
                        if (Directory.Exists(dirStr))
                        {
                            dlg.InitialDirectory = dirStr;
                        }
                    }
                }

                dlg.FileName = inTrip.PrTripName;

                if (inSaveAs == true)
                {
                    foreach (ListViewItem item in listTrips.Items)
                    {
                        if (inTrip.PrTripName == item.SubItems[1].Text)
                        {
                            dlg.FileName = rm.GetString("strCopyOf") + " " + inTrip.PrTripName;
                        }
                    }
                }

                dlg.OverwritePrompt = false;
                DialogResult result = dlg.ShowDialog();
                RefreshAllPanels();
                bool bError = true;

                while (bError)
                {
                    bError = false;

                    if (dlg.FileName != "" && result == DialogResult.OK)
                    {
                        /// check the file name
                        string fileName = dlg.FileName.Substring(dlg.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".wmi", "");
                        // A clashing list name is accepted only on a plain save of the same trip,
                        // compared by `PrTripId` at the same index in `Trips`. Any existing file
                        // is rejected regardless.
                        foreach (ListViewItem item in listTrips.Items)
                        {
                            if (fileName == item.SubItems[1].Text)
                            {
                                if (inSaveAs == false && (inTrip.PrTripId == ((Trip)Trips[item.Index]).PrTripId))
                                {
                                    bError = false;
                                }
                                else
                                {
                                    bError = true;
                                }
                            }
                        }
                        FileInfo fi = new FileInfo(dlg.FileName);
                        if (fi.Exists)
                        {
                            bError = true;
                        }

                        if (bError)
                        {
                            string strErMsg = rm.GetString("strCannotSaveItinerary");
                            strErMsg += " '" + fileName + "':";
                            strErMsg += " " + rm.GetString("strItineraryFileNameExist");
                            MessageBox.Show(strErMsg, rm.GetString("strErrorSavingItinraryFile"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (inSaveAs == true)
                            {
                                dlg.FileName = rm.GetString("strCopyOf") + " " + inTrip.PrTripName;
                            }
                            else
                            {
                                dlg.FileName = inTrip.PrTripName;
                            }
                            // The reopened dialog proposes the trip name again, or its "copy of"
                            // form on Save As, and the loop rechecks the new choice.
                            result = dlg.ShowDialog();
                            RefreshAllPanels();
                        }
                        else
                        {
                            path = dlg.FileName;
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        path = "cancel";
                    }
                }
            }
            
            return path;
        }

        /// <summary>
        /// Method: listTrips_MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listTrips_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A non-left click only records that fact and returns; a null argument counts as a
            // left click.
            if ((e != null) && (e.Button != MouseButtons.Left))
            {
                this._isLastClickOnTripsListIsLeftClick = false;
                return;
            }
            else
            {
                this._isLastClickOnTripsListIsLeftClick = true;
            }

            // When the list has items, none is selected, and a trip was opened before, that trip
            // is selected again. Its "no items" labels are hidden and repainted at once with
            // `Refresh`.
            if (listTrips.Items.Count > 0 && listTrips.SelectedItems.Count == 0 && this._LastOpenedTrip > -1)
            {
                listTrips.Items[this._LastOpenedTrip].Selected = true;
                lblNoItineraryItemsTop.Visible = false;
                lblNoItineraryItemsTop.Refresh();
                lblNoItineraryItemsBottom.Visible = false;
                lblNoItineraryItemsBottom.Refresh();
            }
        }

        /// <summary>
        /// Attaches the grid's context menu and enables its first four items only when the right
        /// click landed on an item row, so the menu needs at least four items.
        /// </summary>
        private void HandleItineraryItemContextMenu(bool inOnItem)
        {
            this.dgItineraryItems.ContextMenu = this.ItineraryItemDGContextMenu;

            this.ItineraryItemDGContextMenu.MenuItems[0].Enabled = inOnItem;
            this.ItineraryItemDGContextMenu.MenuItems[1].Enabled = inOnItem;
            this.ItineraryItemDGContextMenu.MenuItems[2].Enabled = inOnItem;
            this.ItineraryItemDGContextMenu.MenuItems[3].Enabled = inOnItem;
        }

        /// <summary>
        /// Method: dgItineraryItems_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgItineraryItems_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // On a right click, every visible column is tested against every table row to find the
            // cell under the pointer. The row counts only if its first column is not DBNull and is
            // not 9.
            bool onItem = false;
            if (e.Button == MouseButtons.Right)
            {
                for (int iCols = 0; iCols < dgItineraryItems.VisibleColumnCount; iCols++)
                {
                    for (int iRows = 0; iRows < dtItinerary.Rows.Count; iRows++)
                    {
                        if (dgItineraryItems.GetCellBounds(iRows, iCols).Contains(new System.Drawing.Point(e.X, e.Y)) && dtItinerary.DefaultView[iRows][0].GetType() != typeof(System.DBNull) && Convert.ToInt32(dtItinerary.DefaultView[iRows][0]) != 9)
                        {
                            // All rows are unselected first so that exactly the clicked row ends
                            // up selected; exceptions from `UnSelect` are ignored.
                            for (int index = 0; index < dtItinerary.Rows.Count; index++)
                            {
                                try
                                {
                                    dgItineraryItems.UnSelect(index);
                                }
                                catch { }
                            }

                            // The item id is read through `DefaultView`, so `iRows` is a position
                            // in the grid's current sort order rather than in the table.
                            LastRightClickedItineraryItemId = dtItinerary.DefaultView[iRows][PellaNex.General.EDataTableItineraryColumns.ItemId.ToString()].ToString();
                            LastItemRightClickedRowRepresentsToDate = false;
                            // An earlier row with the same item id, in the table's date order whatever
                            // the grid is sorted by, means this row represents the item's end date
                            for (int i = dtItinerary.Rows.IndexOf(dtItinerary.DefaultView[iRows].Row) - 1; i > 0; i--)
                            {
                                if (!(dtItinerary.Rows[i][EDataTableItineraryColumns.ItemId.ToString()] is System.DBNull) &&
                                    dtItinerary.Rows[i][EDataTableItineraryColumns.ItemId.ToString()].ToString() == LastRightClickedItineraryItemId)
                                {
                                    LastItemRightClickedRowRepresentsToDate = true;
                                }
                            }
                            // The stored row index is the view index, matching the row passed to
                            // `Select` just below.
                            LastRightClickedItineraryItemDataGridRowIndex = iRows;
                            dgItineraryItems.Select(iRows);
                            onItem = true;
                        }
                    }
                }
                HandleItineraryItemContextMenu(onItem);
            }
            // After any mouse button, a non-empty bound grid selects row 0 and the details are
            // refreshed for the selected trip. With no trip selected, `SelectedItems[0]` throws
            // and the empty catch swallows it.
            try
            {
                if (dgItineraryItems.VisibleRowCount > 0 && dgItineraryItems.DataSource != null)
                {
                    dgItineraryItems.Select(0);
                    RefreshdgItineraryItemsAndItineraryDetails((Trip)Trips[listTrips.SelectedItems[0].Index]);
                }
            }
            catch { }
        }

        /// <summary>
        /// close the native splash form.
        /// </summary>       
        private void CloseNativeSplashWindow()
        {
            // `CreateEvent` with an existing name returns a handle to that same named event, here
            // auto-reset and initially unsignalled. `SetEvent` then signals it so the splash
            // waiting on it can close.
            IntPtr events = CreateEvent(IntPtr.Zero, false, false, kSplashCloseEventName);
            SetEvent(events);
        }

        /// <summary>
        /// Method: frmMain_Activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Activated(object sender, System.EventArgs e)
        {
            /// If it is been run from the 'StartUp' - hide the window, set up the tray icon and return;
            if (this.AutomaticRun == true)
            {
                // On an automatic startup run, the main window is hidden with show command 0
                // (hide), and the tray icon is created once. The flag is then cleared so the next
                // activation takes the normal path below.
                Process currentProcess = Process.GetCurrentProcess();
                IntPtr handle = currentProcess.MainWindowHandle;
                ShowWindowAsync(handle, 0);
                if (this._systemTray == null)
                {
                    this._systemTray = new Classes.SystemTray(this);
                }
                this.AutomaticRun = false;
                bHideSubscriptionForm = true;
                return;
            }

            // Closing native splash window if any is in displaying.
            CloseNativeSplashWindow();

            // After an unhandled exception, termination is left to `timerTerminate`'s tick, which
            // runs outside this Activated event.
            if (mUnhandledException)
            {
                mTerminateMessage = rm.GetString("strmbNeedSyncWithDevice");
                timerTerminate.Enabled = true;
            }
            // Runs only while the counter is 0. It raises the counter to 1, records the start date
            // used by the trial check, and updates currencies, so later activations skip it.
            if (global::Fenrofen.BussinessEntity.GlobalEntity.PrNumOfEntersToApp == 0)
            {
                global::Fenrofen.BussinessEntity.GlobalEntity.PrNumOfEntersToApp++;
                GlobalEntity.PrApplicationStartDate = DateTime.Now;
                UpdateCurrencies();
            }
            // The weather timer starts only when no close is pending; the trial check sets
            // `mNeedClose` when the trial is over.
            if (!mNeedClose)
                timerWeather.Enabled = true;

            RefreshAllPanels();
        }

        /// <summary>
        /// Each tick of this timer runs the automatic version update again; the timer is started
        /// from the first `timerWeather` tick.
        /// </summary>
        private void timerUpdateVersion_Tick(object sender, EventArgs e)
        {
            ManagerBL bl = new ManagerBL();
            bl.RunAutoVersionUpdate(this);
        }

        /// <summary>
        /// Method: timerTerminate_Tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerTerminate_Tick(object sender, System.EventArgs e)
        {
            // Disabled first so this handler runs once per enabling, even while its dialogs are
            // open.
            timerTerminate.Enabled = false;
            if (splashForm != null)
            {
                splashForm.Hide();
                splashForm.Close();
            }

            DialogResult ret = DialogResult.OK;

            // The nag dialog appears only when the subscription layer asks for a landing page; a
            // Cancel from it shuts the program down below.
            if (ManagerSubscriptionBL.ShowLandingPage())
            {
                frmNag frmNag1 = new frmNag((int)ManagerSubscriptionBL.GetSubscriptionState(), this);
                ret = frmNag1.ShowDialog();
                RefreshAllPanels();
                frmNag1.Dispose();
            }


            RefreshAllPanels();
            if (ret == DialogResult.Cancel)
            {
                // The close handler is called directly so shutdown work runs before exit.
                // The exit counts as one from the tray, so a tray icon does not keep the program;
                // the icon is hidden first, as the tray's Exit does, so it does not outlive it.
                PrIsExitFromTray = true;
                if (_systemTray != null)
                {
                    _systemTray.HideTrayIcon();
                }
                frmMain_Closed(sender, e);
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                // Otherwise focus moves to the first weather city control.
                ctWeatherperCity wCtrl = GetWeatherControlByIndex(0);

                CityControlEnterFocus(wCtrl);
            }
        }

        /// <summary>
        /// Method: CheckTrialVerssionLifeTime
        /// </summary>
        [System.Diagnostics.Conditional("TrialVersion")]
        private void CheckTrialVerssionLifeTime()
        {
            // The `Conditional` attribute drops every call to this method unless the
            // `TrialVersion` symbol is defined. The trial ends once today's date passes the start
            // date plus the allowed days; for example, with 30 days allowed, day 31 after the
            // start date is still allowed and day 31 plus one ends it.
            DateTime appStartDate = GlobalEntity.PrApplicationStartDate;
            appStartDate = appStartDate.AddDays(GlobalEntity.PrHowMuchDaysAppCanWork);
            DateTime today = appStartDate.Date;

            today = DateTime.Now;
            if (today.Date > appStartDate.Date)
            {
                // Setting `mNeedClose` keeps `frmMain_Activated` from enabling the weather timer,
                // and the terminate timer shows the trial-over message.
                mTerminateMessage = rm.GetString("strTrialOver");
                timerTerminate.Enabled = true;
                mNeedClose = true;
            }
        }

        /// <summary>
        /// Method: ReplaceFormTextIfTrialVersion
        /// </summary>
        [System.Diagnostics.Conditional("TrialVersion")]
        private void ReplaceFormTextIfTrialVersion()
        {
            // Also compiled in only with the `TrialVersion` symbol; it swaps the window title for
            // the trial text.
            this.Text = rm.GetString("strfrmMainTrial");
        }

        /// <summary>
        /// Method: dgItineraryItems_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgItineraryItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // With no visible columns there is no current row to read, so nothing happens.
                if (dgItineraryItems.VisibleColumnCount == 0) return;
                // Delete removes an item only when column 1 of the current row is non-empty; any
                // exception is shown in a message box.
                if (dgItineraryItems[dgItineraryItems.CurrentRowIndex, 1].ToString() != "")
                {
                    //delete itineraryItem
                    if (e.KeyCode == Keys.Delete)
                    {
                        DeleteItineraryItem(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Method: dgItineraryItems_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgItineraryItems_Click(object sender, System.EventArgs e)
        {
            // Taking focus on click lets the grid's KeyDown handler receive the Delete key.
            dgItineraryItems.Focus();
        }

        /// <summary>
        /// Method: timerWeather_Tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerWeather_Tick(object sender, System.EventArgs e)
        {
            // Stopped on the first tick, and guarded by `firstTime`, so the startup work below
            // runs only once.
            timerWeather.Stop();
            if (firstTime == true)
            {
                firstTime = false;
                if (splashForm != null)
                {
                    splashForm.Hide();
                    splashForm.Close();
                }

                // If an exit from the tray is already under way, the remaining startup work is
                // skipped.
                if (PrIsExitFromTray)
                {
                    return;
                }

                RefreshAllPanels();
                // One version update runs immediately, then `timerUpdateVersion` repeats it on
                // each of its ticks.
                ManagerBL bl = new ManagerBL();
                bl.RunAutoVersionUpdate(this);
                timerUpdateVersion.Start();
                // Only "f" selects Fahrenheit; any other stored scale value selects Celsius.
                if (GlobalEntity.PrTemperatureScale == "f")
                {
                    rbCelsius.Checked = false;
                    rbFahrenheit.Checked = true;
                }
                else
                {
                    rbCelsius.Checked = true;
                    rbFahrenheit.Checked = false;
                }

                global::Fenrofen.General.GlobalFunctions.PrIsManualUpdate = false;

                // start the background thread that updates the weather 
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateWeather));
                // The weather update runs on its own thread so the UI thread is not blocked.
                // `pbTab02` is enabled only after the thread has started.
                th.Start();
                pbTab02.Enabled = true;
            }
        }

        /*
         * Method: InitializeClocksControlForFirstUsed
        */
        /// <summary>
        /// Method: InitializeClocksControlForFirstUsed
        /// </summary>
        private void InitializeClocksControlForFirstUsed()
        {
            // Puts the home city into clock slot 0. If the home city has no weather code, nothing
            // changes.
            ManagerBL bl = new ManagerBL();

            MmDesktopClockControl Clock1 = GetClockControlByIndex(0);

            ClockData clockData = new ClockData(GlobalEntity.PrHomeCityId, "0");

            string cityWeatherCode = bl.GetCityWeatherCodeByCityId(GlobalEntity.PrHomeCityId);

            if (cityWeatherCode.Length > 0)
            {
                DateTime dtUTC = DateTime.UtcNow;
                // The city's total bias is added to UTC in minutes. For example, a bias of -300
                // sets the clock's time 5 hours behind UTC.
                clockData.PrTargetCityUTC_n_DST_bias = bl.GetTotalClockBiasbyCityWeatherCode(cityWeatherCode);
                clockData.PrTargetCityDateTime = dtUTC.AddMinutes(Convert.ToInt32(clockData.PrTargetCityUTC_n_DST_bias));
                clockData.PrCityName = bl.GetCityNameByCityCode(cityWeatherCode);

                // The new data replaces slot 0 in place, so the other four slots keep their
                // positions. It is then saved and the clocks are initialized again from the list.
                _ClocksDataArrayList.RemoveAt(0);
                _ClocksDataArrayList.Insert(0, clockData);

                bl.UpdateClockDataInDataBase(clockData);
                InitializeClocks();
            }
        }

        /// <summary>
        /// Method: RefreshdgItineraryItemsAndItineraryDetails
        /// </summary>
        /// <param name="inTrip"></param>
        private void RefreshdgItineraryItemsAndItineraryDetails(Trip inTrip)
        {
            if (inTrip != null)
            {
                // The status bar shows the trip's item count followed by a resource text; for
                // example, 7 items gives "7 " plus that text.
                statusBarPanelTrips.Text = inTrip.PrArrItems.Count + " " + rm.GetString("strItemsInTrip");
                dgItineraryItems.CaptionText = inTrip.PrTripName;
            }
            else
            {
                statusBarPanelTrips.Text = "";
                dgItineraryItems.CaptionText = "";
                // With no trip the grid shows an empty table: under Mono a grid with no data source
                // fails when it gets or loses the focus.
                ShowItinerary(new Trip());
                dgItineraryItems.Refresh();
                UpdateNoItiniraryLabel();
            }
        }

        /// <summary>
        /// Method: RemoveAtWeathers
        /// </summary>
        /// <param name="_inLocationOnForm"></param>
        /// <returns></returns>
        public string RemoveAtWeathers(int _inLocationOnForm)
        {
            // Removes the first weather whose `PrLocationOnForm` equals the given slot number as
            // text, and returns that entry's former index as a string. The list must hold exactly
            // `eMemoryWeather.COUNT` entries and the slot must lie between `MIN_I` and `MAX_I`;
            // otherwise a message box is shown and "0" is returned. If no entry matches, `index`
            // counts every entry and the result equals the list's count.
            int index = 0;

            try
            {
                if (Weathers.Count != (int)eMemoryWeather.COUNT)
                {
                    throw new Exception("Weathers cant be less then 5. frmMain.RemoveAtWeathers(...)");
                }
                if (_inLocationOnForm < (int)eMemoryWeather.MIN_I || _inLocationOnForm > (int)eMemoryWeather.MAX_I)
                {
                    throw new Exception("location on form exceeded from 0 to 4. frmMain.RemoveAtWeathers(...)");
                }

                foreach (Weather wth in Weathers)
                {
                    if (wth.PrLocationOnForm == _inLocationOnForm.ToString())
                    {
                        // The `break` right after `RemoveAt` stops the enumeration, because
                        // standard collection enumerators throw once the collection has changed.
                        Weathers.RemoveAt(index);
                        break;
                    }
                    else
                    {
                        index++;
                        continue;
                    }
                }


            }
            catch (Exception ex)
            {
                string exMsg = ex.Message;
                MessageBox.Show(exMsg, rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return index.ToString();
        }

        /// <summary>
        /// Method: ReplaceAtWeathers
        /// </summary>
        /// <param name="_inWth"></param>
        /// <returns></returns>
        public string ReplaceAtWeathers(Weather _inWth)
        {
            // Takes the new weather's slot from its `PrLocationOnForm`, removes the old entry
            // there and inserts the new one at the same index, so list order is kept. For example,
            // slot "2" held at index 2 is removed and the new entry is inserted at index 2. It
            // returns that index as text, or "ERROR" after showing a message box.
            string ret = "ERROR";
            try
            {
                int indexToReplace = Convert.ToInt32(_inWth.PrLocationOnForm);

                if (indexToReplace < (int)eMemoryWeather.MIN_I || indexToReplace > (int)eMemoryWeather.MAX_I)
                {
                    throw new Exception("location on form exceeded from 0 to 4. frmMain.RemoveAtWeathers(...)");
                }

                string retIndex = RemoveAtWeathers(indexToReplace);
                Weathers.Insert(Convert.ToInt32(retIndex), _inWth);
                ret = retIndex;
            }

            catch (Exception ex)
            {
                string exMsg = ex.Message;
                MessageBox.Show(exMsg, rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Method: frmMain_HelpRequested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void frmMain_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            string senderText = sender.ToString();
            helpProvider1.GetShowHelp(this);
        }

        /// <summary>
        /// Method: RefreshWeatherControlsText
        /// </summary>
        private void RefreshWeatherControlsText()
        {
            // Runs only while the update button is enabled and exactly five weathers are loaded.
            // It copies their city names into the five city controls in list order and ignores any
            // exception.
            if (!pbUpdate.Enabled) return;
            if (Weathers == null) return;
            if (Weathers.Count == 5)
            {
                try
                {
                    ManagerBL bl = new ManagerBL();
                    wc1City.SetCity = ((Weather)Weathers[0]).PrCityName;
                    wc2City.SetCity = ((Weather)Weathers[1]).PrCityName;
                    wc3City.SetCity = ((Weather)Weathers[2]).PrCityName;
                    wc4City.SetCity = ((Weather)Weathers[3]).PrCityName;
                    wc5City.SetCity = ((Weather)Weathers[4]).PrCityName;
                }
                catch { }
            }
        }

        /// <summary>
        /// Method: CloseFile
        /// </summary>
        private void CloseFile()
        {
            /// Handle save file
            DialogResult shouldClose = HandleSaveFile();
            // Cancel in the save prompt leaves the trip open and untouched.
            if (shouldClose == DialogResult.Cancel)
            {
                return;
            }

            // Requires `_LastOpenedTrip` to be a valid list index. It deselects that trip, resets
            // the index to -1, clears the global last trip, shows an empty trip, disables new-item
            // commands and shows the "no items" labels.
            listTrips.Items[this._LastOpenedTrip].Selected = false;
            this._LastOpenedTrip = -1;
            GlobalEntity.PrLastOpenedTrip = null;
            ShowItinerary(new Trip());
            dgItineraryItems.CaptionText = "";
            EnableNewItems(false);
            lblNoItineraryItemsTop.Visible = true;
            lblNoItineraryItemsTop.Refresh();
            lblNoItineraryItemsBottom.Visible = true;
            lblNoItineraryItemsBottom.Refresh();
            UpdateNoItiniraryLabel();
        }


        #endregion
	}
}
