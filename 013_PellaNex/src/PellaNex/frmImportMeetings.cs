/*
 * Shows the Outlook appointments that OutlookConnection.GetMeetings returns for two picked dates
 * in a check-box list. When Import is pressed, it turns the ticked ones into ItemMeeting objects
 * that the caller reads from PrMeetingsArray. The list is filled on Load and refilled whenever
 * either date changes once the form is visible. Each row carries its AppointmentItem in Tag, which
 * btnImport_Click reads back without asking Outlook again. The caller sets PrStartDate and
 * PrEndDate before showing the form and reads PrMeetingsArray after it closes with OK.
 */
using System;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using Fenrofen.BussinessEntity;
using Fenrofen.General;
using PellaNex.Classes;

namespace PellaNex
{
    /// <summary>
    /// Lists the Outlook calendar's meetings between two dates (the trip's, when the caller sets
    /// them) and returns the ticked ones as meeting items in PrMeetingsArray. Each item's id is
    /// the appointment's Outlook id, so importing a meeting again replaces it in the trip.
    /// </summary>
    public class frmImportMeetings : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.ListView listMeetings;
        private System.Windows.Forms.ColumnHeader chSubject;
        private System.Windows.Forms.ColumnHeader chStart;
        private System.Windows.Forms.ColumnHeader chEnd;
        private System.Windows.Forms.ColumnHeader chLocation;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        private ResourceManager rm;

        /// <summary>
        /// Rebuilt on every Import click; it stays empty if Import is never pressed or nothing is
        /// ticked.
        /// </summary>
        private ArrayList mMeetings = new ArrayList();
        public ArrayList PrMeetingsArray
        {
            get { return mMeetings; }
        }

        public DateTime PrStartDate
        {
            // Time of day is dropped, so a picker holding 14:30 on a day yields midnight of that
            // day.
            get { return dtStart.Value.Date; }
            // Setting the value raises ValueChanged, but dtRange_ValueChanged ignores it until the
            // form is visible, so both dates can be set before showing without refilling the list.
            set { dtStart.Value = value; }
        }

        public DateTime PrEndDate
        {
            get { return dtEnd.Value.Date; }
            set { dtEnd.Value = value; }
        }

        public frmImportMeetings()
        {
            rm = GlobalFunctions.GetResourceFile();
            InitializeComponent();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            this.lblHeader.Text = rm.GetString("strImportMeetingsTip");
            this.lblFrom.Text = rm.GetString("strFrom");
            this.lblTo.Text = rm.GetString("strTo");
            this.chSubject.Text = rm.GetString("strlblSubject");
            this.chStart.Text = rm.GetString("strlblStartDateTime");
            this.chEnd.Text = rm.GetString("strlblEndTime");
            this.chLocation.Text = rm.GetString("strlblLocation");
            this.btnImport.Text = rm.GetString("strchImport");
            this.btnCancel.Text = rm.GetString("strbtnCancel");
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.listMeetings = new System.Windows.Forms.ListView();
            this.chSubject = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chEnd = new System.Windows.Forms.ColumnHeader();
            this.chLocation = new System.Windows.Forms.ColumnHeader();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(99, 112, 127);
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblHeader.Location = new System.Drawing.Point(4, 4);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(472, 24);
            // 
            // lblFrom, dtStart, lblTo, dtEnd
            // 
            this.lblFrom.Location = new System.Drawing.Point(8, 40);
            this.lblFrom.Size = new System.Drawing.Size(40, 20);
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Location = new System.Drawing.Point(52, 36);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(100, 21);
            this.dtStart.ValueChanged += new System.EventHandler(this.dtRange_ValueChanged);
            this.lblTo.Location = new System.Drawing.Point(160, 40);
            this.lblTo.Size = new System.Drawing.Size(24, 20);
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.Location = new System.Drawing.Point(188, 36);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(100, 21);
            this.dtEnd.ValueChanged += new System.EventHandler(this.dtRange_ValueChanged);
            // 
            // listMeetings
            // 
            this.listMeetings.CheckBoxes = true;
            this.listMeetings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chSubject, this.chStart, this.chEnd, this.chLocation });
            this.listMeetings.FullRowSelect = true;
            this.listMeetings.Location = new System.Drawing.Point(4, 64);
            this.listMeetings.Name = "listMeetings";
            this.listMeetings.Size = new System.Drawing.Size(472, 240);
            this.listMeetings.View = System.Windows.Forms.View.Details;
            this.chSubject.Width = 160;
            this.chStart.Width = 110;
            this.chEnd.Width = 110;
            this.chLocation.Width = 88;
            // 
            // btnImport
            // 
            this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnImport.Location = new System.Drawing.Point(316, 312);
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(400, 312);
            this.btnCancel.Name = "btnCancel";
            // 
            // frmImportMeetings
            // 
            this.AcceptButton = this.btnImport;
            this.BackColor = System.Drawing.Color.FromArgb(210, 219, 230);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 342);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblHeader, this.lblFrom, this.dtStart, this.lblTo, this.dtEnd, this.listMeetings, this.btnImport, this.btnCancel });
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportMeetings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmImportMeetings_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void frmImportMeetings_Load(object sender, System.EventArgs e)
        {
            PopulateMeetings();
        }

        private void dtRange_ValueChanged(object sender, System.EventArgs e)
        {
            // Before the form is shown, Load does the first fill; without this check each date set
            // by the caller would reach Outlook once more.
            if (this.Visible)
                PopulateMeetings();
        }

        /// <summary>
        /// Each row keeps its appointment in Tag. When Outlook cannot be reached the reason is
        /// shown and the list stays empty.
        /// </summary>
        private void PopulateMeetings()
        {
            // Clearing first means a failed Outlook call leaves an empty list rather than the rows
            // of the previous range.
            listMeetings.Items.Clear();
            try
            {
                OutlookConnection outlook = new OutlookConnection();
                foreach (Outlook.AppointmentItem appointment in outlook.GetMeetings(PrStartDate, PrEndDate))
                {
                    ListViewItem row = new ListViewItem(appointment.Subject);
                    row.SubItems.Add(appointment.Start.ToString("g"));
                    row.SubItems.Add(appointment.End.ToString("g"));
                    row.SubItems.Add(appointment.Location);
                    row.Tag = appointment;
                    listMeetings.Items.Add(row);
                }
                outlook.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// btnImport has DialogResult OK, so the form closes after the ticked meetings are made
        /// into items.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            // Cleared first, so the array holds only the rows ticked at this click.
            mMeetings.Clear();
            foreach (ListViewItem row in listMeetings.CheckedItems)
            {
                Outlook.AppointmentItem appointment = (Outlook.AppointmentItem)row.Tag;
                ItemMeeting meeting = new ItemMeeting();
                meeting.PrItemId = appointment.EntryID;
                meeting.PrSubject = appointment.Subject;
                meeting.PrFromDate = appointment.Start;
                meeting.PrToDate = appointment.End;
                meeting.PrAllDayEvent = appointment.AllDayEvent;
                // Outlook's location is free text, so only the address of the from-location is
                // filled from it.
                meeting.PrFromLocation.PrAddress = appointment.Location;
                meeting.PrLastUpdateDate = DateTime.Now;
                mMeetings.Add(meeting);
            }
        }
    }
}
