/*
 * Runs one synchronization pass between itineraries coming from a handheld device and trip files
 * on the PC, with no visible window, because Main does all the work from the static entry point.
 * It coordinates with a separately running handheld manager through three named kernel events and
 * a WM_USER message, then reads the incoming and outgoing XML file paths from the current user's
 * registry. Incoming trips are parsed by ReadItinerariesIntoArray and completed against lookup
 * tables by EditTrip. Each one then marks a stored trip deleted, overwrites an older trip file, or
 * becomes a new file plus a Trips row, after CreateBackUpFile has copied the existing trips.
 * CreatePCToHHXmlFile merges every synced, non-deleted trip into the outgoing file, and
 * SendErrorsToLogFile records the accumulated errors and XML dumps. The static connection, command
 * and reader are shared by Main and CreateBackUpFile, so the connection must be open before the
 * backup runs.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Collections;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using PellaNex.Fenrofen.BussinessEntity.XMLSchema;
using System.Diagnostics;
using System.Resources;

namespace PellaNexSync
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		//read from file
		private const int WM_USER = 0x0400;
		/// <summary>
		/// Connection opened in Main once the incoming path is known. It stays open for the whole
		/// pass and is closed in Main's final finally block.
		/// </summary>
		private static OleDbConnection readConn;
		/// <summary>
		/// Command reused for every Main query and by CreateBackUpFile. SetCommandText clears its
		/// parameters before each reuse.
		/// </summary>
		private static OleDbCommand readCommand;
		/// <summary>
		/// Shared reader. It must be closed before readCommand runs another query on the same
		/// connection, which is why each branch in Main closes it before the next execute.
		/// </summary>
		private static OleDbDataReader dr;
		/// <summary>
		/// Jet OLE DB connection string built in Main. EditTrip and CreatePCToHHXmlFile open their
		/// own connections with it, so it must be set before either is called.
		/// </summary>
		private static string mConnectionString = string.Empty;
		/// <summary>
		/// Registry value holding the incoming file path, kept as the object GetValue returns. It
		/// is null when the value is absent, which sends Main to the "Device trips not found"
		/// branch.
		/// </summary>
		private static object hHToPCXmlPath;
		/// <summary>
		/// Registry value holding the path the outgoing file is written to. When it is null, no
		/// outgoing file is written and the end event is never set.
		/// </summary>
		private static object pCToHHXmlPath;
		/// <summary>
		/// Error text accumulated across the whole run by every method. An empty string at the end
		/// makes SendErrorsToLogFile log a success line instead.
		/// </summary>
		private static string errors = string.Empty;
			/// <summary>
			/// XML dumps appended by ReadItinerariesIntoArray (incoming) and CreatePCToHHXmlFile
			/// (outgoing). They are written after the error text in the log.
			/// </summary>
			private static string sXmlDescriptionForLogFile = string.Empty;



		#region External events, SetEvent and PostMessage 
		/// <summary>
		/// Win32 imports used to talk to the handheld manager: named events for start, continue and
		/// end, plus a posted window message to wake it.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset,bool initialState, string name); 
		[DllImport("kernel32.dll")] 
		private static extern bool SetEvent(IntPtr hEvent); 
		[DllImport("user32.dll")] 
		private static extern bool PostMessage(IntPtr hwnd, int wMsg, int wParam, int lParam); 
		/// <summary>
		/// WaitForSingleObject returns 0 when the handle was signaled before the timeout, so only
		/// that value counts as ready.
		/// </summary>
		const int WAIT_OBJECT_0 = (0);[DllImport("kernel32")] 
		private static extern int WaitForSingleObject(IntPtr hHandle, int dwMilliseconds); 
		/// <summary>
		/// Manual-reset event that Main signals at the very start of the pass.
		/// </summary>
		static IntPtr hEventStart; 
		/// <summary>
		/// Event the handheld manager is expected to set when it is ready. Main polls it for up to
		/// 30 seconds.
		/// </summary>
		static IntPtr hEventContinue; 
		/// <summary>
		/// Event set only after the outgoing file has been written successfully, which tells the
		/// other side the pass is complete.
		/// </summary>
		static IntPtr hEventEnd; 
		#endregion		

		/// <summary>
		/// Designer container; Dispose releases it when it was created.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Main never constructs this form or runs a message loop, so this constructor and the
		/// designer code are not on the sync path.
		/// </summary>
		public Form1()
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
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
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
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(104, 0);
			this.Name = "Form1";
			this.Text = "Form1";
		}
		#endregion
		/// <summary>
		/// Set from CreatePCToHHXmlFile's result and used to decide whether the end event is
		/// signaled.
		/// </summary>
		static bool mAppIsDone = false;

        /// <summary>
        /// Resource manager supplying the localized folder name under My Documents where new trip
        /// files and backups go.
        /// </summary>
        static ResourceManager rm = PellaNexSync.General.GlobalFunctions.GetResourceFile();
 
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static unsafe void Main()
		{
			// Any exception in the pass is recorded in errors by the catch below. The finally
			// block still writes the log, wakes the manager window and closes the shared
			// connection, including after the early return on a wait timeout.
			try
			{
				/////////////////////////////
				// Create events for the
				// sync process
				/////////////////////////////
				// Create unique, application-defined names 
				hEventStart = CreateEvent(IntPtr.Zero, true, false, "WMDT_Sync_Start"); 
				// All three events are created manual-reset and initially nonsignaled. Because
				// they are named, another process creating or opening the same name shares the
				// same kernel object.
				hEventContinue = CreateEvent(IntPtr.Zero, true, false, "WMDT_Sync_Continue"); 
				hEventEnd = CreateEvent(IntPtr.Zero, true, false, "WMDT_Sync_End");

				// Send the HH manager the Start signal 
				SetEvent(hEventStart);
				
				// Multiple instances of PellaNex may not work well 
				// together. However, if you run processes in mutliple 
				// user sessions, the MainWindowHandle will be listed 
				// for each process even if no UI is visible.For clarity 
				// this example will take the first process found.
				Process[] localByName = System.Diagnostics.Process.GetProcessesByName("PellaNex"); 
  
				// With no PellaNex process or no main window, the wait is skipped and the sync
				// goes ahead on its own.
				if (localByName.Length > 0) 
				{ 
					// When several processes share the name, only the first one returned is
					// contacted.
					IntPtr hWnd = localByName[0].MainWindowHandle; 
					// A zero handle means the process has no main window, so the message and the
					// wait are both skipped.
					if(hWnd.ToInt32() > 0) 
					{ 
						// Wake the HH manager so it knows there work to do now
						PostMessage(hWnd, WM_USER,0,0); 

						// Wait for the HH manager to signal it's ready before continuing
						bool bReady = false; 
						// 30 polls with a 1000 ms timeout each gives the manager up to about 30
						// seconds to set the continue event.
						int waitLoopCounter = 30;
						while(waitLoopCounter > 0) 
						{
							// Blocks for up to one second per poll. Any return other than
							// WAIT_OBJECT_0, such as a timeout, just uses up one attempt.
							int nRet = WaitForSingleObject(hEventContinue,1000);
							if(WAIT_OBJECT_0 == nRet)
							{
								bReady = true;
								break;
							}
							waitLoopCounter--;
						}
						// Without the ready signal the whole sync is abandoned; the return still
						// passes through the finally block, so this error reaches the log file.
						if (!bReady)
						{
							errors += " Didn't get hEventContinue form WMDC \n"; 
							return;
						}
					}
				}

				// Both file paths come from the current user's hive. If the subkey is missing,
				// wmRegKey is null, the GetValue call throws, and the outer catch records it.
				RegistryKey rk = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
				RegistryKey wmRegKey = rk.OpenSubKey(@"Software\FenroFen\WorldMateDesktop");
				hHToPCXmlPath = wmRegKey.GetValue("HHToPCXmlPath");
				pCToHHXmlPath = wmRegKey.GetValue("PCToHHXmlPath");

				if(hHToPCXmlPath != null) //file found
				{
					// The database sits next to the executable. "Sync.exe" in its path is replaced
					// by ".dat", so a program at ...\PellaNexSync.exe opens ...\PellaNex.dat.
					// Replace is case-sensitive.
					mConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + 
                        System.Windows.Forms.Application.ExecutablePath.Replace("Sync.exe", ".dat") + 
						"; User ID=admin; Password=; ";
					// This connection serves Main's lookups and CreateBackUpFile, which relies on
					// readCommand already being attached to it.
					readConn = new OleDbConnection(mConnectionString);
					readConn.Open();
					readCommand = new OleDbCommand();
					readCommand.Connection = readConn;
					// The backup is taken before any incoming trip can overwrite or mark an
					// existing trip file.
					CreateBackUpFile();

					ArrayList arrItins = new ArrayList();
					// The method returns the itineraries parsed before any failure, and an empty
					// list when the file cannot be loaded, so the loop below may run zero times.
					arrItins = ReadItinerariesIntoArray(hHToPCXmlPath.ToString());

					for(int i = 0; i < arrItins.Count; i++)
					{
						//For each itinerary (trip)
						Itinerary itin = new Itinerary();
						// Each list entry is a typed Itinerary whose Trip table holds the single
						// trip row built in ReadItinerariesIntoArray.
						itin = (Itinerary)arrItins[i];
						
						//____________________________1
						//get the trip properties
						string TripId = ((DataRow)itin.Trip[0])["TripId"].ToString();
						string TripName = ((DataRow)itin.Trip[0])["TripName"].ToString();
						// A trip with no name is skipped without recording any error.
						if(TripName == "") //no permanent key
						{
							continue;
						}

						// The name "Deleted" is the marker for a trip removed on the handheld.
						if(TripName == "Deleted")
						{
							if(TripId != "")
							{
								// Only a trip already marked as synced is eligible for deletion.
								// Unknown or unsynced IDs are left untouched.
								SetCommandText(readCommand, "SELECT TripId,Path FROM Trips" +
									" WHERE TripId = ? AND isSync = true",
									itin.Trip.Rows[0]["TripId"].ToString());

								dr = readCommand.ExecuteReader();
								if(dr.Read()) //delete the file
								{
									// The update uses a separate connection while dr is still open
									// on readConn. The row is only flagged isDelete; the trip file
									// itself is left on disk.
									OleDbConnection writeConn = new OleDbConnection (mConnectionString);
									writeConn.Open();
									OleDbCommand writeCommand = new OleDbCommand
										(@"UPDATE Trips SET isDelete=true " +
										@"WHERE TripId = ? AND isSync = true",writeConn);
									writeCommand.Parameters.AddWithValue("?", itin.Trip.Rows[0]["TripId"].ToString());
									writeCommand.ExecuteNonQuery();
									writeConn.Close();
									writeCommand.Dispose();
								}
								dr.Close();
							}
							else
							{
								errors += " Unexpected Empty Trip ID \n";
								continue;
							}
						}
						else //not deleted
						{
							// Existing trips are updated only when the incoming copy is newer;
							// unknown IDs create new trips.
							if(TripId != "")
							{
								//Compare if HH version is more 	recent than PC version
								SetCommandText(readCommand, "SELECT Path,isDelete,isSync FROM Trips WHERE TripId=?",
									TripId);

								dr = readCommand.ExecuteReader();
								// A row for this ID means a trip file is already registered on the
								// PC.
								if (dr.Read()) //file exists
								{
									// A trip already marked deleted on the PC ignores the incoming
									// version entirely.
									if(!Convert.ToBoolean	(dr["isDelete"]))
									{
										bool IsFileCorrupted = false;
										Itinerary it = new Itinerary();
										try
										{
											// The stored file is reloaded only to read its
											// TripLastUpdateDate. If the load fails, the file
											// counts as corrupted and gets overwritten.
											it.ReadXml(dr["Path"].ToString());
										}
										catch
										{
											IsFileCorrupted = true;
										}

										// The || short-circuits, so the stored copy's row is never
										// read when its file failed to load. For example, an
										// incoming date one hour later than the stored one causes
										// a rewrite, and an equal date leaves the file alone.
										if(IsFileCorrupted ||
											Convert.ToDateTime(itin.Trip.Rows[0]["TripLastUpdateDate"]) >
											Convert.ToDateTime(it.Trip.Rows[0]["TripLastUpdateDate"]))
										{
											//edit the file
											itin = EditTrip(itin);
											//write the file to the folder
											if (itin == null)
											{
												// A null from EditTrip ends the loop, so the
												// remaining itineraries in this pass are not
												// processed. Its reason is already in errors.
												break;
											}

											// The completed itinerary replaces the file at the
											// path already registered for this trip.
											itin.WriteXml(dr["Path"].ToString());
										}
									}

									dr.Close();
								}
									// create a new file
								else //file doesn't exist
								{
									// The reader is closed before readCommand is reused below,
									// because the connection cannot run a new query while the
									// reader is open.
									dr.Close();
									//edit the file
									itin = EditTrip(itin);
									//write the file to the folder
									if (itin == null)
									{
										// As above, a failed EditTrip stops processing of all the
										// remaining itineraries.
										break;
									}

									SetCommandText(readCommand, "SELECT TripId FROM " +
										"  Trips WHERE TripId = ? ",
										itin.Trip.Rows[0]["TripId"].ToString());
									// ExecuteScalar returns null when no row matches, which is the
									// only case in which a new trip file and row are created.
									object result = readCommand.ExecuteScalar();

									if(result == null)
									{
										// New trip files are placed in a localized subfolder of
										// the user's Documents folder. Both levels are created on
										// demand.
										DirectoryInfo myItinDirectory =
											new DirectoryInfo(
                                            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));

										if(!myItinDirectory.Exists)
										{
											myItinDirectory.Create();
										}

									
										string path = myItinDirectory.FullName + Path.DirectorySeparatorChar +
											rm.GetString("strMyItineraries") + Path.DirectorySeparatorChar;

										if(!Directory.Exists(path))
										{
											Directory.CreateDirectory(path);
										}


									//make sure you don't overwrite a different file
										// that has the same name (if so, change it)
										string FileName = 
											itin.Trip.Rows[0]["TripName"].ToString();

										// replace the name forbidden characters 
										FileName = FileName.Replace("\\", "_");
										// Characters not allowed in Windows file names become
										// underscores, so a trip named "A/B:C" is saved as
										// "A_B_C.wmi".
										FileName = FileName.Replace("/", "_");
										FileName = FileName.Replace(":", "_");
										FileName = FileName.Replace("*", "_");
										FileName = FileName.Replace("?", "_");
										FileName = FileName.Replace("\"", "_");
										FileName = FileName.Replace("<", "_");
										FileName = FileName.Replace(">", "_");
										FileName = FileName.Replace("|", "_");

										// Looks for a non-deleted trip already registered at the
										// candidate path. Paths of deleted trips may be reused.
										SetCommandText(readCommand, "SELECT TripId FROM " +
											"  Trips WHERE Path = ? AND isDelete=false",
											path + FileName + ".wmi");
										result = readCommand.ExecuteScalar();

										// The suffix counter starts at 2, so the first collision
										// produces "name(2)", the next "name(3)", and so on.
										int i2 = 2; //for filename(i)
										string sFileName = FileName;
										string sTripName = itin.Trip.Rows[0]["TripName"].ToString();

										// The loop runs until a free path is found. The trip's
										// displayed name gets the same suffix as the file, but
										// built from the unsanitized name; for example, trip "A/B"
										// becomes "A/B(2)" in file "A_B(2).wmi".
										while(result != null)
										{
											itin.Trip.Rows[0]["TripName"] = sTripName + "(" +
												Convert.ToString(i2) + ")";
											FileName = sFileName + "(" + Convert.ToString(i2) + ")";
											SetCommandText(readCommand, "SELECT TripId FROM " +
												"  Trips WHERE Path = ? AND isDelete=false",
												path + FileName + ".wmi");
											result = readCommand.ExecuteScalar();
											i2++;
										}
						
										path = path + FileName + ".wmi";

										OleDbConnection writeConn = new OleDbConnection (mConnectionString);
										writeConn.Open();

										// The new trip is registered as synced and not deleted.
										// LastDateTime stores the current local time as a string.
										OleDbCommand writeCommand = new OleDbCommand
											
											("INSERT INTO Trips(TripId, isSync, Path, LastDateTime) " +
											" VALUES(?, true, ?, ?)",writeConn);
										writeCommand.Parameters.AddWithValue("?", itin.Trip.Rows[0]["TripId"].ToString());
										writeCommand.Parameters.AddWithValue("?", path);
										writeCommand.Parameters.AddWithValue("?", DateTime.Now.ToString());

										writeCommand.ExecuteNonQuery();
										writeConn.Close();
										writeCommand.Dispose();

										// The file is written only after its Trips row exists, so
										// later passes find it by ID and by path.
										itin.WriteXml(path);
									}
									else
									{
										// Reached when the second ID check finds a row that the
										// first lookup did not.
										errors += "Error Main: " + itin.Trip.Rows[0]["TripName"] + " - NEW Trip ID already exist in DB ;";
									}
								}
							}
							else
							{
								errors += " Unexpected Empty Trip ID \n";
								continue;
							}
						}
					}

				}
				else // couldn't write to phone
				{
					// The incoming path value is missing from the registry, so no trips are
					// merged. Execution still goes on to write the outgoing file.
					errors += "Error Main: Device trips not found ;";
					System.Windows.Forms.Application.Exit();
				}

				// The outgoing file is built even when the incoming side failed, as long as its
				// path is known.
				if (pCToHHXmlPath != null)
				{
					//write out PCtoHH file
					mAppIsDone = CreatePCToHHXmlFile();

					//signal the six interrupt end to sync
					if(mAppIsDone)
					{
						// The end signal is given only when the outgoing file was written; on
						// failure the other side never sees this event set.
						SetEvent(hEventEnd);
					}
				}
				else
				{
					errors += "Error CreatePCToHHXmlFile: Path to write PC to HH file not found";
				}
			 }
			catch(Exception e)
			{
				errors += "General error in Main: " + e.Message + "; ";
			}
			finally
			{
				try
				{
					// The log is written before the final message so it covers every error,
					// including one raised by the catch above. An exception thrown here is
					// swallowed by the empty catch below.
					SendErrorsToLogFile(errors);

					//send the message to the Hanheld
					Process[] localByName2 = System.Diagnostics.Process.GetProcessesByName("PellaNex"); 
					// The manager window is woken a second time after the pass, under the same
					// rules as the first wake-up: first matching process, non-zero window handle.
					if (localByName2.Length > 0) 
					{ 
						IntPtr hWnd = localByName2[0].MainWindowHandle; 
						if(hWnd.ToInt32() > 0) 
						{ 
							// Wake the HH manager so it knows there work to do now
							PostMessage(hWnd, WM_USER,0,0); 
						}
					}
			
				}
				catch{}
				finally
				{
					// The shared command and connection are released last, whatever path the run
					// took.
					if (readCommand != null)
						readCommand.Dispose();
					if (readConn != null)
						readConn.Close();
				}
            }
        }
		
		/// <summary>
		/// This Function will write errors into a log file
		/// </summary>
		/// <param name="errorsReport"></param>
		static private void SendErrorsToLogFile(string errorsReport)
		{
			// Writes one log entry next to the executable: a dated header line, then either the
			// error text or a success line, followed by the XML dumps and a blank separator line.
			// Exceptions are rethrown to the caller.
			FileInfo exeFile = new FileInfo(System.Windows.Forms.Application.ExecutablePath);

			string strPath;
			strPath = exeFile.DirectoryName + @"\SyncErrorLog.log";

			// The log file's existence and size decide below whether it is created, emptied or
			// appended to.
			FileInfo errorLogFile = new FileInfo(strPath);
			FileStream fs;

			try
			{
				//Open a file for writing
				if (!errorLogFile.Exists)
				{
					fs = new FileStream(strPath, FileMode.Create);
				}
				else if( errorLogFile.Length > 200000 ) //if the file is larger than 200 KB overWrite it
				{
					// Once the log exceeds 200000 bytes it is emptied and restarted, so it is cut
					// back on the next write rather than growing without bound.
					fs = new FileStream(strPath, FileMode.Truncate);
				}
				else //append
				{
					fs = new FileStream(strPath, FileMode.Append);
				}
				// The header is built from the current local date and time in long formats, framed
				// by dashed markers.
				string date = " ----------------------- DATE ";
                date = date + System.DateTime.Now.ToLongDateString() + " ";
				date = date + System.DateTime.Now.ToLongTimeString();
				date = date + "----------------------- ";

				StreamWriter streamWriter = new StreamWriter(fs);
				streamWriter.WriteLine(date);
				
				// An empty errors string is the only sign of success; any accumulated text is
				// logged as-is.
				if (errorsReport == string.Empty)
				{
					date = "Successful Synchronization !!!";
				}
				else
				{
					date = errorsReport;
				}


				// The XML dumps gathered during the run follow the status text on the same
				// WriteLine.
				date = date + sXmlDescriptionForLogFile;
				

				streamWriter.WriteLine(date);
				date = " ";

				streamWriter.WriteLine(date);
				// The writer is flushed and closed, then the stream is closed, so the entry is on
				// disk before Main goes on to post the final message.
				streamWriter.Flush();
				streamWriter.Close();
				fs.Close();
			}
			catch (Exception writeEx)
			{
				throw writeEx;
			}				
		}
		
		/// <summary>
		/// This function reads all PC trips' xml into 1
		/// Return an array of Itineraries
		/// </summary>
		private static ArrayList ReadItinerariesIntoArray(string inXMLPath)
		{
			// Splits the incoming file into one typed Itinerary per Itineraries/Trip element and
			// returns them in file order. On any failure, errors is set to the failure text and
			// the list holds only the trips parsed before it.
			ArrayList arIt = new ArrayList();
			try
			{
				XmlDocument doc = new XmlDocument( );
				// With no resolver, the document loads without fetching any external resources it
				// refers to.
				doc.XmlResolver = null;
				doc.Load(inXMLPath);

				// The whole incoming document is kept for the log file.
				sXmlDescriptionForLogFile = sXmlDescriptionForLogFile + System.Environment.NewLine 
					+ "HHXml Details:" + System.Environment.NewLine + doc.InnerXml;

				// Only Trip elements that are direct children of an Itineraries root are selected;
				// other shapes yield an empty list.
				XmlNodeList itinNodes = doc.SelectNodes("Itineraries/Trip");

				foreach( XmlNode myNode in itinNodes)
				{
					// Each Trip's inner XML is wrapped in a fresh <Itinerary><Trip> document, so
					// every child of the source Trip becomes part of one typed itinerary.
					string xmlTriptype = @"<?xml version=""1.0"" standalone=""yes""?>" +
                        "<Itinerary><Trip>"; //<Trips> for multiple calls

					xmlTriptype = xmlTriptype + myNode.InnerXml + @"</Trip></Itinerary>"; //</Itineraries>

					//need to be turned to Xml object; 
					byte[] btData = System.Text.Encoding.UTF8.GetBytes(xmlTriptype);
					// The wrapped text is encoded as UTF-8 bytes and read back through a memory
					// stream into the typed dataset.
					System.IO.MemoryStream msStream = new System.IO.MemoryStream(btData);
					Itinerary itinTotal = new Itinerary();
		
					itinTotal.ReadXml(msStream);
					arIt.Add(itinTotal);
				}
			}
			catch (Exception ex)
			{
				errors = "Error in ReadItinerariesIntoArray: " + ex.Message + " ;";
			}
			return arIt;
		}

		/// <summary>
		/// Validates one incoming itinerary and completes it in place: it fills missing item dates
		/// and IDs and resolves company, airport, city and country names to their stored codes.
		/// City names with a known country but no match are inserted into Cities. It returns the
		/// same object, or null after recording a reason in errors when validation fails or
		/// anything throws.
		/// </summary>
		static private Itinerary EditTrip(Itinerary inItinerary)
		{
			try
			{
				// The method opens its own read and write connections, so lookups and city inserts
				// never touch Main's shared reader. These connections are closed only on the
				// success path.
				OleDbConnection readConn2 = new OleDbConnection(mConnectionString);
				readConn2.Open();
			
				OleDbCommand readCommand2 = new OleDbCommand();
				readCommand2.Connection = readConn2;
				
				OleDbConnection writeConn2 = new OleDbConnection (mConnectionString);
				writeConn2.Open();
				
				OleDbCommand writeCommand2 = new OleDbCommand();
				writeCommand2.Connection = writeConn2;
				
				//ini variable
				string tripId = ((DataRow)inItinerary.Trip.Rows[0])["TripId"].ToString();
				// The trip must carry an ID, a name and a last update date. Missing any of them
				// returns null, which makes Main stop processing further itineraries.
				if(tripId != "")
				{
					string tripName = ((DataRow)inItinerary.Trip.Rows[0])["TripName"].ToString();

					if(tripName == "")
					{
						errors += "Error in Edit trip. Trip has no name ; ";
						return null;
					}

					string tripDate = ((DataRow)inItinerary.Trip.Rows[0])["TripLastUpdateDate"].ToString();
					if(tripDate == "")
					{
						errors += "Error in Edit trip: " + ((DataRow)inItinerary.Trip.Rows[0])["TripName"].ToString() + " - Trip has no Last Update Date ; ";
						return null;
					}

			
					((DataRow)inItinerary.Trip.Rows[0])["TripId"] = tripId;

				}
				else
				{
					errors += " Unexpected empty Trip Id";
					return null;
				}


				/////////////////////////////////////////////////////////
				//Uniqe ID creation according to timestemp and serial no	
				string ItemId;
				// Set from each item's own date or, when that is missing, from the current time.
				// It is then used to derive a missing ItemId.
				string ItemUpdateDate;
				/////////////////////////////////////////////////////////
				//						FLIGHT							//
				/////////////////////////////////////////////////////////
				for(int i=0; i < inItinerary.FlightItem.Rows.Count; i++ )
				{
					// The 100 ms pause before each item keeps successive DateTime.Now readings
					// apart, so keys derived from generated timestamps come from different clock
					// values.
					System.Threading.Thread.Sleep(100);
					ItemUpdateDate = inItinerary.FlightItem.Rows[i]["LastUpdateDate"].ToString();
					if(ItemUpdateDate=="")
					{
						DateTime dateNow=System.DateTime.Now;
						// The timestamp string, with seven fraction digits, is only the key seed.
						// The row itself stores the DateTime value.
						ItemUpdateDate = dateNow.ToString("yyyy/MM/dd HH:mm:ss:fffffff");
						inItinerary.FlightItem.Rows[i]["LastUpdateDate"] = DateTime.Now;
					}
					ItemId = inItinerary.FlightItem.Rows[i]["ItemId"].ToString();

					if(ItemId=="")
					{
						// An existing ItemId is kept; a new one is derived from the item's date
						// string.
						ItemId = PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(ItemUpdateDate);
						inItinerary.FlightItem.Rows[i]["ItemId"] = ItemId;
					}

					// Child rows are read at the same index i as the flight row, so the code
					// relies on each child table holding one row per flight in the same order.
					string companyId = inItinerary.FlightItem.ChildRelations["FlightItem_FlightCompany"].ChildTable.Rows[i]["CompanyId"].ToString();

					if(companyId == "") 
					{
						string companyCode = inItinerary.FlightItem.ChildRelations["FlightItem_FlightCompany"].ChildTable.Rows[i]["CompanyCode"].ToString();
						string companyName = inItinerary.FlightItem.ChildRelations["FlightItem_FlightCompany"].ChildTable.Rows[i]["CompanyName"].ToString();
						
						// The code lookup is case-insensitive (both sides lowercased) and
						// apostrophes are stripped from the value. With no match, CompanyId stays
						// empty and the incoming name is written back unchanged.
						if (companyCode != "")
						{
							SetCommandText(readCommand2, "SELECT AirlineId, AirlineName FROM Airlines WHERE LCase(AirlineCode) = ?", 
								companyCode.ToLower().Replace("'",""));
							OleDbDataReader readerCmd = readCommand2.ExecuteReader();
							if (readerCmd.Read())
							{
								companyId  = readerCmd["AirlineId"].ToString();
								companyName  = readerCmd["AirlineName"].ToString();
							}

							inItinerary.FlightItem.ChildRelations["FlightItem_FlightCompany"].ChildTable.Rows[i]["CompanyId"] = companyId;
							inItinerary.FlightItem.ChildRelations["FlightItem_FlightCompany"].ChildTable.Rows[i]["CompanyName"] = companyName;

							readerCmd.Close();
						}
						
					}
					
					////////////////////////////////////////////////////////////

					//from location

					string airportCode = inItinerary.FlightItem.ChildRelations["FlightItem_DepartureAirport"].ChildTable.Rows[i]["AirportCode"].ToString();
					// The departure airport's code drives a lookup that yields its stored name,
					// ID, country code and city ID. When the code is empty or unmatched, the ID,
					// country and city stay empty.
					string airportName = inItinerary.FlightItem.ChildRelations["FlightItem_DepartureAirport"].ChildTable.Rows[i]["AirportName"].ToString();
					string airportId = "";
					string countryCode = "";
					string countryName = "";
					string cityId = "";
					string cityName = "";

					if (airportCode != "")
					{
						//get all the airport info
						SetCommandText(readCommand2, "SELECT * FROM Airports WHERE LCase(AirportCode) = ?", 
							airportCode.ToLower().Replace("'",""));
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							airportName  = readerCmd["AirportName"].ToString();
							airportId = readerCmd["AirportId"].ToString();
							countryCode = readerCmd["CountryCode"].ToString();
							cityId = readerCmd["CityId"].ToString();
							// The reader is closed before the follow-up scalar queries, because
							// readCommand2 and its connection are reused for them.
							readerCmd.Close();

							//get the countryName

							if (countryCode != "")
							{
								SetCommandText(readCommand2, "SELECT CountryName FROM Countries WHERE LCase(CountryCode) = ?", 
									countryCode.ToLower().Replace("'",""));
								countryName = readCommand2.ExecuteScalar().ToString();
							}
					
							//get the cityName
							if (cityId != "")
							{
								SetCommandText(readCommand2, "SELECT CityName FROM Cities WHERE CityId = ?", 
									cityId);
								cityName = readCommand2.ExecuteScalar().ToString();
							}
						}
						else
						{
							readerCmd.Close();
						}

					}
							
					// The resolved values are written back even when nothing matched, so AirportId
					// is overwritten with an empty string in that case.
					inItinerary.FlightItem.ChildRelations["FlightItem_DepartureAirport"].ChildTable.Rows[i]["AirportCode"] = airportCode;
					inItinerary.FlightItem.ChildRelations["FlightItem_DepartureAirport"].ChildTable.Rows[i]["AirportName"] = airportName;
					inItinerary.FlightItem.ChildRelations["FlightItem_DepartureAirport"].ChildTable.Rows[i]["AirportId"] = airportId;
						
					// A new departure country row and a new departure city row are added and
					// linked to this flight on every call, whether or not a lookup matched.
					Itinerary.FlightFromCountryRow fromCountryRow = inItinerary.FlightFromCountry.NewFlightFromCountryRow();
					
					fromCountryRow.CountryCode = countryCode;
					fromCountryRow.CountryName = countryName;
					fromCountryRow.FlightItemRow = (Itinerary.FlightItemRow)inItinerary.FlightItem.Rows[i];
					inItinerary.FlightItem.ChildRelations["FlightItem_FlightFromCountry"].ChildTable.Rows.Add(fromCountryRow);
					
					Itinerary.FlightFromCityRow fromCityRow = inItinerary.FlightFromCity.NewFlightFromCityRow();
					fromCityRow.CityId = cityId;
					fromCityRow.CityName = cityName;
					fromCityRow.FlightItemRow = (Itinerary.FlightItemRow)inItinerary.FlightItem.Rows[i];
					inItinerary.FlightFromCity.AddFlightFromCityRow(fromCityRow);
					
		
					////////////////////////////////////////////////////////////
				
					//to location
					airportCode = inItinerary.FlightItem.ChildRelations["FlightItem_ArrivalAirport"].ChildTable.Rows[i]["AirportCode"].ToString();
					// The arrival airport repeats the departure lookup with all resolved values
					// reset, so no departure result carries over.
					airportName = inItinerary.FlightItem.ChildRelations["FlightItem_ArrivalAirport"].ChildTable.Rows[i]["AirportName"].ToString();
					airportId = "";
					countryCode = "";
					countryName = "";
					cityId = "";
					cityName = "";
					

					if (airportCode != "")
					{
						//get all the airport info
						SetCommandText(readCommand2, "SELECT * FROM Airports WHERE LCase(AirportCode) = ?", 
							airportCode.ToLower().Replace("'",""));
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							airportName  = readerCmd["AirportName"].ToString();
							airportId = readerCmd["AirportId"].ToString();
							countryCode = readerCmd["CountryCode"].ToString();
							cityId = readerCmd["CityId"].ToString();
							readerCmd.Close();

							//get the countryName

							if (countryCode != "")
							{
								SetCommandText(readCommand2, "SELECT CountryName FROM Countries WHERE LCase(CountryCode) = ?", 
									countryCode.ToLower().Replace("'",""));
								countryName = readCommand2.ExecuteScalar().ToString();
							}
					
							//get the cityName
							if (cityId != "")
							{
								SetCommandText(readCommand2, "SELECT CityName FROM Cities WHERE CityId = ?", 
									cityId);
								cityName = readCommand2.ExecuteScalar().ToString();
							}
						}
						else
						{
							readerCmd.Close();
						}

					}

					inItinerary.FlightItem.ChildRelations["FlightItem_ArrivalAirport"].ChildTable.Rows[i]["AirportCode"] = airportCode;
					inItinerary.FlightItem.ChildRelations["FlightItem_ArrivalAirport"].ChildTable.Rows[i]["AirportName"] = airportName;
					inItinerary.FlightItem.ChildRelations["FlightItem_ArrivalAirport"].ChildTable.Rows[i]["AirportId"] = airportId;
						
					// Arrival country and city rows are added and linked the same way as the
					// departure rows.
					Itinerary.FlightToCountryRow toCountryRow = inItinerary.FlightToCountry.NewFlightToCountryRow();

					toCountryRow.CountryCode = countryCode;
					toCountryRow.CountryName = countryName;
					toCountryRow.FlightItemRow = (Itinerary.FlightItemRow)inItinerary.FlightItem.Rows[i];
					inItinerary.FlightToCountry.AddFlightToCountryRow(toCountryRow);
					
					Itinerary.FlightToCityRow toCityRow = inItinerary.FlightToCity.NewFlightToCityRow();
					toCityRow.CityId = cityId;
					toCityRow.CityName = cityName;
					toCityRow.FlightItemRow = (Itinerary.FlightItemRow)inItinerary.FlightItem.Rows[i];
					inItinerary.FlightToCity.AddFlightToCityRow(toCityRow);
				}


				/////////////////////////////////////////////////////////
				//						Hotel						//
				/////////////////////////////////////////////////////////

				for(int i=0; i < inItinerary.HotelItem.Rows.Count; i++ )
				{
					// Hotel items: fill date and ID as for flights, resolve the hotel company by
					// name, then the country code and city ID by name.
					System.Threading.Thread.Sleep(100);
					ItemUpdateDate = inItinerary.HotelItem.Rows[i]["LastUpdateDate"].ToString();
					if(ItemUpdateDate=="")
					{
						DateTime dateNow=System.DateTime.Now;
						ItemUpdateDate = dateNow.ToString("yyyy/MM/dd HH:mm:ss:fffffff");
						inItinerary.HotelItem.Rows[i]["LastUpdateDate"] = DateTime.Now;
					}
					ItemId = inItinerary.HotelItem.Rows[i]["ItemId"].ToString();
					if(ItemId=="")
					{
						ItemId = PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(ItemUpdateDate);
						inItinerary.HotelItem.Rows[i]["ItemId"] = ItemId;
					}

					string companyId = inItinerary.HotelItem.ChildRelations["HotelItem_HotelCompany"].ChildTable.Rows[i]["CompanyId"].ToString();

					if(companyId == "") 
					{
						string companyName = inItinerary.HotelItem.ChildRelations["HotelItem_HotelCompany"].ChildTable.Rows[i]["CompanyName"].ToString();
						
						if (companyName != "")
						{
							// Hotel names are compared lowercased on both sides. The apostrophe
							// stripping used for airline codes is not applied here.
							SetCommandText(readCommand2, "SELECT HotelId FROM Hotels WHERE LCase(HotelName) = ?", 
								companyName.ToLower());
							OleDbDataReader readerCmd = readCommand2.ExecuteReader();
							if (readerCmd.Read())
							{
								companyId  = readerCmd["HotelId"].ToString();
							}

							inItinerary.HotelItem.ChildRelations["HotelItem_HotelCompany"].ChildTable.Rows[i]["CompanyId"] = companyId;
							readerCmd.Close();
						}
						
					}

					//City
					string countryCode = "";
					// The country is looked up first because its code is needed to create a city
					// that does not exist yet.
					string cityId = "";
					string CountryName= inItinerary.HotelItem.ChildRelations["HotelItem_HotelCountry"].ChildTable.Rows[i]["CountryName"].ToString();
					string cityName = inItinerary.HotelItem.ChildRelations["HotelItem_HotelCity"].ChildTable.Rows[i]["CityName"].ToString();
						
					if (CountryName != "") //find and add countryCode
					{
						SetCommandText(readCommand2, "SELECT CountryCode FROM Countries WHERE LCase(CountryName) = ?", 
							CountryName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							countryCode  = readerCmd["CountryCode"].ToString();

							inItinerary.HotelItem.ChildRelations["HotelItem_HotelCountry"].ChildTable.Rows[i]["CountryCode"] = countryCode;
						}
						readerCmd.Close();
					}
						
					if (cityName != "") //find and add cityId
					{
						SetCommandText(readCommand2, "SELECT CityId FROM Cities WHERE LCase(CityName) = ?", 
							cityName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							cityId  = readerCmd["CityId"].ToString();
							inItinerary.HotelItem.ChildRelations["HotelItem_HotelCity"].ChildTable.Rows[i]["CityId"] = cityId;
						}
						else if (countryCode != "") //Insert a new City - chack if country_code exists at all
						{
							// A new city ID is the uppercased country code, "XX", then a key
							// derived from the city name, so "fr" yields an ID starting "FRXX".
							// The city row is inserted into Cities, so later trips find it by
							// name.
							cityId = countryCode.ToUpper() + "XX" + 
								PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(cityName);
							inItinerary.HotelItem.ChildRelations["HotelItem_HotelCity"].ChildTable.Rows[i]["CityId"] = cityId;
							SetCommandText(writeCommand2, "INSERT INTO Cities (CityName, CityId, ActivityCode, CountryCode) VALUES (?, ?, true, ?)",
								cityName, cityId, countryCode.Replace("'",""));
							writeCommand2.ExecuteNonQuery();
						}
						readerCmd.Close();
					}
				}


				/////////////////////////////////////////////////////////
				//						Car Rent						//
				/////////////////////////////////////////////////////////

				for(int i=0; i < inItinerary.CarRentItem.Rows.Count; i++ )
				{
					// Car rental items resolve the company by name, then pickup and return
					// locations, each with its own country and city lookup.
					System.Threading.Thread.Sleep(100);
					ItemUpdateDate = inItinerary.CarRentItem.Rows[i]["LastUpdateDate"].ToString();
					if(ItemUpdateDate=="")
					{
						DateTime dateNow=System.DateTime.Now;
						ItemUpdateDate = dateNow.ToString("yyyy/MM/dd HH:mm:ss:fffffff");
						inItinerary.CarRentItem.Rows[i]["LastUpdateDate"] = DateTime.Now;
					}
					ItemId = inItinerary.CarRentItem.Rows[i]["ItemId"].ToString();
					if(ItemId=="")
					{
						ItemId = PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(ItemUpdateDate);
						inItinerary.CarRentItem.Rows[i]["ItemId"] = ItemId;
					}



					//Company
					string companyId = inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentCompany"].ChildTable.Rows[i]["CompanyId"].ToString();
					if(companyId == "") 
					{
						string companyName = inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentCompany"].ChildTable.Rows[i]["CompanyName"].ToString();
						
						if (companyName != "")
						{
							SetCommandText(readCommand2, "SELECT CarRentId FROM CarRents WHERE LCase(CarRentName) = ?", 
								companyName.ToLower());
							OleDbDataReader readerCmd = readCommand2.ExecuteReader();
							if (readerCmd.Read())
							{
								companyId  = readerCmd["CarRentId"].ToString();
							}

							inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentCompany"].ChildTable.Rows[i]["CompanyId"] = companyId;
							readerCmd.Close();
						}
						
					}


					//From
					string countryCode = "";
					// Pickup location. A city with no name match and no resolved country code
					// keeps an empty CityId and is not inserted.
					string cityId = "";
					string CountryName= inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentFromCountry"].ChildTable.Rows[i]["CountryName"].ToString();
					string cityName = inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentFromCity"].ChildTable.Rows[i]["CityName"].ToString();
						
					if (CountryName != "") //find and add countryCode
					{
						SetCommandText(readCommand2, "SELECT CountryCode FROM Countries WHERE LCase(CountryName) = ?", 
							CountryName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							countryCode  = readerCmd["CountryCode"].ToString();
							inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentFromCountry"].ChildTable.Rows[i]["CountryCode"] = countryCode;
						}
						readerCmd.Close();
					}
						
					if (cityName != "") //find and add cityId
					{
						SetCommandText(readCommand2, "SELECT CityId FROM Cities WHERE LCase(CityName) = ?", 
							cityName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							cityId  = readerCmd["CityId"].ToString();
							inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentFromCity"].ChildTable.Rows[i]["CityId"] = cityId;
						}
						else if (countryCode != "") //Insert a new City
						{
							cityId = countryCode.ToUpper() + "XX" + 
								PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(cityName);
							inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentFromCity"].ChildTable.Rows[i]["CityId"] = cityId;
							SetCommandText(writeCommand2, "INSERT INTO Cities (CityName, CityId, ActivityCode, CountryCode) VALUES (?, ?, true, ?)",
								cityName, cityId, countryCode.Replace("'",""));
							writeCommand2.ExecuteNonQuery();
						}
						readerCmd.Close();
					}

					//To
					countryCode = "";
					cityId = "";
					CountryName= inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentToCountry"].ChildTable.Rows[i]["CountryName"].ToString();
					cityName = inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentToCity"].ChildTable.Rows[i]["CityName"].ToString();
						
					if (CountryName != "") //find and add countryCode
					{
						SetCommandText(readCommand2, "SELECT CountryCode FROM Countries WHERE LCase(CountryName) = ?", 
							CountryName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							countryCode  = readerCmd["CountryCode"].ToString();
							inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentToCountry"].ChildTable.Rows[i]["CountryCode"] = countryCode;
						}
						readerCmd.Close();
					}
						
					if (cityName != "") //find and add cityId
					{
						SetCommandText(readCommand2, "SELECT CityId FROM Cities WHERE LCase(CityName) = ?", 
							cityName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							cityId  = readerCmd["CityId"].ToString();
							inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentToCity"].ChildTable.Rows[i]["CityId"] = cityId;
						}
						else if (countryCode != "") //Insert a new City
						{
							cityId = countryCode.ToUpper() + "XX" + 
								PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(cityName);
							inItinerary.CarRentItem.ChildRelations["CarRentItem_CarRentToCity"].ChildTable.Rows[i]["CityId"] = cityId;
							SetCommandText(writeCommand2, "INSERT INTO Cities (CityName, CityId, ActivityCode, CountryCode) VALUES (?, ?, true, ?)",
								cityName, cityId, countryCode.Replace("'",""));
							writeCommand2.ExecuteNonQuery();
						}
						readerCmd.Close();
					}
				}

				/////////////////////////////////////////////////////////
				//						Meeting						//
				/////////////////////////////////////////////////////////
				for(int i=0; i < inItinerary.MeetingItem.Rows.Count; i++ )
				{
					// Meeting items get the same date, ID and location handling, plus an all-day
					// flag derived from their times.
					System.Threading.Thread.Sleep(100);
					ItemUpdateDate = inItinerary.MeetingItem.Rows[i]["LastUpdateDate"].ToString();
					if(ItemUpdateDate=="")
					{
						DateTime dateNow=System.DateTime.Now;
						ItemUpdateDate = dateNow.ToString("yyyy/MM/dd HH:mm:ss:fffffff");
						inItinerary.MeetingItem.Rows[i]["LastUpdateDate"] = DateTime.Now;
					}
					ItemId = inItinerary.MeetingItem.Rows[i]["ItemId"].ToString();
					if(ItemId=="")
					{
						ItemId = PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(ItemUpdateDate);
						inItinerary.MeetingItem.Rows[i]["ItemId"] = ItemId;
					}

					//City
					string countryCode = "";
					string cityId = "";
					string CountryName= inItinerary.MeetingItem.ChildRelations["MeetingItem_MeetingCountry"].ChildTable.Rows[i]["CountryName"].ToString();
					string cityName = inItinerary.MeetingItem.ChildRelations["MeetingItem_MeetingCity"].ChildTable.Rows[i]["CityName"].ToString();
						
					if (CountryName != "") //find and add countryCode
					{
						SetCommandText(readCommand2, "SELECT CountryCode FROM Countries WHERE LCase(CountryName) = ?", 
							CountryName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							countryCode  = readerCmd["CountryCode"].ToString();
							inItinerary.MeetingItem.ChildRelations["MeetingItem_MeetingCountry"].ChildTable.Rows[i]["CountryCode"] = countryCode;
						}
						readerCmd.Close();
					}
						
					if (cityName != "") //find and add cityId
					{
						SetCommandText(readCommand2, "SELECT CityId FROM Cities WHERE LCase(CityName) = ?", 
							cityName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							cityId  = readerCmd["CityId"].ToString();
							inItinerary.MeetingItem.ChildRelations["MeetingItem_MeetingCity"].ChildTable.Rows[i]["CityId"] = cityId;
						}
						else if (countryCode != "") //Insert a new City
						{
							cityId = countryCode.ToUpper() + "XX" + 
								PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(cityName);
							inItinerary.MeetingItem.ChildRelations["MeetingItem_MeetingCity"].ChildTable.Rows[i]["CityId"] = cityId;
							SetCommandText(writeCommand2, "INSERT INTO Cities (CityName, CityId, ActivityCode, CountryCode) VALUES (?, ?, true, ?)",
								cityName, cityId, countryCode.Replace("'",""));
							writeCommand2.ExecuteNonQuery();
						}
						readerCmd.Close();
					}

					bool allDayEvent=false;
					// Both times are required values; a value that cannot be converted throws and
					// makes EditTrip return null.
					DateTime FromDate = Convert.ToDateTime(inItinerary.MeetingItem.Rows[i]["FromDateTime"]);
					DateTime ToDate = Convert.ToDateTime(inItinerary.MeetingItem.Rows[i]["ToDateTime"]);
					// if from = to
					if (FromDate.Date == ToDate.Date
						&& FromDate.ToString("HH':'mm") == "08:00"
						&& ToDate.ToString("HH':'mm") == "18:00")
					{
						// Only the exact 08:00 to 18:00 span on one calendar day counts as
						// all-day; for example 08:00 to 18:30, or 08:00 to 18:00 on the next day,
						// stays false.
						allDayEvent = true;
					}
					// The flag is always written, so an earlier true is cleared when the times no
					// longer match the pattern.
					inItinerary.MeetingItem.Rows[i]["AllDayEvent"] = allDayEvent;
				}

				/////////////////////////////////////////////////////////
				//						Cruise						//
				/////////////////////////////////////////////////////////

				for(int i=0; i < inItinerary.CruiseItem.Rows.Count; i++ )
				{
					// Cruise items mirror car rentals: company by name, then departure and arrival
					// locations with city insertion when needed.
					System.Threading.Thread.Sleep(100);
					ItemUpdateDate = inItinerary.CruiseItem.Rows[i]["LastUpdateDate"].ToString();
					if(ItemUpdateDate=="")
					{
						DateTime dateNow=System.DateTime.Now;
						ItemUpdateDate = dateNow.ToString("yyyy/MM/dd HH:mm:ss:fffffff");
						inItinerary.CruiseItem.Rows[i]["LastUpdateDate"] = DateTime.Now;
					}
					ItemId = inItinerary.CruiseItem.Rows[i]["ItemId"].ToString();
					if(ItemId=="")
					{
						ItemId = PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(ItemUpdateDate);
						inItinerary.CruiseItem.Rows[i]["ItemId"] = ItemId;
					}

					//Company
					string companyId = inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseCompany"].ChildTable.Rows[i]["CompanyId"].ToString();
					if(companyId == "") 
					{
						string companyName = inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseCompany"].ChildTable.Rows[i]["CompanyName"].ToString();
						
						if (companyName != "")
						{
							SetCommandText(readCommand2, "SELECT CruiseId FROM Cruises WHERE LCase(CruiseName) = ?", 
								companyName.ToLower());
							OleDbDataReader readerCmd = readCommand2.ExecuteReader();
							if (readerCmd.Read())
							{
								companyId  = readerCmd["CruiseId"].ToString();
							}

							inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseCompany"].ChildTable.Rows[i]["CompanyId"] = companyId;
							readerCmd.Close();
						}
						
					}


					//From
					string countryCode = "";
					string cityId = "";
					string CountryName= inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseFromCountry"].ChildTable.Rows[i]["CountryName"].ToString();
					string cityName = inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseFromCity"].ChildTable.Rows[i]["CityName"].ToString();
						
					if (CountryName != "") //find and add countryCode
					{
						SetCommandText(readCommand2, "SELECT CountryCode FROM Countries WHERE LCase(CountryName) = ?", 
							CountryName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							countryCode  = readerCmd["CountryCode"].ToString();
							inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseFromCountry"].ChildTable.Rows[i]["CountryCode"] = countryCode;
						}
						readerCmd.Close();
					}
						
					if (cityName != "") //find and add cityId
					{
						SetCommandText(readCommand2, "SELECT CityId FROM Cities WHERE LCase(CityName) = ?", 
							cityName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							cityId  = readerCmd["CityId"].ToString();
							inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseFromCity"].ChildTable.Rows[i]["CityId"] = cityId;
						}
						else if (countryCode != "") //Insert a new City
						{
							cityId = countryCode.ToUpper() + "XX" + 
								PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(cityName);
							inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseFromCity"].ChildTable.Rows[i]["CityId"] = cityId;
							SetCommandText(writeCommand2, "INSERT INTO Cities (CityName, CityId, ActivityCode, CountryCode) VALUES (?, ?, true, ?)",
								cityName, cityId, countryCode.Replace("'",""));
							writeCommand2.ExecuteNonQuery();
						}
						readerCmd.Close();
					}

					//To
					countryCode = "";
					cityId = "";
					CountryName= inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseToCountry"].ChildTable.Rows[i]["CountryName"].ToString();
					cityName = inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseToCity"].ChildTable.Rows[i]["CityName"].ToString();
						
					if (CountryName != "") //find and add countryCode
					{
						SetCommandText(readCommand2, "SELECT CountryCode FROM Countries WHERE LCase(CountryName) = ?", 
							CountryName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							countryCode  = readerCmd["CountryCode"].ToString();
							inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseToCountry"].ChildTable.Rows[i]["CountryCode"] = countryCode;
						}
						readerCmd.Close();
					}
						
					if (cityName != "") //find and add cityId
					{
						SetCommandText(readCommand2, "SELECT CityId FROM Cities WHERE LCase(CityName) = ?", 
							cityName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							cityId  = readerCmd["CityId"].ToString();
							inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseToCity"].ChildTable.Rows[i]["CityId"] = cityId;
						}
						else if (countryCode != "") //Insert a new City
						{
							cityId = countryCode.ToUpper() + "XX" + 
								PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(cityName);
							inItinerary.CruiseItem.ChildRelations["CruiseItem_CruiseToCity"].ChildTable.Rows[i]["CityId"] = cityId;
							SetCommandText(writeCommand2, "INSERT INTO Cities (CityName, CityId, ActivityCode, CountryCode) VALUES (?, ?, true, ?)",
								cityName, cityId, countryCode.Replace("'",""));
							writeCommand2.ExecuteNonQuery();
						}
						readerCmd.Close();
					}
				}




				/////////////////////////////////////////////////////////
				//						Train						//
				/////////////////////////////////////////////////////////

				for(int i=0; i < inItinerary.TrainItem.Rows.Count; i++ )
				{
					// Train items follow the same pattern as cruises, with their own company table
					// and departure and arrival location relations.
					System.Threading.Thread.Sleep(100);
					ItemUpdateDate = inItinerary.TrainItem.Rows[i]["LastUpdateDate"].ToString();
					if(ItemUpdateDate=="")
					{
						DateTime dateNow=System.DateTime.Now;
						ItemUpdateDate = dateNow.ToString("yyyy/MM/dd HH:mm:ss:fffffff");
						inItinerary.TrainItem.Rows[i]["LastUpdateDate"] = DateTime.Now;
					}
					ItemId = inItinerary.TrainItem.Rows[i]["ItemId"].ToString();
					if(ItemId=="")
					{
						ItemId = PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(ItemUpdateDate);
						inItinerary.TrainItem.Rows[i]["ItemId"] = ItemId;
					}

					//Company
					string companyId = inItinerary.TrainItem.ChildRelations["TrainItem_TrainCompany"].ChildTable.Rows[i]["CompanyId"].ToString();
					if(companyId == "") 
					{
						string companyName = inItinerary.TrainItem.ChildRelations["TrainItem_TrainCompany"].ChildTable.Rows[i]["CompanyName"].ToString();
						
						if (companyName != "")
						{
							SetCommandText(readCommand2, "SELECT TrainId FROM Trains WHERE LCase(TrainName) = ?", 
								companyName.ToLower());
							OleDbDataReader readerCmd = readCommand2.ExecuteReader();
							if (readerCmd.Read())
							{
								companyId  = readerCmd["TrainId"].ToString();
							}

							inItinerary.TrainItem.ChildRelations["TrainItem_TrainCompany"].ChildTable.Rows[i]["CompanyId"] = companyId;
							readerCmd.Close();
						}
						
					}


					//From
					string countryCode = "";
					string cityId = "";
					string CountryName= inItinerary.TrainItem.ChildRelations["TrainItem_TrainFromCountry"].ChildTable.Rows[i]["CountryName"].ToString();
					string cityName = inItinerary.TrainItem.ChildRelations["TrainItem_TrainFromCity"].ChildTable.Rows[i]["CityName"].ToString();
						
					if (CountryName != "") //find and add countryCode
					{
						SetCommandText(readCommand2, "SELECT CountryCode FROM Countries WHERE LCase(CountryName) = ?", 
							CountryName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							countryCode  = readerCmd["CountryCode"].ToString();
							inItinerary.TrainItem.ChildRelations["TrainItem_TrainFromCountry"].ChildTable.Rows[i]["CountryCode"] = countryCode;
						}
						readerCmd.Close();
					}
						
					if (cityName != "") //find and add cityId
					{
						SetCommandText(readCommand2, "SELECT CityId FROM Cities WHERE LCase(CityName) = ?", 
							cityName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							cityId  = readerCmd["CityId"].ToString();
							inItinerary.TrainItem.ChildRelations["TrainItem_TrainFromCity"].ChildTable.Rows[i]["CityId"] = cityId;
						}
						else if (countryCode != "") //Insert a new City
						{
							cityId = countryCode.ToUpper() + "XX" + 
								PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(cityName);
							inItinerary.TrainItem.ChildRelations["TrainItem_TrainFromCity"].ChildTable.Rows[i]["CityId"] = cityId;
							SetCommandText(writeCommand2, "INSERT INTO Cities (CityName, CityId, ActivityCode, CountryCode) VALUES (?, ?, true, ?)",
								cityName, cityId, countryCode.Replace("'",""));
							writeCommand2.ExecuteNonQuery();
						}
						readerCmd.Close();
					}

					//To
					countryCode = "";
					cityId = "";
					CountryName= inItinerary.TrainItem.ChildRelations["TrainItem_TrainToCountry"].ChildTable.Rows[i]["CountryName"].ToString();
					cityName = inItinerary.TrainItem.ChildRelations["TrainItem_TrainToCity"].ChildTable.Rows[i]["CityName"].ToString();
						
					if (CountryName != "") //find and add countryCode
					{
						SetCommandText(readCommand2, "SELECT CountryCode FROM Countries WHERE LCase(CountryName) = ?", 
							CountryName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							countryCode  = readerCmd["CountryCode"].ToString();
							inItinerary.TrainItem.ChildRelations["TrainItem_TrainToCountry"].ChildTable.Rows[i]["CountryCode"] = countryCode;
						}
						readerCmd.Close();
					}
						
					if (cityName != "") //find and add cityId
					{
						SetCommandText(readCommand2, "SELECT CityId FROM Cities WHERE LCase(CityName) = ?", 
							cityName.ToLower());
						OleDbDataReader readerCmd = readCommand2.ExecuteReader();
						if (readerCmd.Read())
						{
							cityId  = readerCmd["CityId"].ToString();
							inItinerary.TrainItem.ChildRelations["TrainItem_TrainToCity"].ChildTable.Rows[i]["CityId"] = cityId;
						}
						else if (countryCode != "") //Insert a new City
						{
							cityId = countryCode.ToUpper() + "XX" + 
								PellaNexSync.General.GlobalFunctions.CalculateDatabaseKey(cityName);
							inItinerary.TrainItem.ChildRelations["TrainItem_TrainToCity"].ChildTable.Rows[i]["CityId"] = cityId;
							SetCommandText(writeCommand2, "INSERT INTO Cities (CityName, CityId, ActivityCode, CountryCode) VALUES (?, ?, true, ?)",
								cityName, cityId, countryCode.Replace("'",""));
							writeCommand2.ExecuteNonQuery();
						}
						readerCmd.Close();
					}
				}

				// Both private connections are released before the completed itinerary is returned
				// to Main.
				readConn2.Close();
				readCommand2.Dispose();

				writeConn2.Close();
				writeCommand2.Dispose();
				
				return inItinerary;
			}
			catch (Exception ex)
			{
				// Any lookup, insert or conversion failure discards the whole itinerary for this
				// pass.
				errors += " Error in EditTrip: " + ex.Message + "; ";
				return null;
			}
		}



		/// <summary>
		/// This Function will conver all PC trips to the PCToHH structue
		/// </summary>
		static private bool CreatePCToHHXmlFile()
		{

			// Builds the outgoing file from every trip file whose Trips row is synced and not
			// deleted. It returns true once the file is written and false after recording an
			// error.
			try 
			{
				//////////////////////////////////////////////////
				OleDbConnection	readConn2 = new OleDbConnection(mConnectionString);
				OleDbCommand readCommand2 = new OleDbCommand();
				readCommand2.Connection = readConn2;
				readConn2.Open();
				readCommand2.CommandText = "SELECT Path FROM Trips " +
                    "WHERE isSync = true AND isDelete = false";
				OleDbDataReader dr2 = readCommand2.ExecuteReader();
				
				// The combined document is built as text: a declaration and an Itineraries root
				// wrapping each trip's contents.
				string totXML = @"<?xml version=""1.0"" standalone=""yes""?><Itineraries>";

				// Each registered path is loaded in turn. A missing or unreadable file is skipped
				// silently and does not fail the whole file.
				while (dr2.Read())
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					try
					{
						doc.Load(dr2["Path"].ToString());
						// Selecting the Itinerary root and appending its inner XML puts each
						// file's Trip element, with its siblings, directly under Itineraries.
						XmlNodeList itinNodes = doc.SelectNodes("Itinerary");
				
						foreach( XmlNode myNode in itinNodes)
						{
							totXML = totXML + myNode.InnerXml;
						}
					}
					catch{}
				}

				dr2.Close();
				readConn2.Close();
				readCommand2.Dispose();

				// The root is closed only after all files are read, so the text is well-formed
				// only if each appended fragment is.
				totXML = totXML + "</Itineraries>";

				//need to be turned to Xml object; 
				byte[] btData = System.Text.Encoding.UTF8.GetBytes(totXML);
				System.IO.MemoryStream msStream = new System.IO.MemoryStream(btData);
				Itineraries itineraries = new Itineraries();
		
				// Parsing into the typed Itineraries dataset both checks the merged text and
				// produces the schema form that is written to the outgoing path.
				itineraries.ReadXml(msStream);

                itineraries.WriteXml(pCToHHXmlPath.ToString());

				// The merged text is logged only after the write succeeds, so a failed write
				// leaves no outgoing dump in the log.
				sXmlDescriptionForLogFile = sXmlDescriptionForLogFile + System.Environment.NewLine 
					+  "PCXml Details:" + System.Environment.NewLine + totXML;

				return true;
				
			}
			catch(Exception ex)
			{
				errors += "Error creating PC to HH file: " + ex.Message + " ; ";
				return false;				
			}
		}

		private static void WriteXmlToLogFile()
		{

		}

		//This Function will create a back up of all trip data to
		// an .xml file in the "Backup files" folder
		static private void CreateBackUpFile()
		{
			// Copies every non-deleted trip file, synced or not, into a "Backup files" folder
			// under the same localized Documents subfolder. Failures are recorded in errors and
			// never stop the sync.
			try
			{
				DirectoryInfo myItinDirectory =
					new DirectoryInfo(
                    Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));

				if(!myItinDirectory.Exists)
				{
					myItinDirectory.Create();
				}

									
				string path = myItinDirectory.FullName + Path.DirectorySeparatorChar +
					rm.GetString("strMyItineraries") + Path.DirectorySeparatorChar;

				path = path + "Backup files" + Path.DirectorySeparatorChar;

				if(!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}

				// Uses the shared readCommand, so Main must have attached it to the open
				// connection first. Its parameters are not cleared here, and this query has no
				// placeholders.
				readCommand.CommandText = "SELECT Path FROM Trips WHERE isDelete = false";
				dr = readCommand.ExecuteReader();

				//For each itinerary (trip)
				while (dr.Read())
				{
					try
					{
						Itinerary itin = new Itinerary();
						dr["Path"].ToString();
						itin.ReadXml(dr["Path"].ToString());
						// Backups are named by trip name without character replacement. A later
						// trip with the same name overwrites the earlier backup, and a name
						// invalid as a file name makes that copy fail silently.
						itin.WriteXml(path + itin.Trip.Rows[0]["TripName"].ToString() + ".wmi");
					}
					catch{}
				}
				// The shared reader is closed so Main can reuse readCommand for the incoming
				// trips.
				dr.Close();
			}
			catch (Exception ex)
			{
				errors += "Error creating backup file: " + ex.Message + " ; ";
			}
		}

		/// <summary>
		/// Sets the command text and its positional parameters
		/// </summary>
		static private void SetCommandText(OleDbCommand command, string commandText, params object[] values)
		{
			// OLE DB parameters are positional: each value binds to the next "?" in order,
			// whatever name it is given. Clearing first keeps values from an earlier query on a
			// reused command from shifting the binding.
			command.Parameters.Clear();
			command.CommandText = commandText;
			foreach (object value in values)
			{
				command.Parameters.AddWithValue("?", value);
			}
		}
	}
}
