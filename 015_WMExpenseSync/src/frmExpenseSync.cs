/*
 * Merges expense reports sent from a handheld into the desktop copies, then writes back one
 * combined response. Main first does a named-event handshake with a companion process. It then
 * reads the request and response XML paths from the registry, repairs Date lines in the request
 * file, and splits that file into one typed dataset per report. Each report is matched by Id
 * against the Expenses table of a local OLE DB database: new reports become new .wme files,
 * deleted ones are flagged in the table, and existing ones are merged report by report and item by
 * item using Version and UpdateDate. The merge helpers share state through static fields that Main
 * sets before each call: the current handheld and desktop datasets, the matched desktop item rows
 * and the item index. Finally every synced, undeleted file is gathered into the response XML, the
 * End event is set on success, and errors are logged and shown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.InteropServices; 
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using ExpenseSchemeToEntity;

namespace WMExpenseSync
{
	/// <summary>
	/// Main never creates or shows this form; all work happens in static members, and the static
	/// fields below carry the state of one sync run from helper to helper.
	/// </summary>
	public class frmExpenseSync : System.Windows.Forms.Form
	{
		private const int WM_USER = 0X400;//Same as PellaNex process

		/// <summary>
		/// Return value of WaitForSingleObject when the event was signaled within the timeout; any
		/// other value is treated as not yet signaled.
		/// </summary>
		const int WAIT_OBJECT_0 = 0;
		/// <summary>
		/// Main uses this connection and command for lookups, and MarkIsDeletedInDB uses them too.
		/// While dr is open on them the command cannot run another query, so dr must be closed
		/// before either runs again.
		/// </summary>
		private static OleDbConnection readConn;
		private static OleDbCommand readCommand;
		private static OleDbDataReader dr;
		private static string mConnectionString = "";
		/// <summary>
		/// Registry values read in Main; their ToString() gives the request and response file
		/// paths.
		/// </summary>
		private static object PCResponseXmlPath;
		private static object HHRequestXmlPath;
		/// <summary>
		/// Collects messages from every step; a non-empty value at the end is written to the log
		/// and shown in a message box.
		/// </summary>
		private static string errors = "";
		/// <summary>
		/// ReadExpensesIntoArray appends the request text here and CreatePCResponseXmlFile appends
		/// the response text; the log writes it after the errors.
		/// </summary>
		private static string sXmlDescriptionForLogFile = "";//holds the XML file that came from HH
		/// <summary>
		/// Desktop item rows whose Id matches the current handheld item; set in Main's item loop
		/// and read by ReplaceExpenseItemAndSubItems.
		/// </summary>
		private static DataRow[] DR_PC_Arr;
		/// <summary>
		/// The report being processed: the handheld copy parsed from the request, and the desktop
		/// copy loaded from the file path stored in the database.
		/// </summary>
		private static ExpenseSchemeToEntity.ExpenseSchemeEntity HHExpenseDS;
		private static ExpenseSchemeToEntity.ExpenseSchemeEntity PCExpenseDS;
		/// <summary>
		/// Folder under the user's Documents folder that receives new report files.
		/// </summary>
		private static string strMyExpenses = "My Expense Reports";
		private System.ComponentModel.Container components = null;

		#region Events used for synchronization
		/// <summary>
		/// Handles of the named events shared with the companion process: Start is set on launch,
		/// Continue is awaited, and End is set only after the response file is written.
		/// </summary>
		private static System.IntPtr hEventStart;
		private static System.IntPtr hEventContinue;
		private static System.IntPtr hEventEnd;
		#endregion

		#region WIN32 API
		[DllImport("kernel32.dll")]
		static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);

		[DllImport("kernel32.dll")]
		static extern bool SetEvent(IntPtr hEvent);

		[DllImport("user32.dll")]
		static extern bool PostMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

		[DllImport("kernel32")]
		static extern int WaitForSingleObject(IntPtr hHandle, int dwMilliseconds);
		#endregion

		#region "schemes name variables" 
		public static string schemasName = "ExpensesSchemeEntity.xsd";
		public static string schemaName = "ExpenseSchemeEntity.xsd";
		public static string  ApplicationPath = "";
		#endregion

		#region class variables
		/// <summary>
		/// Index of the handheld ExpenseItem row being merged. Main's loop drives it and the item
		/// helpers read it, so those helpers only make sense when called from inside that loop.
		/// </summary>
		static int iHHExpenseItemIndex = 0;
		#endregion
		
			
		
		public frmExpenseSync()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmExpenseSync));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmExpenseSync";
			this.Text = "Form1";
		}
		#endregion

		#region fix the Expenses BigDay issue

		//- serializing to be sent, initial fix should not contain +03:00 on inner xml 
		private static string FixLineWithRegex(string pattern, string currentLine, string suffix)
		{
			// Returns group 1 of the first match plus the suffix, or "" when the pattern does not
			// match; callers read "" as leave the line unchanged. Everything on the line outside
			// group 1 is dropped.
			string newLine="";
			Regex r = new Regex(pattern);
			Match m = r.Match(currentLine);
			GroupCollection g = m.Groups;
			if (g.Count > 1)
			{
				CaptureCollection c = g[1].Captures;
				if (c.Count > 0)
				{
					newLine = c[0].Value+suffix;
				}
			}
			return newLine;
		}

		//convert dates from Compact Framework format to the .Net Framework format
		private static string FixXmlDates(string inXmlString)
		{
			// Splits on '\n' and rebuilds the text line by line, so each <Date> element must be on
			// its own line. The first pattern cuts at the last '+': <Date>T+03:00</Date> becomes
			// <Date>T </Date>. The second cuts at the last '.' that has a '-' after it, so
			// <Date>T.0000000-05:00</Date> also becomes <Date>T </Date>. The second pattern is
			// tried on the original line and wins when both match. Lines are joined without the
			// removed '\n'.
			string outXmlString = "";
			char[] delimiterChars = {'\n'};
			string [] xmlLinesArr = inXmlString.Split(delimiterChars);
			foreach(string currentLine in xmlLinesArr)
			{
				string newLine=currentLine;
				
				string pattern = "(<Date>.*)(\\+)";
				string funcString = FixLineWithRegex(pattern, currentLine, " </Date>");
				if (funcString!="")
					newLine = funcString;
								
				pattern = "(<Date>.*)\\..*(\\-)";
				funcString = FixLineWithRegex(pattern, currentLine, " </Date>");
				if (funcString!="")
					newLine = funcString;
               
				outXmlString += newLine;
			}

			return outXmlString;
		}

		//Read the file, fix the dates and then write the file
		private static void FixRequestXMLDateTime(string inXmlPath)
		{
			// Reads the whole request file, passes it through FixXmlDates and overwrites the same
			// file. Main calls this before ReadExpensesIntoArray so that parsing sees the repaired
			// dates.
			string fileStr="";
			StreamReader sr=null;
			FileStream stream=null;
			try
			{
				stream = new FileStream(inXmlPath,FileMode.Open,FileAccess.Read);
				sr = new StreamReader(stream);
				fileStr = sr.ReadToEnd(); 
			}
			catch (Exception)
			{				
			}
			finally
			{
				sr.Close();
				stream.Close();
			}
			string fixedLine = FixXmlDates(fileStr);
			// false means overwrite rather than append, and the repaired text is written as UTF-8.
			StreamWriter sw = new StreamWriter(inXmlPath,false,Encoding.UTF8);
			sw.Write(fixedLine);
			sw.Flush();
			sw.Close();
		}
		
		#endregion

		/// <summary>
		/// Entry point of the run. The steps go in this order: handshake, registry, merge each
		/// report, build the response, then in finally log and post the restore message to the
		/// companion process.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			#region "synchronization"
			try
			{
				// These are manual-reset events shared with PellaNex by name, and CreateEvent
				// opens the existing event if PellaNex created it first. Nothing here resets
				// them, so once set they stay signaled.
				hEventStart = CreateEvent(IntPtr.Zero, true, false, "WMDT_Sync_Start");
				hEventContinue = CreateEvent(IntPtr.Zero, true, false, "WMDT_Sync_Continue");
				hEventEnd = CreateEvent(IntPtr.Zero, true, false, "WMDT_Sync_End");

				// send a signal that this Application started
				SetEvent(hEventStart);			
						
				// send a message to the ActiveSync to authenticate user
				System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName("PellaNex");
				// If PellaNex is not running or has no main window, the sync goes ahead without
				// the handshake.
				if (procs.Length>0)
				{
					// Only the first process with that name is used, and a zero handle (no main
					// window) skips the handshake.
					IntPtr hwndActiveSync = procs[0].MainWindowHandle;
					if (hwndActiveSync.ToInt32 () > 0 ) 
					{
						// WM_USER with zero parameters asks the companion process to authenticate
						// the user before the merge starts.
						PostMessage(hwndActiveSync, WM_USER, 0, 0);

						//wait for event Continue (for max 30 sec, let WMClient authenticate the user.
						bool isContinueOk = false;
						// Up to 30 waits of 1000 ms each, about 30 seconds, for PellaNex to
						// signal Continue.
						int tryes = 30;
						while(tryes > 0)
						{
							// Each wait blocks for up to 1000 ms; a timeout uses up one try, and
							// WAIT_OBJECT_0 ends the loop at once.
							int result = WaitForSingleObject(hEventContinue, 1000); 
							if (result == WAIT_OBJECT_0)
							{
								isContinueOk = true;
								break;
							}
							tryes--;
						}

						if (isContinueOk == false)
						{
							errors += " Didn't get hEventContinue form WMDC \n";
							// Without Continue the merge is abandoned before the registry,
							// database or any file is touched.
							return;
						}
					}
				}
			}
			catch
			{
			}
			#endregion
									
			try
			{
								
				// Read XML directories address from registry
				RegistryKey localRegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
				// Both XML paths must be present under this key; any failure from here on lands in
				// the catch below and is reported through errors.
				RegistryKey wmInitKey = localRegKey.OpenSubKey(@"Software\FenroFen\WorldMateDesktop");
				HHRequestXmlPath = wmInitKey.GetValue("HHRequestXmlPath");
				PCResponseXmlPath = wmInitKey.GetValue("PCResponseXmlPath");
				// The database is expected next to the executable: "...\WMExpenseSync.exe" gives
				// "...\PellaNex.dat". Replace is case-sensitive, so this depends on the exact
				// file name.
				mConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Application.ExecutablePath.Replace("WMExpenseSync.exe","PellaNex.dat") + ";" + "User ID=admin; Password=; ";
				readConn = new OleDbConnection(mConnectionString);

				// This connection stays open for the whole loop and is used only through
				// readCommand; the helpers that write open their own connections.
				readConn.Open();
				readCommand = new OleDbCommand();				
				readCommand.Connection = readConn;

				FixRequestXMLDateTime(HHRequestXmlPath.ToString());
				
				ArrayList ExpensesReportsInArray = ReadExpensesIntoArray(HHRequestXmlPath.ToString());

				for (int i=0;i<ExpensesReportsInArray.Count;i++)
				{
					HHExpenseDS = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)ExpensesReportsInArray[i]);
					// Each dataset from ReadExpensesIntoArray holds exactly one report, so Rows[0]
					// is that report.
					string reportId = HHExpenseDS.Tables["ExpenseReport"].Rows[0]["Id"].ToString();//The same ID from both sides
					string expenseName = HHExpenseDS.Tables["ExpenseReport"].Rows[0]["Name"].ToString();
					
					if (reportId != "")
					{
						readCommand.CommandText="SELECT Path,isDelete,isSync FROM Expenses WHERE ExpenseId=?";
						readCommand.Parameters.Clear();
						readCommand.Parameters.AddWithValue("@ExpenseId", reportId);
						// dr stays open while the report is merged because Path is read from it
						// again when saving. Each branch below closes it before the next
						// ExecuteReader on readCommand.
						dr = readCommand.ExecuteReader();


						if (dr.Read())
						{ 
							// A report already flagged isDelete in the table is skipped; only the
							// reader is closed.
							if (!Convert.ToBoolean(dr["isDelete"]))
							{
								PCExpenseDS = new ExpenseSchemeEntity();
								try 
								{
									PCExpenseDS.ReadXml(dr["Path"].ToString());
								}
								catch (Exception ex)
								{
									errors += "General error in Main: " +  ex.Message + "; ";
									//If cannot access the Path XML file, delete the row from the DB
									// and treat this operation as if it is a new XML_PC file
									if (!Convert.ToBoolean(HHExpenseDS.Tables["ExpenseReport"].Rows[0]["IsDeleted"]))
									{
										// dr is closed here because continue skips the Close
										// further down, and the next report reuses readCommand.
										dr.Close();
										OleDbConnection connD = new OleDbConnection(mConnectionString);
										connD.Open();
										OleDbCommand comD = new OleDbCommand("DELETE FROM Expenses WHERE ExpenseId = ?", connD);
										comD.Parameters.AddWithValue("@ExpenseId", reportId);
										comD.ExecuteNonQuery();
										connD.Close();
										comD.Dispose();
										// The DELETE above removes the Id from the table, so
										// SaveHHExpenseInPCExpense writes a fresh file under a new
										// path instead of reporting a duplicate.
										SetIsModifiedToFalse(HHExpenseDS);
										SaveHHExpenseInPCExpense(HHExpenseDS);
										continue;
									}
								}


								// If the request XML is Deleted then Delete extra attributes in the DB and not 
								// in the PC Expense !!!
								if (Convert.ToBoolean(HHExpenseDS.Tables["ExpenseReport"].Rows[0]["IsDeleted"]))
								{
									// Closing the reader frees readCommand, which
									// MarkIsDeletedInDB reuses; continue also skips the save
									// below, so the desktop file keeps its content.
									dr.Close();
									MarkIsDeletedInDB(HHExpenseDS.Tables["ExpenseReport"].Rows[0]["Id"].ToString());
									continue;
								}
																								
								//An existing Expense report
								int HHVersion = Convert.ToInt32(HHExpenseDS.Tables["ExpenseReport"].Rows[0]["Version"]);
								int PCVersion = Convert.ToInt32(PCExpenseDS.Tables["ExpenseReport"].Rows[0]["Version"]);
								if(HHVersion > PCVersion)
								{
									// Copies all report columns into the desktop row in place,
									// then replaces the report's currency, budget and advance-cash
									// rows.
									ReplaceHHExpenseWithPCExpense(HHExpenseDS.Tables["ExpenseReport"].Rows[0],HHExpenseDS.Tables["ExpenseReport"], PCExpenseDS.Tables["ExpenseReport"].Rows[0]);
									CopyOtherComplexItems(HHExpenseDS.Tables["ExpenseReport"]);
								}
								else if (HHVersion == PCVersion && Convert.ToDateTime(HHExpenseDS.Tables["ExpenseReport"].Rows[0]["UpdateDate"]) > Convert.ToDateTime(PCExpenseDS.Tables["ExpenseReport"].Rows[0]["UpdateDate"]))
								{
									ReplaceHHExpenseWithPCExpense(HHExpenseDS.Tables["ExpenseReport"].Rows[0],HHExpenseDS.Tables["ExpenseReport"], PCExpenseDS.Tables["ExpenseReport"].Rows[0]);
									CopyOtherComplexItems(HHExpenseDS.Tables["ExpenseReport"]);
								}


								// Each handheld item is matched to a desktop item by Id. The loop
								// variable is the static index that the item helpers read.
								for (iHHExpenseItemIndex=0;iHHExpenseItemIndex<HHExpenseDS.Tables["ExpenseItem"].Rows.Count;iHHExpenseItemIndex++)
								{	
									string itemId = HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["Id"].ToString();//The same ID from both sides
									// Select can return several rows; only the first match is used
									// below.
									DR_PC_Arr = PCExpenseDS.ExpenseItem.Select("Id='"+ itemId +"'");

									if (DR_PC_Arr.Length > 0)
									{
										//Replace the PC item if needed! 
										if (Convert.ToBoolean(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["IsDeleted"]))
										{
											// A handheld deletion removes the desktop item from
											// the dataset; no trash row is written here.
											PCExpenseDS.Tables["ExpenseItem"].Rows.Remove(DR_PC_Arr[0]);
										}
										else
										{
											// The same rule as for the report (higher Version, or
											// equal Version and later UpdateDate) decides whether
											// the handheld item replaces the desktop one.
											int HHItemVersion = Convert.ToInt32(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["Version"]);
											int PCItemVersion = Convert.ToInt32(DR_PC_Arr[0]["Version"]);
											if(HHItemVersion > PCItemVersion)
											{
												ReplaceExpenseItemAndSubItems();
											}
											else if (HHItemVersion == PCItemVersion && Convert.ToDateTime(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["UpdateDate"]) > Convert.ToDateTime(DR_PC_Arr[0]["UpdateDate"]))
											{
												ReplaceExpenseItemAndSubItems();
											}
										}
										
									}
									else
									{
										//Check if this is a deleted item
										DataSet DS = CheckIfExistInDB(reportId,itemId);
										// A trash row means the item was deleted on the desktop.
										// It comes back only if the handheld copy is not deleted
										// and is newer, either by Version or, at equal Version, by
										// an UpdateDate later than the trash row's DeletedDate.
										// Example: HH Version 4 against trash Version 3 restores
										// the item; HH 2 against 3 does not.
										if (DS.Tables[0].Rows.Count > 0)
										{
											int HHItemVersion = Convert.ToInt32(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["Version"]);
											int PCItemVersion = Convert.ToInt32(DS.Tables[0].Rows[0]["Version"]);
											if(HHItemVersion > PCItemVersion)
											{
												if (!Convert.ToBoolean(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["IsDeleted"]))
												{
													AddNewExpenseItemAndSubItems();
												}
											}
											else if (HHItemVersion == PCItemVersion && Convert.ToDateTime(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["UpdateDate"]) > Convert.ToDateTime(DS.Tables[0].Rows[0]["DeletedDate"]))
											{
												if (!Convert.ToBoolean(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["IsDeleted"]))
												{
													AddNewExpenseItemAndSubItems();
												}
											}
										}
										else if (!Convert.ToBoolean(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["IsDeleted"]))
										{
											//This is an item that has been written to PC directly to the PellaNex.dat, not to XML (which for some reason was not updated)
											AddNewExpenseItemAndSubItems();
										}

									}
								}

								// The report and all its items are saved with IsModified set to
								// false.
								SetIsModifiedToFalse(PCExpenseDS);
								// Path is read from dr here, which is why the reader is closed
								// only after this save.
								SavePCExpenseDS(dr["Path"].ToString(),PCExpenseDS);
							}

							dr.Close();

						}
						else
						{
							//If 	HH Expense is not deleted
							if (!Convert.ToBoolean(HHExpenseDS.Tables["ExpenseReport"].Rows[0]["IsDeleted"]))
							{
								// A report Id missing from the table is new; a handheld report
								// that arrives already deleted is not saved at all.
								SetIsModifiedToFalse(HHExpenseDS);
								//Brand new Expense report (Save XML_HH into XML_PC)
								SaveHHExpenseInPCExpense(HHExpenseDS);
							}

							dr.Close();
							
						}
					}
					else //HXExpenseDC.ExpenseReport.Id == ""
					{
						//Add errors to class errors list
						errors += " Unexpected Empty Expense ID \n";
					}
									
				}
				

				// Create the PC Response Xml 
				if (CreatePCResponseXmlFile())
				{
					// End is set only when the response file was written.
					SetEvent(hEventEnd);			
				}
				readCommand.Dispose();
				readConn.Close();
			}

			catch (Exception ex)
			{
				errors += "General error in Main: " +  ex.Message + "; ";
			}
			finally
			{
				try
				{
					// If writing the log throws, the catch below skips the restore message, but
					// the inner finally still releases the database objects.
					SendErrorsToLogFile(errors);
					//Restore the WMClient if getting out without finishing the Sync
					System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName("PellaNex");
					// The same WM_USER message is posted again so that PellaNex is restored
					// whether or not the sync finished.
					if (procs.Length>0)
					{
						IntPtr hwndActiveSync = procs[0].MainWindowHandle;
						if (hwndActiveSync.ToInt32 () > 0 ) 
							PostMessage(hwndActiveSync, WM_USER, 0, 0);	
					}
				}
				catch
				{
				}
				finally
				{
					// Closing or disposing a second time after the normal path has no further
					// effect; this also covers exits through the catch.
					if (readCommand != null)
						readCommand.Dispose();
					if (readConn != null)
						readConn.Close();
				}
			}
			// The message box blocks until it is dismissed, so a run with errors stays alive until
			// the user responds.
			if (errors!="")
			{
				MessageBox.Show(errors);
			}
		}


		#region Check if exist in Trash-Can

		/// <summary>
		/// Looks up the desktop trash table for one item of one report and returns the matching
		/// rows in DS.Tables[0]; an empty table means the item is not in the trash. On a query
		/// failure it records an error and returns null. It uses its own connection, so Main's open
		/// dr is not disturbed.
		/// </summary>
		private static DataSet CheckIfExistInDB(string inExpenseID, string inExpenseItemID)
		{
			DataSet DS = new DataSet();
			OleDbConnection Conn = new OleDbConnection(mConnectionString);
			Conn.Open();
			string strSel = "SELECT * FROM ExpenseItemsDeleted " +
				"WHERE ExpenseID = ? AND ExpenseItemID = ?";
			// OLE DB parameters are positional, so the two AddWithValue calls must stay in the
			// order of the ? marks.
			OleDbDataAdapter DA = new OleDbDataAdapter(strSel, Conn);
			DA.SelectCommand.Parameters.AddWithValue("@ExpenseID", inExpenseID);
			DA.SelectCommand.Parameters.AddWithValue("@ExpenseItemID", inExpenseItemID);
			try
			{	
				DA.Fill(DS);
				Conn.Close();
				return DS;
			}

			catch
			{
				Conn.Close();
				errors += "Error in CheckIfExistInDB: Couldn't retrieve deleted expense items details from DB  \n";
				return null;
			}
		}
		#endregion

		#region Replace Node/Delete Node and then Append it to the PC_Expense_XML_DC, per each member



		/// <summary>
		/// Builds a new desktop item from the handheld item at iHHExpenseItemIndex and swaps it in
		/// for DR_PC_Arr[0], keeping the desktop's own key values. The receipt, receipt image and
		/// item currency rows are rebuilt the same way, each only when the desktop already has one.
		/// An exception before the swap at the end leaves PCExpenseDS unchanged and only adds to
		/// errors.
		/// </summary>
		private static void ReplaceExpenseItemAndSubItems()
		{
			string expID = System.String.Empty;
			string expItemID = System.String.Empty;
			string rcptID = System.String.Empty;
			string hhRcptID = System.String.Empty;

			try
			{
				// Desktop keys are kept so the relations inside PCExpenseDS still line up;
				// handheld keys are used only to find the handheld children.
				expID = DR_PC_Arr[0]["ExpenseReport_id"].ToString();
				expItemID = DR_PC_Arr[0]["ExpenseItem_id"].ToString();
				DataRow DR_ExpItem = null;
				DataRow DR_Rcpt = null;
				DataRow DR_RcptImg = null;
				DataRow DR_ItmCrncy = null;
							
				//replace the ExpenseItem
				DR_ExpItem = PCExpenseDS.Tables["ExpenseItem"].NewRow();
				// Copies every column except the last two, which stay on the PC side and are set
				// just below.
				DR_ExpItem = ReplaceHHItemWithPCItem_WithoutIds(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex],HHExpenseDS.Tables["ExpenseItem"],DR_ExpItem);			
				if (DR_ExpItem != null)
				{
					DR_ExpItem["ExpenseItem_id"] = expItemID;
					DR_ExpItem["ExpenseReport_id"] = expID;

					//replace the Rcpt
					DataTable DT_PCRcpt = PCExpenseDS.Tables["ExpenseItem"].ChildRelations["ExpenseItem_Receipt"].ChildTable;
					// Only the first desktop receipt is rebuilt. The handheld item must then have
					// at least one receipt, or the [0] index throws and the whole replacement is
					// abandoned.
					DataRow[] DR_PCRcptArr = DT_PCRcpt.Select("ExpenseItem_id=" + expItemID);
					if (DR_PCRcptArr.Length > 0)
					{
						expItemID = DR_PCRcptArr[0]["ExpenseItem_id"].ToString();
						rcptID = DR_PCRcptArr[0]["Receipt_id"].ToString();

						DataTable DT_HHRcpt = HHExpenseDS.Tables["ExpenseItem"].ChildRelations["ExpenseItem_Receipt"].ChildTable;
						string itemId = HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["ExpenseItem_id"].ToString();//The same ID from both sides
						DataRow[] DR_HHRcptArr = DT_HHRcpt.Select("ExpenseItem_id=" + itemId);

						DR_Rcpt = PCExpenseDS.Tables["Receipt"].NewRow();
						DR_Rcpt = ReplaceHHItemWithPCItem_WithoutIds(DR_HHRcptArr[0],HHExpenseDS.Tables["Receipt"],DR_Rcpt);
						if (DR_Rcpt != null)
						{
							DR_Rcpt["Receipt_id"] = rcptID;
							DR_Rcpt["ExpenseItem_id"] = expItemID;

							//replace the RcptImg
							DataTable DT_PCRcptImg = PCExpenseDS.Tables["Receipt"].ChildRelations["Receipt_ReceiptImage"].ChildTable;
							DataRow[] DR_PCRcptImgArr = DT_PCRcptImg.Select("Receipt_id=" + rcptID);
							if (DR_PCRcptImgArr.Length > 0)
							{
								rcptID = DR_PCRcptImgArr[0]["Receipt_id"].ToString();

								DataTable DT_HHRcptImg = HHExpenseDS.Tables["Receipt"].ChildRelations["Receipt_ReceiptImage"].ChildTable;
								hhRcptID = DR_HHRcptArr[0]["Receipt_id"].ToString();
								DataRow[] DR_HHRcptImgArr = DT_HHRcptImg.Select("Receipt_id=" + hhRcptID);
								DR_RcptImg = PCExpenseDS.Tables["ReceiptImage"].NewRow();
								// The receipt image is copied with every column, then pointed at
								// the desktop receipt key.
								DR_RcptImg = ReplaceHHItemWithPCItem(DR_HHRcptImgArr[0],HHExpenseDS.Tables["ReceiptImage"],DR_RcptImg);
								if (DR_RcptImg != null)
								{
									DR_RcptImg["Receipt_id"] = rcptID;
								}
							}
						}
					}
				
					//replace the ItmCrncy
					DataTable DT_PCItmCrncy = PCExpenseDS.Tables["ExpenseItem"].ChildRelations["ExpenseItem_ItemCurrency"].ChildTable;
					DataRow[] DR_PCItmCrncyArr = DT_PCItmCrncy.Select("ExpenseItem_id=" + expItemID);
					if (DR_PCItmCrncyArr.Length > 0)
					{
						expItemID = DR_PCItmCrncyArr[0]["ExpenseItem_id"].ToString();

						DataTable DT_HHItmCrncy = HHExpenseDS.Tables["ExpenseItem"].ChildRelations["ExpenseItem_ItemCurrency"].ChildTable;
						string itemId = HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["ExpenseItem_id"].ToString();//The same ID from both sides
						DataRow[] DR_HHItmCrncyArr = DT_HHItmCrncy.Select("ExpenseItem_id=" + itemId);
						DR_ItmCrncy = PCExpenseDS.Tables["ItemCurrency"].NewRow();
						// The currency row is also a full copy, then pointed at the desktop item
						// key.
						DR_ItmCrncy = ReplaceHHItemWithPCItem(DR_HHItmCrncyArr[0],HHExpenseDS.Tables["ItemCurrency"],DR_ItmCrncy);
						if (DR_ItmCrncy != null)
						{
							DR_ItmCrncy["ExpenseItem_id"] = expItemID;
						}
					}

					// FINALLY, REPLACE THE ITEM IN THE PC EXPENSE DATASET!!!!!!!!!
					PCExpenseDS.Tables["ExpenseItem"].Rows.Remove(DR_PC_Arr[0]);
					PCExpenseDS.Tables["ExpenseItem"].Rows.Add(DR_ExpItem);
					if (DR_ItmCrncy != null)
						PCExpenseDS.Tables["ItemCurrency"].Rows.Add(DR_ItmCrncy);
					if (DR_Rcpt != null)
						PCExpenseDS.Tables["Receipt"].Rows.Add(DR_Rcpt);
					if (DR_RcptImg != null)
					{
						PCExpenseDS.Tables["ReceiptImage"].Rows.Add(DR_RcptImg);
					}
				}
			}
			catch (Exception ex)
			{
				errors += "Error in ReplaceExpenseItemAndSubItems: " + ex.Message + "\n";
			}

		}

		/// <summary>
		/// Adds the handheld item at iHHExpenseItemIndex to PCExpenseDS as a new item under the
		/// desktop report. The item and receipt keep the key values NewRow gave them, and the
		/// children are pointed at those keys. The handheld item needs a receipt and a currency
		/// row, since both are read at [0]; a receipt image is optional. An exception before the
		/// final adds leaves the desktop dataset unchanged.
		/// </summary>
		private static void AddNewExpenseItemAndSubItems()
		{
			DataRow DR_ExpItem = null;
			DataRow DR_Rcpt = null;
			DataRow DR_RcptImg = null;
			DataRow DR_ItmCrncy = null;

			try
			{
				DR_ExpItem = PCExpenseDS.Tables["ExpenseItem"].NewRow();
				DR_ExpItem = ReplaceHHItemWithPCItem_WithoutIds(HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex],HHExpenseDS.Tables["ExpenseItem"],DR_ExpItem);			
				// Row 0 of the desktop report table is the report this item joins.
				string expReportID = PCExpenseDS.Tables["ExpenseReport"].Rows[0]["ExpenseReport_id"].ToString();
				DR_ExpItem["ExpenseReport_id"] = expReportID;

				string newItemKey = DR_ExpItem["ExpenseItem_id"].ToString();
				if (DR_ExpItem != null)
				{
					// create the Rcpt  and the RcptImg if exsits.
					DataTable DT_HHRcpt = HHExpenseDS.Tables["ExpenseItem"].ChildRelations["ExpenseItem_Receipt"].ChildTable;
					string itemId = HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["ExpenseItem_id"].ToString();//The same ID from both sides
					DataRow[] DR_HHRcptArr = DT_HHRcpt.Select("ExpenseItem_id=" + itemId);
					// The handheld receipt key is used only to find the handheld receipt image.
					string rcptID = DR_HHRcptArr[0]["Receipt_id"].ToString();
					
					DR_Rcpt = PCExpenseDS.Tables["Receipt"].NewRow();
					DR_Rcpt = ReplaceHHItemWithPCItem_WithoutIds(DR_HHRcptArr[0],HHExpenseDS.Tables["Receipt"],DR_Rcpt);
					DR_Rcpt["ExpenseItem_id"] = newItemKey;
					
					if (DR_Rcpt != null)
					{
						DataTable DT_HHRcptImg = HHExpenseDS.Tables["Receipt"].ChildRelations["Receipt_ReceiptImage"].ChildTable;
						DataRow[] DR_HHRcptImgArr = DT_HHRcptImg.Select("Receipt_id=" + rcptID);
						string RcptImg_ID = DR_Rcpt["Receipt_id"].ToString();
						if (DR_HHRcptImgArr.Length > 0)
						{
							DR_RcptImg = PCExpenseDS.Tables["ReceiptImage"].NewRow();
							DR_RcptImg = ReplaceHHItemWithPCItem(DR_HHRcptImgArr[0],HHExpenseDS.Tables["ReceiptImage"],DR_RcptImg);
							DR_RcptImg["Receipt_id"] = RcptImg_ID;
						}
					}


					// This table comes from HHExpenseDS; its row is copied in full and then
					// pointed at the new item key.
					DataTable DT_PCItmCrncy = HHExpenseDS.Tables["ExpenseItem"].ChildRelations["ExpenseItem_ItemCurrency"].ChildTable;
					itemId = HHExpenseDS.Tables["ExpenseItem"].Rows[iHHExpenseItemIndex]["ExpenseItem_id"].ToString();//The same ID from both sides
					DataRow[] DR_PCItmCrncyArr = DT_PCItmCrncy.Select("ExpenseItem_id=" + itemId);
					DR_ItmCrncy = PCExpenseDS.Tables["ItemCurrency"].NewRow();
					DR_ItmCrncy = ReplaceHHItemWithPCItem(DR_PCItmCrncyArr[0],HHExpenseDS.Tables["ItemCurrency"],DR_ItmCrncy);
					DR_ItmCrncy["ExpenseItem_id"] = newItemKey;
				}

				//finally, Add the row
				PCExpenseDS.Tables["ExpenseItem"].Rows.Add(DR_ExpItem);
				PCExpenseDS.Tables["ItemCurrency"].Rows.Add(DR_ItmCrncy);
				PCExpenseDS.Tables["Receipt"].Rows.Add(DR_Rcpt);
				if (DR_RcptImg != null)
				{
					PCExpenseDS.Tables["ReceiptImage"].Rows.Add(DR_RcptImg);
				}
			}
			catch (Exception ex)
			{
				errors += "Error in AddNewExpenseItemAndSubItems: " + ex.Message + "\n";
			}
		}	
		#endregion

		#region read/write to DB/XML
		/// <summary>
		/// Loads the request file and turns each ExpenseSchemeEntity/ExpenseReport element into its
		/// own typed dataset by wrapping that element's content in a fresh root, so each dataset in
		/// the list has its report at Rows[0]. Only content inside the report element is kept. On
		/// failure it records the error and returns the reports parsed so far, possibly none.
		/// </summary>
		private static ArrayList ReadExpensesIntoArray(string inXMLPath)
		{
			ArrayList ExpensesReportsInArray = new ArrayList();

			try
			{
				XmlDocument doc = new XmlDocument( );

				doc.Load(inXMLPath);
				sXmlDescriptionForLogFile += System.Environment.NewLine + "HHRequestXml Details:" + System.Environment.NewLine + doc.InnerXml;

				XmlNodeList nodeList = doc.SelectNodes("ExpenseSchemeEntity/ExpenseReport");	
				foreach (XmlNode node in nodeList)
				{
					string strFile = @"<?xml version=""1.0"" standalone=""yes""?><ExpenseSchemeEntity><ExpenseReport>" ;
					strFile += node.InnerXml + "</ExpenseReport></ExpenseSchemeEntity>";
					byte[] byteArray = Encoding.UTF8.GetBytes(strFile);
					MemoryStream stream = new MemoryStream( byteArray );
					ExpenseSchemeToEntity.ExpenseSchemeEntity tempDS = new ExpenseSchemeEntity();
					tempDS.ReadXml(stream);
					ExpensesReportsInArray.Add(tempDS);
				}
			}
			catch (Exception ex)
			{
				errors = "Error in ReadExpensesIntoArray: " + ex.Message + " ;";
			}

			return ExpensesReportsInArray;
			
		}

		/// <summary>
		/// Saves a handheld report as a new desktop file plus a table row, unless its Id is already
		/// in the table, in which case it only records an error.
		/// </summary>
		private static void SaveHHExpenseInPCExpense(ExpenseSchemeToEntity.ExpenseSchemeEntity inHHExpenseDC)
		{
			OleDbConnection Conn = new OleDbConnection(mConnectionString);
			Conn.Open();
			OleDbCommand Comm = new OleDbCommand();
			Comm.Connection = Conn;
			Comm.CommandText="SELECT ExpenseId FROM Expenses WHERE ExpenseId = ?";
			Comm.Parameters.AddWithValue("@ExpenseId", inHHExpenseDC.ExpenseReport.Rows[0]["Id"].ToString());
			object resID = Comm.ExecuteScalar();

			if (resID == null) //Saving a brand new Trip Report
			{
				#region Brand new file

				//Only if exist (path lost? no transactoins yet?)
				DirectoryInfo directoryInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
				if (!directoryInfo.Exists)
				{
					directoryInfo.Create();
				}
				
				// New files go to Documents\My Expense Reports\<name>.wme.
				string directoryPath = directoryInfo.FullName + Path.DirectorySeparatorChar + strMyExpenses + Path.DirectorySeparatorChar;
				if (!Directory.Exists(directoryPath))
					Directory.CreateDirectory(directoryPath);
				
				string sName = inHHExpenseDC.ExpenseReport.Rows[0]["Name"].ToString(); 
				// Each of the nine characters Windows forbids in file names becomes '_', so a name
				// a/b:c is saved as a_b_c.wme.
				sName = sName.Replace(@"\", "_");
				sName = sName.Replace(@"/", "_");
				sName = sName.Replace(@":", "_");
				sName = sName.Replace(@"*", "_");
				sName = sName.Replace(@"?", "_");
				sName = sName.Replace(@"""", "_");
				sName = sName.Replace(@"<", "_");
				sName = sName.Replace(@">", "_");
				sName = sName.Replace(@"|", "_");

				//Do not let an existing file Name, add i"
				Comm.CommandText="SELECT ExpenseId FROM Expenses WHERE Path = ? AND isDelete=false";
				Comm.Parameters.Clear();
				Comm.Parameters.AddWithValue("@Path", directoryPath + sName + ".wme");
				resID = Comm.ExecuteScalar();
				int i = 2;
				string tempName = sName;
				string tempForRow = inHHExpenseDC.ExpenseReport.Rows[0]["Name"].ToString();
				// While a live row already uses the path, a counter starting at 2 is appended to
				// both the file name and the report's Name. With Trip.wme taken the result is
				// Trip(2).wme and Name Trip(2), then Trip(3), and so on. Rows flagged isDelete do
				// not block a name.
				while (resID != null)
				{
					inHHExpenseDC.ExpenseReport.Rows[0]["Name"] = tempForRow + "(" + Convert.ToString(i) + ")";
					sName = tempName + "(" + Convert.ToString(i) + ")";
					Comm.CommandText="SELECT ExpenseId FROM Expenses WHERE Path = ? AND isDelete=false";
					Comm.Parameters.Clear();
					Comm.Parameters.AddWithValue("@Path", directoryPath + sName + ".wme");
					resID = Comm.ExecuteScalar();
					i++;
				}							
				directoryPath += sName + ".wme"; 
				OleDbConnection connT = new OleDbConnection(mConnectionString);

				connT.Open();
				// isSync is true, so CreatePCResponseXmlFile includes this report in the response.
				string strInsert = "INSERT INTO Expenses(ExpenseId, isSync, Path, LastDateTime) VALUES(?, true, ?, ?)";
				OleDbCommand comT = new OleDbCommand(strInsert, connT);
				comT.Parameters.AddWithValue("@ExpenseId", inHHExpenseDC.ExpenseReport.Rows[0]["Id"].ToString());
				comT.Parameters.AddWithValue("@Path", directoryPath);
				comT.Parameters.AddWithValue("@LastDateTime", System.DateTime.Now.ToString());
				comT.ExecuteNonQuery();
				connT.Close();
				comT.Dispose();

				//save the XML file../
				inHHExpenseDC.WriteXml(directoryPath);
				#endregion
			}
			else
			{
				errors += "Error Main: " + inHHExpenseDC.ExpenseReport.Rows[0]["Name"] + " - NEW Trip ID already exist in DB ;";
			}

			Conn.Close();
			Comm.Dispose();
		}


		/// <summary>
		/// Copies values by column position into inNewDR, for as many columns as the handheld table
		/// has, and returns it; the two tables must share column order. Any failure, such as a
		/// value the target column rejects, returns null.
		/// </summary>
		private static DataRow ReplaceHHItemWithPCItem(DataRow inHHExpenseItemRow, DataTable inHHExpenseItemTable, DataRow inNewDR)
		{
			try 
			{
				for (int i = 0; i < inHHExpenseItemTable.Columns.Count; i++)
				{
					inNewDR[i] = inHHExpenseItemRow[i];
				}
				return inNewDR;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Same copy, but it stops two columns early. With 10 handheld columns, positions 0 to 7
		/// are copied, and 8 and 9 keep whatever inNewDR already held.
		/// </summary>
		private static DataRow ReplaceHHItemWithPCItem_WithoutIds(DataRow inHHExpenseItemRow, DataTable inHHExpenseItemTable, DataRow inNewDR)
			//Withut the last 2 columns which are to be maintained on the PC side exclusively !
		{
			try 
			{
				for (int i = 0; i < (inHHExpenseItemTable.Columns.Count - 2); i++)
				{
					inNewDR[i] = inHHExpenseItemRow[i];
				}
				return inNewDR;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Overwrites the desktop report row in place, column by column. Unlike the row builders it
		/// returns nothing and reports failure through errors.
		/// </summary>
		private static void ReplaceHHExpenseWithPCExpense(DataRow inHHExpenseItemRow, DataTable inHHExpenseItemTable, DataRow inPCExpenseItemRow)
		{
			try 
			{
				for (int i = 0; i < inHHExpenseItemTable.Columns.Count; i++)
				{
					inPCExpenseItemRow[i] = inHHExpenseItemRow[i];
				}
			}
			catch (Exception ex)
			{
				errors = "Error in ReplaceHHExpenseWithPCExpense: " + ex.Message + " ;";
			}
		}

		/// <summary>
		/// Appends a copy of every row of inHHCurrencyTable to inDTNewTable by column position. On
		/// an exception it stops silently, and rows already added stay.
		/// </summary>
		private static void ReplaceCurrencyData(DataTable inHHCurrencyTable, DataTable inDTNewTable)
		{
			try 
			{
				for (int j = 0 ; j < inHHCurrencyTable.Rows.Count; j++)
				{
					DataRow dr = inDTNewTable.NewRow();
					for (int i = 0; i < inHHCurrencyTable.Columns.Count; i++)
					{
						dr[i] = inHHCurrencyTable.Rows[j][i];
					}
					inDTNewTable.Rows.Add(dr);
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// For the report-level child tables ReportCurrency, Budget and AdvancedCash, replaces the
		/// first matching desktop row with a full copy of the handheld row. Rows are matched on the
		/// handheld ExpenseReport_id, taken to be equal on both sides. A missing desktop row
		/// records an error and leaves that table alone; an exception stops the remaining tables.
		/// </summary>
		private static void CopyOtherComplexItems(DataTable inHHExpenseReportTable)
		{
			string expReportId = inHHExpenseReportTable.Rows[0]["ExpenseReport_id"].ToString();
			string CurrentExpenseReportID = System.String.Empty;
			DataRow DRBdgt = null;
			DataRow DRAvncCsh = null;
			DataRow DRRptCrncy = null;
            
			try 
			{
				//ReportCurrency
				DataTable DT_PCRptCrncy = PCExpenseDS.Tables["ExpenseReport"].ChildRelations["ExpenseReport_ReportCurrency"].ChildTable;
				DataRow[] DR_PCRptCrncyArr = DT_PCRptCrncy.Select("ExpenseReport_id=" + expReportId);
				if (DR_PCRptCrncyArr.Length > 0)
				{
						
					DataTable DT_HHRptCrncy = HHExpenseDS.Tables["ExpenseReport"].ChildRelations["ExpenseReport_ReportCurrency"].ChildTable;
					CurrentExpenseReportID = HHExpenseDS.Tables["ExpenseReport"].Rows[0]["ExpenseReport_id"].ToString();//The same ID from both sides
					DataRow[] DR_HHRptCrncyArr = DT_HHRptCrncy.Select("ExpenseReport_id=" + CurrentExpenseReportID);
					DRRptCrncy = PCExpenseDS.Tables["ReportCurrency"].NewRow();
					DRRptCrncy = ReplaceHHItemWithPCItem(DR_HHRptCrncyArr[0],HHExpenseDS.Tables["ReportCurrency"],DRRptCrncy);

                    //replace
					PCExpenseDS.Tables["ReportCurrency"].Rows.Remove(DR_PCRptCrncyArr[0]);
					PCExpenseDS.Tables["ReportCurrency"].Rows.Add(DRRptCrncy);
				}
				else
				{
					errors = "Error in CopyOtherComplexItems: Can't find any Report Currency Node !!! ;";
				}

				//Budget
				DataTable DT_PCBdgt = PCExpenseDS.Tables["ExpenseReport"].ChildRelations["ExpenseReport_Budget"].ChildTable;
				DataRow[] DR_PCBdgtArr = DT_PCBdgt.Select("ExpenseReport_id=" + expReportId);
				if (DR_PCBdgtArr.Length > 0)
				{
					DataTable DT_HHBdgt = HHExpenseDS.Tables["ExpenseReport"].ChildRelations["ExpenseReport_Budget"].ChildTable;
					CurrentExpenseReportID = HHExpenseDS.Tables["ExpenseReport"].Rows[0]["ExpenseReport_id"].ToString();//The same ID from both sides
					DataRow[] DR_HHBdgtArr = DT_HHBdgt.Select("ExpenseReport_id=" + CurrentExpenseReportID);
					DRBdgt = PCExpenseDS.Tables["Budget"].NewRow();
					DRBdgt = ReplaceHHItemWithPCItem(DR_HHBdgtArr[0],HHExpenseDS.Tables["Budget"],DRBdgt);

					//replace
					PCExpenseDS.Tables["Budget"].Rows.Remove(DR_PCBdgtArr[0]);
					PCExpenseDS.Tables["Budget"].Rows.Add(DRBdgt);
				}
				else
				{
					errors = "Error in CopyOtherComplexItems: Can't find any Budget Node !!! ;";
				}

				//ACash
				DataTable DT_PCAdvCash = PCExpenseDS.Tables["ExpenseReport"].ChildRelations["ExpenseReport_AdvancedCash"].ChildTable;
				DataRow[] DR_PCAdvCashArr = DT_PCAdvCash.Select("ExpenseReport_id=" + expReportId);
				if (DR_PCAdvCashArr.Length > 0)
				{
					DataTable DT_HHAdvCash = HHExpenseDS.Tables["ExpenseReport"].ChildRelations["ExpenseReport_AdvancedCash"].ChildTable;
					CurrentExpenseReportID = HHExpenseDS.Tables["ExpenseReport"].Rows[0]["ExpenseReport_id"].ToString();//The same ID from both sides
					DataRow[] DR_HHAdvCashArr = DT_HHAdvCash.Select("ExpenseReport_id=" + CurrentExpenseReportID);
					DRAvncCsh = PCExpenseDS.Tables["AdvancedCash"].NewRow();
					DRAvncCsh = ReplaceHHItemWithPCItem(DR_HHAdvCashArr[0],HHExpenseDS.Tables["AdvancedCash"],DRAvncCsh);

                    //replace
					PCExpenseDS.Tables["AdvancedCash"].Rows.Remove(DR_PCAdvCashArr[0]);
					PCExpenseDS.Tables["AdvancedCash"].Rows.Add(DRAvncCsh);
				}
				else
				{
					errors = "Error in CopyOtherComplexItems: Can't find any AdvancedCash Node !!! ;";
				}
			}
			catch (Exception ex)
			{
				errors = "Error in CopyOtherComplexItems: " + ex.Message + " ;";
			}
		}
		/// <summary>
		/// Overwrites the file at Path with the whole dataset.
		/// </summary>
		private static void SavePCExpenseDS(String Path, ExpenseSchemeToEntity.ExpenseSchemeEntity inPCExpenseDS)
		{
			inPCExpenseDS.WriteXml(Path);
		}
		/// <summary>
		/// Sets IsModified to "false" on report row 0 and on every row of the ExpenseItem child
		/// table.
		/// </summary>
		private static void SetIsModifiedToFalse(ExpenseSchemeToEntity.ExpenseSchemeEntity inPCExpenseDS)
		{
			inPCExpenseDS.ExpenseReport.Rows[0]["IsModified"] = "false";
			DataTable DT_PCRptItem = inPCExpenseDS.Tables["ExpenseReport"].ChildRelations["ExpenseReport_ExpenseItem"].ChildTable;
			foreach(DataRow item in DT_PCRptItem.Rows)
			{
				item["IsModified"] = "false";
			}
		}
		/// <summary>
		/// Flags the report deleted in the table only if its row is synced; the file itself is
		/// kept. It reuses readCommand, so Main must close dr first, and the update runs on a
		/// second connection while drDB is still open on the first.
		/// </summary>
		private static void MarkIsDeletedInDB(string ExpenseID)
		{
			readCommand.CommandText="SELECT ExpenseId,Path FROM Expenses WHERE ExpenseId = ? AND isSync = true";
			readCommand.Parameters.Clear();
			readCommand.Parameters.AddWithValue("@ExpenseId", ExpenseID);
			OleDbDataReader drDB = readCommand.ExecuteReader();
			if (drDB.Read())
			{
				OleDbConnection connT = new OleDbConnection(mConnectionString);
				connT.Open();
				OleDbCommand comT = new OleDbCommand("UPDATE Expenses SET isDelete=true WHERE ExpenseId = ? AND isSync = true", connT);
				comT.Parameters.AddWithValue("@ExpenseId", ExpenseID);
				comT.ExecuteNonQuery();
				connT.Close();
				comT.Dispose();
			}
			drDB.Close();
		}
		#endregion

		#region Create PCResponse XML-END
		
		/// <summary>
		/// Builds the response by joining the root content of every file whose row is synced and
		/// not deleted, inside one &lt;Expenses&gt; root. Files that cannot be loaded are skipped
		/// without an error. The text is then read into a typed dataset and written out, so the
		/// response file has the dataset's layout. Each stage returns false with its own message;
		/// true means the file was written.
		/// </summary>
		private static bool CreatePCResponseXmlFile()
		{
			try 
			{
				#region build string from all Expeenses current XMLPath in DB

				OleDbConnection Conn = new OleDbConnection(mConnectionString);
				OleDbCommand readComm = new OleDbCommand();
				readComm.Connection = Conn;
				Conn.Open();
				readComm.CommandText="SELECT Path FROM Expenses WHERE isSync = true AND isDelete = false";
				OleDbDataReader dataReader = readComm.ExecuteReader();
				string strXMLData = @"<?xml version=""1.0"" standalone=""yes""?><Expenses>";
				while(dataReader.Read())
				{
					XmlDocument doc = new XmlDocument( );
					try 
					{
						doc.Load(dataReader["Path"].ToString());
						XmlNodeList nodeList = doc.SelectNodes("ExpenseSchemeEntity");	

						foreach (XmlNode node in nodeList)
						{
							strXMLData += node.InnerXml;
						}
					}
					catch 
					{
					}
				}
				dataReader.Close();
				Conn.Close();
				readComm.Dispose();
				strXMLData += "</Expenses>";
				
				
				#endregion

				#region Create PCResponse File

				//Create the PCResponse.XML
				MemoryStream tempStream = null;
				try 
				{
					byte[] byteArray = Encoding.UTF8.GetBytes(strXMLData);
					tempStream = new MemoryStream( byteArray );
				}
				catch (Exception ex)
				{
					errors += "Error creating CreatePCResponseXmlFile(Inner1): " + ex.Message + " ; ";
					return false;
				}
				ExpenseSchemeToEntity.ExpenseSchemeEntity tempDocument = new ExpenseSchemeEntity();
				try 
				{
					tempDocument.ReadXml(tempStream);
				}
				catch (Exception ex)
				{
					errors += "Error creating CreatePCResponseXmlFile(Inner2): " + ex.Message + " ; ";
					return false;
				}
				try 
				{
					tempDocument.WriteXml(PCResponseXmlPath.ToString());
				}
				catch (Exception ex)
				{
					errors += "Error creating CreatePCResponseXmlFile(Inner3): " + ex.Message + " ; ";
					return false;
				}
				// The response text goes into the log only when the file was written.
				sXmlDescriptionForLogFile += System.Environment.NewLine + "PCResponseXml Details:" + System.Environment.NewLine + strXMLData;
				return true;

				#endregion

			}
			catch (Exception ex)
			{
				errors += "Error creating CreatePCResponseXmlFile: " + ex.Message + " ; ";
				return false;
			}
		
		}
		#endregion

		/// <summary>
		/// Writes one log entry next to the executable: a timestamp header, then the errors or a
		/// success line, then the collected XML text. Exceptions are rethrown to the caller.
		/// </summary>
		private static void SendErrorsToLogFile(string errorsReport)
		{
			StreamWriter sw;
			FileStream fs;
			FileInfo f = new FileInfo(Application.ExecutablePath);
			string fOut = f.DirectoryName + "\\SyncErrorLog_Expense.log";
			FileInfo fResult = new FileInfo(fOut);
			try
			{
				//If file doesn't exist, create it
				if (!fResult.Exists) 
					fs = new FileStream(fOut,FileMode.Create);
				else //Check file size
				{
					// A log over 200000 bytes is emptied before writing: a 250000-byte log starts
					// over with this entry, while a 150000-byte log is appended to.
					if (fResult.Length > 200000)
						fs =  new FileStream(fOut, FileMode.Truncate);
				else
				fs = new FileStream(fOut, FileMode.Append);
				}

				string strHead = " ----------------------- DATE ";
				strHead = strHead + DateTime.Now.ToLongDateString() + " ";
				strHead += DateTime.Now.ToLongTimeString();
				strHead += "----------------------- ";
				sw = new StreamWriter(fs);
				sw.WriteLine(strHead);
				if (errorsReport == String.Empty)
				{
					strHead = "Successful Expense Synchronization !!!"; 
				}
				else
				{
					strHead = errorsReport; 
				}
				strHead += sXmlDescriptionForLogFile;
				sw.WriteLine(strHead);
				strHead = " ";
				sw.WriteLine(strHead);
				sw.Flush();
				sw.Close();
				fs.Close();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
