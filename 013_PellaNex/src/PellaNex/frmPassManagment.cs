/*
 * Shows a dialog for keeping a stored list of passengers and, when it is opened for an itinerary,
 * for choosing which of those passengers belong to that itinerary. The constructor loads every
 * passenger through ManagerItineraryBL into the upper list, and each row's Tag holds its Passenger
 * object. SetItinerary fills the lower list with the itinerary's current passengers. When the OK
 * button is clicked, btnOk_Click copies the lower list's Tags into PrAssignedPassengers so the
 * caller can read them after the dialog closes. Buttons and double-clicks move rows between the
 * two lists, open detail dialogs, and create, delete or import passengers. checkOutlookImports
 * brings imported passengers up to date with their Outlook contacts and saves any changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Fenrofen.DataAccessLayer;
using Fenrofen.BussinessLogic;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using PellaNex.Classes;
namespace PellaNex
{
	/// <summary>
	/// Summary description for frmPassManagment.
	/// </summary>
	public class frmPassManagment : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ColumnHeader NameOfContact;
        private System.Windows.Forms.ColumnHeader EmailAddress;
		protected System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.ColumnHeader company;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.GroupBox groupBox2;

		/// <summary>
		/// Stays empty until btnOk_Click appends the Passenger Tag of each row in the assigned
		/// list. The caller reads it through PrAssignedPassengers once the dialog has returned.
		/// </summary>
		private ArrayList mAssignedPassengers = new ArrayList();
		public ArrayList PrAssignedPassengers {get{return mAssignedPassengers;}}
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ListView listPassDatabase;
		private System.Windows.Forms.Label lblWorldmatePassDataBase;
		private System.Windows.Forms.Button btnImportPassengers;
		/// <summary>
		/// Filled in the constructor from GlobalFunctions.GetResourceFile(). Every caption and
		/// message box in this form reads its text from here, so it must be set before any handler
		/// runs.
		/// </summary>
		private System.Resources.ResourceManager rm;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAssignedDetails;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDataBasePassDetails;
        private System.Windows.Forms.Button btnAssign;
        private System.Windows.Forms.ListView listAssigned;
        private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblItineraryName;
		private System.Windows.Forms.Label lblAssignedPassengers;
        private System.Windows.Forms.ImageList ilButtonsImages;
		private System.Windows.Forms.Label lblPassengerManagmentTopFirst;

		/// <summary>
		/// False means the dialog only manages the passenger database, so Assign stays disabled.
		/// True, set by the constructor argument or by SetItinerary, lets the selection handlers
		/// and double-clicks assign passengers.
		/// </summary>
		private bool mIsItinerary = false;

		private System.Windows.Forms.Label lblPassengerManagmentTopSecond;
        private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.GroupBox groupBox3;

		/// <summary>
		/// Records whether the last mouse-up on the database list came from the left button.
		/// listPassDataBase_DoubleClick checks it so that a double-click with another button
		/// assigns nothing.
		/// </summary>
		private bool _IsLastClickOnListPassengerDBIsLeftClick = true;
		/// <summary>
		/// Does the same job for the assigned list, so listAssigned_DoubleClick removes a row only
		/// after a left-button double-click.
		/// </summary>
		private bool _IsLastClickOnAssignedPassengerIsLeftClick = true;

		/// <summary>
		/// isItinerary selects between plain database management (false) and assignment for an
		/// itinerary (true). The passenger rows of an itinerary are added afterwards through
		/// SetItinerary.
		/// </summary>
		public frmPassManagment(bool isItinerary )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mIsItinerary = isItinerary;
			rm = GlobalFunctions.GetResourceFile();
			this.Text = rm.GetString("strWorldMateDesktopCompanion");
			lblHeader.Text = rm.GetString("strbtnPassengersManagement");
			lblPassengerManagmentTopFirst.Text = rm.GetString("strAddOrRemovePassengers");
			lblPassengerManagmentTopSecond.Text = rm.GetString("strAddOrRemovePassengersSecond");
			btnNew.Text = rm.GetString("strbtnNew");
			btnDelete.Text = rm.GetString("strbtnItineraryDelete");
			btnDataBasePassDetails.Text = rm.GetString("strbtnDetails");
			btnAssign.Text = rm.GetString("strbtnAssign");
            btnImportPassengers.Text = rm.GetString("strbtnImportPassengers");
			btnRemove.Text = rm.GetString("strbtnRemove");
			btnAssignedDetails.Text = rm.GetString("strbtnDetails");
			btnOk.Text = rm.GetString("strbtnDone");
			lblAssignedPassengers.Text = rm.GetString("strlblAssignedPassengers");
			lblWorldmatePassDataBase.Text = rm.GetString("strlblWorldmatePassengerDataBase");
			lblItineraryName.Text = rm.GetString("strlblItineraryName");

			// Sets the first enabled state of the assignment buttons from the mode. The two
			// selection handlers called just below run afterwards and override these values.
			if(!mIsItinerary)
			{
				this.btnAssign.Enabled = false;
				this.btnRemove.Enabled = false;
				this.btnAssignedDetails.Enabled = false;
				this.listAssigned.Enabled = true;
			}
			else
			{
				this.btnAssign.Enabled = true;
				this.btnRemove.Enabled = true;
				this.btnAssignedDetails.Enabled = true;
				this.listAssigned.Enabled = true;
			}
			// With nothing selected yet, these calls disable Details, Delete, Assign, Remove and
			// the assigned-list Details button. That leaves a starting state that matches the
			// empty selection, whatever the mode.
			this.listPassDatabase_SelectedIndexChanged(null, null);
			this.listAssigned_SelectedIndexChanged(null, null);
			try
			{
				ManagerItineraryBL managerInerary = new ManagerItineraryBL();
				ArrayList passengerArray = managerInerary.GetPassengers();
				// The list passed below stays empty, so the call only tests whether an Outlook
				// connection can be created and records the result in
				// GlobalFunctions.mOutlookExist. It updates no passengers.
				ArrayList notUpdatedPassengers = new ArrayList();
				// First check if agent has outlook
				bool isImportExist = checkOutlookImports(notUpdatedPassengers);
				// When Outlook cannot be reached, importing is turned off for the life of this
				// form.
				if(!isImportExist)
				{
					this.btnImportPassengers.Enabled = false;
				}
				Passenger passenger = new Passenger();
				for(int i=0; i<passengerArray.Count; i++)
				{
					passenger = (Passenger)passengerArray[i];					
					ListViewItem tempItem = new ListViewItem();
					string temp = GlobalFunctions.BuildName (passenger);
					tempItem.Text = temp;
					tempItem.SubItems.Add(passenger.PrEmailAddress);
					tempItem.SubItems.Add(passenger.PrCompany);
					// The Tag carries the Passenger object itself. Details, Delete, Assign and the
					// duplicate checks read the passenger back from the Tag instead of parsing the
					// row text.
					tempItem.Tag = passenger;
					listPassDatabase.Items.Add(tempItem);
				}																							
			}
			catch(Exception ex)
			{
				// A failure while loading leaves the list empty or partly filled. In that case
				// frmPassManagment_Load finds no items and offers to import or create passengers.
				MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components held by the designer container are disposed here. After
			// that, the base Form cleans up its own handle.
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPassManagment));
            this.listPassDatabase = new System.Windows.Forms.ListView();
            this.NameOfContact = new System.Windows.Forms.ColumnHeader();
            this.EmailAddress = new System.Windows.Forms.ColumnHeader();
            this.company = new System.Windows.Forms.ColumnHeader();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnImportPassengers = new System.Windows.Forms.Button();
            this.ilButtonsImages = new System.Windows.Forms.ImageList(this.components);
            this.lblWorldmatePassDataBase = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblAssignedPassengers = new System.Windows.Forms.Label();
            this.listAssigned = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lblPassengerManagmentTopFirst = new System.Windows.Forms.Label();
            this.lblItineraryName = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAssignedDetails = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDataBasePassDetails = new System.Windows.Forms.Button();
            this.btnAssign = new System.Windows.Forms.Button();
            this.lblPassengerManagmentTopSecond = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // listPassDatabase
            // 
            this.listPassDatabase.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameOfContact,
            this.EmailAddress,
            this.company});
            this.listPassDatabase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listPassDatabase.FullRowSelect = true;
            this.listPassDatabase.HideSelection = false;
            this.listPassDatabase.Location = new System.Drawing.Point(8, 96);
            this.listPassDatabase.MultiSelect = false;
            this.listPassDatabase.Name = "listPassDatabase";
            this.listPassDatabase.Size = new System.Drawing.Size(628, 168);
            this.listPassDatabase.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listPassDatabase.TabIndex = 0;
            this.listPassDatabase.View = System.Windows.Forms.View.Details;
            this.listPassDatabase.DoubleClick += new System.EventHandler(this.listPassDataBase_DoubleClick);
            this.listPassDatabase.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listPassengersDataBase_MouseUp);
            this.listPassDatabase.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listPassDatabase_ColumnClick);
            this.listPassDatabase.SelectedIndexChanged += new System.EventHandler(this.listPassDatabase_SelectedIndexChanged);
            // 
            // NameOfContact
            // 
            this.NameOfContact.Text = "Name";
            this.NameOfContact.Width = 189;
            // 
            // EmailAddress
            // 
            this.EmailAddress.Text = "Email";
            this.EmailAddress.Width = 238;
            // 
            // company
            // 
            this.company.Text = "Company";
            this.company.Width = 196;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(112)), ((byte)(127)));
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHeader.Location = new System.Drawing.Point(8, 4);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(632, 24);
            this.lblHeader.TabIndex = 125;
            // 
            // btnImportPassengers
            // 
            this.btnImportPassengers.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnImportPassengers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnImportPassengers.ForeColor = System.Drawing.Color.White;
            this.btnImportPassengers.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportPassengers.ImageIndex = 5;
            this.btnImportPassengers.ImageList = this.ilButtonsImages;
            this.btnImportPassengers.Location = new System.Drawing.Point(416, 272);
            this.btnImportPassengers.Name = "btnImportPassengers";
            this.btnImportPassengers.Size = new System.Drawing.Size(220, 23);
            this.btnImportPassengers.TabIndex = 5;
            this.btnImportPassengers.Text = "Import Passengers from Outlook";
            this.btnImportPassengers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportPassengers.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // ilButtonsImages
            // 
            this.ilButtonsImages.ImageSize = new System.Drawing.Size(16, 16);
            this.ilButtonsImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtonsImages.ImageStream")));
            this.ilButtonsImages.TransparentColor = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(192)));
            // 
            // lblWorldmatePassDataBase
            // 
            this.lblWorldmatePassDataBase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblWorldmatePassDataBase.ForeColor = System.Drawing.Color.FromArgb(((byte)(27)), ((byte)(82)), ((byte)(183)));
            this.lblWorldmatePassDataBase.Location = new System.Drawing.Point(8, 72);
            this.lblWorldmatePassDataBase.Name = "lblWorldmatePassDataBase";
            this.lblWorldmatePassDataBase.Size = new System.Drawing.Size(192, 16);
            this.lblWorldmatePassDataBase.TabIndex = 131;
            this.lblWorldmatePassDataBase.Text = "Worldmate Passengers DataBase";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((byte)(210)), ((byte)(219)), ((byte)(230)));
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox1.Location = new System.Drawing.Point(204, 77);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 2);
            this.groupBox1.TabIndex = 132;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((byte)(210)), ((byte)(219)), ((byte)(230)));
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox2.Location = new System.Drawing.Point(260, 325);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(376, 2);
            this.groupBox2.TabIndex = 133;
            this.groupBox2.TabStop = false;
            // 
            // lblAssignedPassengers
            // 
            this.lblAssignedPassengers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblAssignedPassengers.ForeColor = System.Drawing.Color.FromArgb(((byte)(27)), ((byte)(82)), ((byte)(183)));
            this.lblAssignedPassengers.Location = new System.Drawing.Point(8, 320);
            this.lblAssignedPassengers.Name = "lblAssignedPassengers";
            this.lblAssignedPassengers.Size = new System.Drawing.Size(340, 16);
            this.lblAssignedPassengers.TabIndex = 134;
            this.lblAssignedPassengers.Text = "Assigned Passengers for Current Itinerary";
            // 
            // listAssigned
            // 
            this.listAssigned.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listAssigned.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listAssigned.FullRowSelect = true;
            this.listAssigned.HideSelection = false;
            this.listAssigned.Location = new System.Drawing.Point(8, 360);
            this.listAssigned.MultiSelect = false;
            this.listAssigned.Name = "listAssigned";
            this.listAssigned.Size = new System.Drawing.Size(628, 100);
            this.listAssigned.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listAssigned.TabIndex = 6;
            this.listAssigned.View = System.Windows.Forms.View.Details;
            this.listAssigned.DoubleClick += new System.EventHandler(this.listAssigned_DoubleClick);
            this.listAssigned.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listAssigned_MouseUp);
            this.listAssigned.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listAssigned_ColumnClick);
            this.listAssigned.SelectedIndexChanged += new System.EventHandler(this.listAssigned_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 194;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Email";
            this.columnHeader2.Width = 244;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Company";
            this.columnHeader3.Width = 185;
            // 
            // lblPassengerManagmentTopFirst
            // 
            this.lblPassengerManagmentTopFirst.Location = new System.Drawing.Point(8, 36);
            this.lblPassengerManagmentTopFirst.Name = "lblPassengerManagmentTopFirst";
            this.lblPassengerManagmentTopFirst.Size = new System.Drawing.Size(632, 16);
            this.lblPassengerManagmentTopFirst.TabIndex = 136;
            this.lblPassengerManagmentTopFirst.Text = "label2";
            // 
            // lblItineraryName
            // 
            this.lblItineraryName.Location = new System.Drawing.Point(8, 340);
            this.lblItineraryName.Name = "lblItineraryName";
            this.lblItineraryName.Size = new System.Drawing.Size(628, 20);
            this.lblItineraryName.TabIndex = 137;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(564, 512);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "btnOK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemove.ImageIndex = 3;
            this.btnRemove.ImageList = this.ilButtonsImages;
            this.btnRemove.Location = new System.Drawing.Point(8, 468);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 23);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = "Remove";
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAssignedDetails
            // 
            this.btnAssignedDetails.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnAssignedDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAssignedDetails.ForeColor = System.Drawing.Color.White;
            this.btnAssignedDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAssignedDetails.ImageIndex = 4;
            this.btnAssignedDetails.ImageList = this.ilButtonsImages;
            this.btnAssignedDetails.Location = new System.Drawing.Point(96, 468);
            this.btnAssignedDetails.Name = "btnAssignedDetails";
            this.btnAssignedDetails.Size = new System.Drawing.Size(72, 23);
            this.btnAssignedDetails.TabIndex = 8;
            this.btnAssignedDetails.Text = "Details";
            this.btnAssignedDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAssignedDetails.Click += new System.EventHandler(this.btnAssignedDetails_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.ImageIndex = 2;
            this.btnNew.ImageList = this.ilButtonsImages;
            this.btnNew.Location = new System.Drawing.Point(8, 272);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(72, 23);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.ImageIndex = 1;
            this.btnDelete.ImageList = this.ilButtonsImages;
            this.btnDelete.Location = new System.Drawing.Point(88, 272);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDataBasePassDetails
            // 
            this.btnDataBasePassDetails.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnDataBasePassDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDataBasePassDetails.ForeColor = System.Drawing.Color.White;
            this.btnDataBasePassDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDataBasePassDetails.ImageIndex = 4;
            this.btnDataBasePassDetails.ImageList = this.ilButtonsImages;
            this.btnDataBasePassDetails.Location = new System.Drawing.Point(168, 272);
            this.btnDataBasePassDetails.Name = "btnDataBasePassDetails";
            this.btnDataBasePassDetails.Size = new System.Drawing.Size(72, 23);
            this.btnDataBasePassDetails.TabIndex = 3;
            this.btnDataBasePassDetails.Text = "Details";
            this.btnDataBasePassDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDataBasePassDetails.Click += new System.EventHandler(this.btnPassDataBaseDetails_Click);
            // 
            // btnAssign
            // 
            this.btnAssign.BackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(127)), ((byte)(168)));
            this.btnAssign.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAssign.ForeColor = System.Drawing.Color.White;
            this.btnAssign.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAssign.ImageIndex = 0;
            this.btnAssign.ImageList = this.ilButtonsImages;
            this.btnAssign.Location = new System.Drawing.Point(248, 272);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Size = new System.Drawing.Size(72, 23);
            this.btnAssign.TabIndex = 4;
            this.btnAssign.Text = "Assign";
            this.btnAssign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAssign.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblPassengerManagmentTopSecond
            // 
            this.lblPassengerManagmentTopSecond.Location = new System.Drawing.Point(8, 52);
            this.lblPassengerManagmentTopSecond.Name = "lblPassengerManagmentTopSecond";
            this.lblPassengerManagmentTopSecond.Size = new System.Drawing.Size(632, 16);
            this.lblPassengerManagmentTopSecond.TabIndex = 138;
            this.lblPassengerManagmentTopSecond.Text = "label2";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((byte)(210)), ((byte)(219)), ((byte)(230)));
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox3.Location = new System.Drawing.Point(8, 500);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(628, 3);
            this.groupBox3.TabIndex = 139;
            this.groupBox3.TabStop = false;
            // 
            // frmPassManagment
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(210)), ((byte)(219)), ((byte)(230)));
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(646, 543);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lblPassengerManagmentTopSecond);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.btnDataBasePassDetails);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAssignedDetails);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblItineraryName);
            this.Controls.Add(this.lblPassengerManagmentTopFirst);
            this.Controls.Add(this.listAssigned);
            this.Controls.Add(this.lblAssignedPassengers);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblWorldmatePassDataBase);
            this.Controls.Add(this.btnImportPassengers);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.listPassDatabase);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPassManagment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPassManagment";
            this.Load += new System.EventHandler(this.frmPassManagment_Load);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns false only when an OutlookConnection cannot be constructed, and sets
		/// GlobalFunctions.mOutlookExist to match; otherwise it returns true, whatever happens to
		/// each passenger. Passengers with PrIsImported set are matched to their Outlook contact by
		/// PrOutlookKey and updated in place inside ioPassengersArray. The whole array is saved
		/// through UpdatePassengers only if at least one passenger changed.
		/// </summary>
		public bool checkOutlookImports(ArrayList ioPassengersArray)
		{
			bool isOK = true;
			// Collects one line for each passenger whose update threw an exception. The lines are
			// shown together in a single warning, and only when some passenger was changed.
			string names = "";
			bool found = false;
			bool notUpdated = false;
			OutlookConnection ol = null;
			try
			{
				ol = new OutlookConnection();
			}
			catch
			{
				isOK = false;
				GlobalFunctions.mOutlookExist = false;
				return isOK;
			}
			GlobalFunctions.mOutlookExist = true;

			int i = 0;
			for(i=0; i < ioPassengersArray.Count; i++)
			{
				Passenger pass = (Passenger)ioPassengersArray[i];
				// Passengers entered by hand have no Outlook contact to compare against, so they
				// are skipped.
				if(!pass.PrIsImported)
					continue;
				Outlook.ContactItem conactItem = ol.getPassanger(pass.PrOutlookKey);
				string temp = GlobalFunctions.BuildName (pass);
				try
				{
					// Check if the contact was deleted, and if not - update: 
					if(conactItem!=null)
					{	
						// Each of the three flags compares one group of fields. A field counts as
						// changed only when the Outlook value is non-empty and differs from the
						// stored one, so clearing a field in Outlook never marks the contact as
						// changed.
						bool isContactCHanged = false;
						if(conactItem.FirstName != null && conactItem.FirstName.Length > 0 && pass.PrFirstName != conactItem.FirstName)
						{
							isContactCHanged = true;
						}
						if(conactItem.MiddleName != null && conactItem.MiddleName.Length > 0  && pass.PrMiddleName != conactItem.MiddleName)
						{
							isContactCHanged = true;
						}
						if(conactItem.LastName != null && conactItem.LastName.Length > 0  && pass.PrLastName != conactItem.LastName)
						{
							isContactCHanged = true;
						}
						if(conactItem.JobTitle != null && conactItem.JobTitle.Length > 0  && pass.PrJobTitle != conactItem.JobTitle)
						{
							isContactCHanged = true;
						}
						if(conactItem.CompanyName != null && conactItem.CompanyName.Length > 0  && pass.PrCompany != conactItem.CompanyName)
						{
							isContactCHanged = true;
						}
						if(conactItem.BusinessTelephoneNumber != null && conactItem.BusinessTelephoneNumber.Length > 0  && pass.PrBusinessPhone != conactItem.BusinessTelephoneNumber)
						{
							isContactCHanged = true;
						}
						if(conactItem.HomeTelephoneNumber != null && conactItem.HomeTelephoneNumber.Length > 0  && pass.PrHomePhone != conactItem.HomeTelephoneNumber)
						{
							isContactCHanged = true;
						}
						if(conactItem.MobileTelephoneNumber != null && conactItem.MobileTelephoneNumber.Length > 0  && pass.PrMobile != conactItem.MobileTelephoneNumber)
						{
							isContactCHanged = true;
						}
						if(conactItem.Email1Address != null && conactItem.Email1Address.Length > 0  && pass.PrEmailAddress != conactItem.Email1Address)
						{
							isContactCHanged = true;
						}

						// Business address fields are checked as a group. If any one of them
						// differs, all five are copied below.
						bool isBussinessAddressCHanged = false;
						if(conactItem.BusinessAddressCountry != null && conactItem.BusinessAddressCountry.Length > 0  && pass.PrBusinessCountryName != conactItem.BusinessAddressCountry)
						{
							isBussinessAddressCHanged = true;
						}
						if(conactItem.BusinessAddressState != null && conactItem.BusinessAddressState.Length > 0  && pass.PrBusinessState != conactItem.BusinessAddressState)
						{
							isBussinessAddressCHanged = true;
						}
						if(conactItem.BusinessAddressCity != null && conactItem.BusinessAddressCity.Length > 0  && pass.PrBusinessCityName != conactItem.BusinessAddressCity)
						{
							isBussinessAddressCHanged = true;
						}
						if(conactItem.BusinessAddressStreet != null && conactItem.BusinessAddressStreet.Length > 0  && pass.PrBusinessAddress != conactItem.BusinessAddressStreet)
						{
							isBussinessAddressCHanged = true;
						}
						if(conactItem.BusinessAddressPostalCode != null && conactItem.BusinessAddressPostalCode.Length > 0  && pass.PrBusinessZip != conactItem.BusinessAddressPostalCode)
						{
							isBussinessAddressCHanged = true;
						}


						// Home address fields follow the same all-or-nothing rule as the business
						// address.
						bool isHomeAddressCHanged = false;
						if(conactItem.HomeAddressCountry != null && conactItem.HomeAddressCountry.Length > 0  && pass.PrHomeCountryName != conactItem.HomeAddressCountry)
						{
							isHomeAddressCHanged = true;
						}
						if(conactItem.HomeAddressState != null && conactItem.HomeAddressState.Length > 0  && pass.PrHomeState != conactItem.HomeAddressState)
						{
							isHomeAddressCHanged = true;
						}
						if(conactItem.HomeAddressCity != null && conactItem.HomeAddressCity.Length > 0  && pass.PrHomeCityName != conactItem.HomeAddressCity)
						{
							isHomeAddressCHanged = true;
						}
						if(conactItem.HomeAddressStreet != null && conactItem.HomeAddressStreet.Length > 0 && pass.PrHomeAddress != conactItem.HomeAddressStreet)
						{
							isHomeAddressCHanged = true;
						}
						if(conactItem.HomeAddressPostalCode != null && conactItem.HomeAddressPostalCode.Length > 0  && pass.PrHomeZip != conactItem.HomeAddressPostalCode)
						{
							isHomeAddressCHanged = true;
						}

						// conatact was changed
						if(isContactCHanged || isBussinessAddressCHanged || isHomeAddressCHanged)
						{
							found = true;
							if(!notUpdated)
								notUpdated = true;
							// For the contact group, only fields that are non-empty in Outlook are
							// copied. For example, if Outlook's first name differs but its middle
							// name is empty, PrFirstName changes and PrMiddleName keeps its stored
							// value.
							if(isContactCHanged)
							{
								if(conactItem.FirstName != null && conactItem.FirstName.Length > 0)
									pass.PrFirstName = conactItem.FirstName;
								if(conactItem.MiddleName != null && conactItem.MiddleName.Length > 0)
									pass.PrMiddleName = conactItem.MiddleName;
								if(conactItem.LastName != null && conactItem.LastName.Length > 0)
									pass.PrLastName = conactItem.LastName;
								if(conactItem.JobTitle != null && conactItem.JobTitle.Length > 0)
									pass.PrJobTitle = conactItem.JobTitle;
								if(conactItem.CompanyName != null && conactItem.CompanyName.Length > 0)
									pass.PrCompany = conactItem.CompanyName;
								if(conactItem.BusinessTelephoneNumber != null && conactItem.BusinessTelephoneNumber.Length > 0)
									pass.PrBusinessPhone = conactItem.BusinessTelephoneNumber;
								if(conactItem.HomeTelephoneNumber != null && conactItem.HomeTelephoneNumber.Length > 0)
									pass.PrHomePhone = conactItem.HomeTelephoneNumber;
								if(conactItem.MobileTelephoneNumber != null && conactItem.MobileTelephoneNumber.Length > 0)
									pass.PrMobile = conactItem.MobileTelephoneNumber;
								if(conactItem.Email1Address != null && conactItem.Email1Address.Length > 0)
									pass.PrEmailAddress = conactItem.Email1Address;
							}
							// The address groups copy all five fields without a non-empty check.
							// For example, if only the business city changed and the Outlook
							// postal code is empty, PrBusinessZip is overwritten with that empty
							// or null value.
							if(isBussinessAddressCHanged)
							{
								pass.PrBusinessCountryName = conactItem.BusinessAddressCountry;
								pass.PrBusinessState = conactItem.BusinessAddressState;
								pass.PrBusinessCityName = conactItem.BusinessAddressCity;
								pass.PrBusinessAddress = conactItem.BusinessAddressStreet;
								pass.PrBusinessZip = conactItem.BusinessAddressPostalCode;
							}

							if(isHomeAddressCHanged)
							{
								pass.PrHomeCountryName = conactItem.HomeAddressCountry;
								pass.PrHomeState = conactItem.HomeAddressState;
								pass.PrHomeCityName = conactItem.HomeAddressCity;
								pass.PrHomeAddress = conactItem.HomeAddressStreet;
								pass.PrHomeZip = conactItem.HomeAddressPostalCode;
							}

						}
						conactItem = null;
					}
					else
					{
						// conatact was deleted
						MessageBox.Show(temp + " " + rm.GetString("strNotFoundInOutlook"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// The contact lookup returned null, so the passenger is shown the warning
						// and unmarked as imported. This alone does not set found, so this change
						// is written to the database only if another passenger in the same call
						// triggers the save.
						pass.PrIsImported = false;
					}
				}
				catch
				{
					// Any exception while comparing or copying one passenger is swallowed. Its
					// name is added to the warning text and the loop moves on to the next
					// passenger.
					names = names + rm.GetString("strPassengerCouldNotUpdate") + " " + temp + "\n";
				}
			}

			// The database is written only when at least one contact differed, so an unchanged run
			// makes no call to the business layer.
			if(found)
			{
				// save to database
				try
				{     
					ManagerItineraryBL itineraryManager = new ManagerItineraryBL();
					itineraryManager.UpdatePassengers(ioPassengersArray);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				if(names.Length > 0)
					MessageBox.Show(names, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// The connection is released only on this path. The early return above happens before
			// a connection exists.
			ol.Dispose();
			return isOK;
		}

		/// <summary>
		/// Opens the Outlook import dialog. Passengers it returns that are not already listed are
		/// added as rows, and passengers already listed are re-synced from Outlook. The returned
		/// passengers are then saved, and finally the list is reloaded from the database.
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			frmImportPassengersFromOutlook frmImportPass = new frmImportPassengersFromOutlook();
			DialogResult result = frmImportPass.ShowDialog(this);
			// Repaints this form and both lists after the modal import dialog closes over them.
			this.Refresh();
			listPassDatabase.Refresh();
			listAssigned.Refresh();
			if(result == DialogResult.OK)
			{
				ArrayList newPassengersArray = frmImportPass.PrPassengers;
				try
				{
					this.Cursor = Cursors.WaitCursor;
					Passenger passenger = new Passenger();
					ArrayList notUpdatedPassengers = new ArrayList();
					for(int i=0; i<newPassengersArray.Count; i++)
					{
						passenger = (Passenger)newPassengersArray[i];												
						// An imported passenger is treated as already present when some row's
						// Passenger has the same PrOutlookKey.
						int index = GetPassengerIndexFromList(passenger);
						if(index == -1)										
						{
							ListViewItem tempItem = new ListViewItem();
							string temp = GlobalFunctions.BuildName (passenger);
							tempItem.Text = temp;
							tempItem.SubItems.Add(passenger.PrEmailAddress);
							tempItem.SubItems.Add(passenger.PrCompany);
							tempItem.Tag = passenger;
							listPassDatabase.Items.Add(tempItem);
						}
						else
						{
							// Need to update the passenger details.
							notUpdatedPassengers.Add((Passenger)listPassDatabase.Items[index].Tag);
						}
					}
					ArrayList final = new ArrayList();
					foreach(ListViewItem item in listPassDatabase.Items)
					{
						Passenger pass = (Passenger)item.Tag;
						final.Add(pass);
					}
					// Update the listview and check if the contacts were removed/changed in Outlook
					checkOutlookImports(notUpdatedPassengers);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.Cursor = Cursors.Default;
				}

				// save to database
				try
				{     
					ManagerItineraryBL managerItinerary = new ManagerItineraryBL();
					// The whole returned array, including passengers that already had rows, is
					// handed to SavePassengersToDB.
					managerItinerary.SavePassengersToDB(newPassengersArray);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					frmImportPass.Dispose();
					this.DialogResult = DialogResult.None;
					this.Cursor = Cursors.Default;
				}
			}
			frmImportPass.Dispose();
			this.Refresh();
			// Keeps the form's result at None so that finishing an import does not close this
			// dialog.
			this.DialogResult = DialogResult.None;
			// Reloads the upper list from the database. This replaces the rows built above with
			// whatever the database now holds.
			refreshDataBaseList();
			this.Cursor = Cursors.Default;
		}
		

		/// <summary>
		/// Linear search over the upper list comparing PrOutlookKey. Returns the index of the first
		/// match, or -1 when no row matches, which the import code treats as a new passenger.
		/// </summary>
		private int GetPassengerIndexFromList(Passenger passengerToFind)
		{
			for(int i=0; i< listPassDatabase.Items.Count; i++)
			{
				Passenger tempPassenger;
				tempPassenger = (Passenger)listPassDatabase.Items[i].Tag;
				if(tempPassenger.PrOutlookKey == passengerToFind.PrOutlookKey )
				{
					return i;
				}
			}
			return -1;
		}

        /// <summary>
        /// After the user confirms, each selected passenger is deleted from the database by
        /// PrPassengerId, and its row is removed only if that delete succeeds. A failure shows the
        /// error and leaves the row in place.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (this.listPassDatabase.SelectedItems.Count > 0)
            {
                DialogResult result = MessageBox.Show(rm.GetString("strDeletePassenger"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    foreach (ListViewItem itemToDelete in this.listPassDatabase.SelectedItems)
                    {
                        string passengerId = ((Passenger)itemToDelete.Tag).PrPassengerId;
                        // delete it
                        try
                        {
                            ManagerItineraryBL managerItinerary = new ManagerItineraryBL();
                            managerItinerary.DeletePassenger(passengerId);
                            this.listPassDatabase.Items.RemoveAt(itemToDelete.Index);
                            // Passing null arguments makes the handler return without changing the
                            // left-click flag.
                            this.listPassengersDataBase_MouseUp(null, null);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Remembers which button raised the latest mouse-up on the database list. Calls with null
		/// arguments, made from code, leave the flag unchanged.
		/// </summary>
		private void listPassengersDataBase_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e != null)
			{
				if((int)e.Button == (int)MouseButtons.Left)  // left mouse button pressed this time 
				{
					_IsLastClickOnListPassengerDBIsLeftClick = true;
				}
				else
				{
					_IsLastClickOnListPassengerDBIsLeftClick = false;
				}
			}
		}

		/// <summary>
		/// Does the same for the assigned list. btnRemove_Click calls it with null arguments, and
		/// those calls change nothing.
		/// </summary>
		private void listAssigned_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e != null)
			{
				if((int)e.Button == (int)MouseButtons.Left)  // left mouse button pressed this time 
				{
					_IsLastClickOnAssignedPassengerIsLeftClick = true;
				}
				else
				{
					_IsLastClickOnAssignedPassengerIsLeftClick = false;
				}
			}
		}


		/// <summary>
		/// Opens the details dialog for the selected database row. The copy freshly read from the
		/// database by PrPassengerId is preferred. If none is found, the row's own Passenger is
		/// shown with the full passenger tabs disabled. On OK, the row is rebuilt from the edited
		/// passenger at the same index.
		/// </summary>
		private void btnPassDataBaseDetails_Click(object sender, System.EventArgs e)
		{
			if(this.listPassDatabase.SelectedItems.Count > 0)
			{
				try
				{
					frmPassengerDetails frmPass;
					Passenger selectedPass = (Passenger)this.listPassDatabase.SelectedItems[0].Tag;
					ManagerItineraryBL managerItinerary = new ManagerItineraryBL();
					Passenger newPass = managerItinerary.GetPassenger(selectedPass.PrPassengerId);
					frmPass = new frmPassengerDetails();
					if(newPass == null)
					{
						frmPass = new frmPassengerDetails(selectedPass);
						frmPass.DisableFullPassengerTabs();
					}
					else if(newPass != null)
						frmPass = new frmPassengerDetails(newPass);

					DialogResult result = frmPass.ShowDialog();
					if(result == DialogResult.OK)
					{
						newPass = frmPass.PrPassenger;
						// Update the item to the list.
						ListViewItem tempItem = new ListViewItem();
						string temp = GlobalFunctions.BuildName (newPass);
						tempItem.Text = temp;
						tempItem.SubItems.Add(newPass.PrEmailAddress);
						tempItem.SubItems.Add(newPass.PrCompany);
						tempItem.Tag = newPass;
						// Replacing the item at the selected index keeps the row's position. It
						// swaps in new text and a new Tag.
						listPassDatabase.Items[this.listPassDatabase.SelectedItems[0].Index] = tempItem;

					}
					frmPass.Dispose();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// In itinerary mode, a left-button double-click on a database row works the same as
		/// pressing Assign.
		/// </summary>
		private void listPassDataBase_DoubleClick(object sender, System.EventArgs e)
		{
			if(!this._IsLastClickOnListPassengerDBIsLeftClick)
			{
				return;
			}			
			if(this.listPassDatabase.SelectedItems.Count > 0 && mIsItinerary == true)
			{
				this.btnAdd_Click(null, null);
			}
		}

		/// <summary>
		/// A left-button double-click on an assigned row works the same as pressing Remove. Nothing
		/// here checks the mode.
		/// </summary>
		private void listAssigned_DoubleClick(object sender, System.EventArgs e)
		{
			if(!this._IsLastClickOnAssignedPassengerIsLeftClick)
			{
				return;
			}			
			if(this.listAssigned.SelectedItems.Count > 0 )
			{
				this.btnRemove_Click(null, null);
			}
		}

		/// <summary>
		/// Copies each selected database row into the assigned list, with the same Tag object. A
		/// row is skipped when an assigned passenger already has the same built name and email
		/// address. For example, two different passengers with the same name but different emails
		/// can both be assigned.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in this.listPassDatabase.SelectedItems)
			{
				ListViewItem temp1 = new ListViewItem();
				temp1.Text = item.Text;
				if(item.SubItems[1] != null)
					temp1.SubItems.Add(item.SubItems[1].Text);
				if(item.SubItems[2] != null)
					temp1.SubItems.Add(item.SubItems[2].Text);
				temp1.Tag = item.Tag;
				bool found = false;
				foreach(ListViewItem item2 in this.listAssigned.Items)
				{
					string candidateName = GlobalFunctions.BuildName ((Passenger)temp1.Tag);
					string assignedName = GlobalFunctions.BuildName ((Passenger)item2.Tag);
					if(candidateName == assignedName && ((Passenger)temp1.Tag).PrEmailAddress == ((Passenger)item2.Tag).PrEmailAddress)
					{
						found = true;
						break;
					}
				}
				if(!found)
					this.listAssigned.Items.Add(temp1);
			}
			
		}
		/// <summary>
		/// Opens an empty details dialog. On OK, the new passenger is added to the upper list
		/// unless a row already has the same built name and email, in which case nothing is added.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			frmPassengerDetails frmPass = new frmPassengerDetails();
			DialogResult result = frmPass.ShowDialog();
			if(result == DialogResult.OK)
			{
				Passenger passenger = frmPass.PrPassenger;
				// Update the item to the list.
				ListViewItem tempItem = new ListViewItem();
				string temp = GlobalFunctions.BuildName (passenger);
				// Check if the passenger does not exist
				bool found = false;
				foreach(ListViewItem item in this.listPassDatabase.Items)
				{
					string existingName = GlobalFunctions.BuildName ((Passenger)item.Tag);
					if(temp == existingName && passenger.PrEmailAddress == ((Passenger)item.Tag).PrEmailAddress)
					{
						found = true;
						break;
					}
				}
				if(!found)
				{
					tempItem.Text = temp;
					tempItem.SubItems.Add(passenger.PrEmailAddress);
					tempItem.SubItems.Add(passenger.PrCompany);
					tempItem.Tag = passenger;

					listPassDatabase.Items.Add(tempItem);
				}
			}
			frmPass.Dispose();
		}

		/// <summary>
		/// Switches the form to itinerary mode, shows the itinerary name after the label text, and
		/// appends one assigned row for each passenger in inPassengersArray. Rows already in the
		/// list are kept, so calling it twice adds the passengers twice.
		/// </summary>
		public void SetItinerary(string ItineraryName, ArrayList inPassengersArray)
		{
			this.mIsItinerary = true;
			this.lblItineraryName.Text = rm.GetString("strlblItineraryName") + " " + ItineraryName;
			Passenger passenger = new Passenger();
			for(int i=0; i<inPassengersArray.Count; i++)
			{
				passenger = (Passenger)inPassengersArray[i];
				
				ListViewItem tempItem = new ListViewItem();
				string temp = GlobalFunctions.BuildName (passenger);
				tempItem.Text = temp;
				tempItem.SubItems.Add(passenger.PrEmailAddress);
				tempItem.SubItems.Add(passenger.PrCompany);
				tempItem.Tag = passenger;
				listAssigned.Items.Add(tempItem);

			}
		}

		/// <summary>
		/// Runs before the dialog closes with OK, since btnOk has DialogResult.OK. Each assigned
		/// row's Passenger is appended to PrAssignedPassengers.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem tempItem in this.listAssigned.Items)
			{
				Passenger tempPass = new Passenger();
				try
				{
					tempPass = (Passenger)tempItem.Tag;
				}
				catch(Exception ex)
				{
					// If a Tag is not a Passenger, the error is shown and the blank Passenger
					// created above is appended in its place.
					MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);					
				}
				this.PrAssignedPassengers.Add(tempPass);
			}
		}

		/// <summary>
		/// Reloads the upper list the same way the constructor does, but clears the existing rows
		/// first. The Outlook check again gets an empty list and only decides whether importing
		/// stays enabled.
		/// </summary>
		private void refreshDataBaseList()
		{
			try
			{
				ManagerItineraryBL managerInerary = new ManagerItineraryBL();
				ArrayList passengerArray = managerInerary.GetPassengers();
				ArrayList notUpdatedPassengers = new ArrayList();
				// First check if agent has outlook
				bool isImportExist = checkOutlookImports(notUpdatedPassengers);
				if(!isImportExist)
				{
					this.btnImportPassengers.Enabled = false;
				}
				// The rows are cleared only after the passengers have been read. If the read
				// throws, the current rows stay on screen.
				listPassDatabase.Items.Clear();
				Passenger passenger = new Passenger();
				for(int i=0; i<passengerArray.Count; i++)
				{
					passenger = (Passenger)passengerArray[i];
					ListViewItem tempItem = new ListViewItem();
					string temp = GlobalFunctions.BuildName (passenger);
					tempItem.Text = temp;
					tempItem.SubItems.Add(passenger.PrEmailAddress);
					tempItem.SubItems.Add(passenger.PrCompany);
					tempItem.Tag = passenger;
					listPassDatabase.Items.Add(tempItem);
				}																							
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Works like the database Details button, but for the selected assigned row. The email and
		/// company columns are added only when their values are not null.
		/// </summary>
		private void btnAssignedDetails_Click(object sender, System.EventArgs e)
		{
			if(this.listAssigned.SelectedItems.Count > 0)
			{
				try
				{
					frmPassengerDetails frmPass;
					Passenger selectedPass = (Passenger)this.listAssigned.SelectedItems[0].Tag;
					ManagerItineraryBL managerItinerary = new ManagerItineraryBL();
					Passenger newPass = managerItinerary.GetPassenger(selectedPass.PrPassengerId);

					frmPass = new frmPassengerDetails();
					if(newPass == null)
					{
						frmPass = new frmPassengerDetails(selectedPass);
						frmPass.DisableFullPassengerTabs();
					}
					else if(newPass != null)
						frmPass = new frmPassengerDetails(newPass);

					DialogResult result = frmPass.ShowDialog();
					if(result == DialogResult.OK)
					{
						newPass = frmPass.PrPassenger;
						// Update the item to the list.
						ListViewItem tempItem = new ListViewItem();

						string name = GlobalFunctions.BuildName (newPass);
						tempItem.Text = name;
						if(newPass.PrEmailAddress != null)
							tempItem.SubItems.Add(newPass.PrEmailAddress);
						if(newPass.PrCompany != null)
							tempItem.SubItems.Add(newPass.PrCompany);
						tempItem.Tag = newPass;
						listAssigned.Items[this.listAssigned.SelectedItems[0].Index] = tempItem;

					}
					frmPass.Dispose();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Removes the selected rows from the assigned list only. Nothing is deleted from the
		/// database, and the passenger is written back to the caller only through btnOk_Click.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if(this.listAssigned.SelectedItems.Count > 0)
			{
				foreach(ListViewItem itemToDelete in this.listAssigned.SelectedItems)
				{
					string passengerId = ((Passenger)itemToDelete.Tag).PrPassengerId;
					// delete it
					try
					{
						this.listAssigned.Items.RemoveAt(itemToDelete.Index);
						this.listAssigned_MouseUp  (null, null);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Show() makes the form visible first, so the prompt below appears over it. When the
		/// database list is empty, the user can import from Outlook, create a new passenger, or
		/// cancel and leave the list empty.
		/// </summary>
		private void frmPassManagment_Load(object sender, System.EventArgs e)
		{
			this.Show();
			if(this.listPassDatabase.Items.Count == 0)
			{
                        MessageBoxOverrideSaveAsCancel getConfirmation = new MessageBoxOverrideSaveAsCancel(rm.GetString("strNoPassengersFound") + "\n\n" + rm.GetString("strOutlookNotice"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxOverrideSaveAsCancel.eMessageBoxButtons.ImportCreatNewCancel, MessageBoxOverrideSaveAsCancel.eMessageBoxIcons.INFORMATION);
                        getConfirmation.ShowDialog();
                        if (getConfirmation.PrDialogResult == MessageBoxOverrideSaveAsCancel.eDialogResult.Cancel)
                        {
                            return;
                        }
                        else if (getConfirmation.PrDialogResult == MessageBoxOverrideSaveAsCancel.eDialogResult.Import)
						{
							this.btnImport_Click(null, null);
						}
                        else if (getConfirmation.PrDialogResult == MessageBoxOverrideSaveAsCancel.eDialogResult.CreatNew)
						{
							this.btnNew_Click(null, null);
						}
			}
		}

		/// <summary>
		/// Each header click installs a new ListViewItemComparer for that column and sorts the rows
		/// again.
		/// </summary>
		private void listPassDatabase_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			{
				listPassDatabase.ListViewItemSorter = new ListViewItemComparer(e.Column) ;
				listPassDatabase.Sort() ;
			}
		}

		/// <summary>
		/// Sorts the assigned list by the clicked column in the same way.
		/// </summary>
		private void listAssigned_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			{
				listAssigned.ListViewItemSorter = new ListViewItemComparer(e.Column) ;
				listAssigned.Sort() ;
			}
		}

		/// <summary>
		/// One selected row enables Details and Delete. More than one enables Delete but not
		/// Details, which works on a single passenger. Assign is enabled only in itinerary mode. No
		/// selection disables all three.
		/// </summary>
		private void listPassDatabase_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.listPassDatabase.SelectedItems.Count > 1)
			{
				this.btnDataBasePassDetails.Enabled = false;
				this.btnDelete.Enabled = true;
				if(mIsItinerary)
					this.btnAssign.Enabled = true;
			}
			else if(this.listPassDatabase.SelectedItems.Count > 0)
			{
				this.btnDataBasePassDetails.Enabled = true;
				this.btnDelete.Enabled = true;
				if(mIsItinerary)
					this.btnAssign.Enabled = true;
			}
			else
			{
				this.btnDataBasePassDetails.Enabled = false;
				this.btnDelete.Enabled = false;
				this.btnAssign.Enabled = false;
			}
		}

		/// <summary>
		/// Any selection in the assigned list enables both Details and Remove, and an empty
		/// selection disables both.
		/// </summary>
		private void listAssigned_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.listAssigned.SelectedItems.Count > 0)
			{
				this.btnAssignedDetails.Enabled = true;
				this.btnRemove.Enabled = true;
			}
			else if(this.listAssigned.SelectedItems.Count > 1)
			{
				this.btnAssignedDetails.Enabled = false;
				this.btnRemove.Enabled = true;

			}
			else
			{
				this.btnAssignedDetails.Enabled = false;
				this.btnRemove.Enabled = false;
			}

		}
    }

}
