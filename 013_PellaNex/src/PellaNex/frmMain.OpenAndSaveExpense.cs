/*
 * Opens expense (.wme) and itinerary (.wmi) files into the main form's in-memory lists and list
 * views, and saves expenses. OpenExpenseFile and OpenFile read an entity from a path and look for
 * an already loaded entry, first by id and then by displayed name. The user can then refresh,
 * replace, save as new or rename, and the entity is added to Expenses or Trips, which are sorted
 * before the list view is rebuilt. The file-dialog methods only choose a path and pass it on to
 * those two methods. SaveExpense writes an expense in place or as a renamed copy with a new id.
 * Throughout, the code assumes that Expenses and Trips hold their entries in the same order as the
 * rows of listExpenses and listTrips, so one index addresses both.
 */
using System;
using System.Windows.Forms;
using Fenrofen.BussinessEntity;

namespace PellaNex
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        #region To Open the Expense File
        /// <summary>
        /// Loads the expense at inPath and merges it into Expenses and listExpenses. A match on the
        /// first report row's Id leads to one of three outcomes, depending on whether the stored
        /// path and the name also match. With no Id match, it checks the displayed names and may
        /// rename or replace before the expense is added as new.
        /// </summary>
        private void OpenExpenseFile(string inPath)
        {
            ExpenseSchemeToEntity.ExpenseSchemeEntity objCurrentExpense = new ExpenseSchemeToEntity.ExpenseSchemeEntity();
            PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL objManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
            try
            {
                //read an expense file here

                //Check whether the previous expenses is modified or not.If modified then ask the user to save
                if (_IsLastOpenedExpenseChanged)
                {
                    // The save prompt appears only when the open expense has unsaved edits;
                    // choosing Cancel stops the open and leaves every list unchanged.
                    System.Windows.Forms.DialogResult dr = HandleExpenseSaveFile(true);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // The inner catch rethrows, so a file that cannot be read ends up in the outer
                // catch at the end of the method, which shows the failed-to-open message.
                try
                {
                    objCurrentExpense = objManagerExpenseBL.GetExpenseByPath(inPath);
                }
                catch
                {
                    throw;
                }

                ExpenseSchemeToEntity.ExpenseSchemeEntity currentExpense = null;
                // An index of -1 means no loaded expense shares the file's Id; otherwise it is the
                // shared position in Expenses and in listExpenses.
                int index = -1;
                // look in the loaded list for this file
                for (int i = 0; i < Expenses.Count; i++)
                {
                    // Only the first report row of each entity is compared, and the loop stops at
                    // the first entry with an equal Id.
                    if (objCurrentExpense.ExpenseReport[0].Id == ((ExpenseSchemeToEntity.ExpenseSchemeEntity)(Expenses[i])).ExpenseReport[0].Id)
                    {
                        currentExpense = (ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[i];
                        index = i;
                        break;
                    }
                }

                // When the Id is found, the three outcomes are: same stored path and name (silent
                // refresh), same name but another path (Yes/No confirm), or a different name
                // (Replace, Save As or Cancel).
                if (index > -1)
                {
                    // the expense is already openned
                    string currentFileName = objManagerExpenseBL.GetExpensePathByID(currentExpense.ExpenseReport[0].Id);
                    // The path compared here is the one the business layer has recorded for that
                    // Id, not a path kept on the loaded entity.
                    if (inPath == currentFileName && objCurrentExpense.ExpenseReport[0].Name == currentExpense.ExpenseReport[0].Name)
                    {
                        // this is the already openned expense
                        objManagerExpenseBL.UpdateExpenseInDBOnly(objCurrentExpense, inPath);
                        // The new entity goes into the existing slot, so the list row at the same
                        // index still matches it and no repopulate is needed.
                        Expenses[index] = objCurrentExpense;
                        //Selecting only modifies the expense.
                        listExpenses.Items[index].Selected = true;
                        // The check box shows the report's sync flag; column 1 shows the name and
                        // column 2 the update date in the culture's short date format ("d").
                        this.listExpenses.Items[index].Checked = objManagerExpenseBL.GetReportSync(objCurrentExpense);
                        listExpenses.Items[index].SubItems[1].Text = objCurrentExpense.ExpenseReport[0].Name;
                        listExpenses.Items[index].SubItems[2].Text = objCurrentExpense.ExpenseReport[0].UpdateDate.ToString("d");
                    }
                    else if (objCurrentExpense.ExpenseReport[0].Name == currentExpense.ExpenseReport[0].Name)
                    {
                        // the same expense is opened from another file
                        string strMessage = rm.GetString("strExpenseWMAlreadyContainsName");//A Expense already exists with the name
                        // The question is assembled from resource strings plus the name and both
                        // update dates, so the user can compare the loaded copy with the one on
                        // disk.
                        strMessage += " '" + ((ExpenseSchemeToEntity.ExpenseSchemeEntity)(Expenses[index])).ExpenseReport[0].Name + "'.";
                        strMessage += rm.GetString("strReplaceExpenseModified");
                        strMessage += " " + ((ExpenseSchemeToEntity.ExpenseSchemeEntity)(Expenses[index])).ExpenseReport[0].UpdateDate.ToString();
                        strMessage += " " + rm.GetString("strWithExpenseModified"); ;
                        strMessage += " " + objCurrentExpense.ExpenseReport[0].UpdateDate.ToString();
                        strMessage += "?";
                        DialogResult res = System.Windows.Forms.MessageBox.Show(strMessage, rm.GetString("strConfirmExpenseReplace"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Yes refreshes the slot exactly as the silent case does and then calls
                        // the selection handler directly; No keeps the loaded expense and discards
                        // the file's copy.
                        if (res == DialogResult.Yes)
                        {
                            // we should update the expense actually
                            objManagerExpenseBL.UpdateExpenseInDBOnly(objCurrentExpense, inPath);
                            Expenses[index] = objCurrentExpense;
                            // meLoad is set to true before the row is selected, and
                            // listExpenses_SelectedIndexChanged is then invoked explicitly with
                            // null sender and arguments.
                            meLoad = true;
                            //Selecting only modifies the expense.
                            listExpenses.Items[index].Selected = true;
                            this.listExpenses.Items[index].Checked = objManagerExpenseBL.GetReportSync(objCurrentExpense);
                            listExpenses.Items[index].SubItems[1].Text = objCurrentExpense.ExpenseReport[0].Name;
                            listExpenses.Items[index].SubItems[2].Text = objCurrentExpense.ExpenseReport[0].UpdateDate.ToString("d");
                            if (!meLoad) return;
                            listExpenses_SelectedIndexChanged(null, null);
                        }
                    }
                    else
                    {
                        //same id but not the same name. this is a special problem
                        string strMessage = rm.GetString("strWMAlreadyExpenseContainsId");
                        strMessage += " '" + ((ExpenseSchemeToEntity.ExpenseSchemeEntity)(Expenses[index])).ExpenseReport[0].Name + "'.";
                        strMessage += rm.GetString("strLikeToAdd");
                        strMessage += " '" + currentExpense.ExpenseReport[0].Name + "'";
                        strMessage += " " + rm.GetString("strAsNewOrReplaceExpense");

                        // This custom dialog offers Override, Save As and Cancel, and its left
                        // button is relabelled with the Replace resource text.
                        MessageBoxOverrideSaveAsCancel mb = new MessageBoxOverrideSaveAsCancel(strMessage, rm.GetString("strDuplicateExpenseDetected"), MessageBoxOverrideSaveAsCancel.eMessageBoxButtons.OverrideSaveAsCancel, MessageBoxOverrideSaveAsCancel.eMessageBoxIcons.QUESTION);
                        mb.PrLeftButtonTxt = rm.GetString("strbtnReplace");
                        mb.ShowDialog();

                        // Override replaces the loaded entry, just as Yes does above. Save As
                        // hands the file's entity to SaveExpense with inSaveAs true and no sync
                        // check or alert. Cancel returns. Any other result only disposes the
                        // dialog.
                        switch (mb.PrDialogResult)
                        {
                            case MessageBoxOverrideSaveAsCancel.eDialogResult.Override:
                                mb.Dispose();
                                objManagerExpenseBL.UpdateExpenseInDBOnly(objCurrentExpense, inPath);

                                Expenses[index] = objCurrentExpense;
                                meLoad = true;
                                //Selecting only modifies the expense.
                                listExpenses.Items[index].Selected = true;
                                this.listExpenses.Items[index].Checked = objManagerExpenseBL.GetReportSync(objCurrentExpense);
                                listExpenses.Items[index].SubItems[1].Text = objCurrentExpense.ExpenseReport[0].Name;
                                listExpenses.Items[index].SubItems[2].Text = objCurrentExpense.ExpenseReport[0].UpdateDate.ToString("d");
                                if (!meLoad) return;
                                listExpenses_SelectedIndexChanged(null, null);
                                break;
                            case MessageBoxOverrideSaveAsCancel.eDialogResult.SaveAs:
                                mb.Dispose();
                                meLoad = true;
                                // Because inSaveAs is true, SaveExpense asks for a new path and
                                // then stores the expense under a new name and id instead of
                                // overwriting the loaded one.
                                SaveExpense(true, objCurrentExpense, false, false);
                                break;
                            case MessageBoxOverrideSaveAsCancel.eDialogResult.Cancel:
                                mb.Dispose();
                                return;
                            default:
                                mb.Dispose();
                                break;
                        }
                    }
                }
                else
                {
                    // see if we matches agains an opened one
                    bool match = false;
                    string newName = "";
                    int matchedIndex = -1;
                    // With no Id match, the rows are scanned by the name shown in column 1, which
                    // catches a different expense that uses the same name.
                    foreach (System.Windows.Forms.ListViewItem lvi in listExpenses.Items)
                    {
                        if (lvi.SubItems[1].Text == objCurrentExpense.ExpenseReport[0].Name)
                        {
                            match = true;
                            // Reading Expenses[lvi.Index] relies on row i of listExpenses showing
                            // Expenses[i].
                            currentExpense = (ExpenseSchemeToEntity.ExpenseSchemeEntity)(Expenses[lvi.Index]);
                            matchedIndex = lvi.Index;
                            break;
                        }
                    }

                    if (match)
                    {
                        // there was a match, but a match by name only
                        string strMessage = rm.GetString("strExpenseWMAlreadyContainsName");
                        strMessage += " '" + currentExpense.ExpenseReport[0].Name + "'";
                        strMessage += " " + rm.GetString("strModifiedAt");
                        strMessage += " " + currentExpense.ExpenseReport[0].UpdateDate.ToString() + ". ";
                        strMessage += rm.GetString("strReplaceOrRenameExpense");

                        // This dialog offers Rename, Replace and Cancel. Rename and Replace both
                        // continue to the add-as-new code after the switch.
                        MessageBoxOverrideSaveAsCancel mb1 = new MessageBoxOverrideSaveAsCancel(strMessage, rm.GetString("strDuplicateExpenseName"), MessageBoxOverrideSaveAsCancel.eMessageBoxButtons.RenameReplaceCancel, MessageBoxOverrideSaveAsCancel.eMessageBoxIcons.QUESTION);
                        mb1.ShowDialog();

                        switch (mb1.PrDialogResult)
                        {
                            case MessageBoxOverrideSaveAsCancel.eDialogResult.Rename:
                                {
                                    newName = objCurrentExpense.ExpenseReport[0].Name;
                                    // The loop tries suffixes from 2 upward until one is unused.
                                    // For example, with "Paris" and "Paris(2)" already listed,
                                    // "Paris(2)" matches, the counter moves to 3, and "Paris(3)"
                                    // ends the loop.
                                    int appendCounter = 2;
                                    while (match)
                                    {
                                        newName = objCurrentExpense.ExpenseReport[0].Name + "(" + System.Convert.ToString(appendCounter) + ")";
                                        match = false;
                                        foreach (System.Windows.Forms.ListViewItem lvi in listExpenses.Items)
                                        {
                                            if (lvi.SubItems[1].Text == newName)
                                            {
                                                match = true;
                                                break;
                                            }
                                        }
                                        appendCounter++;
                                    }
                                    // Adding one keeps the folder and its trailing separator. With
                                    // no separator, LastIndexOfAny gives -1 and last becomes 0, so
                                    // the whole path becomes just the new file name.
                                    int last = inPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1;
                                    string strFileName = newName + @".wme";
                                    // For example, "C:\Docs\Paris.wme" with a new name of
                                    // "Paris(3)" becomes "C:\Docs\Paris(3).wme"; the folder stays
                                    // and only the file name changes.
                                    inPath = inPath.Substring(0, last) + strFileName;
                                    match = true;
                                    mb1.Dispose();
                                    break;
                                }
                            case MessageBoxOverrideSaveAsCancel.eDialogResult.Replace:
                                // Replace closes the loaded expense that has the same name,
                                // updates the no-expense label and clears the details panel; the
                                // file's expense is then added as new below.
                                if (matchedIndex > -1)
                                {
                                    CloseExpense(currentExpense, false);
                                    FixNoExpenseLabel();
                                    ClearDetailsPanel();
                                }
                                mb1.Dispose();
                                break;
                            // Cancel returns before anything is registered or added.
                            case MessageBoxOverrideSaveAsCancel.eDialogResult.Cancel:
                                mb1.Dispose();
                                return;
                        }
                        mb1.Dispose();
                    }

                    // the expense is new
                    PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL objNewExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
                    // The expense is registered under inPath, which is the renamed path when
                    // Rename was chosen.
                    objNewExpenseBL.AddOpenedExpense(inPath, objCurrentExpense);
                    // newName is non-empty only after Rename. The new name is then stored on the
                    // entity and in the store, and the XML is written to the renamed path.
                    if (newName.Length > 0)
                    {
                        objCurrentExpense.ExpenseReport[0].Name = newName;
                        objNewExpenseBL.UpdateExpenseInDBOnly(objCurrentExpense, inPath);
                        try
                        {
                        	// A failure to write the renamed file is ignored, so the open still
                        	// completes with the expense in the list.
                        	objCurrentExpense.WriteXml(inPath);
                        }
                        catch
                        {
                        }
                    }
                    Expenses.Add(objCurrentExpense);
                    // The new Id is recorded as the last opened expense before the list is sorted
                    // by name and the view is rebuilt.
                    global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedExpense = objCurrentExpense.ExpenseReport[0].Id;
                    Expenses.Sort(new Classes.ExpenseNameComparer());
                    PopulateListExpenses();
                    meLoad = true;
                    // meLoad is set before the row at _LastOpenedExpense is selected in the
                    // rebuilt list.
                    listExpenses.Items[_LastOpenedExpense].Selected = true;

                    if (newName.Length > 0)
                    {
                        // After a rename, the edit dialog opens with the name-already-exists text
                        // so the user can choose a different name.
                        EditExpense(rm.GetString("strExpenseNameAlreadyExist"));
                    }
                }
            }
            catch
            {
                // Every exception in this method ends here, including those rethrown from the
                // read. Steps already completed before the failure are not undone.
                System.Windows.Forms.MessageBox.Show(rm.GetString("strFailedtoOpenExpense"), rm.GetString("strmbInvalidExpenseFile"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region To Open the CurrentTrip File
        /// <summary>
        /// Does for itinerary files what OpenExpenseFile does for expenses, using Trip entities,
        /// Trips and listTrips. It also asks to save first without checking a changed flag, and it
        /// checks and stamps the file's version.
        /// </summary>
        private void OpenFile(string inPath)
		{
			global::Fenrofen.BussinessEntity.Trip objCurrentTrip = new global::Fenrofen.BussinessEntity.Trip();
			global::Fenrofen.BussinessLogic.ManagerItineraryBL objManagerItineraryBL = new global::Fenrofen.BussinessLogic.ManagerItineraryBL();
			try
			{
				//read an itinerary here

				//Check whether the previous itinerary is modified or not. If modified then ask the user to save
				System.Windows.Forms.DialogResult dr = HandleSaveFile();
				// HandleSaveFile runs on every open here, and a Cancel result stops the open
				// before the file is read.
				if(dr == DialogResult.Cancel)
				{
					return;
				}

				objCurrentTrip = objManagerItineraryBL.GetTripByPath(inPath);
				DialogResult result = CheckVersionSuitability(objCurrentTrip);
				// A Cancel from the version check abandons the open after the read and before any
				// list changes.
				if(result == DialogResult.Cancel)
				{
					return;
				}
				// The current application version is stamped on the loaded trip before it is
				// compared with, or stored into, the loaded trips.
				objCurrentTrip.PrVersionNumber = global::Fenrofen.General.GlobalFunctions.GetCurrentVersion();
								
				Trip currentTrip = null;
				int index = -1;
				// look in the loaded list for this file
				for (int i = 0; i < Trips.Count; i++)
				{
					if(objCurrentTrip.PrTripId == ((Trip) (Trips[i])).PrTripId)
					{
						currentTrip = (Trip)(Trips[i]);
						index = i;
						// Setting i to Trips.Count ends the loop after the first Id match, in the
						// same way a break would.
						i = Trips.Count;
					}
				}

				if (index > -1)
				{
					// the trip is already openned
					if (inPath == currentTrip.PrTripPath && objCurrentTrip.PrTripName == currentTrip.PrTripName)
					{
						// this is the already openned trip
						objManagerItineraryBL.UpdateTripInDBOnly(objCurrentTrip, inPath);
						Trips[index] = objCurrentTrip;
						//Selecting only modifies the trip.
						listTrips.Items[index].Selected = true;
						// The check box shows the trip's PrIsSync flag, and the eListTripsSubItems
						// values choose the name and date columns.
						this.listTrips.Items[index].Checked = objCurrentTrip.PrIsSync;
						listTrips.Items[index].SubItems[(int)eListTripsSubItems.FileName].Text = objCurrentTrip.PrTripName;
						listTrips.Items[index].SubItems[(int)eListTripsSubItems.LastModified].Text = objCurrentTrip.PrLastUpdateDate.ToString("d");
					}
					else if (objCurrentTrip.PrTripName == currentTrip.PrTripName)
					{
						// the same trip is opened from another file
						string strMessage = rm.GetString("strWMAlreadyContainsName");
						strMessage += " '" + currentTrip.PrTripName + "'.";
						strMessage += rm.GetString("strReplaceItineraryModified");
						strMessage += " " + currentTrip.PrLastUpdateDate.ToString();
						strMessage += " " + rm.GetString("strWithItineraryModified");
						strMessage += " " + objCurrentTrip.PrLastUpdateDate.ToString();
						strMessage += "?";
						DialogResult res = System.Windows.Forms.MessageBox.Show(strMessage, rm.GetString("strConfirmItineraryReplace"),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (res == DialogResult.Yes)
						{
							// we should update the trip actually
							objManagerItineraryBL.UpdateTripInDBOnly(objCurrentTrip, inPath);
							Trips[index] = objCurrentTrip;
							mLoad = true;
							//Selecting only modifies the trip.
							listTrips.Items[index].Selected = true;
							this.listTrips.Items[index].Checked = objCurrentTrip.PrIsSync;
							listTrips.Items[index].SubItems[(int)eListTripsSubItems.FileName].Text = objCurrentTrip.PrTripName;
							listTrips.Items[index].SubItems[(int)eListTripsSubItems.LastModified].Text = objCurrentTrip.PrLastUpdateDate.ToString("d");
							if (!mLoad) return;
							listTrips_SelectedIndexChanged(null, null);
						}
					}
					else
					{
						//same id but not the same name. this is a special problem
						string strMessage = rm.GetString("strWMAlreadyContainsId");
						strMessage += " '" + ((Trip)(Trips[index])).PrTripName + "'.";
						strMessage += rm.GetString("strLikeToAdd");
						strMessage += " '" + objCurrentTrip.PrTripName + "'";
						strMessage += " " + rm.GetString("strAsNewOrReplace");

						MessageBoxOverrideSaveAsCancel mb = new MessageBoxOverrideSaveAsCancel(strMessage, rm.GetString("strDuplicateItineraryDetected"), MessageBoxOverrideSaveAsCancel.eMessageBoxButtons.OverrideSaveAsCancel, MessageBoxOverrideSaveAsCancel.eMessageBoxIcons.QUESTION);
						mb.PrLeftButtonTxt = rm.GetString("strbtnReplace");
						mb.ShowDialog();

						// The outcomes match the expense dialog: Override replaces the slot, Save
						// As saves the file's trip as a new one through SaveTrip, and Cancel
						// returns.
						switch (mb.PrDialogResult)
						{
							case MessageBoxOverrideSaveAsCancel.eDialogResult.Override:
								mb.Dispose();
								objManagerItineraryBL.UpdateTripInDBOnly(objCurrentTrip, inPath);
							
								Trips[index] = objCurrentTrip;
								mLoad = true;
								//Selecting only modifies the trip.
								listTrips.Items[index].Selected = true;
								this.listTrips.Items[index].Checked = objCurrentTrip.PrIsSync;
								listTrips.Items[index].SubItems[(int)eListTripsSubItems.FileName].Text = objCurrentTrip.PrTripName;
								listTrips.Items[index].SubItems[(int)eListTripsSubItems.LastModified].Text = objCurrentTrip.PrLastUpdateDate.ToString("d");
								if (!mLoad) return;
								listTrips_SelectedIndexChanged(null, null);
								break;
							case MessageBoxOverrideSaveAsCancel.eDialogResult.SaveAs:
								mb.Dispose();
								mLoad = true;
								SaveTrip(true, objCurrentTrip, false, false);
								break;
							case MessageBoxOverrideSaveAsCancel.eDialogResult.Cancel:
								mb.Dispose();
								return;
							default:
								mb.Dispose();
								break;
						}
					}
				}
				else
				{
					// see if we matches agains an opened one
					bool match = false;
					string newName = "";
					int matchedIndex = -1;
					foreach (System.Windows.Forms.ListViewItem lvi in listTrips.Items)
					{
						// The name scan reads column 1 by number, so the trip's name column has to
						// stay at index 1.
						if (lvi.SubItems[1].Text == objCurrentTrip.PrTripName)
						{
							match = true;
							currentTrip = (Trip)(Trips[lvi.Index]);
							matchedIndex = lvi.Index;
							break;
						}
					}

					if (match)
					{
						// there was a match, but a match by name only
						string strMessage = rm.GetString("strWMAlreadyContainsName");
						strMessage += " '" + currentTrip.PrTripName + "'";
						strMessage += " " + rm.GetString("strModifiedAt");
						strMessage += " " + currentTrip.PrLastUpdateDate.ToString() + ". ";
						strMessage += rm.GetString("strReplaceOrRename");

						MessageBoxOverrideSaveAsCancel mb1 = new MessageBoxOverrideSaveAsCancel(strMessage, rm.GetString("strDuplicateItineraryName"), MessageBoxOverrideSaveAsCancel.eMessageBoxButtons.RenameReplaceCancel, MessageBoxOverrideSaveAsCancel.eMessageBoxIcons.QUESTION);
						mb1.ShowDialog();

						switch (mb1.PrDialogResult)
						{
							case MessageBoxOverrideSaveAsCancel.eDialogResult.Rename:
							{
								newName = objCurrentTrip.PrTripName;
								int appendCounter = 2;
								// The suffix search runs as it does for expenses: "Rome" with
								// "Rome" and "Rome(2)" listed ends at "Rome(3)".
								while (match)
								{
									newName = objCurrentTrip.PrTripName + "(" + System.Convert.ToString(appendCounter) + ")";
									match = false;
									foreach (System.Windows.Forms.ListViewItem lvi in listTrips.Items)
									{
										if (lvi.SubItems[1].Text == newName)
										{
											match = true;
											break;
										}
									}
									appendCounter++;
								}
								int last = inPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1;
								string strFileName = newName + @".wmi";
								// The folder of inPath is kept and only the file name is replaced
								// with the new name plus ".wmi".
								inPath = inPath.Substring(0, last) + strFileName;
								match = true;
								mb1.Dispose();
								break;
							}
							case MessageBoxOverrideSaveAsCancel.eDialogResult.Replace:
								if (matchedIndex > -1)
								{
									// Replace selects the trip that has the same name and runs the
									// delete button's handler on it with mAskToDelete set to
									// false.
									listTrips.Items[matchedIndex].Selected = true;
									mAskToDelete = false;
									pbDeleteFile_Click(null, null);
								}
								mb1.Dispose();
								break;
							case MessageBoxOverrideSaveAsCancel.eDialogResult.Cancel:
								mb1.Dispose();
								return;
						}
						mb1.Dispose();
					}

					// the trip is new
					objManagerItineraryBL.AddOpenedTrip(inPath, objCurrentTrip);
					if (newName.Length > 0)
					{
						objCurrentTrip.PrTripName = newName;
						objManagerItineraryBL.UpdateTrip(objCurrentTrip, inPath, true);
					}
					Trips.Add(objCurrentTrip);
					//Should sort itinerary like the initial loading			
					Trips.Sort(new Classes.ItineraryNameComparer());		
					PopulateListTrips();
					mLoad = true;
					// mLoad is set before the row at _LastOpenedTrip is selected.
					listTrips.Items[_LastOpenedTrip].Selected = true;

					if (newName.Length > 0)
						EditItinerary(rm.GetString("strItineraryNameAlreadyExist"));
				}
			}
			catch
			{
				// Any exception in the method ends here with a generic failed-to-open message.
				System.Windows.Forms.MessageBox.Show(rm.GetString("strmbInvalidFile"), rm.GetString("strFailedtoOpenItinerary"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        #endregion
        #region To open the File from application by popining the file
        //Function to open an expense in PellaNex
        private void OpenExpenseFileFromApplication()
        {
            try
            {
                // The dialog shows only .wme files and accepts only a file and folder that exist.
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Filter = "wme files (*.wme)|*.wme";
                openFileDialog.FileName = "";
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;

                //When a file is opened , whenever the application opens the open file dialog ,  the navigate to path should be My Expense Reports folder path(in Mydocuments folder)
                string strFilepath;
                // The starting folder is a subfolder of the user's Documents folder whose name
                // comes from the strMyExpenses resource.
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));

                if (di.Exists)
                {
                    strFilepath = di.FullName + System.IO.Path.DirectorySeparatorChar + rm.GetString("strMyExpenses");

                    // InitialDirectory is set only when that subfolder exists; otherwise the
                    // dialog opens in its default location.
                    if (System.IO.Directory.Exists(strFilepath) == true)
                    {
                        openFileDialog.InitialDirectory = strFilepath;
                    }

                }

                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen path is passed unchanged to OpenExpenseFile, which handles its
                    // own failures.
                    OpenExpenseFile(openFileDialog.FileName);
                }

            }
            catch
            {
                // This catch only handles errors in building or showing the dialog.
                System.Windows.Forms.MessageBox.Show(rm.GetString("strmbInvalidExpenseFile"), rm.GetString("strFailedtoOpenExpense"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //to open an itinerary in PellaNex by popup
        private void OpenFileFromApplication()
        {
            try
            {
                // This is the itinerary version of the dialog above: .wmi files, starting in the
                // strMyItineraries subfolder of Documents.
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Filter = "wmi files (*.wmi)|*.wmi";
                openFileDialog.FileName = "";
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                //When a file is opened , whenever the application opens the open file dialog ,  the navigate to path should be My Itineraries folder path(in Mydocuments folder)
                string strFilepath;
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));

                if (di.Exists)
                {
                    strFilepath = di.FullName + System.IO.Path.DirectorySeparatorChar + rm.GetString("strMyItineraries");

                    if (System.IO.Directory.Exists(strFilepath) == true)
                    {
                        openFileDialog.InitialDirectory = strFilepath;
                    }

                }

                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    OpenFile(openFileDialog.FileName);
                }

            }
            catch (Exception ex)
            {
                // Unlike the expense version, the exception's own message is shown to the user.
                System.Windows.Forms.MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion
        #region Function to complete the tasks of IsExpense Sync Changes...
        /// <summary>
        /// This function checks whether the sync check box of the last opened expense differs from its sync flag and updates the flag
        /// </summary>
        /// <returns>returns bool</returns>
        private bool IsExpenseSyncCheckBoxChangesd()
        {
            // A value of -1 means no expense is open, so nothing is compared and the method
            // returns false.
            if (_LastOpenedExpense > -1)
            {
                ExpenseSchemeToEntity.ExpenseSchemeEntity ex = (ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[_LastOpenedExpense];
                PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL objManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
                bool sync = objManagerExpenseBL.GetReportSync(ex);
                bool checkedBoxID =
                    this.listExpenses.Items[_LastOpenedExpense].Checked;
                // When the check box and the sync flag differ, the box's state is copied into Sync
                // and the method returns true. For example, with sync false and the box checked,
                // Sync becomes true; a second call then returns false.
                if (sync != checkedBoxID)
                {
                        //Do not change synced status here.
                        ex.ExpenseReport[0].Sync = checkedBoxID;
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
        #region Function to complete the tasks of SaveExpense method...
        /// <summary>
        /// This method is used to save the expense
        /// </summary>
        /// <param name="inSaveAs">inSaveAs is of type bool Data Type</param>
        /// <param name="inCurrentExpense">inCurrentExpense is of type ExpenseSchemeEntity Data Type</param>
        /// <param name="inCheckSyncStatus">inCheckSyncStatus is of type bool Data Type</param>
        /// <param name="ShowAlert">ShowAlert is of type bool Data Type</param>
        /// <returns>returns bool</returns>
        private bool SaveExpense(bool inSaveAs, ExpenseSchemeToEntity.ExpenseSchemeEntity inCurrentExpense, bool inCheckSyncStatus, bool ShowAlert)
        {
            // Saves inCurrentExpense in place, or as a copy with a name and id taken from the
            // chosen file. It returns false when no path is chosen, when Save As is blocked by
            // unsaved changes, or when an exception occurs.
            PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL objManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
            // The sync check reads SelectedItems[0], so an expense row must be selected. This runs
            // before the try, so an exception here reaches the caller.
            if (inCheckSyncStatus)
            {
                //check if the sync is updated
                string tripId = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[listExpenses.SelectedItems[0].Index]).ExpenseReport[0].Id;
                // The check box state is copied only when the selected row holds this same
                // expense, compared by the first report row's Id.
                if (tripId == inCurrentExpense.ExpenseReport[0].Id)
                {
                    bool sync = objManagerExpenseBL.GetReportSync(inCurrentExpense);
                    bool checkedBoxID =
                        this.listExpenses.SelectedItems[0].Checked;
                    if (sync != checkedBoxID)
                    {
                        //Do not change synced status here.
                        inCurrentExpense.ExpenseReport[0].Sync = checkedBoxID;
                    }
                }
            }


            DialogResult result;
            // For an expense that has never been saved, HandleExpenseSaveFile handles the save.
            // Yes or OK clears both flags; Cancel and No return true without a file write; any
            // other result falls through to the normal save below.
            if (mLastExpenseNeverSaved)
            {
                result = HandleExpenseSaveFile(ShowAlert);
                if (result == DialogResult.Yes || result == DialogResult.OK)
                {
                    _IsLastOpenedExpenseChanged = false;
                    mLastExpenseNeverSaved = false;
                    // When no row is selected, the method returns false even though the flags were
                    // already cleared; otherwise the row's name column is refreshed from the
                    // entity.
                    if (listExpenses.SelectedItems.Count == 0) return false;
                    listExpenses.Items[_LastOpenedExpense].SubItems[1].Text = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[_LastOpenedExpense]).ExpenseReport[0].Name;
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    return true;
                }
                else if (result == DialogResult.No)
                {
                    return true;
                }
            }

            bool returnValue = true;
            try
            {
                // GetExpensePath returns null or "cancel" when no usable path was chosen, and both
                // cases make the method return false.
                string fileName = GetExpensePath(inCurrentExpense, inSaveAs, false);

                if (fileName != null && fileName != "cancel")
                {
                    if (inSaveAs)
                    {
                        // Save As is refused while the open expense has unsaved changes; the user
                        // is warned and false is returned.
                        if (_IsLastOpenedExpenseChanged)
                        {
                            System.Windows.Forms.MessageBox.Show(rm.GetString("strSaveBeforeSaveAs"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            returnValue = false;
                            return returnValue;
                        }

                        // The name and id are changed only long enough to write the copy, then
                        // restored, so the in-memory expense keeps its identity.
                        string _Oldname = inCurrentExpense.ExpenseReport[0].Name;
                        string _Oldid = inCurrentExpense.ExpenseReport[0].Id;

                        // The name is the file name with every ".wme" removed. For example,
                        // "C:\Reports\Trip.wme" gives "Trip".
                        inCurrentExpense.ExpenseReport[0].Name = fileName.Substring(fileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".wme", "");

                        // The new id is built from the current user name and the new expense name.
                        inCurrentExpense.ExpenseReport[0].Id = global::Fenrofen.General.ExpenseGlobalFunctions.GenerateExpenseReportID(global::Fenrofen.BussinessEntity.GlobalEntity.PrUserName, inCurrentExpense.ExpenseReport[0].Name);

                        System.IO.FileInfo dll = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
                        string tempFileName = dll.Directory + @"//TempExpense";

                        // The renamed copy is written to a temporary file in the executable's
                        // folder and then read back as a separate entity.
                        inCurrentExpense.WriteXml(tempFileName);

                        inCurrentExpense.ExpenseReport[0].Name = _Oldname;
                        inCurrentExpense.ExpenseReport[0].Id = _Oldid;

                        ExpenseSchemeToEntity.ExpenseSchemeEntity tempExpense = new ExpenseSchemeToEntity.ExpenseSchemeEntity();

                        tempExpense.ReadXml(tempFileName);
                        // The copy's new id becomes the last opened expense, so the rebuilt list
                        // selects the copy.
                        global::Fenrofen.BussinessEntity.GlobalEntity.PrLastOpenedExpense = tempExpense.ExpenseReport[0].Id;

                        //Save the content after the content of the file is added.

                        ServerDataAccessLayer.ServerExpenseDL serverExpenseBackUp = new ServerDataAccessLayer.ServerExpenseDL();
                        PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL objectBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
                        // The copy is created at the chosen path with its own id, sync flag and
                        // update date.
                        int id = serverExpenseBackUp.CreateNewExpenseFile(tempExpense, fileName, tempExpense.ExpenseReport[0].Id, objectBL.GetReportSync(tempExpense), tempExpense.ExpenseReport[0].UpdateDate);

                        // The thread pauses for half a second after the create call and before the
                        // list is rebuilt.
                        System.Threading.Thread.Sleep(500);

                        // Only a returned id of 0 reloads Expenses from the store; in every case
                        // the list is then sorted and rebuilt, and the last opened row is
                        // selected.
                        if (id == 0)
                        {
                            try
                            {
                                //Update Expenses Array in main frame and list
                                PopulateAndRefreshExpensesList();
                            }
                            catch
                            {

                            }
                        }
                        Expenses.Sort(new Classes.ExpenseNameComparer());
                        PopulateListExpenses();
                        listExpenses.Items[_LastOpenedExpense].Selected = true;
                    }
                    else
                    {
                        // A normal save takes the name from the chosen file in the same way, sets
                        // the update time to now and marks the report as modified before it is
                        // written.
                        inCurrentExpense.ExpenseReport[0].Name = fileName.Substring(fileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".wme", ""); // replaces the last indexOf in the fileName with blank and assigns it to Name.
                        inCurrentExpense.ExpenseReport[0].UpdateDate = System.DateTime.Now;
                        inCurrentExpense.ExpenseReport[0].IsModified = true;

                        ServerDataAccessLayer.ServerExpenseDL serverExpenseBackUp = new ServerDataAccessLayer.ServerExpenseDL();
                        serverExpenseBackUp.SaveExpense(inCurrentExpense);
                    }
                }
                else
                {
                    // No path was chosen, so the method reports that nothing was saved.
                    returnValue = false;
                }

            }
            catch
            {
                returnValue = false;
            }
            // An exception inside the save makes the method return false, so a failure after the
            // path was chosen is not reported as saved.
            return returnValue;
        }
        #endregion
        #region Function to complete the tasks of PopulateAndRefreshExpensesList method...
        /// <summary>
        /// This method is used to PopulateAndRefreshExpensesList
        /// </summary>
        private void PopulateAndRefreshExpensesList()
		{
			// Reloads Expenses from the business layer and rebuilds the list view.
			PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL objManagerExpenseBL = new PellaNex.Fenrofen.BussinessLogic.ManagerExpenseBL();
			ExpenseSchemeToEntity.ExpenseSchemeEntity tempExpense = null;
            // The never-saved expense is held across the reload and added back afterwards, so it
            // stays in the list.
            if (mLastExpenseNeverSaved)
            {
                //Store the currently open expense.
                tempExpense = (ExpenseSchemeToEntity.ExpenseSchemeEntity)Expenses[_LastOpenedExpense];
            }
			//Update the expense list in main Frame
			Expenses = objManagerExpenseBL.GetExpenses();
            if (mLastExpenseNeverSaved)
            {
                //Add the currently opened expense to the list
                Expenses.Add(tempExpense);
            }
            //Should sort expenses like the initial loading
            Expenses.Sort(new Classes.ExpenseNameComparer());
            //Update the expense list-view
            PopulateListExpenses();
            // The list is sorted by name before PopulateListExpenses, and the no-expense label is
            // updated once the final count is known.
            FixNoExpenseLabel();
            
            
		}
        #endregion
    }
}
