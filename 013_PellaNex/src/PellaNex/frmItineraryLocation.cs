/*
 * Adds a street address box to the base location form. The constructor builds the controls, sets
 * their texts from the string table and shows the caller's address. When the form saves,
 * SaveToProperties runs the base save and then copies the box's text into PrAddress.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// Picks the country, city and street address of an itinerary item's location. It opens at
    /// the given country, city and address, and on OK returns them in its Pr properties.
    /// </summary>
    public class frmItineraryLocation : frmBaseLocation
    {
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox tbAddress;
        private string _Address;

        public string PrAddress
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public frmItineraryLocation(string inCountryCode, string inCityId, string inAddress)
            : base(inCountryCode, inCityId)
        {
            // Must come before the lines below, which set texts on controls that this call creates
            // and places.
            InitializeComponent();
            ResourceManager rm = GlobalFunctions.GetResourceFile();
            this.lblAddress.Text = rm.GetString("strAddress");
            this.btnOK.Text = rm.GetString("strbtnOK");
            this.btnCancel.Text = rm.GetString("strbtnCancel");
            this.tbAddress.Text = inAddress;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(12, 84);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(72, 20);
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(96, 80);
            this.tbAddress.MaxLength = 100;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(224, 21);
            this.tbAddress.TabIndex = 2;
            // 
            // btnOK, btnCancel: below the address
            // 
            this.btnOK.Location = new System.Drawing.Point(188, 112);
            this.btnOK.TabIndex = 3;
            this.btnCancel.Location = new System.Drawing.Point(260, 112);
            this.btnCancel.TabIndex = 4;
            // 
            // frmItineraryLocation
            // 
            this.ClientSize = new System.Drawing.Size(326, 139);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.tbAddress);
            this.Name = "frmItineraryLocation";
            this.ResumeLayout(false);
        }
        #endregion

        protected override void SaveToProperties()
        {
            // Runs first so the base form's own values are saved along with the address.
            base.SaveToProperties();
            this.PrAddress = this.tbAddress.Text;
        }
    }
}
