/*
 * A modal dialog that creates a new Trip or edits an existing one: its name, sync flag, passenger
 * list and creator. The one-argument constructor starts a blank trip and the three-argument one
 * loads a given trip, snapshots it and fills the passenger list view. Child dialogs replace or
 * edit the list view's rows, and the list view, not the working array, is what is written back.
 * Nothing is written into PrItinerary until btnOK_Click passes its name checks and then sets
 * DialogResult.OK; callers then read PrItinerary and PrIsNameChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;


using Fenrofen;
using Fenrofen.General;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.DAL;

namespace PellaNex
{
	public class frmNewItinerary : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblItineraryName;
        private System.Windows.Forms.TextBox tbItineraryName;
        private System.Windows.Forms.Label lblPassengers;
        private System.Windows.Forms.CheckBox cbIsSync;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblModified;
        private System.Windows.Forms.Label lblModifiedValue;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The trip being edited; in edit mode this is the caller's own object, so the writes in
		/// btnOK_Click change it directly.
		/// </summary>
		private Trip _Itinerary;
		/// <summary>
		/// Clone taken before any edits, used after OK to decide PrIsChanged and the name-changed
		/// flag; a fresh empty Trip in new mode.
		/// </summary>
		private Trip mOriginalItinerary;		
		private ResourceManager rm;
        private ArrayList _ItineraryNamesArray;
		/// <summary>
		/// Working passenger list handed to the child dialogs; replaced whenever one of them
		/// returns OK.
		/// </summary>
		private ArrayList mPassengersArray;
		protected System.Windows.Forms.Label lblHeader;
		private Label lblCreatorName;
		/// <summary>
		/// Name the trip had on entry, so keeping it while editing is not reported as a duplicate;
		/// empty in new mode.
		/// </summary>
		private string mOriginalName;
		private Button btnMore;
		private ToolTip toolTip;
		private TextBox txtCreatorPassword;
		private Button btnPassengerManegment;
		private ImageList ilButtonsImages;
		protected GroupBox gbUp;
		private TextBox txtCreatorName;
        /// <summary>
        /// Set by lbPassengers_MouseUp; the details handler runs only while the last mouse-up on
        /// the list was a left button.
        /// </summary>
        private bool _IsLastClickOnPassengersListIsLeftClick = false;
        private string _Message;
        private bool _IsNameChanged = false;
		protected GroupBox groupBox1;
		private Label lblCreatorEmail;
        private Label lblMessage;
        private Label lblFileDescription;
        private Label lblCreatedBy;
        protected GroupBox groupBox2;
        private System.Windows.Forms.ListView lbPassengers;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chEmail;
        private Passenger _Creator;
        /// <summary>
        /// When true, the name check in btnOK_Click rejects any match in the names list, including
        /// the trip's original name.
        /// </summary>
        private bool _CheckInName;


        /// <summary>
        /// Meaningful only after OK: true when the saved name differs from the snapshot's.
        /// </summary>
        public bool PrIsNameChanged
        {
            get { return _IsNameChanged; }
        }
        public Trip PrItinerary
        {
            get { return _Itinerary; }
            set { _Itinerary = value; }
        }
        /// <summary>
        /// Names checked against for duplicates; each entry is compared through its ToString.
        /// </summary>
        public ArrayList PrItineraryNamesArray
        {
            get { return _ItineraryNamesArray; }
            set { _ItineraryNamesArray = value; }
        }
        /// <summary>
        /// Must be set before the form loads; frmNewItinerary_Load shows it in lblMessage only when
        /// non-empty.
        /// </summary>
        public string PrMessage
        {
            get { return _Message; }
            set { _Message = value; }
        }
        public Passenger PrCreator
        {
            get { return _Creator; }
            set { _Creator = value; }
        }

        public frmNewItinerary(ArrayList inItineraryNamesArray)
        {
            InitializeComponent();

            rm = GlobalFunctions.GetResourceFile();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            // UpdateAllTextFromResource also sets the header to the new-itinerary text, so each
            // constructor sets lblHeader after it.
            UpdateAllTextFromResource();
            lblHeader.Text = rm.GetString("strlblNewItinerary");


            PrItinerary = new Trip();
            PrItineraryNamesArray = inItineraryNamesArray;
            mPassengersArray = new ArrayList();
            mOriginalName = "";
            mOriginalItinerary = new Trip();

            tbPath.Text = rm.GetString("strNA");
            // A new trip shows today's date as its modified date.
            lblModifiedValue.Text = System.DateTime.Now.ToShortDateString();
            // txtCreatorPassword holds the creator's email address, both here and when written
            // back in btnOK_Click.
            txtCreatorPassword.Text = GlobalEntity.PrCreatorEmail;
            txtCreatorName.Text = GlobalEntity.PrCreatorName;

            btnMore.Enabled = false;
            // OK stays disabled until tbItineraryName_TextChanged sees a non-empty name.
            btnOK.Enabled = false;

            // With null arguments this only syncs btnMore.Enabled to the selection; nothing is
            // selected yet, so it stays disabled.
            lbPassengers_MouseUp(null, null);
        }

        public frmNewItinerary(ArrayList inItineraryNamesArray, Trip inItinerary, bool CheckInName)
        {
            _CheckInName = CheckInName;
            InitializeComponent();

            rm = GlobalFunctions.GetResourceFile();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            UpdateAllTextFromResource();
            lblHeader.Text = rm.GetString("strlblEditItinerary");


            PrItinerary = inItinerary;
            mOriginalItinerary = PrItinerary.Clone();
            PrItineraryNamesArray = inItineraryNamesArray;
            // Assigning the name fires tbItineraryName_TextChanged, which enables OK when the name
            // is not empty.
            tbItineraryName.Text = PrItinerary.PrTripName;
            mOriginalName = PrItinerary.PrTripName;
            PrCreator = PrItinerary.PrCreator;
            txtCreatorName.Text = GlobalFunctions.BuildName(PrItinerary.PrCreator);
            txtCreatorPassword.Text = PrItinerary.PrCreator.PrEmailAddress;

            if (tbPath.Text.Length == 0)
            {
                tbPath.Text = rm.GetString("strNA");
            }
            // Long date format, unlike the short date used for a new trip.
            lblModifiedValue.Text = PrItinerary.PrLastUpdateDate.ToString("D");
            cbIsSync.Checked = PrItinerary.PrIsSync;

            
            // A copy, so a passenger removed here stays on the trip when the dialog is cancelled.
            mPassengersArray = new ArrayList(inItinerary.PrPassengersArray);
            // ArrayList.Sort orders by the passengers' own IComparable comparison; each row's Tag
            // keeps the Passenger object for later write-back.
            mPassengersArray.Sort();
            for (int i = 0; i < mPassengersArray.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                Passenger passenger = (Passenger)mPassengersArray[i];
                item.Text = GlobalFunctions.BuildName(passenger);
                item.SubItems.Add(passenger.PrEmailAddress);
                item.Tag = passenger;
                lbPassengers.Items.Add(item);
            }




            // The path is shortened to fit the box's width; the tooltip keeps the full path.
            tbPath.Text = GlobalFunctions.GetTruncatedText(tbPath.Width, inItinerary.PrTripPath, tbPath.Font);
            toolTip.SetToolTip(tbPath, inItinerary.PrTripPath);

            lbPassengers_MouseUp(null, null);
        }

        /// <summary>
        /// Some controls are assigned twice here and the later assignment wins, so lblCreatorName
        /// ends with the strName text and lblCreatorEmail with strEmail.
        /// </summary>
        private void UpdateAllTextFromResource()
        {
            rm = GlobalFunctions.GetResourceFile();
            // On page frmNewItinerary
            lblCreatorName.Text = rm.GetString("strlblCreatorName");

            cbIsSync.Text = rm.GetString("strcbIsSync");
            lblItineraryName.Text = rm.GetString("strlblItineraryName");
            lblFileDescription.Text = rm.GetString("strlblFileDescription");
            lblModified.Text = rm.GetString("strlblModified");
            lblPassengers.Text = rm.GetString("strlblPassengers");
            lblPath.Text = rm.GetString("strlblFilePath");

            btnOK.Text = rm.GetString("strbtnOK");
            btnCancel.Text = rm.GetString("strbtnCancel");
            lblHeader.Text = rm.GetString("strlblNewItinerary");
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            btnMore.Text = rm.GetString("strbtnViewDetails");
            lblCreatorEmail.Text = rm.GetString("strlblCreatorPassword");

            lblFileDescription.Text = rm.GetString("strlblFileDescription");
            btnPassengerManegment.Text = rm.GetString("strAssignPassengers"); ;
            lblCreatedBy.Text = rm.GetString("strCreatedBy"); ;
            lblCreatorName.Text = rm.GetString("strName");
            lblCreatorEmail.Text = rm.GetString("strEmail");
            
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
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
		/// Designer layout. Beyond layout it wires the handlers this form relies on: name
		/// TextChanged, OK click, list KeyDown, DoubleClick and MouseUp, Load, and btnMore's click
		/// to the passenger-details handler. btnCancel carries DialogResult.Cancel, while btnOK
		/// carries none, so OK closes the form only when btnOK_Click sets it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmNewItinerary));
			this.lblItineraryName = new System.Windows.Forms.Label();
			this.tbItineraryName = new System.Windows.Forms.TextBox();
			this.lblPassengers = new System.Windows.Forms.Label();
			this.lblCreatorName = new System.Windows.Forms.Label();
			this.cbIsSync = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();

			this.btnOK = new System.Windows.Forms.Button();
			this.tbPath = new System.Windows.Forms.TextBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.lblModified = new System.Windows.Forms.Label();
			this.lblModifiedValue = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnMore = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lblCreatorEmail = new System.Windows.Forms.Label();
			this.txtCreatorPassword = new System.Windows.Forms.TextBox();
			this.btnPassengerManegment = new System.Windows.Forms.Button();
			this.ilButtonsImages = new System.Windows.Forms.ImageList(this.components);
			this.gbUp = new System.Windows.Forms.GroupBox();
			this.txtCreatorName = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblFileDescription = new System.Windows.Forms.Label();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			
			this.lbPassengers = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chEmail = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
            
			// 
			// lblItineraryName
			// 
			this.lblItineraryName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblItineraryName.Location = new System.Drawing.Point(8, 56);
			this.lblItineraryName.Name = "lblItineraryName";
			this.lblItineraryName.Size = new System.Drawing.Size(96, 20);
			this.lblItineraryName.TabIndex = 2;
			this.lblItineraryName.Text = "lblItineraryName:";
			// 
			// tbItineraryName
			// 
			this.tbItineraryName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.tbItineraryName.Location = new System.Drawing.Point(108, 52);
			this.tbItineraryName.Name = "tbItineraryName";
			this.tbItineraryName.Size = new System.Drawing.Size(260, 21);
			this.tbItineraryName.TabIndex = 0;
			this.tbItineraryName.Text = "";
			this.tbItineraryName.TextChanged += new System.EventHandler(this.tbItineraryName_TextChanged);
			// 
			// lblPassengers
			// 
			this.lblPassengers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblPassengers.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(82)), ((System.Byte)(183)));
			this.lblPassengers.Location = new System.Drawing.Point(8, 176);
			this.lblPassengers.Name = "lblPassengers";
			this.lblPassengers.Size = new System.Drawing.Size(92, 20);
			this.lblPassengers.TabIndex = 2;
			this.lblPassengers.Text = "Passengers";
			// 
			// lblCreatorName
			// 
			this.lblCreatorName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblCreatorName.Location = new System.Drawing.Point(8, 376);
			this.lblCreatorName.Name = "lblCreatorName";
			this.lblCreatorName.Size = new System.Drawing.Size(96, 20);
			this.lblCreatorName.TabIndex = 4;
			this.lblCreatorName.Text = "Creator Name:";
			// 
			// cbIsSync
			// 
			this.cbIsSync.Checked = true;
			this.cbIsSync.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbIsSync.Location = new System.Drawing.Point(108, 148);
			this.cbIsSync.Name = "cbIsSync";
			this.cbIsSync.Size = new System.Drawing.Size(260, 20);
			this.cbIsSync.TabIndex = 7;
			this.cbIsSync.Text = "cbIsSync";
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(292, 432);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "btnCancel";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.Location = new System.Drawing.Point(208, 432);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// tbPath
			// 
			this.tbPath.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.tbPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.tbPath.Location = new System.Drawing.Point(112, 100);
			this.tbPath.Multiline = true;
			this.tbPath.Name = "tbPath";
			this.tbPath.ReadOnly = true;
			this.tbPath.Size = new System.Drawing.Size(256, 20);
			this.tbPath.TabIndex = 5;
			this.tbPath.Text = "tbPath";
			// 
			// lblPath
			// 
			this.lblPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblPath.Location = new System.Drawing.Point(8, 100);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(96, 20);
			this.lblPath.TabIndex = 11;
			this.lblPath.Text = "lblPath:";
			// 
			// lblModified
			// 
			this.lblModified.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblModified.Location = new System.Drawing.Point(8, 124);
			this.lblModified.Name = "lblModified";
			this.lblModified.Size = new System.Drawing.Size(96, 20);
			this.lblModified.TabIndex = 13;
			this.lblModified.Text = "lblModified:";
			// 
			// lblModifiedValue
			// 
			this.lblModifiedValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblModifiedValue.Location = new System.Drawing.Point(112, 124);
			this.lblModifiedValue.Name = "lblModifiedValue";
			this.lblModifiedValue.Size = new System.Drawing.Size(256, 20);
			this.lblModifiedValue.TabIndex = 6;
			this.lblModifiedValue.Text = "lblModifiedValue";
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
			this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
			this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblHeader.Location = new System.Drawing.Point(8, 4);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(360, 24);
			this.lblHeader.TabIndex = 93;
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblMessage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblMessage.Location = new System.Drawing.Point(8, 80);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(360, 14);
			this.lblMessage.TabIndex = 96;
			this.lblMessage.Visible = false;
			// 
			// btnMore
			// 
			this.btnMore.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnMore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.btnMore.ForeColor = System.Drawing.Color.White;
			this.btnMore.Location = new System.Drawing.Point(104, 320);
			this.btnMore.Name = "btnMore";
			this.btnMore.Size = new System.Drawing.Size(100, 23);
			this.btnMore.TabIndex = 2;
			this.btnMore.Text = "btnMore";
			this.btnMore.Click += new System.EventHandler(this.lbPassengers_DoubleClick);
			// 
			// lblCreatorEmail
			// 
			this.lblCreatorEmail.Location = new System.Drawing.Point(8, 400);
			this.lblCreatorEmail.Name = "lblCreatorEmail";
			this.lblCreatorEmail.Size = new System.Drawing.Size(96, 20);
			this.lblCreatorEmail.TabIndex = 98;
			this.lblCreatorEmail.Text = "Creator Email:";
			// 
			// txtCreatorPassword
			// 
			this.txtCreatorPassword.Location = new System.Drawing.Point(116, 396);
			this.txtCreatorPassword.Name = "txtCreatorPassword";
			this.txtCreatorPassword.Size = new System.Drawing.Size(252, 21);
			this.txtCreatorPassword.TabIndex = 5;
			this.txtCreatorPassword.Text = "";
			// 
			// btnPassengerManegment
			// 
			this.btnPassengerManegment.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
			this.btnPassengerManegment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.btnPassengerManegment.ForeColor = System.Drawing.Color.White;
			this.btnPassengerManegment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPassengerManegment.ImageIndex = 1;
			this.btnPassengerManegment.ImageList = this.ilButtonsImages;
			this.btnPassengerManegment.Location = new System.Drawing.Point(216, 320);
			this.btnPassengerManegment.Name = "btnPassengerManegment";
			this.btnPassengerManegment.Size = new System.Drawing.Size(152, 23);
			this.btnPassengerManegment.TabIndex = 3;
			this.btnPassengerManegment.Text = "Assign Passengers ...";
			this.btnPassengerManegment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPassengerManegment.Click += new System.EventHandler(this.btnPassengerManegment_Click);
			// 
			// ilButtonsImages
			// 
			this.ilButtonsImages.ImageSize = new System.Drawing.Size(16, 16);
			this.ilButtonsImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtonsImages.ImageStream")));
			this.ilButtonsImages.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// gbUp
			// 
			this.gbUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.gbUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.gbUp.Location = new System.Drawing.Point(108, 181);
			this.gbUp.Name = "gbUp";
			this.gbUp.Size = new System.Drawing.Size(260, 2);
			this.gbUp.TabIndex = 102;
			this.gbUp.TabStop = false;
			// 
			// txtCreatorName
			// 
			this.txtCreatorName.Location = new System.Drawing.Point(116, 368);
			this.txtCreatorName.Name = "txtCreatorName";
			this.txtCreatorName.Size = new System.Drawing.Size(252, 21);
			this.txtCreatorName.TabIndex = 4;
			this.txtCreatorName.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.groupBox1.Location = new System.Drawing.Point(108, 37);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(260, 2);
			this.groupBox1.TabIndex = 104;
			this.groupBox1.TabStop = false;
			// 
			// lblFileDescription
			// 
			this.lblFileDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblFileDescription.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(82)), ((System.Byte)(183)));
			this.lblFileDescription.Location = new System.Drawing.Point(8, 32);
			this.lblFileDescription.Name = "lblFileDescription";
			this.lblFileDescription.Size = new System.Drawing.Size(96, 16);
			this.lblFileDescription.TabIndex = 105;
			this.lblFileDescription.Text = "File Description";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblCreatedBy.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(82)), ((System.Byte)(183)));
			this.lblCreatedBy.Location = new System.Drawing.Point(8, 352);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(92, 20);
			this.lblCreatedBy.TabIndex = 106;
			this.lblCreatedBy.Text = "lblCreatedBy";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.groupBox2.Location = new System.Drawing.Point(108, 361);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(260, 2);
			this.groupBox2.TabIndex = 107;
			this.groupBox2.TabStop = false;
			// 
			// lbPassengers
			// 
			this.lbPassengers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.chName, this.chEmail});
			this.lbPassengers.FullRowSelect = true;
			this.lbPassengers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lbPassengers.HideSelection = false;
			this.lbPassengers.Location = new System.Drawing.Point(104, 192);
			this.lbPassengers.MultiSelect = false;
			this.lbPassengers.Name = "lbPassengers";
			this.lbPassengers.Size = new System.Drawing.Size(264, 121);
			this.lbPassengers.TabIndex = 1;
			this.lbPassengers.View = System.Windows.Forms.View.Details;
			this.lbPassengers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbPassengers_KeyDown);
			this.lbPassengers.DoubleClick += new System.EventHandler(this.lbPassengers_DoubleClick);
        	this.lbPassengers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbPassengers_MouseUp);

            //
            // chName
            // 
            this.chName.Width = 100;
            // 
            // chEmail
            // 
            this.chEmail.Width = 160;
            // 
            // frmNewItinerary
            // 
			this.AcceptButton = this.btnOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(374, 459);

            this.Controls.Add(this.lbPassengers);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.lblCreatedBy);
			this.Controls.Add(this.lblFileDescription);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtCreatorName);
			this.Controls.Add(this.txtCreatorPassword);
			this.Controls.Add(this.tbPath);
			this.Controls.Add(this.tbItineraryName);
			this.Controls.Add(this.cbIsSync);
			this.Controls.Add(this.gbUp);
			this.Controls.Add(this.btnPassengerManegment);
			this.Controls.Add(this.lblCreatorEmail);
			this.Controls.Add(this.btnMore);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblModifiedValue);
			this.Controls.Add(this.lblModified);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblCreatorName);
			this.Controls.Add(this.lblPassengers);
			this.Controls.Add(this.lblItineraryName);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNewItinerary";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			
			this.Text = "frmNewItinerary";
			this.Load += new System.EventHandler(this.frmNewItinerary_Load);

            this.ResumeLayout(false);
		}

		#endregion

		//handle buttons
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A failed check shows its message and keeps the form open; passing all of them
			// closes it with OK.
			string tmpItineraryName = tbItineraryName.Text;
			// Only the empty string is caught here; a name of spaces goes on to the duplicate and
			// file-name checks.
			if(tmpItineraryName == "")
			{
				MessageBox.Show(rm.GetString("strmbPleaseEnterName"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			bool tmpIsTripNameExist = false;
			// Example, names Paris and Rome while editing Paris with _CheckInName false: typing
			// Paris passes because it equals mOriginalName, typing Rome fails. With _CheckInName
			// true, Paris fails too. In new mode mOriginalName is empty, so any match fails.
			for(int i = 0; i < PrItineraryNamesArray.Count; i++)
			{
                if (tmpItineraryName == PrItineraryNamesArray[i].ToString())
                {
                    if (_CheckInName)
                    {
                        tmpIsTripNameExist = true;
                    }
                    else
                    {
                        if (tmpItineraryName != mOriginalName)
                            tmpIsTripNameExist = true;
                    }
                }
			}
			if(tmpIsTripNameExist == true)
			{
				MessageBox.Show(rm.GetString("strmbNameExist"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Re-syncs btnMore with the list selection before returning to the still-open
				// form.
				lbPassengers_MouseUp(null, null);
				return;
			}

			// The name must also pass GlobalFunctions.CheckFileNameValidation before anything is
			// written to the trip.
			bool isValidName = GlobalFunctions.CheckFileNameValidation(tmpItineraryName);
			if(isValidName != true)
			{
				MessageBox.Show(rm.GetString("strmbNotLegalParameter"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			

			PrItinerary.PrTripName = tmpItineraryName;
			// The id is derived only when none exists, from the current time down to ticks, as
			// Duplicate's and Save As's are. Renaming an existing trip keeps its id.
			if(PrItinerary.PrTripId == null)
			{
				string tmpTripID = GlobalFunctions.CalculateDatabaseKey(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fffffff"));
				PrItinerary.PrTripId = tmpTripID;
			}

			PrItinerary.PrIsSync = cbIsSync.Checked;

			// The passenger list is rebuilt from the list view rows' Tags, so the list view is the
			// source, not mPassengersArray.
			PrItinerary.PrPassengersArray.Clear();
			for(int i = 0; i < lbPassengers.Items.Count; i++)
			{
				PrItinerary.PrPassengersArray.Add(lbPassengers.Items[i].Tag);
			}

			if(txtCreatorName.Text != "")
			{
                // PrCreator is null for a new itinerary; in edit mode it is the trip's creator. The
                // stored object is reused only when the typed text equals its built name. Otherwise
                // the whole text becomes the existing creator's name, in PrFirstName.
                if (PrCreator != null && txtCreatorName.Text == GlobalFunctions.BuildName(PrCreator))
                    PrItinerary.PrCreator = PrCreator;
                else
                {
				    PrItinerary.PrCreator.PrFirstName = txtCreatorName.Text;
                    PrItinerary.PrCreator.PrMiddleName = PrItinerary.PrCreator.PrLastName = "";
                }
				PrItinerary.PrCreator.PrEmailAddress = txtCreatorPassword.Text;
			}

			// Compares the edited trip with the entry snapshot; only a difference sets
			// PrIsChanged, and a match leaves the flag as it was.
			if(PrItinerary.Compare(PrItinerary, mOriginalItinerary) == false)
			{
				PrItinerary.PrIsChanged = true;
			}
            // Drives PrIsNameChanged, read by the caller after OK.
            if (PrItinerary.PrTripName != mOriginalItinerary.PrTripName)
            {
                _IsNameChanged = true;
            }
            lbPassengers_MouseUp(null, null);
			this.DialogResult = DialogResult.OK;
		}

		

		private void frmNewItinerary_Load(object sender, System.EventArgs e)
		{
            // Runs on Load, so PrMessage set after the form is shown is never displayed.
            if (PrMessage != null && PrMessage.Length > 0)
            {
                lblMessage.Text = PrMessage;
                lblMessage.Visible = true;
            }
		}

		

		private void btnMore_Click(object sender, System.EventArgs e)
		{
			// Passes the working list; on OK the returned list replaces it and the rows are
			// rebuilt in sorted order.
			frmPassengerImport tmpPassengerImport = new frmPassengerImport(mPassengersArray, false);
			DialogResult tmpPassengerImportResult = tmpPassengerImport.ShowDialog();
			if( tmpPassengerImportResult == DialogResult.OK)
			{
				lbPassengers.Items.Clear();

				mPassengersArray = tmpPassengerImport.PrPassengers;
				mPassengersArray.Sort();
				for(int i = 0; i < mPassengersArray.Count; i++)
				{
					ListViewItem item = new ListViewItem();
					Passenger passenger = (Passenger)mPassengersArray[i];
					item.Text = GlobalFunctions.BuildName(passenger);
					item.SubItems.Add(passenger.PrEmailAddress);
					item.Tag = passenger;
					lbPassengers.Items.Add(item);
				}
			}
			tmpPassengerImport.Dispose();
			// Resetting DialogResult to None keeps this modal form open after the child dialog
			// closes.
			this.DialogResult = DialogResult.None;
            lbPassengers_MouseUp(null, null);
		}

        /// <summary>
        /// Also the handler for btnMore's click, so that button is gated by the same left-click
        /// flag and needs a selected row.
        /// </summary>
        private void lbPassengers_DoubleClick(object sender, System.EventArgs e)
        {
            if (_IsLastClickOnPassengersListIsLeftClick == false)
                return;

            if (lbPassengers.SelectedItems.Count > 0)
            {
                Passenger tmpPass = (Passenger)lbPassengers.SelectedItems[0].Tag;
                int index = lbPassengers.SelectedItems[0].Index;
                ManagerItineraryBL mib = new ManagerItineraryBL();
                // The stored copy of the passenger, looked up by PrPassengerId, is preferred over
                // the row's Tag.
                Passenger tmpPassFrmBase = mib.GetPassenger(tmpPass.PrPassengerId);
                frmPassengerDetails passDetailsFrm = new frmPassengerDetails();

                // With no stored copy, the row's own passenger is shown with the full-passenger
                // tabs disabled, after a notice that can be turned off; any exception from that
                // notice is swallowed so the details still open.
                if (tmpPassFrmBase == null)
                {
                    passDetailsFrm = new frmPassengerDetails(tmpPass);
                    passDetailsFrm.DisableFullPassengerTabs();
                    try
                    {
                        GlobalFunctions.ShowMessageBoxQuestionWithCheckBox("ShowPassengerNotAvailableMB", rm.GetString("strSelectedPassengerDetailsNotAvailable"), rm.GetString("strDontShowThisMessageAgain"));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    passDetailsFrm = new frmPassengerDetails(tmpPassFrmBase);
                }
    
                DialogResult tmpDlgRslt = passDetailsFrm.ShowDialog();
                //update passengers list
                if (tmpDlgRslt == DialogResult.OK)
                {
                    tmpPassFrmBase = passDetailsFrm.PrPassenger;
                    ListViewItem tmpItem = new ListViewItem();
                    tmpItem.Text = GlobalFunctions.BuildName(tmpPassFrmBase);
                    tmpItem.SubItems.Add(tmpPassFrmBase.PrEmailAddress);
                    tmpItem.Tag = tmpPassFrmBase;
                    // The row at the same index gets a new item whose Tag is the returned
                    // passenger; mPassengersArray is left as it was, but OK reads the Tags, so the
                    // edit is still saved.
                    lbPassengers.Items[index] = tmpItem;
                }
                passDetailsFrm.Dispose();
                lbPassengers_MouseUp(null, null);
            }
        }

		private void btnPassengerManegment_Click(object sender, System.EventArgs e)
		{
			frmPassManagment tmpPassManagment = new frmPassManagment(true);
			// Gives the child the name as currently typed and the working list; on OK its assigned
			// passengers replace the list and the rows.
			tmpPassManagment.SetItinerary(tbItineraryName.Text, mPassengersArray);
			DialogResult tmpRetVal = tmpPassManagment.ShowDialog();
			if( tmpRetVal == DialogResult.OK)
			{
				lbPassengers.Items.Clear();

				mPassengersArray = tmpPassManagment.PrAssignedPassengers;
				mPassengersArray.Sort();
				for(int i = 0; i < mPassengersArray.Count; i++)
				{
					ListViewItem item = new ListViewItem();
					Passenger passenger = (Passenger)mPassengersArray[i];
					item.Text = GlobalFunctions.BuildName(passenger);
					item.SubItems.Add(passenger.PrEmailAddress);
					item.Tag = passenger;
					lbPassengers.Items.Add(item);
				}
			}
			tmpPassManagment.Dispose();
			this.DialogResult = DialogResult.None;
            lbPassengers_MouseUp(null, null);
		}

		/// <summary>
		/// Passengers are matched by PrPassengerId, not by reference, then the selected row itself
		/// is removed.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if(lbPassengers.SelectedItems.Count > 0)
			{
                Passenger passenger = (Passenger)lbPassengers.SelectedItems[0].Tag;
				 
				//remove selected passenger
				for(int i = 0; i < mPassengersArray.Count; i++)
				{
					if(((Passenger)mPassengersArray[i]).PrPassengerId == passenger.PrPassengerId)
					{
						mPassengersArray.RemoveAt(i);
					}
				}

                lbPassengers.Items.Remove(lbPassengers.SelectedItems[0]);
			}
            lbPassengers_MouseUp(null, null);
		}

        private void tbItineraryName_TextChanged(object sender, System.EventArgs e)
        {
            if (tbItineraryName.Text.Length == 0)
                btnOK.Enabled = false;
            else
                btnOK.Enabled = true;
        }

        private void lbPassengers_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete acts only with exactly one row selected, and removes it only after a Yes to a
            // prompt that names the passenger.
            if (e.KeyCode == Keys.Delete && lbPassengers.SelectedItems.Count == 1)
            {
                string lMessage = rm.GetString("strlblRemovePassengerFirst") + " " + GlobalFunctions.BuildName((Passenger)lbPassengers.SelectedItems[0].Tag) + "?";
                DialogResult resultMessageBox = MessageBox.Show(lMessage, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (resultMessageBox == DialogResult.Yes)
                {
                    btnRemove_Click(null, null);
                    lbPassengers_MouseUp(null, null);
                }
            }
        }

        /// <summary>
        /// Called with null arguments from the other handlers just to sync btnMore.Enabled with the
        /// selection. A real right-button mouse-up clears the left-click flag and returns without
        /// touching btnMore.
        /// </summary>
        private void lbPassengers_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    _IsLastClickOnPassengersListIsLeftClick = true;
                }
                else
                {
                    _IsLastClickOnPassengersListIsLeftClick = false;
                    return;
                }
            }
            
            if (lbPassengers.SelectedItems.Count > 0)
            {
                btnMore.Enabled = true;
            }
            else
            {
                btnMore.Enabled = false;
            }
        }

        /// <summary>
        /// Syncs with the selection but then disables btnMore anyway, so it ends disabled whatever
        /// is selected.
        /// </summary>
        private void lbPassengers_Leave(object sender, System.EventArgs e)
        {
            lbPassengers_MouseUp(null, null);
            btnMore.Enabled = false;
        }



    }
}
