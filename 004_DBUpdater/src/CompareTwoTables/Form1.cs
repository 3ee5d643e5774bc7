/*
 * Reads a new and an old database path from the command line and passes them to TablesUpdate,
 * which updates all tables and then the global version. The process exit code is 0 on success and
 * -1 on failure. Each outcome writes a line through TablesUpdate.SendErrorsToLogFile.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace CompareTwoTables
{
	public class Form1 : System.Windows.Forms.Form
	{
		private DataSet OldSet = new DataSet();
		private DataSet newSet = new DataSet();

		/// Required designer variable.
		private System.ComponentModel.Container components = null;

		public Form1()
		{
		}

		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not on the finalizer
			// path.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
		}
		#endregion

		/// The main entry point for the application.
        [STAThread]
		static int Main(string[] args )
		{
            String NewDBPath = "";
            String OldDBPath = "";
            // With no arguments the exit code is -1. One argument logs and returns 0 without
            // updating. More than two arguments match no branch, so both paths stay empty and the
            // update still runs.
            if (args.Length < 1) //No argumnets
            {
                TablesUpdate.SendErrorsToLogFile("DBUpdater - args.Length < 1");
                return -1;
            }
            else if (args.Length == 1) //One argumnets
            {
                TablesUpdate.SendErrorsToLogFile("DBUpdater - args.Length == 1");
                NewDBPath = args[0];
                OldDBPath = "";
                return 0;
            }
            else if (args.Length == 2) //Two argumnets
            {
                TablesUpdate.SendErrorsToLogFile("DBUpdater - args.Length == 2");
                TablesUpdate.SendErrorsToLogFile("DBUpdater - " + args[0]);
                TablesUpdate.SendErrorsToLogFile("DBUpdater - " + args[1]);
                NewDBPath = args[0];
                OldDBPath = args[1];

            }
            try
            {
                // The global version is written only after every table update returns without
                // throwing. Any exception here is logged and gives exit code -1.
                TablesUpdate TablesUpdater = new TablesUpdate(NewDBPath, OldDBPath);
                TablesUpdater.UpdateAllTables();
                TablesUpdater.UpdateGlobalVersion2();
                TablesUpdate.SendErrorsToLogFile("DBUpdater - end return 0");
                return 0;
            }
            catch 
            {
                TablesUpdate.SendErrorsToLogFile("DBUpdater - end return -1");
                return -1;
            }
        }
	}
}
