/*
 * Shows stored passengers in a list of names and e-mail addresses, with toolbar and menu commands
 * to add, edit, delete and import them. The constructor loads passengers through
 * ManagerItineraryBL.GetPassengers and passes them to checkOutlookImports, which may refresh and
 * save imported ones from Outlook contacts before any row is built. Each row's Tag holds its
 * Passenger object, and the edit, delete and import handlers read it back from there. Toolbar
 * clicks are routed by button image index and menu clicks by item text, and both reach the same
 * four btn handlers. Mouse and key handlers keep the Properties and Delete buttons in step with
 * how many rows are selected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
using PellaNex.Classes; 
using Fenrofen.Classes;


namespace PellaNex
{
	public class frmPassengerManagement : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listPassengers;
		private System.Windows.Forms.ColumnHeader PassengerId;
		private ResourceManager rm;

		private enum eListPassengersSubItems : int {Name, Email, PassengerId}; 

		private string mLastSearchText = string.Empty; 

		private System.Windows.Forms.ToolBar toolBarPassengerManagement;

		private System.Windows.Forms.MainMenu menuPassengerManagement;
		private System.Windows.Forms.MenuItem miFile;
		private System.Windows.Forms.MenuItem miNew;
		private System.Windows.Forms.MenuItem miLine1;
		private System.Windows.Forms.MenuItem miProperties;
		private System.Windows.Forms.MenuItem miDelete;
		private System.Windows.Forms.MenuItem miLine2;
		private System.Windows.Forms.MenuItem miImport;
		private System.Windows.Forms.MenuItem miLine3;
		private System.Windows.Forms.MenuItem miExit;


		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chEmail;


		private System.Windows.Forms.ImageList ilOutlook;
		private System.Windows.Forms.ToolBarButton tbNew;
		private System.Windows.Forms.ToolBarButton tbProperties;
		private System.Windows.Forms.ToolBarButton tbDelete;
		private System.Windows.Forms.ToolBarButton tbImport;
		private System.ComponentModel.IContainer components;


		public frmPassengerManagement()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Every visible string comes from this resource manager, so the window caption is the
			// application name followed by the passenger-management caption.
			rm = GlobalFunctions.GetResourceFile();
			this.Text = rm.GetString("strWorldMateDesktopCompanion");
			this.Text += rm.GetString("strPassengersManagmentCaption");
			this.miFile.Text = rm.GetString("strPassengermiFile");
			this.miNew.Text = rm.GetString("strPassengermiNew");
			this.miProperties.Text = rm.GetString("strPassengermiProperties");
			this.miDelete.Text = rm.GetString("strPassengermiDelete");
			this.miImport.Text = rm.GetString("strPassengermiImport");
			this.miExit.Text = rm.GetString("strPassengermiExit");
			this.tbNew.ToolTipText = rm.GetString("strToolTipNewPassenger");
			this.tbProperties.ToolTipText = rm.GetString("strToolTipPassengerdetails");
			this.tbDelete.ToolTipText = rm.GetString("strToolTipDeletePassenger");
			this.tbImport.ToolTipText = rm.GetString("strToolTipImportPassengers");
			// Nothing is selected yet, so editing and deleting start disabled;
			// listPassengers_MouseUp and listPassengers_KeyUp turn them back on once the selection
			// changes.
			this.tbProperties.Enabled = false;
			this.tbDelete.Enabled = false;
			try
			{
				ManagerItineraryBL lManagerItineraryBL= new ManagerItineraryBL();
				ArrayList lPassengersArray = lManagerItineraryBL.GetPassengers();
				// This runs before the rows are built, so any values it copies from Outlook into
				// these same Passenger objects show in the list. It returns false only when no
				// Outlook connection can be created, and then both import entry points stay
				// disabled.
				bool lOutlookExist = checkOutlookImports(lPassengersArray);
				if(!lOutlookExist)
				{
					this.miImport.Enabled = false;
					this.tbImport.Enabled = false;
				}
				Passenger lPassenger= new Passenger();
				for (int i =0;i<lPassengersArray.Count;i++)
				{
					lPassenger = (Passenger)lPassengersArray[i];
					ListViewItem PassengersListItem = new ListViewItem();
					string lFullName = GlobalFunctions.BuildName(lPassenger);
					PassengersListItem.Text = lFullName;
					PassengersListItem.SubItems.Add(lPassenger.PrEmailAddress);
					// The handlers below cast this Tag back to Passenger, so every row must carry
					// one.
					PassengersListItem.Tag = lPassenger;
					listPassengers.Items.Add(PassengersListItem);
				}
			}
			catch(Exception ex)
			{
				// A failure here only reports the message; the form still opens, possibly with
				// part of the list filled.
				MessageBox.Show(ex.Message,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
			
			// The menu is handed to NiceMenu along with the toolbar's image list, and its clicks
			// come back through nmPassengerMenuEventClick.
			NiceMenu NM = new NiceMenu();
			NM.MenuImages = ilOutlook;
			NM.UpdateMenu(menuPassengerManagement, new NiceMenuClickEvent(nmPassengerMenuEventClick));
		
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPassengerManagement));
			this.listPassengers = new System.Windows.Forms.ListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chEmail = new System.Windows.Forms.ColumnHeader();
			this.PassengerId = new System.Windows.Forms.ColumnHeader();
			this.toolBarPassengerManagement = new System.Windows.Forms.ToolBar();
			this.tbNew = new System.Windows.Forms.ToolBarButton();
			this.tbProperties = new System.Windows.Forms.ToolBarButton();
			this.tbDelete = new System.Windows.Forms.ToolBarButton();
			this.tbImport = new System.Windows.Forms.ToolBarButton();
			this.ilOutlook = new System.Windows.Forms.ImageList(this.components);
			this.menuPassengerManagement = new System.Windows.Forms.MainMenu();
			this.miFile = new System.Windows.Forms.MenuItem();
			this.miNew = new System.Windows.Forms.MenuItem();
			this.miLine1 = new System.Windows.Forms.MenuItem();
			this.miProperties = new System.Windows.Forms.MenuItem();
			this.miDelete = new System.Windows.Forms.MenuItem();
			this.miLine2 = new System.Windows.Forms.MenuItem();
			this.miImport = new System.Windows.Forms.MenuItem();
			this.miLine3 = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// listPassengers
			// 
			this.listPassengers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listPassengers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.chName,
																							  this.chEmail});
			this.listPassengers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.listPassengers.FullRowSelect = true;
			this.listPassengers.HideSelection = false;
			this.listPassengers.Location = new System.Drawing.Point(4, 28);
			this.listPassengers.Name = "listPassengers";
			this.listPassengers.Size = new System.Drawing.Size(354, 356);
			this.listPassengers.TabIndex = 4;
			this.listPassengers.View = System.Windows.Forms.View.Details;
			this.listPassengers.DoubleClick += new System.EventHandler(this.listPassengers_DoubleClick);
			this.listPassengers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listPassengers_MouseUp);
			this.listPassengers.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listPassengers_KeyUp);
			this.listPassengers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listPassengers_ColumnClick);
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 150;
			// 
			// chEmail
			// 
			this.chEmail.Text = "Email";
			this.chEmail.Width = 200;
			// 
			// PassengerId
			// 
			this.PassengerId.Text = "";
			this.PassengerId.Width = 0;
			// 
			// toolBarPassengerManagement
			// 
			this.toolBarPassengerManagement.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarPassengerManagement.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																										   this.tbNew,
																										   this.tbProperties,
																										   this.tbDelete,
																										   this.tbImport});
			this.toolBarPassengerManagement.DropDownArrows = true;
			this.toolBarPassengerManagement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.toolBarPassengerManagement.ImageList = this.ilOutlook;
			this.toolBarPassengerManagement.Location = new System.Drawing.Point(0, 0);
			this.toolBarPassengerManagement.Name = "toolBarPassengerManagement";
			this.toolBarPassengerManagement.ShowToolTips = true;
			this.toolBarPassengerManagement.Size = new System.Drawing.Size(360, 28);
			this.toolBarPassengerManagement.TabIndex = 5;
			this.toolBarPassengerManagement.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarPassengerManagement_ButtonClick);
			// 
			// tbNew
			// 
			this.tbNew.ImageIndex = 0;
			// 
			// tbProperties
			// 
			this.tbProperties.ImageIndex = 1;
			// 
			// tbDelete
			// 
			this.tbDelete.ImageIndex = 2;
			// 
			// tbImport
			// 
			this.tbImport.ImageIndex = 3;
			// 
			// ilOutlook
			// 
			this.ilOutlook.ImageSize = new System.Drawing.Size(16, 16);
			this.ilOutlook.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilOutlook.ImageStream")));
			this.ilOutlook.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// menuPassengerManagement
			// 
			this.menuPassengerManagement.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.miFile});
			// 
			// miFile
			// 
			this.miFile.Index = 0;
			this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miNew,
																				   this.miLine1,
																				   this.miProperties,
																				   this.miDelete,
																				   this.miLine2,
																				   this.miImport,
																				   this.miLine3,
																				   this.miExit});
			this.miFile.Text = "miFile";
			// 
			// miNew
			// 
			this.miNew.Index = 0;
			this.miNew.Text = "miNew";
			// 
			// miLine1
			// 
			this.miLine1.Index = 1;
			this.miLine1.Text = "-";
			// 
			// miProperties
			// 
			this.miProperties.Index = 2;
			this.miProperties.Text = "miProperties";
			// 
			// miDelete
			// 
			this.miDelete.Index = 3;
			this.miDelete.Text = "miImport";
			// 
			// miLine2
			// 
			this.miLine2.Index = 4;
			this.miLine2.Text = "-";
			// 
			// miImport
			// 
			this.miImport.Index = 5;
			this.miImport.Text = "miImport";
			// 
			// miLine3
			// 
			this.miLine3.Index = 6;
			this.miLine3.Text = "-";
			// 
			// miExit
			// 
			this.miExit.Index = 7;
			this.miExit.Text = "miExit";
			// 
			// frmPassengerManagement
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.ClientSize = new System.Drawing.Size(360, 417);
			this.Controls.Add(this.toolBarPassengerManagement);
			this.Controls.Add(this.listPassengers);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.menuPassengerManagement;
			this.MinimizeBox = false;
			this.Name = "frmPassengerManagement";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmPassengerManagement_Load);
			this.ResumeLayout(false);

		}
		#endregion
		private void btnView_Click(object sender, System.EventArgs e)
		{
			
			// Only the first selected row is edited, which is why the Properties button is
			// disabled when more than one row is selected.
			if(listPassengers.SelectedItems.Count > 0)
			{
				string lPassengerId = ((Passenger)listPassengers.SelectedItems[0].Tag).PrPassengerId;
				try
				{
					ManagerItineraryBL lManagerItineraryBL = new ManagerItineraryBL();
					// The passenger is read again from storage by id instead of using the Tag
					// object, so the dialog starts from stored data; a null result does nothing.
					Passenger lPassenger = lManagerItineraryBL.GetPassenger(lPassengerId);
					if(lPassenger!=null)
					{
						frmPassengerDetails lfrmPassengerDetails = new frmPassengerDetails(lPassenger);
						DialogResult lDialogResult=lfrmPassengerDetails.ShowDialog();
						if(lDialogResult==DialogResult.OK)
						{
							lPassenger = lfrmPassengerDetails.PrPassenger;
							ListViewItem PassengersListItem = new ListViewItem();
							string lFullName = GlobalFunctions.BuildName(lPassenger);
							PassengersListItem.Text = lFullName;
							PassengersListItem.SubItems.Add(lPassenger.PrEmailAddress);
							PassengersListItem.Tag = lPassenger;
							// The row is replaced at the selected index rather than edited in
							// place, so its name, e-mail and Tag all reflect the edited passenger.
							listPassengers.Items[listPassengers.SelectedItems[0].Index] = PassengersListItem;
						}
						lfrmPassengerDetails.Dispose();
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);	
				}
			}

		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(listPassengers.SelectedItems.Count > 0)
			{
				// A single confirmation covers every selected row.
				DialogResult lDialogResult = MessageBox.Show(rm.GetString("strDeletePassenger"),rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(lDialogResult == DialogResult.Yes)
				{
					string lPassengerId;
					foreach(ListViewItem item in listPassengers.SelectedItems)
					{
						lPassengerId = ((Passenger)item.Tag).PrPassengerId;
						try
						{
							ManagerItineraryBL lManagerItineraryBL = new ManagerItineraryBL();
							// Each passenger is deleted in its own try block, so a failure shows
							// that error and the loop goes on; the row is removed only after
							// DeletePassenger returns.
							lManagerItineraryBL.DeletePassenger(lPassengerId);
							listPassengers.Items.RemoveAt(item.Index);
							// The deleted rows were the selection, so both selection-dependent
							// buttons are turned off.
							this.tbProperties.Enabled = false;
							this.tbDelete.Enabled = false;
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);	
						}
					}
				}
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// The parameterless constructor opens an empty details dialog; on OK the new passenger
			// is appended as a row, and the dialog is disposed either way.
			frmPassengerDetails lfrmPassengerDetails = new frmPassengerDetails();
			DialogResult lDialogResult = lfrmPassengerDetails.ShowDialog();
			if(lDialogResult == DialogResult.OK)
			{
				Passenger lPassenger = lfrmPassengerDetails.PrPassenger;
				ListViewItem PassengersListItem = new ListViewItem();
				string lFullName = GlobalFunctions.BuildName(lPassenger);
				PassengersListItem.Text = lFullName;
				PassengersListItem.SubItems.Add(lPassenger.PrEmailAddress);
				PassengersListItem.Tag = lPassenger;
				listPassengers.Items.Add(PassengersListItem);
			}
			lfrmPassengerDetails.Dispose();
		}

		/// <summary>
		/// Refreshes passengers imported from Outlook in place, asks the user before each change,
		/// and saves the whole array if any passenger had a difference. It also records in
		/// GlobalFunctions.mOutlookExist whether an Outlook connection could be made and returns
		/// that result.
		/// </summary>
		public bool checkOutlookImports(ArrayList ioPassengersArray)
		{
			bool lOutlookExist = true;
			string lCouldNotUpdate = "";
			bool lYesToAll = false;
			bool lHaveUpdate = false; 
			OutlookConnection lOutlookConnection = null;
			try
			{
				// Creating the connection is the availability test: any exception means Outlook is
				// treated as absent and no passenger is checked.
				lOutlookConnection = new OutlookConnection();
			}
			catch
			{
				GlobalFunctions.mOutlookExist = false;
				lOutlookExist = false;
				return lOutlookExist;
			}
			GlobalFunctions.mOutlookExist = true;
			for (int i =0;i<ioPassengersArray.Count;i++)
			{
				Passenger lPassengerFormArray = (Passenger)ioPassengersArray[i];
				// Only passengers marked as imported are compared, each located by its stored
				// Outlook key.
				if(lPassengerFormArray.PrIsImported)
				{
					Outlook.ContactItem mItem = lOutlookConnection.getPassanger(lPassengerFormArray.PrOutlookKey);

					string lFullName = GlobalFunctions.BuildName(lPassengerFormArray);
					try
					{
						if (mItem != null )
						{
							// A field counts as changed only when the Outlook value is non-empty
							// and differs from the stored one. For example, Outlook "Ann" against
							// a stored "Anne" sets lUpdate, while an empty Outlook middle name
							// changes nothing.
							bool lUpdate = false;
							// The two address groups are tracked apart from personal details
							// because each address is copied as a whole block, not field by field.
							bool lUpdateBusinessAddress = false;
							bool lUpdateHomeAddress = false;
							
							//personal details
							if (mItem.FirstName!=null && mItem.FirstName.Length > 0 && lPassengerFormArray.PrFirstName != mItem.FirstName)
							{	
								lUpdate = true;
							}
							if (mItem.MiddleName!=null && mItem.MiddleName.Length > 0 && lPassengerFormArray.PrMiddleName != mItem.MiddleName)
							{	
								lUpdate = true;
							}
							if (mItem.LastName!=null && mItem.LastName.Length > 0 && lPassengerFormArray.PrLastName != mItem.LastName)
							{	
								lUpdate = true;
							}
							if (mItem.JobTitle!=null && mItem.JobTitle.Length > 0 && lPassengerFormArray.PrJobTitle != mItem.JobTitle)
							{	
								lUpdate = true;
							}
							if (mItem.CompanyName!=null && mItem.CompanyName.Length > 0 && lPassengerFormArray.PrCompany != mItem.CompanyName)
							{	
								lUpdate = true;
							}
							if (mItem.BusinessTelephoneNumber!=null && mItem.BusinessTelephoneNumber.Length > 0 && lPassengerFormArray.PrBusinessPhone != mItem.BusinessTelephoneNumber)
							{	
								lUpdate = true;
							}
							if (mItem.HomeTelephoneNumber!=null && mItem.HomeTelephoneNumber.Length > 0 && lPassengerFormArray.PrHomePhone != mItem.HomeTelephoneNumber)
							{	
								lUpdate = true;
							}
							if (mItem.MobileTelephoneNumber!=null && mItem.MobileTelephoneNumber.Length > 0 && lPassengerFormArray.PrMobile != mItem.MobileTelephoneNumber)
							{	
								lUpdate = true;
							}
							if (mItem.Email1Address!=null && mItem.Email1Address.Length > 0 && lPassengerFormArray.PrEmailAddress != mItem.Email1Address)
							{	
								lUpdate = true;
							}

							//business address details
							if (mItem.BusinessAddressCountry!=null && mItem.BusinessAddressCountry.Length > 0 && lPassengerFormArray.PrBusinessCountryName != mItem.BusinessAddressCountry)
							{	
								lUpdateBusinessAddress = true;
							}
							if (mItem.BusinessAddressState!=null && mItem.BusinessAddressState.Length > 0 && lPassengerFormArray.PrBusinessState != mItem.BusinessAddressState)
							{	
								lUpdateBusinessAddress = true;
							}
							if (mItem.BusinessAddressCity!=null && mItem.BusinessAddressCity.Length > 0  && lPassengerFormArray.PrBusinessCityName != mItem.BusinessAddressCity)
							{	
								lUpdateBusinessAddress = true;
							}
							if (mItem.BusinessAddressStreet!=null && mItem.BusinessAddressStreet.Length > 0 && lPassengerFormArray.PrBusinessAddress != mItem.BusinessAddressStreet)
							{	
								lUpdateBusinessAddress = true;
							}
							if (mItem.BusinessAddressPostalCode!=null && mItem.BusinessAddressPostalCode.Length > 0 && lPassengerFormArray.PrBusinessZip != mItem.BusinessAddressPostalCode)
							{	
								lUpdateBusinessAddress = true;
							}

							//home address
							if (mItem.HomeAddressCountry!=null && mItem.HomeAddressCountry.Length > 0 && lPassengerFormArray.PrHomeCountryName != mItem.HomeAddressCountry)
							{	
								lUpdateHomeAddress = true;
							}
							if (mItem.HomeAddressState!=null && mItem.HomeAddressState.Length > 0 && lPassengerFormArray.PrHomeState != mItem.HomeAddressState)
							{	
								lUpdateHomeAddress = true;
							}
							if (mItem.HomeAddressCity!=null && mItem.HomeAddressCity.Length > 0 && lPassengerFormArray.PrHomeCityName != mItem.HomeAddressCity)
							{	
								lUpdateHomeAddress = true;
							}
							if (mItem.HomeAddressStreet!=null && mItem.HomeAddressStreet.Length > 0 && lPassengerFormArray.PrHomeAddress != mItem.HomeAddressStreet)
							{	
								lUpdateHomeAddress = true;
							}
							if (mItem.HomeAddressPostalCode!=null && mItem.HomeAddressPostalCode.Length > 0 && lPassengerFormArray.PrHomeZip != mItem.HomeAddressPostalCode)
							{	
								lUpdateHomeAddress = true;
							}

							// A difference in any of the three groups marks the passenger for
							// update and asks the user, unless Yes to All was answered earlier.
							if (lUpdate || lUpdateBusinessAddress || lUpdateHomeAddress)
							{
								// This is set before the prompt, so the whole array is still saved
								// at the end even if the user answers No for this passenger.
								lHaveUpdate = true;
								if(!lYesToAll)
								{
									MessageBoxWithYesAllNoAll messageBox = new MessageBoxWithYesAllNoAll(lFullName + " " + rm.GetString("strUpdatePassenger"), MessageBoxWithYesAllNoAll.eMessageBoxIcons.QUESTION);
									messageBox.ShowDialog();
									MessageBoxWithYesAllNoAll.eDialogResult resultFromDialog= messageBox.PrDialogResult;
									// No skips only this passenger, NoToAll stops checking all
									// remaining passengers, YesToAll suppresses later prompts, and
									// Yes falls through to the copy below.
									if(resultFromDialog == MessageBoxWithYesAllNoAll.eDialogResult.No)
										continue; 
									else if (resultFromDialog == MessageBoxWithYesAllNoAll.eDialogResult.NoToAll)
										break;
									else if(resultFromDialog == MessageBoxWithYesAllNoAll.eDialogResult.YesToAll)
										lYesToAll = true;
								}
								
								// Personal fields are copied one by one and only when non-empty,
								// so an empty Outlook value keeps the stored one.
								if(lUpdate)
								{
									if (mItem.FirstName!=null && mItem.FirstName.Length > 0)
									{
										lPassengerFormArray.PrFirstName = mItem.FirstName;
									}
									if (mItem.MiddleName!=null && mItem.MiddleName.Length > 0)
									{
										lPassengerFormArray.PrMiddleName = mItem.MiddleName;
									}
									if (mItem.LastName!=null && mItem.LastName.Length > 0)
									{
										lPassengerFormArray.PrLastName = mItem.LastName;
									}
									if (mItem.JobTitle!=null && mItem.JobTitle.Length > 0)
									{
										lPassengerFormArray.PrJobTitle = mItem.JobTitle;
									}
									if (mItem.CompanyName!=null && mItem.CompanyName.Length > 0)
									{
										lPassengerFormArray.PrCompany = mItem.CompanyName;
									}
									if (mItem.BusinessTelephoneNumber!=null && mItem.BusinessTelephoneNumber.Length > 0)
									{
										lPassengerFormArray.PrBusinessPhone = mItem.BusinessTelephoneNumber;
									}
									if (mItem.HomeTelephoneNumber!=null && mItem.HomeTelephoneNumber.Length > 0)
									{
										lPassengerFormArray.PrHomePhone = mItem.HomeTelephoneNumber;
									}
									if (mItem.MobileTelephoneNumber!=null && mItem.MobileTelephoneNumber.Length > 0)
									{
										lPassengerFormArray.PrMobile = mItem.MobileTelephoneNumber;
									}
									if (mItem.Email1Address!=null && mItem.Email1Address.Length > 0)
									{
										lPassengerFormArray.PrEmailAddress = mItem.Email1Address;
									}
								}
								// The whole address block is copied, empty parts included. If only
								// the Outlook city differs and the Outlook postal code is empty,
								// the stored postal code is overwritten too.
								if(lUpdateBusinessAddress )
								{
									lPassengerFormArray.PrBusinessCountryName = mItem.BusinessAddressCountry;
									lPassengerFormArray.PrBusinessState = mItem.BusinessAddressState;
									lPassengerFormArray.PrBusinessCityName = mItem.BusinessAddressCity;
									lPassengerFormArray.PrBusinessAddress = mItem.BusinessAddressStreet;
									lPassengerFormArray.PrBusinessZip = mItem.BusinessAddressPostalCode;

								}
								if (lUpdateHomeAddress)
								{
									lPassengerFormArray.PrHomeCountryName = mItem.HomeAddressCountry;
									lPassengerFormArray.PrHomeState = mItem.HomeAddressState;
									lPassengerFormArray.PrHomeCityName = mItem.HomeAddressCity;
									lPassengerFormArray.PrHomeAddress = mItem.HomeAddressStreet;
									lPassengerFormArray.PrHomeZip = mItem.HomeAddressPostalCode;
								}
							}
							
						}
						else
						{
							// A contact that can't be found is reported and loses its imported
							// mark in memory. This alone does not set lHaveUpdate, so the change
							// is saved only if another passenger triggers the save.
							MessageBox.Show(lFullName + " " + rm.GetString("strNotFoundInOutlook"),rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
							lPassengerFormArray.PrIsImported = false;
						}
					}
					catch
					{
						// Failures are collected into one message rather than interrupting the
						// loop; the message is shown only when a save was attempted.
						lCouldNotUpdate = lCouldNotUpdate+rm.GetString("strPassengerCouldNotUpdate")+" "+lFullName + "\n";
					}
				}
			}

			if(lHaveUpdate)
			{
				try
				{
					ManagerItineraryBL lManagerItineraryBL = new ManagerItineraryBL();
					// The full array is passed, unchanged passengers included.
					lManagerItineraryBL.UpdatePassengers(ioPassengersArray);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				if(lCouldNotUpdate.Length > 0)
				{
					MessageBox.Show(lCouldNotUpdate,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			return lOutlookExist;
		}


		private void toolBarPassengerManagement_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases 0 to 3 match the image indexes given to tbNew, tbProperties, tbDelete and
			// tbImport, so changing a button's icon index changes the command it runs. The
			// handlers ignore their arguments, hence the nulls.
			switch( e.Button.ImageIndex )
			{
				case 0:
					btnNew_Click(null,null);
					break;
				case 1:
					btnView_Click(null,null);
					break;
				case 2:
					btnDelete_Click(null,null);
					break;
				case 3:
					btnImport_Click(null,null);
					break;
			}
		}
			
		private void nmPassengerMenuEventClick(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem mi = (System.Windows.Forms.MenuItem)sender;
			MenuSelected(mi);
		}

		public void MenuSelected(System.Windows.Forms.MenuItem item)
		{
			// Items are matched by their resource-loaded text, not by reference; if two menu
			// strings were equal, the earlier branch would always win.
			if(item.Text == miNew.Text)
			{
				btnNew_Click(null,null);
			}
			else if(item.Text == miProperties.Text)
			{
				btnView_Click(null,null);
			}
			else if(item.Text == miDelete.Text)
			{
				btnDelete_Click(null,null);
			}
			else if(item.Text == miImport.Text)
			{
				btnImport_Click(null,null);
			}
			else if(item.Text == miExit.Text) 
			{
				this.Close();
			}
		}
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			// Passengers already imported are gathered from the row Tags and handed to the import
			// dialog.
			ArrayList existingPassengersArray = new ArrayList();
			foreach(System.Windows.Forms.ListViewItem item in listPassengers.Items)
			{
				
				if(((Passenger)item.Tag).PrIsImported)
				{
					existingPassengersArray.Add(item.Tag);
				}
			}
			frmPassengerImport lfrmPassengerImport = new frmPassengerImport(existingPassengersArray,true); 
			DialogResult lDialogResult = lfrmPassengerImport.ShowDialog();
			if(lDialogResult == DialogResult.OK)
			{

				ArrayList importPassengerArray = lfrmPassengerImport.PrPassengers;
				
					try
					{
						ManagerItineraryBL lManagerItineraryBL = new ManagerItineraryBL();
						// If saving fails, the error is shown and the list is still reloaded
						// below.
						lManagerItineraryBL.SavePassengersToDB(importPassengerArray);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						lfrmPassengerImport.Dispose();
						// Setting DialogResult closes this form only if it was shown with
						// ShowDialog.
						this.DialogResult = DialogResult.Cancel;
					}
					try
					{
						// The list is cleared and rebuilt from storage, so any sort order and
						// selection are lost.
						listPassengers.Items.Clear();
						ManagerItineraryBL lManagerItineraryBL = new ManagerItineraryBL();
						ArrayList lPassengersArray = lManagerItineraryBL.GetPassengers();
						Passenger lPassenger= new Passenger();
						for (int i =0;i<lPassengersArray.Count;i++)
						{
							lPassenger = (Passenger)lPassengersArray[i];
							ListViewItem PassengersListItem = new ListViewItem();
							string lFullName = GlobalFunctions.BuildName(lPassenger);
							PassengersListItem.Text = lFullName;
							PassengersListItem.SubItems.Add(lPassenger.PrEmailAddress);
							PassengersListItem.Tag = lPassenger;
							listPassengers.Items.Add(PassengersListItem);
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Error);	
					}
					
			}
			lfrmPassengerImport.Dispose();
			// This runs whether or not the import was accepted; if the form was shown modally,
			// setting DialogResult closes it.
			this.DialogResult = DialogResult.Cancel;
		}

		private void listPassengers_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click opens the details dialog only when a row is selected.
			if(listPassengers.SelectedItems.Count > 0)
			{
				btnView_Click(null, null);
			}
		}

		private void tbSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void listPassengers_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With several rows selected only Delete stays available, because the edit handler
			// works on a single row.
			if(listPassengers.SelectedItems.Count > 1)
			{
				this.tbProperties.Enabled = false;
				this.tbDelete.Enabled = true;
			}
			else if(listPassengers.SelectedItems.Count > 0)
			{
				this.tbProperties.Enabled = true;
				this.tbDelete.Enabled = true;
			}
			else
			{
				this.tbProperties.Enabled = false;
				this.tbDelete.Enabled = false;
			}
		}

		private void listPassengers_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keyboard selection changes apply the same button rules as mouse clicks.
			if(listPassengers.SelectedItems.Count > 1)
			{
				this.tbProperties.Enabled = false;
				this.tbDelete.Enabled = true;
			}
			else if(listPassengers.SelectedItems.Count > 0)
			{
				this.tbProperties.Enabled = true;
				this.tbDelete.Enabled = true;
			}
			else
			{
				this.tbProperties.Enabled = false;
				this.tbDelete.Enabled = false;
			}
		}

		private void listPassengers_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// A new comparer is built from the clicked column's index, 0 for name and 1 for
			// e-mail, and the list is sorted with it at once.
			listPassengers.ListViewItemSorter = new ListViewItemComparer(e.Column);
			listPassengers.Sort();
		}

		private void frmPassengerManagement_Load(object sender, System.EventArgs e)
		{
	
		}
	}
}
