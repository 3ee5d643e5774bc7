/*
 * Upgrades a database from an older installed version of the application, run from the command
 * line. Main takes the new and old database names from its arguments, reads the installed version
 * from the registry and picks one upgrade routine by version. Each routine builds a TablesUpdate
 * over both databases, sets its connections, migrates the tables, and logs success only when
 * IsConnectionOn is true. The static newDb and oldDb fields carry the arguments into the routines,
 * so Main must set them first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;


using System.Xml.Serialization;

namespace DBUpdater
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		static private DataSet OldSet=new DataSet();
		static private DataSet newSet=new DataSet();

		/// <summary>
		/// Set by Main before any upgrade routine runs: args[0] is the new database and args[1] the
		/// old one.
		/// </summary>
		static string newDb="";
		static string oldDb="";

		public Form1()
		{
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
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			if(args.Length<1)
			{
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - args.Length < 1");
				return(-1);
			}

			// With one argument the new name is stored, but no upgrade runs and the exit code is
			// still 0.
			if(args.Length==1)
			{
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - args.Length == 1");
				newDb=args[0];
				oldDb="";
				return(0);
			}
			
			if(args.Length==2)
			{
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - args.Length == 2");

				GlobalFunctions.SendErrorsToLogFile("DBUpdater - "+args[0]);
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - "+args[1]);

				newDb=args[0];
				oldDb=args[1];
			}
			
			try
			{
				//--------------------------------------------------------
				string sAppVersion = GlobalFunctions.GetAppVersionNumberFromRegistry();


				GlobalFunctions.SendErrorsToLogFile("OLD VERSION "+sAppVersion.ToString());

				// Versions 1.0 and 2.x first add an empty AutoGenerateExpenses value. Versions 3.0
				// and 3.1 only get the 3.1 table step. Any other string, for example "3.2", runs
				// nothing and still returns 0.
				switch (sAppVersion)
				{
					case "1.0":
						GlobalFunctions.AddValueToKey("AutoGenerateExpenses","");
						GlobalFunctions.SendErrorsToLogFile("Upgrading 1.0");
						Module_V1_V3();
						break;


					case "2.0":
					case "2.01":
					case "2.02":
						GlobalFunctions.SendErrorsToLogFile("Upgrading 2.x");
						GlobalFunctions.AddValueToKey("AutoGenerateExpenses","");
						Module_V2_V3();
						break;
				
					case "3.0":
					case "3.1":
						GlobalFunctions.SendErrorsToLogFile("Upgrading 3.0/3.1");
						Module_V3_V3_1();
						break;

					default:
						GlobalFunctions.SendErrorsToLogFile("No Upgrade Executed");
					break;
				}
			}
			catch
			{
				// Any exception from the registry read or an upgrade routine lands here and
				// becomes exit code -1. The exception text is not logged.
				GlobalFunctions.SendErrorsToLogFile("DBUpdater FAILD - end, return -1");

				return(-1);
			}

			return(0);

		}

		static private void Module_V1_V3()
		{
			TablesUpdate theTablesUpdate = new TablesUpdate(oldDb,newDb);
			// The table update depends on the connections set by this call, so it must come first.
			theTablesUpdate.SetDataBaseConnections(oldDb,newDb);
			theTablesUpdate.UpdateAllTables_V1_V3();

			if(theTablesUpdate.IsConnectionOn==true)
			{
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - UpdateAllTables_V1_V3 successfuly");

			}

			
			// This runs whether or not IsConnectionOn is true.
			theTablesUpdate.UpdateGlobalVersion2();
		
		
			GlobalFunctions.SendErrorsToLogFile("DBUpdater - Updated Version 1.0 To 3.0 return 0");
		}

		static private void Module_V2_V3()
		{
			TablesUpdate theTablesUpdate = new TablesUpdate(oldDb,newDb);
			theTablesUpdate.SetDataBaseConnections(oldDb,newDb);
			theTablesUpdate.UpdateAllTables_V2_V3();
			
		
			if(theTablesUpdate.IsConnectionOn==true)
			{
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - UpdateAllTables_V2_V3 successfuly");
			}	

			
		
				// The registry copy and its success message run whether or not the connection
				// check passed.
				theTablesUpdate.CopyFromDbToRegistry_V2_V3();
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - CopyFromDbToRegistry_V2_V3 successfuly");
			
				
			GlobalFunctions.SendErrorsToLogFile("DBUpdater - Updated Version 2.0 To 3.0 return 0");
		}

		static private void Module_V3_V3_1()
		{
			TablesUpdate theTablesUpdate = new TablesUpdate(oldDb,newDb);
			theTablesUpdate.SetDataBaseConnections(oldDb,newDb);
			
			theTablesUpdate.UpdateAllTables_V3_V3_1();


			// When IsConnectionOn is false this routine logs nothing, and no step follows the
			// table update.
			if(theTablesUpdate.IsConnectionOn==true)
			{
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - UpdateAllTables_V3_V3 successfuly");
				GlobalFunctions.SendErrorsToLogFile("DBUpdater - Updated Version 3.0 To 3.1 return 0");
			}
		}
	}
}
