/*
 * A two-list dialog for choosing passengers. Depending on the constructor flag, the left list is
 * filled from the database or from Outlook contacts, and the right list holds the passengers
 * already chosen. The constructor fills the left list before the right one, because in Outlook
 * mode the right list is rebuilt by finding matching entries in the left list. The add and remove
 * buttons, and double-clicks, copy or delete rows and skip duplicates by Outlook EntryID or by
 * PrPassengerId. OK clears the caller's ArrayList in place and refills it from the right list,
 * turning Outlook contacts into new Passenger objects.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using PellaNex.Classes;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using Fenrofen.BussinessLogic;

namespace PellaNex
{
	/// <summary>
	/// Lets the user choose passengers from the database or from Outlook contacts.
	/// </summary>
	public class frmPassengerImport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		ResourceManager rm;
		/// <summary>
		/// Holds the Outlook ContactItem objects read in Outlook mode. The database populate method
		/// declares a local of the same name, so this field is not touched there.
		/// </summary>
		ArrayList mContacts;
		private System.Windows.Forms.ListView listOutlookContacts;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chEmail;
		
		private System.Windows.Forms.ListView listAddedPassengers;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.ColumnHeader chPassengerName;
		/// <summary>
		/// The same ArrayList object the caller passed in, so the caller sees the changes
		/// btnOK_Click makes to it.
		/// </summary>
		ArrayList mPassengers ;
		protected System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.ColumnHeader chPassengerEmail;
		private System.Windows.Forms.Button btnRemoveAll;
		private System.Windows.Forms.Button btnAddAll;
		private System.Windows.Forms.Button btnPassengerManegment;
		protected System.Windows.Forms.Label lblLeftList;
		protected System.Windows.Forms.Label lblRightlist;
		/// <summary>
		/// Decides what every row Tag holds: Outlook.ContactItem when true, Passenger when false.
		/// Every handler that casts a Tag branches on this flag.
		/// </summary>
		bool mIsImportFromOutlook;
		

		
        private enum eListAddedPassengersItems
        {
            Name,
			Email
        };
        private enum eListOutlookContactsSubItems
        {
           Name,
			Email
        };

		

		private System.ComponentModel.Container components = null;
				#region Properties
			public ArrayList PrPassengers
			{
				set
				{
					mPassengers = value;
				}
				get
				{
					return mPassengers;
				}
			}

				
		#endregion
		#region Constructor
		public frmPassengerImport(ArrayList inPassengersArray,bool inImportFromOutlook)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			PrPassengers = inPassengersArray;

		
			// These texts are the database-mode defaults; in Outlook mode the header and list
			// labels are overwritten below.
			rm = GlobalFunctions.GetResourceFile();
			// Form Text
			this.Text = rm.GetString("strWorldMateDesktopCompanion");
			//Label
			btnOK.Text = rm.GetString("strbtnOK");		
			btnCancel.Text = rm.GetString("strbtnCancel");
			lblHeader.Text = rm.GetString("strSelectPassengers");
			lblLeftList.Text = rm.GetString("strDataBasePassengers");
			lblRightlist.Text = rm.GetString("strItinerariPassengers");

			// List View
			listOutlookContacts.Columns[1].Text= rm.GetString("strchEmailPassengerImport");	
			listOutlookContacts.Columns[0].Text= rm.GetString("strchNamePassengerImport");

			listAddedPassengers.Columns[1].Text= rm.GetString("strchEmailPassengerImport");	
			listAddedPassengers.Columns[0].Text= rm.GetString("strchNamePassengerImport");
                    
		
			mIsImportFromOutlook = inImportFromOutlook;

			// The order matters: PopulatelistAddedPassengersFromOutlook scans listOutlookContacts,
			// so it must run after the left list is filled.
			if (mIsImportFromOutlook)
			{
				PopulatelistOutlookContactsFromOutlook();
				PopulatelistAddedPassengersFromOutlook(inPassengersArray);
				btnPassengerManegment.Visible = false;
				//Label
				lblHeader.Text = rm.GetString("strPassengerImport");
				lblLeftList.Text = rm.GetString("strlblOutlookPassengers");
				lblRightlist.Text = rm.GetString("strDataBasePassengers");
				
				

			}
			else
			{
				PopulatelistOutlookContacts();
				PopulatelistAddedPassengers(inPassengersArray);
		
			}

			// Runs after both lists are filled, so the buttons match the starting counts.
			fixAddRemoveButtonsStatus();
		}
		#endregion
		#region Populate
		/// <summary>
		/// Populates All the Contacts From OutLook.
		/// ALSO checks Outlook connectivity 
		/// </summary>		
		public void PopulatelistOutlookContactsFromOutlook()
		{
			// If the connection cannot be created, mOutlookExist is cleared and the method returns
			// with the left list still empty, which leads the Load handler to show its prompt.
			Classes.OutlookConnection myoutlook=null;
			try
			{
				myoutlook=new OutlookConnection();

			}
			catch
			{	
				GlobalFunctions.mOutlookExist = false;
				return;
			}
			GlobalFunctions.mOutlookExist=true;
			try
			{
				
				// Each element is cast to Outlook.ContactItem. Any exception inside this block is
				// shown in a message box, and rows added before it stay in the list.
				mContacts=myoutlook.readAllContacts();
				Outlook.ContactItem myContactItem=null;
				listOutlookContacts.Items.Clear();
				for(int i=0;i<mContacts.Count;i++)
				{
					myContactItem=(Outlook.ContactItem) mContacts[i];
					ListViewItem myListViewItem=new ListViewItem();
					// This Passenger only carries the three name parts so that BuildName can
					// format the display text. It is not kept.
					Passenger myPassenger=new Passenger();
					myPassenger.PrFirstName =myContactItem.FirstName;
					myPassenger.PrMiddleName = myContactItem.MiddleName;
					myPassenger.PrLastName = myContactItem.LastName;
					string myPassengerFullName = GlobalFunctions.BuildName(myPassenger);
					myListViewItem.Text=myPassengerFullName;
					myListViewItem.SubItems.Add(myContactItem.Email1Address);
					// The row keeps the ContactItem itself; EntryID comparisons and the conversion
					// in btnOK_Click read it from here.
					myListViewItem.Tag = myContactItem;
					listOutlookContacts.Items.Add(myListViewItem);
				}
				myoutlook.Dispose();
		
				myContactItem = null;
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		
		}
		/// <summary>
		/// Populates the left list with the passengers stored in the Database.
		/// </summary>		
		public void PopulatelistOutlookContacts()
		{
				try
				{
				ManagerItineraryBL myManagerItineraryBL=new ManagerItineraryBL();
				// A local that hides the mContacts field, holding Passenger objects from the
				// business layer.
				ArrayList mContacts=myManagerItineraryBL.GetPassengers();
				listOutlookContacts.Items.Clear();
				Passenger myPassenger = new Passenger();
				for(int i=0;i<mContacts.Count;i++)
				{
					myPassenger=(Passenger) mContacts[i];
					ListViewItem myListViewItem=new ListViewItem();
					
					string myPassengerFullName = GlobalFunctions.BuildName(myPassenger);
					myListViewItem.Text=myPassengerFullName;
					
					
					myListViewItem.SubItems.Add(myPassenger.PrEmailAddress);
					// The row keeps the database Passenger object, and btnOK_Click hands back this
					// same object.
					myListViewItem.Tag = myPassenger;
					

					listOutlookContacts.Items.Add(myListViewItem);
				}
				
				
				}
				catch(Exception exp)
				{
					MessageBox.Show(exp.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
		
		}
		
		/// <summary>
		/// Populates the list with the passengers imported from Database.
		/// </summary>
		/// <param name="inPassengersArray"></param>
		public void PopulatelistAddedPassengers(ArrayList inPassengersArray)
		{
			Passenger myPassenger;
			// Adds one row per passenger with no duplicate check; a null array throws on Count.
			for(int i=0;i<inPassengersArray.Count;i++)
			{
				myPassenger=(Passenger) inPassengersArray[i];
				ListViewItem myListViewItem=new ListViewItem();
				string myPassengerFullName = GlobalFunctions.BuildName(myPassenger);
				myListViewItem.Text=myPassengerFullName;
				
				myListViewItem.SubItems.Add(myPassenger.PrEmailAddress);
				myListViewItem.Tag=myPassenger;
				listAddedPassengers.Items.Add(myListViewItem);
			}
			
		}
		/// <summary>
		///Populates the right list (AddedPassengers) with the passengers imported from Outlook.
		/// </summary>	
		public void PopulatelistAddedPassengersFromOutlook(ArrayList inImportedPassengersArray)
		{
			for(int i=0;i<inImportedPassengersArray.Count;i++)
			{
				// PrOutlookKey is compared with the EntryID of every left-list contact. A saved
				// passenger whose key matches no contact gets no row, so it is left out of
				// PrPassengers when OK rebuilds the list.
				string myImportedSavedOutlookId=((Passenger)inImportedPassengersArray[i]).PrOutlookKey;
				foreach(ListViewItem myOutlookContactItem in listOutlookContacts.Items)
				{
					if(((Outlook.ContactItem)myOutlookContactItem.Tag).EntryID==myImportedSavedOutlookId)
						{
							ListViewItem myListViewItem=new ListViewItem();
							myListViewItem.Text = myOutlookContactItem.Text;
							myListViewItem.SubItems.Add(myOutlookContactItem.SubItems[1].Text);
							// The new row shares the left row's ContactItem, so EntryID
							// comparisons in the add handlers find it as a duplicate.
							myListViewItem.Tag=myOutlookContactItem.Tag;
							listAddedPassengers.Items.Add(myListViewItem);
						}
				}

			}
		}
		#endregion
		#region System defined Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPassengerImport));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.listOutlookContacts = new System.Windows.Forms.ListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chEmail = new System.Windows.Forms.ColumnHeader();
			this.listAddedPassengers = new System.Windows.Forms.ListView();
			this.chPassengerName = new System.Windows.Forms.ColumnHeader();
			this.chPassengerEmail = new System.Windows.Forms.ColumnHeader();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lblHeader = new System.Windows.Forms.Label();
			this.btnRemoveAll = new System.Windows.Forms.Button();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.btnPassengerManegment = new System.Windows.Forms.Button();
			this.lblLeftList = new System.Windows.Forms.Label();
			this.lblRightlist = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.Location = new System.Drawing.Point(168, 320);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(252, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "btnCancel";
			// 
			// listOutlookContacts
			// 
			this.listOutlookContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.chName,
																								   this.chEmail});
			this.listOutlookContacts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.listOutlookContacts.FullRowSelect = true;
			this.listOutlookContacts.HideSelection = false;
			this.listOutlookContacts.Location = new System.Drawing.Point(8, 64);
			this.listOutlookContacts.Name = "listOutlookContacts";
			this.listOutlookContacts.Size = new System.Drawing.Size(252, 244);
			this.listOutlookContacts.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listOutlookContacts.TabIndex = 2;
			this.listOutlookContacts.View = System.Windows.Forms.View.Details;
			this.listOutlookContacts.DoubleClick += new System.EventHandler(this.btnAdd_Click);
			this.listOutlookContacts.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listOutlookContacts_ColumnClick);
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 150;
			// 
			// chEmail
			// 
			this.chEmail.Text = "Email";
			this.chEmail.Width = 100;
			// 
			// listAddedPassengers
			// 
			this.listAddedPassengers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.chPassengerName,
																								   this.chPassengerEmail});
			this.listAddedPassengers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.listAddedPassengers.Location = new System.Drawing.Point(324, 64);
			this.listAddedPassengers.Name = "listAddedPassengers";
			this.listAddedPassengers.Size = new System.Drawing.Size(254, 244);
			this.listAddedPassengers.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listAddedPassengers.TabIndex = 1;
			this.listAddedPassengers.View = System.Windows.Forms.View.Details;
			this.listAddedPassengers.DoubleClick += new System.EventHandler(this.btnRemove_Click);
			this.listAddedPassengers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listAddedPassengers_ColumnClick);
			// 
			// chPassengerName
			// 
			this.chPassengerName.Text = "Name";
			this.chPassengerName.Width = 150;
			// 
			// chPassengerEmail
			// 
			this.chPassengerEmail.Text = "Email";
			this.chPassengerEmail.Width = 110;
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnAdd.ForeColor = System.Drawing.Color.White;
			this.btnAdd.Location = new System.Drawing.Point(276, 108);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(28, 16);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = ">";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnRemove.ForeColor = System.Drawing.Color.White;
			this.btnRemove.Location = new System.Drawing.Point(276, 160);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(28, 16);
			this.btnRemove.TabIndex = 5;
			this.btnRemove.Text = "<";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
			this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
			this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHeader.Location = new System.Drawing.Point(8, 4);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(576, 24);
			this.lblHeader.TabIndex = 108;
			this.lblHeader.Text = "Passenger Information";
			// 
			// btnRemoveAll
			// 
			this.btnRemoveAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnRemoveAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnRemoveAll.ForeColor = System.Drawing.Color.White;
			this.btnRemoveAll.Location = new System.Drawing.Point(276, 180);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new System.Drawing.Size(28, 16);
			this.btnRemoveAll.TabIndex = 109;
			this.btnRemoveAll.Text = "<<";
			this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
			// 
			// btnAddAll
			// 
			this.btnAddAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnAddAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnAddAll.ForeColor = System.Drawing.Color.White;
			this.btnAddAll.Location = new System.Drawing.Point(276, 128);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(28, 16);
			this.btnAddAll.TabIndex = 110;
			this.btnAddAll.Text = ">>";
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// btnPassengerManegment
			// 
			this.btnPassengerManegment.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnPassengerManegment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnPassengerManegment.ForeColor = System.Drawing.Color.White;
			this.btnPassengerManegment.Location = new System.Drawing.Point(8, 320);
			this.btnPassengerManegment.Name = "btnPassengerManegment";
			this.btnPassengerManegment.Size = new System.Drawing.Size(152, 23);
			this.btnPassengerManegment.TabIndex = 111;
			this.btnPassengerManegment.Text = "Passenger Management";
			this.btnPassengerManegment.Click += new System.EventHandler(this.btnPassengerManegment_Click);
			// 
			// lblLeftList
			// 
			this.lblLeftList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
			this.lblLeftList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLeftList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
			this.lblLeftList.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblLeftList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLeftList.Location = new System.Drawing.Point(8, 40);
			this.lblLeftList.Name = "lblLeftList";
			this.lblLeftList.Size = new System.Drawing.Size(252, 24);
			this.lblLeftList.TabIndex = 112;
			this.lblLeftList.Text = "Passenger Information";
			// 
			// lblRightlist
			// 
			this.lblRightlist.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
			this.lblRightlist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblRightlist.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
			this.lblRightlist.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblRightlist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblRightlist.Location = new System.Drawing.Point(324, 40);
			this.lblRightlist.Name = "lblRightlist";
			this.lblRightlist.Size = new System.Drawing.Size(254, 24);
			this.lblRightlist.TabIndex = 113;
			this.lblRightlist.Text = "Passenger Information";
			// 
			// frmPassengerImport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.ClientSize = new System.Drawing.Size(590, 351);
			this.Controls.Add(this.lblRightlist);
			this.Controls.Add(this.lblLeftList);
			this.Controls.Add(this.btnPassengerManegment);
			this.Controls.Add(this.btnAddAll);
			this.Controls.Add(this.btnRemoveAll);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.listAddedPassengers);
			this.Controls.Add(this.listOutlookContacts);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(596, 376);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(596, 376);
			this.Name = "frmPassengerImport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmPassengerImport";
			this.Load += new System.EventHandler(this.frmPassengerImport_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#region Events
		/// <summary>
		/// Closes the Form.
		/// Fills the PrPassengers Property ,from which we return the Data.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Clears the caller's list in place before it is rebuilt from the right list's rows.
			PrPassengers.Clear();
			foreach(ListViewItem myListViewContactItem in listAddedPassengers.Items)
			{
				Passenger  myPassenger=new Passenger();
				if(mIsImportFromOutlook)
				{
					Outlook.ContactItem myContactItem=(Outlook.ContactItem)myListViewContactItem.Tag;
					myPassenger.PrFirstName =myContactItem.FirstName;
					myPassenger.PrMiddleName =myContactItem.MiddleName;
					myPassenger.PrLastName = myContactItem.LastName;
					string myPassengerFullName = GlobalFunctions.BuildName(myPassenger);
					// The key is computed from the full name joined with the current date-time
					// string, so it depends on when OK is pressed as well as on the contact.
					myPassenger.PrPassengerId = GlobalFunctions.CalculateDatabaseKey(myPassengerFullName + DateTime.Now.ToString());
					myPassenger.PrJobTitle=myContactItem.JobTitle;
					myPassenger.PrCompany=myContactItem.CompanyName;
					myPassenger.PrBusinessPhone=myContactItem.BusinessTelephoneNumber;
					myPassenger.PrHomePhone=myContactItem.HomeTelephoneNumber;
					myPassenger.PrMobile=myContactItem.MobileTelephoneNumber;
					myPassenger.PrEmailAddress=myContactItem.Email1Address;
					myPassenger.PrBusinessCountryName=myContactItem.BusinessAddressCountry;
					myPassenger.PrBusinessState=myContactItem.BusinessAddressState;
					myPassenger.PrBusinessCityName=myContactItem.BusinessAddressCity;
					myPassenger.PrBusinessAddress=myContactItem.BusinessAddressStreet;
					myPassenger.PrBusinessZip=myContactItem.BusinessAddressPostalCode;
					myPassenger.PrHomeCountryName=myContactItem.HomeAddressCountry;
					myPassenger.PrHomeState=myContactItem.HomeAddressState;
					myPassenger.PrHomeCityName=myContactItem.HomeAddressCity;
					myPassenger.PrHomeAddress=myContactItem.HomeAddressStreet;
					myPassenger.PrHomeZip=myContactItem.HomeAddressPostalCode;
					// EntryID is stored so that a later Outlook-mode session can match this
					// passenger back to its contact in PopulatelistAddedPassengersFromOutlook.
					myPassenger.PrOutlookKey = myContactItem.EntryID;
					myPassenger.PrIsImported = true;
					myContactItem = null;
				}
				else
				{
					// If the cast fails, the error is shown and the empty Passenger created above
					// is the one added.
					try{
					myPassenger=(Passenger)myListViewContactItem.Tag;
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

				}
				PrPassengers.Add(myPassenger);
			
				
			}
			fixAddRemoveButtonsStatus();
		}
		/// <summary>
		/// Opens 'Manage Passengers Dailog'.
		/// After closing it call's the method PopulatelistOutlookContacts to update the the new data.
		/// </summary>
		private void btnPassengerManegment_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal. After it closes, only the left list is reloaded from the
			// database; rows on the right keep the Passenger objects they already hold.
			frmPassengerManagement myfrmPassengerManagement=new frmPassengerManagement();
			myfrmPassengerManagement.ShowDialog();
			myfrmPassengerManagement.Dispose();
			PopulatelistOutlookContacts();
			fixAddRemoveButtonsStatus();
		}
		/// <summary>
		/// Adds the selectde passenger/s on the left list to the right list.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
				// Each selected row is copied into a new ListViewItem and compared with every
				// right-list row using the key for the current mode. For example, selecting 3 rows
				// when 1 is already on the right adds 2.
				foreach(ListViewItem myListViewSelectedContactItem in listOutlookContacts.SelectedItems)//DOUBLE CLICK
				{
					ListViewItem myListViewItem=new ListViewItem();
					myListViewItem.Text=myListViewSelectedContactItem.Text;
					myListViewItem.SubItems.Add(myListViewSelectedContactItem.SubItems[1].Text);
					myListViewItem.Tag=myListViewSelectedContactItem.Tag;
				
					bool myPassengerFound = false;
					// The scan does not stop at the first match; finding any match is enough to
					// skip the add.
					foreach(ListViewItem myListViewAddedContactItem in listAddedPassengers.Items)
					{
						
						if(mIsImportFromOutlook)
						{
							if(((Outlook.ContactItem)myListViewItem.Tag).EntryID==((Outlook.ContactItem)myListViewAddedContactItem.Tag).EntryID)
							{
								myPassengerFound=true;
							}
						}
						else
						{
							if(((Passenger)myListViewItem.Tag).PrPassengerId == ((Passenger)myListViewAddedContactItem.Tag).PrPassengerId)
							{
								myPassengerFound=true;
							}

						}
					
					}
					if(!myPassengerFound)
						listAddedPassengers.Items.Add(myListViewItem);
			
				}
				fixAddRemoveButtonsStatus();
				
		}
		/// <summary>
		/// Adds all the passenger/s on the left list to the right list.
		/// </summary>
		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			
			// Same duplicate check as btnAdd_Click, but over every left-list row whether it is
			// selected or not.
			foreach(ListViewItem myListViewAllContactItem in listOutlookContacts.Items)
			{
				ListViewItem myListViewItem=new ListViewItem();
				myListViewItem.Text=myListViewAllContactItem.Text;
				myListViewItem.SubItems.Add(myListViewAllContactItem.SubItems[1].Text);
				myListViewItem.Tag=myListViewAllContactItem.Tag;
				bool myPassengerFound=false;
				foreach(ListViewItem myListViewAddedContactItem in listAddedPassengers.Items)
				{
					if(mIsImportFromOutlook)
					{
						if(((Outlook.ContactItem)myListViewItem.Tag).EntryID==((Outlook.ContactItem)myListViewAddedContactItem.Tag).EntryID)
						{
							myPassengerFound=true;
						}
					}
					else
					{
						if(((Passenger)myListViewItem.Tag).PrPassengerId == ((Passenger)myListViewAddedContactItem.Tag).PrPassengerId)
						{
							myPassengerFound=true;
						}
					}
					
				}
				if(!myPassengerFound)
					listAddedPassengers.Items.Add(myListViewItem);
			
			}
			fixAddRemoveButtonsStatus();
		
		}
		/// <summary>
		/// Removes the selected passenger/s from the right list.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			
			// Each selected row is removed from the right list; the left list is unchanged, since
			// its rows were only copied.
			foreach(ListViewItem myListViewContactItem in listAddedPassengers.SelectedItems)//DOUBLE CLICK
				listAddedPassengers.Items.Remove(myListViewContactItem);
			fixAddRemoveButtonsStatus();
		
		}
		/// <summary>
		/// Removes all the passenger/s from the right list.
		/// </summary>
		private void btnRemoveAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem myListViewContactItem in listAddedPassengers.Items)
				listAddedPassengers.Items.Remove(myListViewContactItem);
			fixAddRemoveButtonsStatus();
		}
		/// <summary>
		/// Enables / Disables the buttons (according to list count).
		/// </summary>
		private void fixAddRemoveButtonsStatus()
		{
			// Add buttons depend on the left count, and Remove and OK depend on the right count.
			// With an empty right list OK is disabled, so an empty selection can only be left
			// through Cancel.
			if(listOutlookContacts.Items.Count==0)
			{
				btnAdd.Enabled=false;
				btnAddAll.Enabled=false;
			}
			else
			{
				btnAdd.Enabled=true;
				btnAddAll.Enabled=true;
			}
		
			if(listAddedPassengers.Items.Count==0)
			{
				btnRemove.Enabled=false;
				btnRemoveAll.Enabled=false;
				btnOK.Enabled=false;
			}
			else
			{
				btnRemove.Enabled=true;
				btnRemoveAll.Enabled=true;
				btnOK.Enabled=true;
			}

		}
		
		/// OnLoad return if there are not contacts display the Passeneger Management screen.
		private void frmPassengerImport_Load(object sender, System.EventArgs e)
		{
			// Load runs after the constructor has filled the lists, so this checks the result of
			// that population. Answering No leaves the form open with an empty left list.
			if(listOutlookContacts.Items.Count==0)
			{
				DialogResult myDialogResult = MessageBox.Show(rm.GetString("strmbConnectPassengers"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if(myDialogResult == DialogResult.No)
				{
					return;
				}		
				if(myDialogResult == DialogResult.Yes)
				{
					// After the management dialog closes, the left list is refilled from the
					// database and the buttons are refreshed.
					frmPassengerManagement myfrmPassengerManagement=new frmPassengerManagement();
					myfrmPassengerManagement.ShowDialog();
					myfrmPassengerManagement.Dispose();
					PopulatelistOutlookContacts();
					fixAddRemoveButtonsStatus();

				}
			
			}
		}
		private void listOutlookContacts_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// The clicked column index (0 for name, 1 for email) is passed to a new
			// ListViewItemComparer, which replaces any earlier sorter before Sort runs.
			this.listOutlookContacts.ListViewItemSorter = new ListViewItemComparer(e.Column);
			this.listOutlookContacts.Sort();
		
		}

		private void listAddedPassengers_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Same column sorting for the right list; it does not change the order of the left
			// list.
			this.listAddedPassengers.ListViewItemSorter = new ListViewItemComparer(e.Column);
			this.listAddedPassengers.Sort();
		}
		#endregion
	}
}
