/*
 * Lists Outlook contacts in a checkable list and, when the import button is clicked, turns each
 * checked contact into a Passenger held in PrPassengers. The constructor sets localized control
 * text, fills the list through PopulatelistOutlookContactsFromOutlook while the list is hidden,
 * then sorts it by the name column. Each row keeps its Outlook ContactItem in Tag; btnOK_Click
 * reads that Tag and then clears it. Clicking a column header re-sorts by that column. btnImport
 * carries DialogResult.OK, so a caller showing the form as a dialog reads PrPassengers after it
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Outlook;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using PellaNex.Classes;
using System.Resources;

namespace PellaNex
{
	/// <summary>
	/// Summary description for frmImportPassengersFromOutlook.
	/// </summary>
	public class frmImportPassengersFromOutlook : System.Windows.Forms.Form
	{

		#region Control Var.
		/// <summary>
		/// Index of the Name column: column 0 is the empty checkbox column chImport, so names sit
		/// in subitem 1.
		/// </summary>
		private const int NAME_COLUMN_NUMBER = 1;
		private System.Windows.Forms.Button btnSelectAll;
		protected System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.ColumnHeader chImport;
		private System.Windows.Forms.Button btnClearAll;
		protected System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.ListView listOutlookContacts;
		private System.Windows.Forms.ColumnHeader EmailAddress;
		private System.Windows.Forms.ColumnHeader NameOfContact;
		private System.Resources.ResourceManager rm;
		/// <summary>
		/// Raw list returned by readAllContacts; each element is cast to Outlook.ContactItem when
		/// rows are built.
		/// </summary>
		private System.Collections.ArrayList mContacts;
		private System.Windows.Forms.ColumnHeader Company;
		protected System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblSelectContacts;
		#endregion

		#region Constractor Functionality Var.
		private System.Windows.Forms.ImageList ilButtonsImages;
		#endregion
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Filled by btnOK_Click with one Passenger per checked row; the setter replaces the list
		/// object itself.
		/// </summary>
		private System.Collections.ArrayList mPassengers = new System.Collections.ArrayList();
        public System.Collections.ArrayList PrPassengers
        {
            get
            {
                return mPassengers;
            }
            set { mPassengers = value;}
        }
		#region Constructor and Dispose
		public frmImportPassengersFromOutlook()
		{			
			this.Cursor = Cursors.WaitCursor;
			InitializeComponent();
			rm = GlobalFunctions.GetResourceFile();
			btnImport.Text				= rm.GetString("strchImport");
			btnCancel.Text				= rm.GetString("strbtnCancel");
			btnSelectAll.Text			= rm.GetString("strbtnSelectAll");
			btnClearAll.Text = rm.GetString("strbtnClearAll");
			lblHeader.Text = rm.GetString("strPassengerImport");
			lblSelectContacts.Text = rm.GetString("lblSelectContactsToImport");
			this.Text					= rm.GetString("strWorldMateDesktopCompanion");
			this.Cursor = Cursors.WaitCursor;
			this.Refresh();
			// The list stays hidden while rows are added and sorted, and is shown only once that
			// finishes.
			this.listOutlookContacts.Visible = false;
			try
			{
			    PopulatelistOutlookContactsFromOutlook();
			}
			catch
			{
				this.Cursor = Cursors.Default;
				return;
			}
			this.Cursor = Cursors.Default;
			// Initial order uses the Name column, the same comparer type that header clicks use.
			this.listOutlookContacts.ListViewItemSorter = new ListViewItemComparer(frmImportPassengersFromOutlook.NAME_COLUMN_NUMBER);
			this.listOutlookContacts.Sort();
			this.listOutlookContacts.Visible = true;
			this.Refresh();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmImportPassengersFromOutlook));
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.ilButtonsImages = new System.Windows.Forms.ImageList(this.components);
			this.chImport = new System.Windows.Forms.ColumnHeader();
			this.btnClearAll = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblHeader = new System.Windows.Forms.Label();
			this.listOutlookContacts = new System.Windows.Forms.ListView();
			this.NameOfContact = new System.Windows.Forms.ColumnHeader();
			this.EmailAddress = new System.Windows.Forms.ColumnHeader();
			this.Company = new System.Windows.Forms.ColumnHeader();
			this.lblSelectContacts = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(110, 127, 168);
			this.btnSelectAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnSelectAll.ForeColor = System.Drawing.Color.White;
			this.btnSelectAll.Location = new System.Drawing.Point(4, 368);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.TabIndex = 0;
			this.btnSelectAll.TabStop = false;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnImport
			// 
			this.btnImport.BackColor = System.Drawing.Color.FromArgb(110, 127, 168);
			this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnImport.ForeColor = System.Drawing.Color.White;
			this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnImport.ImageIndex = 0;
			this.btnImport.ImageList = this.ilButtonsImages;
			this.btnImport.Location = new System.Drawing.Point(360, 416);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(76, 23);
			this.btnImport.TabIndex = 2;
			this.btnImport.Text = "Import";
			this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImport.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ilButtonsImages
			// 
			this.ilButtonsImages.ImageSize = new System.Drawing.Size(16, 16);
			this.ilButtonsImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtonsImages.ImageStream")));
			this.ilButtonsImages.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// chImport
			// 
			this.chImport.Text = "";
			this.chImport.Width = 24;
			// 
			// btnClearAll
			// 
			this.btnClearAll.BackColor = System.Drawing.Color.FromArgb(110, 127, 168);
			this.btnClearAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnClearAll.ForeColor = System.Drawing.Color.White;
			this.btnClearAll.Location = new System.Drawing.Point(88, 368);
			this.btnClearAll.Name = "btnClearAll";
			this.btnClearAll.TabIndex = 1;
			this.btnClearAll.TabStop = false;
			this.btnClearAll.Text = "Clear All";
			this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(110, 127, 168);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(444, 416);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = System.Drawing.Color.FromArgb(99, 112, 127);
			this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
			this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHeader.Location = new System.Drawing.Point(4, 8);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(520, 24);
			this.lblHeader.TabIndex = 126;
			this.lblHeader.Text = "Import Meetings from Outook";
			// 
			// listOutlookContacts
			// 
			this.listOutlookContacts.CheckBoxes = true;
			this.listOutlookContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImport,
            this.NameOfContact,
            this.EmailAddress,
            this.Company});
			this.listOutlookContacts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.listOutlookContacts.FullRowSelect = true;
			this.listOutlookContacts.HideSelection = false;
			this.listOutlookContacts.Location = new System.Drawing.Point(4, 67);
			this.listOutlookContacts.Name = "listOutlookContacts";
			this.listOutlookContacts.Size = new System.Drawing.Size(518, 295);
			this.listOutlookContacts.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listOutlookContacts.TabIndex = 123;
			this.listOutlookContacts.View = System.Windows.Forms.View.Details;
			this.listOutlookContacts.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listOutlookContacts_ColumnClick);
			// 
			// NameOfContact
			// 
			this.NameOfContact.Text = "Name";
			this.NameOfContact.Width = 144;
			// 
			// EmailAddress
			// 
			this.EmailAddress.Text = "Email";
			this.EmailAddress.Width = 190;
			// 
			// Company
			// 
			this.Company.Text = "Company";
			this.Company.Width = 140;
			// 
			// lblSelectContacts
			// 
			this.lblSelectContacts.Location = new System.Drawing.Point(4, 40);
			this.lblSelectContacts.Name = "lblSelectContacts";
			this.lblSelectContacts.Size = new System.Drawing.Size(516, 16);
			this.lblSelectContacts.TabIndex = 131;
			this.lblSelectContacts.Text = "label1";
			// 
			// groupBox3
			// 
			this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.groupBox3.Location = new System.Drawing.Point(8, 404);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(512, 3);
			this.groupBox3.TabIndex = 198;
			this.groupBox3.TabStop = false;
			// 
			// frmImportPassengersFromOutlook
			// 
			this.AcceptButton = this.btnImport;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(210, 219, 230);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(526, 447);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.lblSelectContacts);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnClearAll);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.listOutlookContacts);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmImportPassengersFromOutlook";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmImportPassengersFromOutlook";
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		public void PopulatelistOutlookContactsFromOutlook()
		{
			OutlookConnection objOutlook = null;
			try
			{
				objOutlook = new OutlookConnection();
			}
			catch
			{
				GlobalFunctions.mOutlookExist = false;
				return ;
			}        
			    
			GlobalFunctions.mOutlookExist = true;
			try
			{
				this.mContacts = objOutlook.readAllContacts();
				Outlook.ContactItem objItem = null;
				this.listOutlookContacts.Items.Clear();
				// populate the contact list
                for(int i = 0; i < this.mContacts.Count; i++)
                {
					objItem = (Outlook.ContactItem)this.mContacts[i];
					ListViewItem liOutlookContacts = new ListViewItem();
					Passenger   currentPassenger = new Passenger() ;
					currentPassenger.PrFirstName = objItem.FirstName;
					currentPassenger.PrMiddleName = objItem.MiddleName;
					currentPassenger.PrLastName = objItem.LastName;
					currentPassenger.PrEmailAddress = objItem.Email1Address;
					currentPassenger.PrCompany = objItem.CompanyName;
					string passengerName = GlobalFunctions.BuildName(currentPassenger);
					string emailAddress = currentPassenger.PrEmailAddress;
					string passengerCompanyName = currentPassenger.PrCompany;
					// A row is added only when at least one of name, email or company is
					// non-empty; a contact with, say, only a phone number gets no row.
					if((passengerName!="" && passengerName!=null) || (emailAddress!="" && emailAddress!=null) 
						|| (passengerCompanyName!="" && passengerCompanyName!=null))
					{	
                        // The item text fills the checkbox column, so it is empty; the three
                        // subitems fill Name, Email and Company in the order the columns were
                        // added.
                        liOutlookContacts.Text = "";
						liOutlookContacts.SubItems.Add(passengerName);
						liOutlookContacts.SubItems.Add(emailAddress);
						liOutlookContacts.SubItems.Add(passengerCompanyName);
						// The full ContactItem is kept so the import step can copy fields that the
						// list does not show.
						liOutlookContacts.Tag = objItem;
						this.listOutlookContacts.Items.Add(liOutlookContacts);
					}
                  }
				objOutlook.Dispose();
				objItem = null;
			}
			catch(Exception ex)
			{
				// Rows added before the error stay in the list.
				MessageBox.Show(ex.Message,rm.GetString("strWorldMateDesktopCompanion") ,MessageBoxButtons.OK,MessageBoxIcon.Error); 
			}
		}


		#endregion

		#region Events
		/// <summary>
		/// Checks every row currently in the list.
		/// </summary>
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem liOutlookContacts in this.listOutlookContacts.Items)
			{
				liOutlookContacts.Checked = true;
			}
		}

		/// <summary>
		/// Unchecks every row currently in the list.
		/// </summary>
		private void btnClearAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem liOutlookContacts in this.listOutlookContacts.Items)
			{
				liOutlookContacts.Checked = false;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Cleared first so the result holds only the rows checked at this click.
			PrPassengers.Clear();
			foreach(ListViewItem liOutlookContacts in this.listOutlookContacts.Items)
			{
				Passenger newPassenger = new Passenger();
				if (liOutlookContacts.Checked)
				{
					Outlook.ContactItem objItem = (Outlook.ContactItem)liOutlookContacts.Tag;
					newPassenger.PrFirstName = objItem.FirstName;
					newPassenger.PrMiddleName = objItem.MiddleName;
					newPassenger.PrLastName = objItem.LastName;
					string passengerName = GlobalFunctions.BuildName(newPassenger);
					// The key is computed from the built name joined with the current time text,
					// so one name imported at different times gives different input strings.
					newPassenger.PrPassengerId = GlobalFunctions.CalculateDatabaseKey(passengerName + DateTime.Now.ToString());
					newPassenger.PrJobTitle = objItem.JobTitle;
					newPassenger.PrCompany = objItem.CompanyName;
					newPassenger.PrBusinessPhone = objItem.BusinessTelephoneNumber;
					newPassenger.PrHomePhone = objItem.HomeTelephoneNumber;
					newPassenger.PrMobile = objItem.MobileTelephoneNumber;
					newPassenger.PrEmailAddress = objItem.Email1Address;
					newPassenger.PrBusinessCountryName = objItem.BusinessAddressCountry;
					newPassenger.PrBusinessState = objItem.BusinessAddressState;
					newPassenger.PrBusinessCityName = objItem.BusinessAddressCity;
					newPassenger.PrBusinessAddress = objItem.BusinessAddressStreet;
					newPassenger.PrBusinessZip = objItem.BusinessAddressPostalCode;
					newPassenger.PrHomeCountryName = objItem.HomeAddressCountry;
					newPassenger.PrHomeState = objItem.HomeAddressState;
					newPassenger.PrHomeCityName = objItem.HomeAddressCity;
					newPassenger.PrHomeAddress = objItem.HomeAddressStreet;
					newPassenger.PrHomeZip = objItem.HomeAddressPostalCode;
					// EntryID links the passenger back to its Outlook contact, and PrIsImported
					// marks it as coming from this import.
					newPassenger.PrOutlookKey = objItem.EntryID;
					newPassenger.PrIsImported = true;
					PrPassengers.Add(newPassenger);					
					objItem = null;
				}
				// Runs for every row, checked or not, dropping the row's reference to its
				// ContactItem.
				liOutlookContacts.Tag = null;

			}
		}

		#endregion

		#region Controls Events
		private void listOutlookContacts_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Sorts by the clicked column's index; clicking column 0 sorts on the empty
			// checkbox-column text.
			this.listOutlookContacts.ListViewItemSorter = new ListViewItemComparer(e.Column);
			this.listOutlookContacts.Sort();
		}

		#endregion	

		#region ListPassengersSubItems enum
		private enum eListPassengersSubItems
		{
			Name,
			Email,
			PassengerId
		};

		#endregion

	}
}
