/*
 * Shows the possible spans of a multi-leg flight in a list and returns the chosen span as one leg
 * array. The constructor fills the list through InsertValuesToListBox, which records a
 * LegsStartEndIndexes pair in LegsIndexesArray for each entry in the same order, so a list index
 * maps straight to a start and end leg. OK or a double-click looks up that pair. A single leg is
 * returned as it stands, while a longer span is merged by GenerateFlightLegToDisplay from its
 * first and last legs. Callers read the result from PrFlightLegToDisplay and acceptance from PrOK.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenrofen.General;
using Fenrofen.BussinessEntity;

using System.Resources;


#endregion

namespace PellaNex
{
    /// <summary>
    /// Summary description for frmChooseLegFlight.
    /// </summary>
    public class frmChooseLegFlight : System.Windows.Forms.Form
    {
        #region Class Designer-Generated Variables

        private System.Resources.ResourceManager rm;

        #endregion
        #region Class Variables

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        //Labels
        protected System.Windows.Forms.Label lblSelectLeg;
        #endregion

        #region Properties


        /// <summary>
        /// Holds the chosen leg after OK: either the stored leg array itself or the merged 60-slot
        /// array.
        /// </summary>
        public string[] PrFlightLegToDisplay
        {
            get
            {
                return this._flightLegToDisplay;
            }
            set
            {
                this._flightLegToDisplay = value;
            }

        }

        /// <summary>
        /// Starts false, is set false on Cancel and true only after OK or a double-click; the OK
        /// button sets no DialogResult, so this flag reports acceptance.
        /// </summary>
        public bool PrOK
        {
            get
            {
                return this._ok;
            }
            set
            {
                this._ok = value;
            }

        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Entries line up one to one with LegsIndexesArray.
        /// </summary>
        System.Windows.Forms.ListBox listBoxLegs;
        /// <summary>
        /// One LegsStartEndIndexes per list entry, in list order.
        /// </summary>
        System.Collections.ArrayList LegsIndexesArray = new System.Collections.ArrayList();
        System.Windows.Forms.Label lblHeader;
        /// <summary>
        /// Each element is the string[] of one leg, indexed by ItineraryFlagsPlaceHolder values;
        /// the constructor replaces this list with its argument.
        /// </summary>
        System.Collections.ArrayList AllLegs = new System.Collections.ArrayList();
        /// <summary>
        /// Target of the merge; slots that GenerateFlightLegToDisplay does not write stay null.
        /// </summary>
        private string[] _flightLegToDisplay = new string[60];
        private bool _ok = false;

        //Slot of a leg that holds the connecting airports
        private const int ConnectingAirportsIndex = 22;

        //Further slots that are taken over from the first leg
        private static readonly int[] OtherStartLegIndexes = new int[] { 1, 0, 40, 18, 20, 19 };


        /// <summary>
        /// AllLegs is set before the list is filled, and InitializeComponent must run before
        /// InsertValuesToListBox because it creates listBoxLegs. Errors, including those from
        /// filling the list, are shown in a message box.
        /// </summary>
        public frmChooseLegFlight(System.Collections.ArrayList inAllLegs, string FlightCodeAndNumber)
        {
            //
            // Required for Windows Form Designer support
            //
            try
            {
                rm = GlobalFunctions.GetResourceFile();
                AllLegs = inAllLegs;
                InitializeComponent();
                this.Text = rm.GetString("strfrmbaseItineraryItem");
                lblSelectLeg.Text = rm.GetString("strMultipleLegFlightDetected");
                lblHeader.Text = string.Format(rm.GetString("strlblMultipleFlightHeader"), FlightCodeAndNumber);
                InsertValuesToListBox(AllLegs);
                listBoxLegs.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds every contiguous range over leg indexes 0 to Count - 2, longest first; with n =
        /// Count - 1 the list gets n(n+1)/2 entries. Example with Count 4: n = 3 gives six entries
        /// in the order (0,2), (0,1), (1,2), (0,0), (1,1), (2,2), and the last element of inAllLegs
        /// is never a start or end.
        /// </summary>
        private void InsertValuesToListBox(System.Collections.ArrayList inAllLegs)
        {
            int pArrayLen = inAllLegs.Count - 1;
            int legItems = pArrayLen * (pArrayLen + 1) / 2;

            for (int i = 0; i < pArrayLen; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    LegsStartEndIndexes t = new LegsStartEndIndexes();
                    t.StartLegIndex = j;
                    // Each pass of i shortens the span by one leg, to n - i legs, and j slides it
                    // across i + 1 start positions.
                    t.EndLegIndex = t.StartLegIndex + (pArrayLen - i) - 1;
                    LegsIndexesArray.Add(t);
                }
            }

            // legItems equals the number of pairs added above, so every pair gets exactly one list
            // entry.
            for (int i = 0; i < legItems; i++)
            {
                int leg1Index = ((LegsStartEndIndexes)LegsIndexesArray[i]).StartLegIndex;
                int leg2Index = ((LegsStartEndIndexes)LegsIndexesArray[i]).EndLegIndex;
                string[] leg1 = (string[])inAllLegs[leg1Index];
                string[] leg2 = (string[])inAllLegs[leg2Index];
                // Shows the departure city of the start leg and the arrival city of the end leg,
                // then the two airport codes in parentheses.
                string pItem =
                leg1[(int)ItineraryFlagsPlaceHolder.FromCityName] + " - " + leg2[(int)ItineraryFlagsPlaceHolder.ToCityName] +
                "  (" + leg1[(int)ItineraryFlagsPlaceHolder.FromAirportCode] + " - " + leg2[(int)ItineraryFlagsPlaceHolder.ToAirportCode] + ")";
                listBoxLegs.Items.Add(pItem);


            }
            // Preselects the first, longest span so OK works without a click.
            listBoxLegs.SelectedIndex = 0;
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmChooseLegFlight));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSelectLeg = new System.Windows.Forms.Label();
            this.listBoxLegs = new System.Windows.Forms.ListBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(432, 164);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(516, 164);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSelectLeg
            // 
            this.lblSelectLeg.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
            this.lblSelectLeg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSelectLeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSelectLeg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblSelectLeg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelectLeg.Location = new System.Drawing.Point(4, 4);
            this.lblSelectLeg.Name = "lblSelectLeg";
            this.lblSelectLeg.Size = new System.Drawing.Size(592, 24);
            this.lblSelectLeg.TabIndex = 96;
            this.lblSelectLeg.Text = "Shalom gyAliechem";
            this.lblSelectLeg.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // listBoxLegs
            // 
            this.listBoxLegs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.listBoxLegs.ItemHeight = 14;
            this.listBoxLegs.Location = new System.Drawing.Point(4, 64);
            this.listBoxLegs.Name = "listBoxLegs";
            this.listBoxLegs.Size = new System.Drawing.Size(588, 88);
            this.listBoxLegs.TabIndex = 1;
            this.listBoxLegs.DoubleClick += new System.EventHandler(this.listBoxLegs_DoubleClick);
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(4, 36);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(592, 23);
            this.lblHeader.TabIndex = 97;
            this.lblHeader.Text = "label1";
            // 
            // frmChooseLegFlight
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(598, 195);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.listBoxLegs);
            this.Controls.Add(this.lblSelectLeg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseLegFlight";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Maps the selected list index to its leg range; equal indexes mean one leg, returned as
        /// the stored array itself rather than a copy.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            int lStartIndex = ((LegsStartEndIndexes)LegsIndexesArray[listBoxLegs.SelectedIndex]).StartLegIndex;
            int lEndIndex = ((LegsStartEndIndexes)LegsIndexesArray[listBoxLegs.SelectedIndex]).EndLegIndex;

            if (lEndIndex != lStartIndex)
            {
                PrFlightLegToDisplay = GenerateFlightLegToDisplay(lStartIndex, lEndIndex);
            }
            else
            {
                PrFlightLegToDisplay = (string[])AllLegs[lStartIndex];
            }
            PrOK = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            PrOK = false;
            this.Close();
        }

        /// <summary>
        /// Same result as OK, but guarded by a check that an entry is selected.
        /// </summary>
        private void listBoxLegs_DoubleClick(object sender, System.EventArgs e)
        {
            //check if there are items in the listbox
            if (listBoxLegs.SelectedItems.Count > 0)
            {
                int lStartIndex = ((LegsStartEndIndexes)LegsIndexesArray[listBoxLegs.SelectedIndex]).StartLegIndex;
                int lEndIndex = ((LegsStartEndIndexes)LegsIndexesArray[listBoxLegs.SelectedIndex]).EndLegIndex;

                if (lEndIndex != lStartIndex)
                {
                    PrFlightLegToDisplay = GenerateFlightLegToDisplay(lStartIndex, lEndIndex);
                }
                else
                {
                    PrFlightLegToDisplay = (string[])AllLegs[lStartIndex];
                }
                PrOK = true;
                this.Close();
            }

        }

        //Regenerate flight from forced legs
        private string[] GenerateFlightLegToDisplay(int inStartIndex, int inEndIndex)
        {
            // Merges legs inStartIndex to inEndIndex into the PrFlightLegToDisplay array,
            // overwriting it in place and returning it. Departure, identity, class, equipment and
            // operator data come from the start leg. Arrival data, the real class and operator,
            // and both terminal and gate pairs come from the end leg.
            try
            {
                string[] pStartLeg = (string[])AllLegs[inStartIndex];
                string[] pEndLeg = (string[])AllLegs[inEndIndex];

                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.FromCityName] = pStartLeg[(int)ItineraryFlagsPlaceHolder.FromCityName];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.FromAirportCode] = pStartLeg[(int)ItineraryFlagsPlaceHolder.FromAirportCode];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.FromCityId] = pStartLeg[(int)ItineraryFlagsPlaceHolder.FromCityId];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.FromAirportId] = pStartLeg[(int)ItineraryFlagsPlaceHolder.FromAirportId];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ItemId] = pStartLeg[(int)ItineraryFlagsPlaceHolder.ItemId];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ItemKeyId] = pStartLeg[(int)ItineraryFlagsPlaceHolder.ItemKeyId];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ItemClass] = pStartLeg[(int)ItineraryFlagsPlaceHolder.ItemClass];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.EquipmentId] = pStartLeg[(int)ItineraryFlagsPlaceHolder.EquipmentId];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.EquipmentName] = pStartLeg[(int)ItineraryFlagsPlaceHolder.EquipmentName];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.FromDateTime] = pStartLeg[(int)ItineraryFlagsPlaceHolder.FromDateTime];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.FromTime] = pStartLeg[(int)ItineraryFlagsPlaceHolder.FromTime];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.OpAVName] = pStartLeg[(int)ItineraryFlagsPlaceHolder.OpAVName];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.OpAVCode] = pStartLeg[(int)ItineraryFlagsPlaceHolder.OpAVCode];

                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ToCityName] = pEndLeg[(int)ItineraryFlagsPlaceHolder.ToCityName];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ToAirportCode] = pEndLeg[(int)ItineraryFlagsPlaceHolder.ToAirportCode];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ToCityId] = pEndLeg[(int)ItineraryFlagsPlaceHolder.ToCityId];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ToAirportId] = pEndLeg[(int)ItineraryFlagsPlaceHolder.ToAirportId];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ToDateTime] = pEndLeg[(int)ItineraryFlagsPlaceHolder.ToDateTime];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ToTime] = pEndLeg[(int)ItineraryFlagsPlaceHolder.ToTime];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.RealItemClass] = pEndLeg[(int)ItineraryFlagsPlaceHolder.RealItemClass];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.RealOpAVName] = pEndLeg[(int)ItineraryFlagsPlaceHolder.RealOpAVName];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.RealOpAVCode] = pEndLeg[(int)ItineraryFlagsPlaceHolder.RealOpAVCode];

                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ArrivalTerminal] = pEndLeg[(int)ItineraryFlagsPlaceHolder.ArrivalTerminal];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ArrivalGate] = pEndLeg[(int)ItineraryFlagsPlaceHolder.ArrivalGate];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.DepartureTerminal] = pEndLeg[(int)ItineraryFlagsPlaceHolder.DepartureTerminal];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.DepartureGate] = pEndLeg[(int)ItineraryFlagsPlaceHolder.DepartureGate];

                // Locator, duration, connecting text, stops and mileage also come from the start
                // leg.
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ItemLocator] = pStartLeg[(int)ItineraryFlagsPlaceHolder.ItemLocator];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.Duration] = pStartLeg[(int)ItineraryFlagsPlaceHolder.Duration];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.ConnectingText] = pStartLeg[(int)ItineraryFlagsPlaceHolder.ConnectingText];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.Stops] = pStartLeg[(int)ItineraryFlagsPlaceHolder.Stops];
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.Mileage] = pStartLeg[(int)ItineraryFlagsPlaceHolder.Mileage];
                // Runs after the named copies, so where one of these slots was also copied from
                // the end leg above, the start leg value wins.
                foreach (int pField in OtherStartLegIndexes)
                {
                    PrFlightLegToDisplay[pField] = pStartLeg[pField];
                }


                int pDays = 0;
                string pConnectingText = "";

                // Walks every leg in the range, inclusive: slot 22 values are joined with ", " and
                // DeltaDays are summed. E.g. slots "A", "B", "C" with days "0", "1", "0" give "A,
                // B, C" and "1".
                for (int i = inStartIndex; i <= inEndIndex; i++)
                {
                    string[] pLeg = (string[])AllLegs[i];
                    pConnectingText = pConnectingText + pLeg[ConnectingAirportsIndex] + ", ";
                    pDays += Convert.ToInt32(pLeg[(int)ItineraryFlagsPlaceHolder.DeltaDays]);
                }
                // Drops the trailing ", "; the range always holds at least one leg, so the string
                // is at least two characters long.
                pConnectingText = pConnectingText.Remove((pConnectingText.Length - 2), 2);
                // Written last, so these two slots override whatever the copies above put there.
                PrFlightLegToDisplay[ConnectingAirportsIndex] = pConnectingText;
                PrFlightLegToDisplay[(int)ItineraryFlagsPlaceHolder.DeltaDays] = pDays.ToString();

                return PrFlightLegToDisplay;
            }

            catch (Exception ex)
            {
                // Any failure, such as a DeltaDays value that is not a number, returns null, which
                // the callers store in PrFlightLegToDisplay while still setting PrOK to true.
                string pErr = ex.Message;
                return null;
            }

        }
    }


    /// <summary>
    /// Inclusive pair of indexes into AllLegs for one list entry; equal values mean a single leg.
    /// </summary>
    public class LegsStartEndIndexes
    {
        public int StartLegIndex = 0;
        public int EndLegIndex = 0;

    }


}
