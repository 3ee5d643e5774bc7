/*
 * Runs a currency converter window that links one base amount to five currency slots, each slot
 * being a lookup combo box, a numeric text box and a rate label. On Load it creates the
 * business-logic object, loads the currency lists into the six combos, restores the saved
 * currencies and amounts from the shared GlobalExpenseEntity properties, then fills the rates and
 * labels. When the user edits any amount, the form converts it into the other five and writes all
 * six back to GlobalExpenseEntity. Changing a combo stores the new currency codes and refreshes
 * the rates. The form fields mCurrencyRates and mRates must be set in OnFormLoad before any
 * conversion runs, and the update button refreshes everything when GlobalFunctions.UpdateRates
 * succeeds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Fenrofen.General;
using Fenrofen.BussinessEntity;
using PellaNex.Fenrofen.BussinessLogic;

namespace PellaNex
{
    /// <summary>
    /// Each handler that reacts to user input first checks that its sender has focus. Values the
    /// form writes into combos and text boxes itself therefore do not start further conversions.
    /// Recalculate relies on this by passing only the box that has focus.
    /// </summary>
    public class frmCurrency : System.Windows.Forms.Form
    {
        /// <summary>
        /// Amount in the base currency. Every conversion that starts from the base reads its
        /// Double.
        /// </summary>
        private System.Windows.Forms.NumericTextBox tbBaseCurrency;
        /// <summary>
        /// Each of the five slots pairs cbCurrencyN with tbCurrencyN and lblCurrencyN. Slot N also
        /// has its own OnCurrencyNChanged handler and uses index N-1 of mRates.
        /// </summary>
        private System.Windows.Forms.NumericTextBox tbCurrency1;
        private System.Windows.Forms.LookupComboBox cbCurrency1;
        private System.Windows.Forms.Label lblCurrency1;
        private System.Windows.Forms.Label lblCurrency2;
        private System.Windows.Forms.NumericTextBox tbCurrency2;
        private System.Windows.Forms.LookupComboBox cbCurrency2;
        private System.Windows.Forms.NumericTextBox tbCurrency3;
        private System.Windows.Forms.LookupComboBox cbCurrency3;
        private System.Windows.Forms.NumericTextBox tbCurrency4;
        private System.Windows.Forms.LookupComboBox cbCurrency4;
        private System.Windows.Forms.LookupComboBox cbCurrency5;
        private System.Windows.Forms.NumericTextBox tbCurrency5;
        private System.Windows.Forms.Label lblCurrency5;
        /// <summary>
        /// A group box only 4 pixels high, used as a horizontal divider above the update row;
        /// groupBox1 does the same above the Close button.
        /// </summary>
        protected System.Windows.Forms.GroupBox gbMiddle;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label lblLastUpdate;
        private System.Windows.Forms.LookupComboBox cbBaseCurrency;
        private System.Windows.Forms.Label lblCurrency3;
        private System.Windows.Forms.Label lblCurrency4;
        /// <summary>
        /// Rate table that OnFormLoad gets from GlobalFunctions.GetCurrenciesHashTable. Every
        /// ConvertCurrencyValue and GetCurrenciesRelation call receives it, so it must be set
        /// before any conversion.
        /// </summary>
        private System.Collections.Hashtable mCurrencyRates;
        /// <summary>
        /// Base-to-slot relations filled by SetRates, index 0 for slot 1 through index 4 for slot
        /// 5. OnFormLoad allocates it with five entries, and the rate labels read it.
        /// </summary>
        private double[] mRates;
        protected System.Windows.Forms.Label lblHeader;
        /// <summary>
        /// Stays null until OnFormLoad loads the resource file. SetLastUpdateLabel dereferences it,
        /// so that method must not run earlier.
        /// </summary>
        private System.Resources.ResourceManager rm = null;
        protected System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonClose;
        /// <summary>
        /// Plain coloured panels: pictureBox1 sits behind the base row and pictureBox2 behind the
        /// five rate labels.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Business-logic object created in OnFormLoad. FillCurrencyComboBox asks it for the
        /// currency lists, so it must exist before that call.
        /// </summary>
        ManagerExpenseBL bl;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls. Currency data, rates and saved values are loaded later, in
        /// OnFormLoad.
        /// </summary>
        public frmCurrency()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// Disposes the designer container's components only when disposing is true, then lets the
        /// Form base class release the rest.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCurrency));
            this.cbBaseCurrency = new System.Windows.Forms.LookupComboBox();
            this.tbBaseCurrency = new System.Windows.Forms.NumericTextBox();
            this.lblCurrency1 = new System.Windows.Forms.Label();
            this.tbCurrency1 = new System.Windows.Forms.NumericTextBox();
            this.cbCurrency1 = new System.Windows.Forms.LookupComboBox();
            this.lblCurrency2 = new System.Windows.Forms.Label();
            this.tbCurrency2 = new System.Windows.Forms.NumericTextBox();
            this.cbCurrency2 = new System.Windows.Forms.LookupComboBox();
            this.lblCurrency3 = new System.Windows.Forms.Label();
            this.tbCurrency3 = new System.Windows.Forms.NumericTextBox();
            this.cbCurrency3 = new System.Windows.Forms.LookupComboBox();
            this.lblCurrency4 = new System.Windows.Forms.Label();
            this.tbCurrency4 = new System.Windows.Forms.NumericTextBox();
            this.cbCurrency4 = new System.Windows.Forms.LookupComboBox();
            this.cbCurrency5 = new System.Windows.Forms.LookupComboBox();
            this.tbCurrency5 = new System.Windows.Forms.NumericTextBox();
            this.lblCurrency5 = new System.Windows.Forms.Label();
            this.gbMiddle = new System.Windows.Forms.GroupBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblLastUpdate = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // cbBaseCurrency
            // 
            this.cbBaseCurrency.AllowTypeAllSymbols = false;
            this.cbBaseCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbBaseCurrency.Location = new System.Drawing.Point(16, 29);
            this.cbBaseCurrency.Name = "cbBaseCurrency";
            this.cbBaseCurrency.Size = new System.Drawing.Size(256, 21);
            this.cbBaseCurrency.TabIndex = 1;
            this.cbBaseCurrency.Text = "USD";
            this.cbBaseCurrency.SelectedIndexChanged += new System.EventHandler(this.OnBaseCurrencyChanged);
            // 
            // tbBaseCurrency
            // 
            this.tbBaseCurrency.AllowNegative = false;
            this.tbBaseCurrency.DecimalPoint = ',';
            this.tbBaseCurrency.DigitsInGroup = 0;
            this.tbBaseCurrency.Double = 1;
            this.tbBaseCurrency.Flags = 65536;
            this.tbBaseCurrency.GroupSeparator = '.';
            this.tbBaseCurrency.Int = 1;
            this.tbBaseCurrency.Location = new System.Drawing.Point(280, 29);
            this.tbBaseCurrency.Long = ((long)(1));
            this.tbBaseCurrency.MaxDecimalPlaces = 2;
            this.tbBaseCurrency.MaxWholeDigits = 9;
            this.tbBaseCurrency.Name = "tbBaseCurrency";
            this.tbBaseCurrency.NegativeSign = '-';
            this.tbBaseCurrency.Prefix = "";
            this.tbBaseCurrency.RangeMax = 1.7976931348623157E+308;
            this.tbBaseCurrency.RangeMin = 0;
            this.tbBaseCurrency.TabIndex = 2;
            this.tbBaseCurrency.Text = "1";
            this.tbBaseCurrency.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblCurrency1
            // 
            this.lblCurrency1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(194)), ((System.Byte)(211)));
            this.lblCurrency1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCurrency1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(31)), ((System.Byte)(51)), ((System.Byte)(94)));
            this.lblCurrency1.Location = new System.Drawing.Point(400, 62);
            this.lblCurrency1.Name = "lblCurrency1";
            this.lblCurrency1.Size = new System.Drawing.Size(168, 23);
            this.lblCurrency1.TabIndex = 99;
            this.lblCurrency1.Text = "1 USD = 3.45 USD";
            this.lblCurrency1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCurrency1
            // 
            this.tbCurrency1.AllowNegative = false;
            this.tbCurrency1.DecimalPoint = ',';
            this.tbCurrency1.DigitsInGroup = 0;
            this.tbCurrency1.Double = 1;
            this.tbCurrency1.Flags = 65536;
            this.tbCurrency1.GroupSeparator = '.';
            this.tbCurrency1.Int = 1;
            this.tbCurrency1.Location = new System.Drawing.Point(280, 62);
            this.tbCurrency1.Long = ((long)(1));
            this.tbCurrency1.MaxDecimalPlaces = 3;
            this.tbCurrency1.MaxWholeDigits = 9;
            this.tbCurrency1.Name = "tbCurrency1";
            this.tbCurrency1.NegativeSign = '-';
            this.tbCurrency1.Prefix = "";
            this.tbCurrency1.RangeMax = 1.7976931348623157E+308;
            this.tbCurrency1.RangeMin = 0;
            this.tbCurrency1.TabIndex = 4;
            this.tbCurrency1.Text = "1";
            this.tbCurrency1.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // cbCurrency1
            // 
            this.cbCurrency1.AllowTypeAllSymbols = false;
            this.cbCurrency1.Location = new System.Drawing.Point(16, 62);
            this.cbCurrency1.Name = "cbCurrency1";
            this.cbCurrency1.Size = new System.Drawing.Size(256, 21);
            this.cbCurrency1.TabIndex = 3;
            this.cbCurrency1.Text = "USD";
            this.cbCurrency1.SelectedIndexChanged += new System.EventHandler(this.OnCurrency1Changed);
            // 
            // lblCurrency2
            // 
            this.lblCurrency2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(194)), ((System.Byte)(211)));
            this.lblCurrency2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCurrency2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(31)), ((System.Byte)(51)), ((System.Byte)(94)));
            this.lblCurrency2.Location = new System.Drawing.Point(400, 86);
            this.lblCurrency2.Name = "lblCurrency2";
            this.lblCurrency2.Size = new System.Drawing.Size(168, 23);
            this.lblCurrency2.TabIndex = 102;
            this.lblCurrency2.Text = "1 USD = 3.45 USD";
            this.lblCurrency2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCurrency2
            // 
            this.tbCurrency2.AllowNegative = false;
            this.tbCurrency2.DecimalPoint = '.';
            this.tbCurrency2.DigitsInGroup = 0;
            this.tbCurrency2.Double = 1;
            this.tbCurrency2.Flags = 65536;
            this.tbCurrency2.GroupSeparator = ',';
            this.tbCurrency2.Int = 1;
            this.tbCurrency2.Location = new System.Drawing.Point(280, 86);
            this.tbCurrency2.Long = ((long)(1));
            this.tbCurrency2.MaxDecimalPlaces = 3;
            this.tbCurrency2.MaxWholeDigits = 9;
            this.tbCurrency2.Name = "tbCurrency2";
            this.tbCurrency2.NegativeSign = '-';
            this.tbCurrency2.Prefix = "";
            this.tbCurrency2.RangeMax = 1.7976931348623157E+308;
            this.tbCurrency2.RangeMin = 0;
            this.tbCurrency2.TabIndex = 6;
            this.tbCurrency2.Text = "1";
            this.tbCurrency2.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // cbCurrency2
            // 
            this.cbCurrency2.AllowTypeAllSymbols = false;
            this.cbCurrency2.Location = new System.Drawing.Point(16, 86);
            this.cbCurrency2.Name = "cbCurrency2";
            this.cbCurrency2.Size = new System.Drawing.Size(256, 21);
            this.cbCurrency2.TabIndex = 5;
            this.cbCurrency2.Text = "USD";
            this.cbCurrency2.SelectedIndexChanged += new System.EventHandler(this.OnCurrency2Changed);
            // 
            // lblCurrency3
            // 
            this.lblCurrency3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(194)), ((System.Byte)(211)));
            this.lblCurrency3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCurrency3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(31)), ((System.Byte)(51)), ((System.Byte)(94)));
            this.lblCurrency3.Location = new System.Drawing.Point(400, 110);
            this.lblCurrency3.Name = "lblCurrency3";
            this.lblCurrency3.Size = new System.Drawing.Size(168, 23);
            this.lblCurrency3.TabIndex = 105;
            this.lblCurrency3.Text = "1 USD = 3.45 USD";
            this.lblCurrency3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCurrency3
            // 
            this.tbCurrency3.AllowNegative = false;
            this.tbCurrency3.DecimalPoint = '.';
            this.tbCurrency3.DigitsInGroup = 0;
            this.tbCurrency3.Double = 1;
            this.tbCurrency3.Flags = 65536;
            this.tbCurrency3.GroupSeparator = ',';
            this.tbCurrency3.Int = 1;
            this.tbCurrency3.Location = new System.Drawing.Point(280, 110);
            this.tbCurrency3.Long = ((long)(1));
            this.tbCurrency3.MaxDecimalPlaces = 3;
            this.tbCurrency3.MaxWholeDigits = 9;
            this.tbCurrency3.Name = "tbCurrency3";
            this.tbCurrency3.NegativeSign = '-';
            this.tbCurrency3.Prefix = "";
            this.tbCurrency3.RangeMax = 1.7976931348623157E+308;
            this.tbCurrency3.RangeMin = 0;
            this.tbCurrency3.TabIndex = 8;
            this.tbCurrency3.Text = "1";
            this.tbCurrency3.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // cbCurrency3
            // 
            this.cbCurrency3.AllowTypeAllSymbols = false;
            this.cbCurrency3.Location = new System.Drawing.Point(16, 110);
            this.cbCurrency3.Name = "cbCurrency3";
            this.cbCurrency3.Size = new System.Drawing.Size(256, 21);
            this.cbCurrency3.TabIndex = 7;
            this.cbCurrency3.Text = "USD";
            this.cbCurrency3.SelectedIndexChanged += new System.EventHandler(this.OnCurrency3Changed);
            // 
            // lblCurrency4
            // 
            this.lblCurrency4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(194)), ((System.Byte)(211)));
            this.lblCurrency4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCurrency4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(31)), ((System.Byte)(51)), ((System.Byte)(94)));
            this.lblCurrency4.Location = new System.Drawing.Point(400, 134);
            this.lblCurrency4.Name = "lblCurrency4";
            this.lblCurrency4.Size = new System.Drawing.Size(168, 23);
            this.lblCurrency4.TabIndex = 108;
            this.lblCurrency4.Text = "1 USD = 3.45 USD";
            this.lblCurrency4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCurrency4
            // 
            this.tbCurrency4.AllowNegative = false;
            this.tbCurrency4.DecimalPoint = '.';
            this.tbCurrency4.DigitsInGroup = 0;
            this.tbCurrency4.Double = 1;
            this.tbCurrency4.Flags = 65536;
            this.tbCurrency4.GroupSeparator = ',';
            this.tbCurrency4.Int = 1;
            this.tbCurrency4.Location = new System.Drawing.Point(280, 134);
            this.tbCurrency4.Long = ((long)(1));
            this.tbCurrency4.MaxDecimalPlaces = 3;
            this.tbCurrency4.MaxWholeDigits = 9;
            this.tbCurrency4.Name = "tbCurrency4";
            this.tbCurrency4.NegativeSign = '-';
            this.tbCurrency4.Prefix = "";
            this.tbCurrency4.RangeMax = 1.7976931348623157E+308;
            this.tbCurrency4.RangeMin = 0;
            this.tbCurrency4.TabIndex = 10;
            this.tbCurrency4.Text = "1";
            this.tbCurrency4.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // cbCurrency4
            // 
            this.cbCurrency4.AllowTypeAllSymbols = false;
            this.cbCurrency4.Location = new System.Drawing.Point(16, 134);
            this.cbCurrency4.Name = "cbCurrency4";
            this.cbCurrency4.Size = new System.Drawing.Size(256, 21);
            this.cbCurrency4.TabIndex = 9;
            this.cbCurrency4.Text = "USD";
            this.cbCurrency4.SelectedIndexChanged += new System.EventHandler(this.OnCurrency4Changed);
            // 
            // cbCurrency5
            // 
            this.cbCurrency5.AllowTypeAllSymbols = false;
            this.cbCurrency5.Location = new System.Drawing.Point(16, 158);
            this.cbCurrency5.Name = "cbCurrency5";
            this.cbCurrency5.Size = new System.Drawing.Size(256, 21);
            this.cbCurrency5.TabIndex = 11;
            this.cbCurrency5.Text = "USD";
            this.cbCurrency5.SelectedIndexChanged += new System.EventHandler(this.OnCurrency5Changed);
            // 
            // tbCurrency5
            // 
            this.tbCurrency5.AllowNegative = false;
            this.tbCurrency5.DecimalPoint = '.';
            this.tbCurrency5.DigitsInGroup = 0;
            this.tbCurrency5.Double = 1;
            this.tbCurrency5.Flags = 65536;
            this.tbCurrency5.GroupSeparator = ',';
            this.tbCurrency5.Int = 1;
            this.tbCurrency5.Location = new System.Drawing.Point(280, 158);
            this.tbCurrency5.Long = ((long)(1));
            this.tbCurrency5.MaxDecimalPlaces = 3;
            this.tbCurrency5.MaxWholeDigits = 9;
            this.tbCurrency5.Name = "tbCurrency5";
            this.tbCurrency5.NegativeSign = '-';
            this.tbCurrency5.Prefix = "";
            this.tbCurrency5.RangeMax = 1.7976931348623157E+308;
            this.tbCurrency5.RangeMin = 0;
            this.tbCurrency5.TabIndex = 12;
            this.tbCurrency5.Text = "1";
            this.tbCurrency5.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblCurrency5
            // 
            this.lblCurrency5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(194)), ((System.Byte)(211)));
            this.lblCurrency5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCurrency5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(31)), ((System.Byte)(51)), ((System.Byte)(94)));
            this.lblCurrency5.Location = new System.Drawing.Point(400, 158);
            this.lblCurrency5.Name = "lblCurrency5";
            this.lblCurrency5.Size = new System.Drawing.Size(168, 23);
            this.lblCurrency5.TabIndex = 108;
            this.lblCurrency5.Text = "1 USD = 3.45 USD";
            this.lblCurrency5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbMiddle
            // 
            this.gbMiddle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.gbMiddle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.gbMiddle.Location = new System.Drawing.Point(8, 188);
            this.gbMiddle.Name = "gbMiddle";
            this.gbMiddle.Size = new System.Drawing.Size(568, 4);
            this.gbMiddle.TabIndex = 110;
            this.gbMiddle.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(178)), ((System.Byte)(58)), ((System.Byte)(58)));
            this.btnUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(16, 200);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(128, 23);
            this.btnUpdate.TabIndex = 13;
            this.btnUpdate.Text = "Update Rates";
            this.btnUpdate.Click += new System.EventHandler(this.OnUpdate);
            // 
            // lblLastUpdate
            // 
            this.lblLastUpdate.Location = new System.Drawing.Point(152, 200);
            this.lblLastUpdate.Name = "lblLastUpdate";
            this.lblLastUpdate.Size = new System.Drawing.Size(216, 23);
            this.lblLastUpdate.TabIndex = 112;
            this.lblLastUpdate.Text = "Last Update: xx/xx/xxxx";
            this.lblLastUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeader.Location = new System.Drawing.Point(8, 8);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(570, 16);
            this.lblHeader.TabIndex = 113;
            this.lblHeader.Text = "Currencies";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.groupBox1.Location = new System.Drawing.Point(8, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 4);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(500, 244);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TabIndex = 14;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(194)), ((System.Byte)(211)));
            this.pictureBox1.Location = new System.Drawing.Point(8, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(568, 31);
            this.pictureBox1.TabIndex = 114;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(194)), ((System.Byte)(211)));
            this.pictureBox2.Location = new System.Drawing.Point(392, 46);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(184, 136);
            this.pictureBox2.TabIndex = 115;
            this.pictureBox2.TabStop = false;
            // 
            // frmCurrency
            // 
            this.AcceptButton = this.btnUpdate;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(584, 275);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblLastUpdate);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.gbMiddle);
            this.Controls.Add(this.lblCurrency4);
            this.Controls.Add(this.tbCurrency4);
            this.Controls.Add(this.tbCurrency3);
            this.Controls.Add(this.tbCurrency2);
            this.Controls.Add(this.tbCurrency1);
            this.Controls.Add(this.tbBaseCurrency);
            this.Controls.Add(this.tbCurrency5);
            this.Controls.Add(this.cbCurrency4);
            this.Controls.Add(this.lblCurrency3);
            this.Controls.Add(this.cbCurrency3);
            this.Controls.Add(this.lblCurrency2);
            this.Controls.Add(this.cbCurrency2);
            this.Controls.Add(this.lblCurrency1);
            this.Controls.Add(this.cbCurrency1);
            this.Controls.Add(this.cbBaseCurrency);
            this.Controls.Add(this.cbCurrency5);
            this.Controls.Add(this.lblCurrency5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCurrency";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Currency Converter";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);

        }
        #endregion

        #region Methodes

        /// <summary>
        /// Binds the six combo boxes to currency lists and selects in each the currency saved in
        /// GlobalExpenseEntity for that slot.
        /// </summary>
        private void FillCurrencyComboBox()
        {
            //There is no need to reload the hashtable because the one allready loaded in the memory is good
            GlobalFunctions.GetCurrenciesHashTable();
            // Layout of all six combos is suspended while their data sources and selections
            // change, and resumed at the end of the method.
            cbBaseCurrency.SuspendLayout();
            this.cbCurrency1.SuspendLayout();
            this.cbCurrency2.SuspendLayout();
            this.cbCurrency3.SuspendLayout();
            this.cbCurrency4.SuspendLayout();
            this.cbCurrency5.SuspendLayout();

            // Each combo gets its own DataSet from a separate getCurrencies call. If they were
            // bound to one shared DataTable, the combos would share a single position in the
            // form's BindingContext, and choosing a currency in one would move all of them.
            DataSet dsCurrencies1 =  bl.getCurrencies();
            DataSet dsCurrencies2 = bl.getCurrencies();
            DataSet dsCurrencies3 = bl.getCurrencies();
            DataSet dsCurrencies4 = bl.getCurrencies();
            DataSet dsCurrencies5 = bl.getCurrencies();
           DataSet dsCurrencies6 =  bl.getCurrencies();
            
            cbBaseCurrency.DataSource = dsCurrencies1.Tables[0];
            // Column 2 of the returned table is what the user sees, and column 0 is the value. The
            // loops below compare column 0 with the saved ISO code and also read a column named
            // CountryCode.
            cbBaseCurrency.DisplayMember = dsCurrencies1.Tables[0].Columns[2].ToString();
            cbBaseCurrency.ValueMember = dsCurrencies1.Tables[0].Columns[0].ToString();
            
            this.cbCurrency1.DataSource = dsCurrencies2.Tables[0];
            this.cbCurrency1.DisplayMember = dsCurrencies2.Tables[0].Columns[2].ToString();
            this.cbCurrency1.ValueMember = dsCurrencies2.Tables[0].Columns[0].ToString();
            this.cbCurrency2.DataSource = dsCurrencies3.Tables[0];
            this.cbCurrency2.DisplayMember = dsCurrencies3.Tables[0].Columns[2].ToString();
            this.cbCurrency2.ValueMember = dsCurrencies3.Tables[0].Columns[0].ToString();
            this.cbCurrency3.DataSource = dsCurrencies4.Tables[0];
            this.cbCurrency3.DisplayMember = dsCurrencies4.Tables[0].Columns[2].ToString();
            this.cbCurrency3.ValueMember = dsCurrencies4.Tables[0].Columns[0].ToString();
            this.cbCurrency4.DataSource = dsCurrencies5.Tables[0];
            this.cbCurrency4.DisplayMember = dsCurrencies5.Tables[0].Columns[2].ToString();
            this.cbCurrency4.ValueMember = dsCurrencies5.Tables[0].Columns[0].ToString();
            this.cbCurrency5.DataSource = dsCurrencies6.Tables[0];
            this.cbCurrency5.DisplayMember = dsCurrencies6.Tables[0].Columns[2].ToString();
            this.cbCurrency5.ValueMember = dsCurrencies6.Tables[0].Columns[0].ToString();
            // count tracks the row index so it can be used as SelectedIndex. That works only
            // because the combo lists the rows in table order.
            int count = 0;
            foreach (DataRow CurrRow in ((DataTable)cbBaseCurrency.DataSource).Rows)
            {
                // Both the code in the value column and CountryCode must match, which separates
                // rows that share the same code. If no row matches, the loop ends without setting
                // SelectedIndex, and the combo keeps whatever selection data binding gave it.
                if (CurrRow[cbBaseCurrency.ValueMember].ToString() == GlobalExpenseEntity.PrCurrencyIsoCodeBase && CurrRow["CountryCode"].ToString()==GlobalExpenseEntity.PrCurrencyCountryCodeBase)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged. OnBaseCurrencyChanged
                    // does nothing unless the combo has focus, so this selection is not written
                    // back to GlobalExpenseEntity.
                    cbBaseCurrency.SelectedIndex = count;
                    break;
                }
                count++;
            }
            // The same search repeats for slots 1 to 5, each against its own table and its own
            // pair of saved ISO and country codes.
            count = 0;
            foreach (DataRow CurrRow in ((DataTable)cbCurrency1.DataSource).Rows)
            {
                if (CurrRow[cbCurrency1.ValueMember].ToString() == GlobalExpenseEntity.PrCurrencyIsoCode1 && CurrRow["CountryCode"].ToString() == GlobalExpenseEntity.PrCurrencyCountryCode1)
                {
                    cbCurrency1.SelectedIndex = count;
                    break;
                }
                count++;
            }
            count = 0;
            foreach (DataRow CurrRow in ((DataTable)cbCurrency2.DataSource).Rows)
            {
                if (CurrRow[cbCurrency2.ValueMember].ToString() == GlobalExpenseEntity.PrCurrencyIsoCode2 && CurrRow["CountryCode"].ToString() == GlobalExpenseEntity.PrCurrencyCountryCode2)
                {
                    cbCurrency2.SelectedIndex = count;
                    break;
                }
                count++;
            }
             count = 0;
            foreach (DataRow CurrRow in ((DataTable)cbCurrency3.DataSource).Rows)
            {
                if (CurrRow[cbCurrency3.ValueMember].ToString() == GlobalExpenseEntity.PrCurrencyIsoCode3 && CurrRow["CountryCode"].ToString() == GlobalExpenseEntity.PrCurrencyCountryCode3)
                {
                    cbCurrency3.SelectedIndex = count;
                    break;
                }
                count++;
            }
             count = 0;
            foreach (DataRow CurrRow in ((DataTable)cbCurrency4.DataSource).Rows)
            {
                if (CurrRow[cbCurrency4.ValueMember].ToString() == GlobalExpenseEntity.PrCurrencyIsoCode4 && CurrRow["CountryCode"].ToString() == GlobalExpenseEntity.PrCurrencyCountryCode4 )
                {
                    cbCurrency4.SelectedIndex = count;
                    break;
                }
                count++;
            }
             count = 0;
            foreach (DataRow CurrRow in ((DataTable)cbCurrency5.DataSource).Rows)
            {
                if (CurrRow[cbCurrency5.ValueMember].ToString() == GlobalExpenseEntity.PrCurrencyIsoCode5 && CurrRow["CountryCode"].ToString() == GlobalExpenseEntity.PrCurrencyCountryCode5)
                {
                    cbCurrency5.SelectedIndex = count;
                    break;
                }
                count++;
            }
            // Resumed only after every selection is set, so each combo lays out once with its
            // final item.
            cbBaseCurrency.ResumeLayout();
            this.cbCurrency1.ResumeLayout();
            this.cbCurrency2.ResumeLayout();
            this.cbCurrency3.ResumeLayout();
            this.cbCurrency4.ResumeLayout();
            this.cbCurrency5.ResumeLayout();


            

        }

        /// <summary>
        /// Builds the text for one rate label. With inCurrencyCode "EUR", inBaseCurrencyCode "USD"
        /// and inRate 4, the reciprocal is 1 / 4 = 0.25, and the result is "1 EUR = 0.250 USD".
        /// </summary>
        private string GetCurrencyRateLabel(string inBaseCurrencyCode, string inCurrencyCode, double inRate)
        {
            // The f3 format rounds to three decimals, so a small value such as 1 / 5000 = 0.0002
            // shows as 0.000.
            string lbl = "1 {0} = {1:f3} {2}";

            // The label shows the reciprocal of inRate, which is the value SetRates stores. An
            // inRate of 0 does not throw, because double division gives infinity, and that
            // infinity is formatted into the text.
            return (System.String.Format(lbl, inCurrencyCode, 1 / inRate, inBaseCurrencyCode));
        }

        /// <summary>
        /// Fills mRates with the relation from the base currency to each of the five slot
        /// currencies, read from mCurrencyRates. It recomputes all five even when only one slot
        /// changed. mRates must be allocated and mCurrencyRates loaded before it runs.
        /// </summary>
        private void SetRates()
        {
            mRates[0] = global::Fenrofen.General.ExpenseGlobalFunctions.GetCurrenciesRelation(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode1, mCurrencyRates);
            mRates[1] = global::Fenrofen.General.ExpenseGlobalFunctions.GetCurrenciesRelation(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode2, mCurrencyRates);
            mRates[2] = global::Fenrofen.General.ExpenseGlobalFunctions.GetCurrenciesRelation(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode3, mCurrencyRates);
            mRates[3] = global::Fenrofen.General.ExpenseGlobalFunctions.GetCurrenciesRelation(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode4, mCurrencyRates);
            mRates[4] = global::Fenrofen.General.ExpenseGlobalFunctions.GetCurrenciesRelation(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode5, mCurrencyRates);
        }

        /// <summary>
        /// Rewrites all five rate labels from mRates, so SetRates must run first for the labels to
        /// match the current selections.
        /// </summary>
        private void SetRateLabels()
        {
            lblCurrency1.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode1, mRates[0]);
            lblCurrency2.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode2, mRates[1]);
            lblCurrency3.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode3, mRates[2]);
            lblCurrency4.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode4, mRates[3]);
            lblCurrency5.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode5, mRates[4]);
        }

        /// <summary>
        /// Shows the time of the last rate update after a localised caption taken from rm.
        /// </summary>
        private void SetLastUpdateLabel()
        {
            string lbl = "{0} {1}";

            string lastUpdate;
            // DateTime.MinValue means no update time has been recorded, so the label shows N/A
            // instead of a date.
            if (GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate == DateTime.MinValue)
                lastUpdate = "N/A";
            else
                lastUpdate = GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate.ToShortDateString() + " " + GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate.ToShortTimeString();
            // The caption comes from the resource string strlblLastCurrencyUpdate. Date and time
            // use the current culture's short formats.
            lblLastUpdate.Text = System.String.Format(lbl, rm.GetString("strlblLastCurrencyUpdate"), lastUpdate);
        }


        #endregion

        #region Event Handling		

        /// <summary>
        /// Sets up the form in a fixed order. bl and rm must exist before FillCurrencyComboBox and
        /// SetLastUpdateLabel use them. mCurrencyRates and mRates must exist before SetRates.
        /// Recalculate runs last so the five slot amounts agree with the base amount and the rates.
        /// </summary>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
           
            bl = new ManagerExpenseBL();
            rm = global::Fenrofen.General.GlobalFunctions.GetResourceFile();
            // Window title and header are replaced by localised strings, overriding the designer
            // texts.
            this.Text = rm.GetString("strCurrencyConverter");
            this.lblHeader.Text = rm.GetString("strCurrencies");
            FillCurrencyComboBox();

            // set the textboxes decimal point according to UC's settings
            tbBaseCurrency.DecimalPoint =
                tbCurrency1.DecimalPoint = 
                tbCurrency2.DecimalPoint = 
                tbCurrency3.DecimalPoint = 
                tbCurrency4.DecimalPoint =
                tbCurrency5.DecimalPoint = 
                System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0];

            // Saved amounts are restored with ToString, which uses the current culture. The
            // decimal point set just above comes from the same culture, so the two agree; under a
            // culture whose separator is a comma, both use ','.
            tbBaseCurrency.Text = GlobalExpenseEntity.PrCurrencyValueBase.ToString();
            tbCurrency1.Text = GlobalExpenseEntity.PrCurrencyValue1.ToString();
            tbCurrency2.Text = GlobalExpenseEntity.PrCurrencyValue2.ToString();
            tbCurrency3.Text = GlobalExpenseEntity.PrCurrencyValue3.ToString();
            tbCurrency4.Text = GlobalExpenseEntity.PrCurrencyValue4.ToString();
            tbCurrency5.Text = GlobalExpenseEntity.PrCurrencyValue5.ToString();

            // Kept in a field because every conversion in the handlers passes this table.
            mCurrencyRates = GlobalFunctions.GetCurrenciesHashTable();

            // set the middle section and the last update information fields
            mRates = new double[5];
            SetRates();
            SetRateLabels();
            SetLastUpdateLabel();

            // When no text box has focus, Recalculate takes its last branch. It derives the five
            // slot amounts from the restored base amount and then saves all six.
            Recalculate();
        }

        /// <summary>
        /// Runs only for a user selection in the base combo. It stores the new ISO code and the
        /// CountryCode of the selected row, recomputes all rates and labels, then lets Recalculate
        /// convert the amounts. With the combo focused, Recalculate takes its base-amount branch,
        /// so the base amount stays and the five slots change.
        /// </summary>
        private void OnBaseCurrencyChanged(object sender, System.EventArgs e)
        {
            if (((ComboBox)sender).Focused == true)
            {
                GlobalExpenseEntity.PrCurrencyIsoCodeBase = cbBaseCurrency.SelectedValue.ToString();
                // CountryCode is read from the DataTable row at SelectedIndex, which again assumes
                // the combo lists rows in table order.
                GlobalExpenseEntity.PrCurrencyCountryCodeBase = ((DataTable)cbBaseCurrency.DataSource).Rows[cbBaseCurrency.SelectedIndex]["CountryCode"].ToString();
                SetRates();
                SetRateLabels();
                Recalculate();
            }
        }

        /// <summary>
        /// Slot 1 handler. It stores the new codes, recomputes all rates, refreshes only this
        /// slot's label, and converts the current base amount into the new currency.
        /// </summary>
        private void OnCurrency1Changed(object sender, System.EventArgs e)
        {
            if (((ComboBox)sender).Focused == true)
            {
                GlobalExpenseEntity.PrCurrencyIsoCode1 = cbCurrency1.SelectedValue.ToString();
                GlobalExpenseEntity.PrCurrencyCountryCode1 = ((DataTable)cbCurrency1.DataSource).Rows[cbCurrency1.SelectedIndex]["CountryCode"].ToString();
                SetRates();
                lblCurrency1.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode1, mRates[0]);
                // Only tbCurrency1 changes here; the other slots keep their amounts.
                // SaveTextBoxValues is not called, so GlobalExpenseEntity keeps the old slot-1
                // amount until a later text edit or Recalculate saves all six.
                tbCurrency1.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(tbBaseCurrency.Double, GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode1, mCurrencyRates, true);
            }
        }

        /// <summary>
        /// Slot 2 version of OnCurrency1Changed, using index 1 of mRates.
        /// </summary>
        private void OnCurrency2Changed(object sender, System.EventArgs e)
        {
            if (((ComboBox)sender).Focused == true)
            {
                GlobalExpenseEntity.PrCurrencyIsoCode2 = cbCurrency2.SelectedValue.ToString();
                GlobalExpenseEntity.PrCurrencyCountryCode2 = ((DataTable)cbCurrency2.DataSource).Rows[cbCurrency2.SelectedIndex]["CountryCode"].ToString();
                SetRates();
                lblCurrency2.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode2, mRates[1]);
                tbCurrency2.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(tbBaseCurrency.Double, GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode2, mCurrencyRates, true);
            }
        }

        /// <summary>
        /// Slot 3 version of OnCurrency1Changed, using index 2 of mRates.
        /// </summary>
        private void OnCurrency3Changed(object sender, System.EventArgs e)
        {
            if (((ComboBox)sender).Focused == true)
            {
                GlobalExpenseEntity.PrCurrencyIsoCode3 = cbCurrency3.SelectedValue.ToString();
                GlobalExpenseEntity.PrCurrencyCountryCode3 = ((DataTable)cbCurrency3.DataSource).Rows[cbCurrency3.SelectedIndex]["CountryCode"].ToString();
                SetRates();
                lblCurrency3.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode3, mRates[2]);
                tbCurrency3.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(tbBaseCurrency.Double, GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode3, mCurrencyRates, true);
            }
        }

        /// <summary>
        /// Slot 4 version of OnCurrency1Changed, using index 3 of mRates.
        /// </summary>
        private void OnCurrency4Changed(object sender, System.EventArgs e)
        {
            if (((ComboBox)sender).Focused == true)
            {
                GlobalExpenseEntity.PrCurrencyIsoCode4 = cbCurrency4.SelectedValue.ToString();
                GlobalExpenseEntity.PrCurrencyCountryCode4 = ((DataTable)cbCurrency4.DataSource).Rows[cbCurrency4.SelectedIndex]["CountryCode"].ToString();
                SetRates();
                lblCurrency4.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode4, mRates[3]);
                tbCurrency4.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(tbBaseCurrency.Double, GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode4, mCurrencyRates, true);
            }
        }

        /// <summary>
        /// Slot 5 version of OnCurrency1Changed, using index 4 of mRates.
        /// </summary>
        private void OnCurrency5Changed(object sender, System.EventArgs e)
        {
            if (((ComboBox)sender).Focused == true)
            {
                GlobalExpenseEntity.PrCurrencyIsoCode5 = cbCurrency5.SelectedValue.ToString();
                GlobalExpenseEntity.PrCurrencyCountryCode5 = ((DataTable)cbCurrency5.DataSource).Rows[cbCurrency5.SelectedIndex]["CountryCode"].ToString();
                SetRates();
                lblCurrency5.Text = GetCurrencyRateLabel(GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode5, mRates[4]);
                tbCurrency5.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(tbBaseCurrency.Double, GlobalExpenseEntity.PrCurrencyIsoCodeBase, GlobalExpenseEntity.PrCurrencyIsoCode5, mCurrencyRates, true);
            }
        }

        /// <summary>
        /// Copies all six amounts into GlobalExpenseEntity, where OnFormLoad reads them back to
        /// restore the text boxes.
        /// </summary>
        private void SaveTextBoxValues()
        {
            GlobalExpenseEntity.PrCurrencyValueBase = tbBaseCurrency.Double;
            GlobalExpenseEntity.PrCurrencyValue1 = tbCurrency1.Double;
            GlobalExpenseEntity.PrCurrencyValue2 = tbCurrency2.Double;
            GlobalExpenseEntity.PrCurrencyValue3 = tbCurrency3.Double;
            GlobalExpenseEntity.PrCurrencyValue4 = tbCurrency4.Double;
            GlobalExpenseEntity.PrCurrencyValue5 = tbCurrency5.Double;
        }

        /// <summary>
        /// Whichever box the user edited becomes the source. Its amount is converted from its own
        /// currency into each of the other five currencies, and then all six amounts are saved.
        /// </summary>
        private void OnTextChanged(object sender, System.EventArgs e)
        {
            // Writing Double on the other boxes below can raise their TextChanged too. Those boxes
            // are not focused, so the nested calls return here and no chain of conversions starts.
            if (((TextBox)sender).Focused == true)
            {
                // Base edited: each slot is converted from the base currency, the same work the
                // last branch of Recalculate does.
                if (sender == tbBaseCurrency)
                {
                    tbCurrency1.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                                                            tbBaseCurrency.Double,
                                                            GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                                                            GlobalExpenseEntity.PrCurrencyIsoCode1,
                                                            mCurrencyRates,
                                                            true);
                    tbCurrency2.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                                                            tbBaseCurrency.Double,
                                                            GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                                                            GlobalExpenseEntity.PrCurrencyIsoCode2,
                                                            mCurrencyRates,
                                                            true);
                    tbCurrency3.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbBaseCurrency.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        mCurrencyRates,
                        true);
                    tbCurrency4.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbBaseCurrency.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        mCurrencyRates,
                        true);
                    tbCurrency5.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbBaseCurrency.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        mCurrencyRates,
                        true);
                    // Saved only after all five targets are written, so the stored amounts form
                    // one consistent set.
                    SaveTextBoxValues();
                }
                else if (sender == tbCurrency1)
                {
                    // A slot edit converts into the base as well as into the four other slots.
                    // Each conversion goes directly from the edited slot's currency, not through
                    // the base amount.
                    tbBaseCurrency.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency1.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                        mCurrencyRates,
                        true);
                    tbCurrency2.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency1.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        mCurrencyRates,
                        true);
                    tbCurrency3.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency1.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        mCurrencyRates,
                        true);
                    tbCurrency4.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency1.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        mCurrencyRates,
                        true);
                    tbCurrency5.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency1.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        mCurrencyRates,
                        true);
                    SaveTextBoxValues();
                }
                else if (sender == tbCurrency2)
                {
                    tbBaseCurrency.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency2.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                        mCurrencyRates,
                        true);
                    tbCurrency1.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency2.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        mCurrencyRates,
                        true);
                    tbCurrency3.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency2.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        mCurrencyRates,
                        true);
                    tbCurrency4.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency2.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        mCurrencyRates,
                        true);
                    tbCurrency5.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency2.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        mCurrencyRates,
                        true);
                    SaveTextBoxValues();
                }
                else if (sender == tbCurrency3)
                {
                    tbBaseCurrency.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency3.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                        mCurrencyRates,
                        true);
                    tbCurrency1.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency3.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        mCurrencyRates,
                        true);
                    tbCurrency2.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency3.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        mCurrencyRates,
                        true);
                    tbCurrency4.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency3.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        mCurrencyRates,
                        true);
                    tbCurrency5.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency3.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        mCurrencyRates,
                        true);
                    SaveTextBoxValues();
                }
                else if (sender == tbCurrency4)
                {
                    tbBaseCurrency.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency4.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                        mCurrencyRates,
                        true);
                    tbCurrency1.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency4.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        mCurrencyRates,
                        true);
                    tbCurrency2.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency4.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        mCurrencyRates,
                        true);
                    tbCurrency3.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency4.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        mCurrencyRates,
                        true);
                    tbCurrency5.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency4.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        mCurrencyRates,
                        true);
                    SaveTextBoxValues();
                }
                else if (sender == tbCurrency5)
                {
                    tbBaseCurrency.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency5.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                        mCurrencyRates,
                        true);
                    tbCurrency1.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency5.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        GlobalExpenseEntity.PrCurrencyIsoCode1,
                        mCurrencyRates,
                        true);
                    tbCurrency2.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency5.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        GlobalExpenseEntity.PrCurrencyIsoCode2,
                        mCurrencyRates,
                        true);
                    tbCurrency3.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency5.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        GlobalExpenseEntity.PrCurrencyIsoCode3,
                        mCurrencyRates,
                        true);
                    tbCurrency4.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                        tbCurrency5.Double,
                        GlobalExpenseEntity.PrCurrencyIsoCode5,
                        GlobalExpenseEntity.PrCurrencyIsoCode4,
                        mCurrencyRates,
                        true);
                    SaveTextBoxValues();
                }
            }
        }

        /// <summary>
        /// Reapplies the current rates after a rate or base-currency change. If a text box has
        /// focus, its amount is the source, so the value the user is typing is kept and the other
        /// boxes follow. Otherwise the base amount is the source.
        /// </summary>
        private void Recalculate()
        {
            if (tbCurrency1.Focused)
            {
                // Calling the handler directly with a null EventArgs works because OnTextChanged
                // never reads e. Its focus check passes because this box has focus.
                OnTextChanged(tbCurrency1, null);
            }
            else if (tbCurrency2.Focused)
            {
                OnTextChanged(tbCurrency2, null);
            }
            else if (tbCurrency3.Focused)
            {
                OnTextChanged(tbCurrency3, null);
            }
            else if (tbCurrency4.Focused)
            {
                OnTextChanged(tbCurrency4, null);
            }
            else if (tbCurrency5.Focused)
            {
                OnTextChanged(tbCurrency5, null);
            }
            else if (tbBaseCurrency.Focused)
            {
                OnTextChanged(tbBaseCurrency, null);
            }
            else
            {
                // No text box has focus, for example after a combo or button was used. The base
                // amount is kept and converted into every slot, as OnTextChanged does for a base
                // edit.
                tbCurrency1.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                    tbBaseCurrency.Double,
                    GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                    GlobalExpenseEntity.PrCurrencyIsoCode1,
                    mCurrencyRates,
                    true);
                tbCurrency2.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                    tbBaseCurrency.Double,
                    GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                    GlobalExpenseEntity.PrCurrencyIsoCode2,
                    mCurrencyRates,
                    true);
                tbCurrency3.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                    tbBaseCurrency.Double,
                    GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                    GlobalExpenseEntity.PrCurrencyIsoCode3,
                    mCurrencyRates,
                    true);
                tbCurrency4.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                    tbBaseCurrency.Double,
                    GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                    GlobalExpenseEntity.PrCurrencyIsoCode4,
                    mCurrencyRates,
                    true);
                tbCurrency5.Double = global::Fenrofen.General.ExpenseGlobalFunctions.ConvertCurrencyValue(
                    tbBaseCurrency.Double,
                    GlobalExpenseEntity.PrCurrencyIsoCodeBase,
                    GlobalExpenseEntity.PrCurrencyIsoCode5,
                    mCurrencyRates,
                    true);
                // Saves all six amounts, so GlobalExpenseEntity matches the form after this branch
                // as well.
                SaveTextBoxValues();
            }
        }

        /// <summary>
        /// Refreshes exchange rates on request. Pressing Enter also leads here because btnUpdate is
        /// the AcceptButton, possibly while a text box still has focus; Recalculate then keeps that
        /// box's amount.
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Marks the refresh as user-requested for GlobalFunctions before UpdateRates is
            // called.
            GlobalFunctions.PrIsManualUpdate = true;
            // Shows the wait cursor while UpdateRates runs, and sets it back to the default once
            // the call returns.
            this.Cursor = Cursors.WaitCursor;
            bool retVal = GlobalFunctions.UpdateRates();
            this.Cursor = Cursors.Default;

            // If UpdateRates returns false, nothing on the form changes. If it returns true, the
            // update time is stamped with local DateTime.Now, SetRates runs before SetRateLabels
            // so the labels use the new values, the last-update text is rebuilt, and the amounts
            // are recalculated.
            if (retVal == true)
            {
                GlobalExpenseEntity.PrCurrenciesRateLastUpdateDate = DateTime.Now;
                SetRates();
                SetRateLabels();
                SetLastUpdateLabel();
                Recalculate();
            }
        }

        /// <summary>
        /// Closes the window. Esc also ends up here because buttonClose is the CancelButton.
        /// </summary>
        private void OnClose(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
