/*
 * Edits one meeting entry of a trip held by the parent form, using a Windows Forms dialog. On load
 * the dialog finds the meeting by item id in the trip's item list, keeps the stored object as the
 * original and edits a clone, then fills subject, notes, location and start/end controls. On OK
 * the controls are copied back into the clone, checking that times parse and that the end is not
 * before the start. The trip's list entry is replaced and the dialog returns OK only if the clone
 * then differs from the original; otherwise it returns Cancel. Event handlers keep the date
 * pickers and hour combos in step, and the all-day box forces fixed start and end hours.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fenrofen.General;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;


namespace PellaNex
{
	/// <summary>
	/// Summary description for frmItineraryMeeting.
	/// </summary>
	public class frmItineraryMeeting : PellaNex.frmbaseItineraryItem
	{
		private System.Windows.Forms.ImageList ilItineraryItems;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TextBox tbNotes;
		private System.Windows.Forms.Label lblGeneralNotes;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.TextBox tbSubject;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.CheckBox cbAllDayEvent;
		private System.Windows.Forms.Label lblStartDateTime;
		private System.Windows.Forms.ComboBox cmbArriveTime;
		private System.Windows.Forms.ComboBox cmbDepartTime;
		private System.Windows.Forms.DateTimePicker dtDepart;
		private System.Windows.Forms.DateTimePicker dtArrive;
		private System.Windows.Forms.Label lblLocationValue;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label lblEndTime;
		private System.Resources.ResourceManager rm;
		private System.Windows.Forms.CheckBox cmbAddToExpenseReport;
		protected System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSelectLocation;
		/// <summary>
		/// All-day meetings run from 08:00 to 18:00 on the start date; the end also uses the start
		/// minute constant, so both fall on the hour.
		/// </summary>
		private static int kAllDayEventStartTimeHour = 8;					// All-Day-Event start time - in Hour
		private static int kAllDayEventStartTimeMinute = 0;					// All-Day-Event start time - in Minute
		private static int kAllDayEventEndTimeHour = 18;					// All-Day-Event end time - in Hour

		/// <summary>
		/// Hour format from GlobalFunctions.GetHoursFormat, set in InitializeDurationControls;
		/// DateTimes are turned into the combos' "Hours" value strings with it.
		/// </summary>
		private string format;
		private bool mIsNew;


		// Convenience methods
		protected ItemMeeting GetItem()
		{
			// Return the cast
			return (ItemMeeting) mItineraryItem;
		}
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		


		public frmItineraryMeeting(bool isNew)
		{
			mIsNew = isNew;
			rm = GlobalFunctions.GetResourceFile();
			InitializeComponent();
			// Only new items may be added to an expense report; btnOK_Click ANDs Checked with
			// Enabled, so a disabled but checked box adds nothing.
			cmbAddToExpenseReport.Enabled = isNew;
			// Language support
			lblHeader.Text = rm.GetString("strlblHeaderMeeting");
			lblgbUp.Text = rm.GetString("strlblgbUpMeeting");
			lblgbMiddle.Text = rm.GetString("strlblgbMiddleMeeting");
			lblSubject.Text =  rm.GetString("strlblSubject");
			lblLocation.Text =  rm.GetString("strlblLocation");
			lblGeneralNotes.Text =  rm.GetString("strlblGeneralNotes");
			lblStartDateTime.Text =  rm.GetString("strlblStartDateTime");
			lblEndTime.Text =  rm.GetString("strlblEndTime");
			lblStartTime.Text =  rm.GetString("strlblStartTime");
			cbAllDayEvent.Text =  rm.GetString("strcbAllDayEvent");
			btnSelectLocation.Text = rm.GetString("strSelect");
			toolTip.SetToolTip(dtArrive,rm.GetString("strdtEndToolTip"));
			toolTip.SetToolTip(dtDepart, rm.GetString("strdtStartToolTip"));
			cmbAddToExpenseReport.Text = rm.GetString("strAddToExpenseReport");
			
			// The box starts checked only when both global auto-generate flags are set.
			cmbAddToExpenseReport.Checked = GlobalExpenseEntity.PrAutoGenerateMeetings && GlobalExpenseEntity.PrAutoGenerateExpenseReport;

		}


		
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmItineraryMeeting));
			this.tbNotes = new System.Windows.Forms.TextBox();
			this.lblGeneralNotes = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.tbSubject = new System.Windows.Forms.TextBox();
			this.lblSubject = new System.Windows.Forms.Label();
			this.cbAllDayEvent = new System.Windows.Forms.CheckBox();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.lblStartDateTime = new System.Windows.Forms.Label();
			this.ilItineraryItems = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cmbArriveTime = new System.Windows.Forms.ComboBox();
			this.cmbDepartTime = new System.Windows.Forms.ComboBox();
			this.dtDepart = new System.Windows.Forms.DateTimePicker();
			this.dtArrive = new System.Windows.Forms.DateTimePicker();
			this.lblLocationValue = new System.Windows.Forms.Label();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.cmbAddToExpenseReport = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSelectLocation = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbAlarm
			// 
			this.cbAlarm.Location = new System.Drawing.Point(8, 314);
			this.cbAlarm.Name = "cbAlarm";
			this.cbAlarm.Size = new System.Drawing.Size(100, 22);
			this.cbAlarm.TabIndex = 7;
			// 
			// lblgbUp
			// 
			this.lblgbUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbUp.ForeColor = System.Drawing.Color.White;
			this.lblgbUp.Location = new System.Drawing.Point(8, 34);
			this.lblgbUp.Name = "lblgbUp";
			this.lblgbUp.Size = new System.Drawing.Size(376, 16);
			this.lblgbUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblgbMiddle
			// 
			this.lblgbMiddle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbMiddle.ForeColor = System.Drawing.Color.White;
			this.lblgbMiddle.Location = new System.Drawing.Point(8, 181);
			this.lblgbMiddle.Name = "lblgbMiddle";
			this.lblgbMiddle.Size = new System.Drawing.Size(376, 16);
			this.lblgbMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHeader
			// 
			this.lblHeader.ImageIndex = 0;
			this.lblHeader.ImageList = this.ilItineraryItems;
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(380, 26);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(308, 362);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 10;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(228, 362);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 9;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblgbDown
			// 
			this.lblgbDown.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(107)), ((System.Byte)(150)));
			this.lblgbDown.ForeColor = System.Drawing.Color.White;
			this.lblgbDown.Location = new System.Drawing.Point(8, 289);
			this.lblgbDown.Name = "lblgbDown";
			this.lblgbDown.Size = new System.Drawing.Size(376, 16);
			this.lblgbDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbAlarmUnit
			// 
			this.cmbAlarmUnit.Location = new System.Drawing.Point(152, 310);
			this.cmbAlarmUnit.Name = "cmbAlarmUnit";
			this.cmbAlarmUnit.TabIndex = 7;
			// 
			// tbAlarmTime
			// 
			this.tbAlarmTime.Location = new System.Drawing.Point(120, 310);
			this.tbAlarmTime.Name = "tbAlarmTime";
			this.tbAlarmTime.TabIndex = 6;
			// 
			// tbNotes
			// 
			this.tbNotes.AcceptsReturn = true;
			this.tbNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.tbNotes.Location = new System.Drawing.Point(120, 138);
			this.tbNotes.MaxLength = 4096;
			this.tbNotes.Multiline = true;
			this.tbNotes.Name = "tbNotes";
			this.tbNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbNotes.Size = new System.Drawing.Size(264, 34);
			this.tbNotes.TabIndex = 2;
			this.tbNotes.Text = "";
			// 
			// lblGeneralNotes
			// 
			this.lblGeneralNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblGeneralNotes.Location = new System.Drawing.Point(8, 138);
			this.lblGeneralNotes.Name = "lblGeneralNotes";
			this.lblGeneralNotes.Size = new System.Drawing.Size(100, 21);
			this.lblGeneralNotes.TabIndex = 107;
			this.lblGeneralNotes.Text = "lblGeneralNotes";
			// 
			// lblLocation
			// 
			this.lblLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblLocation.Location = new System.Drawing.Point(8, 112);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(100, 22);
			this.lblLocation.TabIndex = 105;
			this.lblLocation.Text = "lblLocation";
			// 
			// tbSubject
			// 
			this.tbSubject.AcceptsReturn = true;
			this.tbSubject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.tbSubject.Location = new System.Drawing.Point(120, 56);
			this.tbSubject.MaxLength = 4096;
			this.tbSubject.Multiline = true;
			this.tbSubject.Name = "tbSubject";
			this.tbSubject.Size = new System.Drawing.Size(264, 48);
			this.tbSubject.TabIndex = 0;
			this.tbSubject.Text = "";
			// 
			// lblSubject
			// 
			this.lblSubject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblSubject.Location = new System.Drawing.Point(8, 60);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(100, 22);
			this.lblSubject.TabIndex = 103;
			this.lblSubject.Text = "lblSubject";
			// 
			// cbAllDayEvent
			// 
			this.cbAllDayEvent.Checked = true;
			this.cbAllDayEvent.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAllDayEvent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.cbAllDayEvent.Location = new System.Drawing.Point(220, 254);
			this.cbAllDayEvent.Name = "cbAllDayEvent";
			this.cbAllDayEvent.Size = new System.Drawing.Size(132, 22);
			this.cbAllDayEvent.TabIndex = 6;
			this.cbAllDayEvent.Text = "cbAllDayEvent";
			this.cbAllDayEvent.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAllDayEvent.CheckedChanged += new System.EventHandler(this.cbAllDayEvent_CheckedChanged);
			// 
			// lblStartTime
			// 
			this.lblStartTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblStartTime.Location = new System.Drawing.Point(8, 233);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(100, 21);
			this.lblStartTime.TabIndex = 111;
			this.lblStartTime.Text = "lblStartTime";
			// 
			// lblStartDateTime
			// 
			this.lblStartDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblStartDateTime.Location = new System.Drawing.Point(8, 207);
			this.lblStartDateTime.Name = "lblStartDateTime";
			this.lblStartDateTime.Size = new System.Drawing.Size(100, 21);
			this.lblStartDateTime.TabIndex = 110;
			this.lblStartDateTime.Text = "lblStartDateTime";
			// 
			// ilItineraryItems
			// 
			this.ilItineraryItems.ImageSize = new System.Drawing.Size(16, 16);
			this.ilItineraryItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilItineraryItems.ImageStream")));
			this.ilItineraryItems.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			// 
			// cmbArriveTime
			// 
			this.cmbArriveTime.Location = new System.Drawing.Point(120, 254);
			this.cmbArriveTime.MaxDropDownItems = 16;
			this.cmbArriveTime.Name = "cmbArriveTime";
			this.cmbArriveTime.Size = new System.Drawing.Size(72, 21);
			this.cmbArriveTime.TabIndex = 5;
			// 
			// cmbDepartTime
			// 
			this.cmbDepartTime.Location = new System.Drawing.Point(120, 228);
			this.cmbDepartTime.MaxDropDownItems = 16;
			this.cmbDepartTime.Name = "cmbDepartTime";
			this.cmbDepartTime.Size = new System.Drawing.Size(72, 21);
			this.cmbDepartTime.TabIndex = 4;
			this.cmbDepartTime.SelectionChangeCommitted += new System.EventHandler(this.cmbDepartTime_SelectionChangeCommitted);
			// 
			// dtDepart
			// 
			this.dtDepart.CustomFormat = "dd/MM/yyyy hh:mmtt";
			this.dtDepart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.dtDepart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDepart.Location = new System.Drawing.Point(120, 202);
			this.dtDepart.Name = "dtDepart";
			this.dtDepart.Size = new System.Drawing.Size(96, 21);
			this.dtDepart.TabIndex = 3;
			this.dtDepart.ValueChanged += new System.EventHandler(this.dtDepart_ValueChanged);
			// 
			// dtArrive
			// 
			this.dtArrive.CustomFormat = "dd/MM/yyyy hh:mmtt";
			this.dtArrive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.dtArrive.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtArrive.Location = new System.Drawing.Point(336, 314);
			this.dtArrive.Name = "dtArrive";
			this.dtArrive.Size = new System.Drawing.Size(44, 21);
			this.dtArrive.TabIndex = 8;
			this.dtArrive.Visible = false;
			// 
			// lblLocationValue
			// 
			this.lblLocationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblLocationValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLocationValue.Location = new System.Drawing.Point(180, 116);
			this.lblLocationValue.Name = "lblLocationValue";
			this.lblLocationValue.Size = new System.Drawing.Size(204, 14);
			this.lblLocationValue.TabIndex = 190;
			this.lblLocationValue.Text = "lblLocationValue";
			// 
			// lblEndTime
			// 
			this.lblEndTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.lblEndTime.Location = new System.Drawing.Point(8, 258);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(100, 22);
			this.lblEndTime.TabIndex = 192;
			this.lblEndTime.Text = "lblEndTime";
			// 
			// cmbAddToExpenseReport
			// 
			this.cmbAddToExpenseReport.Location = new System.Drawing.Point(8, 362);
			this.cmbAddToExpenseReport.Name = "cmbAddToExpenseReport";
			this.cmbAddToExpenseReport.Size = new System.Drawing.Size(196, 26);
			this.cmbAddToExpenseReport.TabIndex = 197;
			this.cmbAddToExpenseReport.Text = "checkBox1";
			// 
			// groupBox1
			// 
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.groupBox1.Location = new System.Drawing.Point(8, 349);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 2);
			this.groupBox1.TabIndex = 201;
			this.groupBox1.TabStop = false;
			// 
			// btnSelectLocation
			// 
			this.btnSelectLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(78)), ((System.Byte)(78)));
			this.btnSelectLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(177)));
			this.btnSelectLocation.ForeColor = System.Drawing.Color.White;
			this.btnSelectLocation.Location = new System.Drawing.Point(120, 112);
			this.btnSelectLocation.Name = "btnSelectLocation";
			this.btnSelectLocation.Size = new System.Drawing.Size(56, 23);
			this.btnSelectLocation.TabIndex = 1;
			this.btnSelectLocation.Text = "strSelect";
			this.btnSelectLocation.Click += new System.EventHandler(this.btnSelectLocation_Click);
			// 
			// frmItineraryMeeting
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(390, 390);
			this.Controls.Add(this.btnSelectLocation);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbAddToExpenseReport);
			this.Controls.Add(this.lblEndTime);
			this.Controls.Add(this.cmbArriveTime);
			this.Controls.Add(this.cmbDepartTime);
			this.Controls.Add(this.dtDepart);
			this.Controls.Add(this.dtArrive);
			this.Controls.Add(this.cbAllDayEvent);
			this.Controls.Add(this.lblStartTime);
			this.Controls.Add(this.lblStartDateTime);
			this.Controls.Add(this.tbNotes);
			this.Controls.Add(this.lblGeneralNotes);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.tbSubject);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.lblLocationValue);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmItineraryMeeting";
			this.Load += new System.EventHandler(this.frmItineraryMeeting_Load);
			this.Controls.SetChildIndex(this.lblLocationValue, 0);
			this.Controls.SetChildIndex(this.tbAlarmTime, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.lblgbMiddle, 0);
			this.Controls.SetChildIndex(this.lblgbUp, 0);
			this.Controls.SetChildIndex(this.lblgbDown, 0);
			this.Controls.SetChildIndex(this.cbAlarm, 0);
			this.Controls.SetChildIndex(this.cmbAlarmUnit, 0);
			this.Controls.SetChildIndex(this.lblSubject, 0);
			this.Controls.SetChildIndex(this.tbSubject, 0);
			this.Controls.SetChildIndex(this.lblLocation, 0);
			this.Controls.SetChildIndex(this.lblGeneralNotes, 0);
			this.Controls.SetChildIndex(this.tbNotes, 0);
			this.Controls.SetChildIndex(this.lblStartDateTime, 0);
			this.Controls.SetChildIndex(this.lblStartTime, 0);
			this.Controls.SetChildIndex(this.cbAllDayEvent, 0);
			this.Controls.SetChildIndex(this.dtArrive, 0);
			this.Controls.SetChildIndex(this.dtDepart, 0);
			this.Controls.SetChildIndex(this.cmbDepartTime, 0);
			this.Controls.SetChildIndex(this.cmbArriveTime, 0);
			this.Controls.SetChildIndex(this.lblEndTime, 0);
			this.Controls.SetChildIndex(this.cmbAddToExpenseReport, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.btnSelectLocation, 0);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmItineraryMeeting_Load(object sender, System.EventArgs e)
		{
			global::Fenrofen.BussinessEntity.Trip lTrip = new global::Fenrofen.BussinessEntity.Trip();
			ManagerBL ormBl = new ManagerBL();
			lTrip = (Trip) MyParent.Trips[PrTripIndex];

			if (lTrip.PrArrItems.Count > 0)
			{
				for(int iItemCounter=0 ; iItemCounter<lTrip.PrArrItems.Count; iItemCounter++)
				{
					// Matches on the full type name and the item id; if nothing matches, the
					// fields stay unset and the controls keep their designer defaults. The loop
					// does not stop, so with several matches the last one wins.
					if(lTrip.PrArrItems[iItemCounter].GetType().ToString() == "Fenrofen.BussinessEntity.ItemMeeting" && ((ItemMeeting) lTrip.PrArrItems[iItemCounter]).PrItemId == PrItemId)
					{
						mItemIndex = iItemCounter;
						
						mItineraryItemOriginal = (ItemMeeting) lTrip.PrArrItems[mItemIndex];
						
						// Make a dup copy of the structure (for comparison purpose
						mItineraryItem = ((ItemMeeting) mItineraryItemOriginal).Clone();
						
						// For a new item the business layer merges data from the selected grid row
						// into the clone before any control is filled.
						if (PrIsNewItem)
						{
							ormBl.UpdateItemDataFromSelectedItemInDataGrid(lTrip, mItineraryItem, PrSelectedItineraryItem, mItineraryItemOriginal);
						}

						// Details, then times, then alarm; the controls show the clone, not the
						// original.
						InitializeMeetingDetails();
						InitializeDurationControls();
						InitializeAlarmControls();
					}

				}
			}

		}

		protected void InitializeDurationControls()
		{
			DateTime zeroTime = new DateTime();

			// Each combo is bound to the table from its own GetHours call, and
			// InsertNewTimeToHoursCombo is handed the table of the combo it changes.
			ManagerItineraryBL iBl = new ManagerItineraryBL();
			
			try
			{
				System.Data.DataSet lHours = iBl.GetHours();
				cmbArriveTime.DataSource = lHours.Tables[0];
				cmbArriveTime.ValueMember = "Hours";

				System.Data.DataSet lHoursDepart = iBl.GetHours();
				cmbDepartTime.DataSource = lHoursDepart.Tables[0];
				cmbDepartTime.ValueMember = "Hours";
        
				format = GlobalFunctions.GetHoursFormat();

				// A default DateTime means no start is stored, so the start falls back to
				// PrLastDateTime; for example, 09:30 gives a start of 09:30 and an end of 10:30.
				if (GetItem().PrFromDate.CompareTo(zeroTime) !=0)
				{
					dtDepart.Value = GetItem().PrFromDate;
					zeroTime = GetItem().PrFromDate;
					GlobalFunctions.InsertNewTimeToHoursCombo(lHoursDepart.Tables[0],cmbDepartTime,GetItem().PrFromDate.ToString(format),GetItem().PrFromDate.Minute);
				}
				else
				{
					zeroTime = PrLastDateTime;
					dtDepart.Value = zeroTime;
					GlobalFunctions.InsertNewTimeToHoursCombo(lHoursDepart.Tables[0], cmbDepartTime, zeroTime.ToString(format) ,zeroTime.Minute);
				}

				// dtArrive must be set after dtDepart, because setting dtDepart fires
				// dtDepart_ValueChanged, which overwrites dtArrive.
				if (GetItem().PrToDate.CompareTo(new DateTime()) !=0)
				{
					dtArrive.Value = GetItem().PrToDate;
					GlobalFunctions.InsertNewTimeToHoursCombo(lHours.Tables[0],cmbArriveTime, GetItem().PrToDate.ToString(format) ,GetItem().PrToDate.Minute);
				}
				else
				{
					// zeroTime still holds the start here, so a missing end defaults to one hour
					// after the start.
					zeroTime = zeroTime.AddHours(1);
					dtArrive.Value = zeroTime;
					GlobalFunctions.InsertNewTimeToHoursCombo(lHours.Tables[0],cmbArriveTime, zeroTime.ToString(format) ,zeroTime.Minute);
				}
			}

			catch (Exception ex)
			{
				// The error is only shown; the all-day state below is still applied.
				MessageBox.Show(ex.Message,rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK ,MessageBoxIcon.Stop);
			}

			// The designer default is checked, so CheckedChanged fires here only when the item is
			// not all-day, and the handler ignores unchecking; stored times are not overwritten.
			cbAllDayEvent.Checked = GetItem().PrAllDayEvent;
		}

		protected void InitializeMeetingDetails()
		{
			tbSubject.Text = GetItem().PrSubject;
			tbNotes.Text = GetItem().PrGeneralNotes;
			UpdateLocationDescriptionText(lblLocationValue, GetItem().PrFromLocation);
			// The tooltip is added only when the label shows a real location rather than the
			// select prompt.
			if(lblLocationValue.Text!=rm.GetString("strSelectLocation"))
			{
				toolTip.SetToolTip(lblLocationValue,BuildLocationDescriptionString(GetItem().PrFromLocation));
			}
		}

		private void btnSelectLocation_Click(object sender, System.EventArgs e)
		{
			// Gives HandleLocationSelection an object to fill; the new Location stays on the clone
			// even if the dialog is cancelled.
			if(GetItem().PrFromLocation == null)
			{
				GetItem().PrFromLocation = new Location();
			}
           
			// Update the meeting city
            DialogResult retVal = HandleLocationSelection(GetItem().PrFromLocation);
            
			// If selection was made
			if(retVal == DialogResult.OK){

				UpdateLocationDescriptionText(lblLocationValue, GetItem().PrFromLocation);
				if(lblLocationValue.Text!=rm.GetString("strSelectLocation"))
				{
					toolTip.SetToolTip(lblLocationValue,BuildLocationDescriptionString(GetItem().PrFromLocation));
				}
			}

		}

		private void cbAllDayEvent_CheckedChanged(object sender, System.EventArgs e)
		{
			DateTime lTime;
			DateTime lDateTime = dtDepart.Value;
			// Acts only on checking, using the date part of dtDepart; for example, 5 March 14:20
			// becomes 08:00 to 18:00 on 5 March. Setting dtDepart first copies into dtArrive,
			// which is then overwritten with 18:00.
			if(cbAllDayEvent.Checked)
			{
				lTime = new DateTime(lDateTime.Year, lDateTime.Month, lDateTime.Day, kAllDayEventStartTimeHour, kAllDayEventStartTimeMinute, 0, 0);
				dtDepart.Value = lTime;
				cmbDepartTime.SelectedValue = lTime.ToString(format);
				lTime = new DateTime(lDateTime.Year,lDateTime.Month,lDateTime.Day,kAllDayEventEndTimeHour,kAllDayEventStartTimeMinute,0,0);
				dtArrive.Value = lTime;
				cmbArriveTime.SelectedValue = lTime.ToString(format);

			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool result = false;
			// Snapshot taken before saving; the base class reads it after the dialog closes.
			_AddItemToExpense = cmbAddToExpenseReport.Checked && cmbAddToExpenseReport.Enabled;
			try
			{
				// Any exception leaves result false, so the form simply stays open with no
				// message.
				result = SaveDataToProperties();
			}
			catch
			{

			}
			if(result)
			{
				// Once the data validation is done - check for update if any
				if(!GetItem().Compare((ItemMeeting) mItineraryItem, (ItemMeeting) mItineraryItemOriginal))
				{
					// From here the original and the stored list entry are the same object as the
					// edited clone.
					mItineraryItemOriginal = mItineraryItem;
					mItineraryItem.PrLastUpdateDate = DateTime.Now;
					((Trip) MyParent.Trips[_TripIndex]).PrArrItems[mItemIndex] = mItineraryItem;
					((Trip) MyParent.Trips[_TripIndex]).PrLastDateTime = mItineraryItem.PrFromDate;
					((Trip) MyParent.Trips[_TripIndex]).PrIsChanged = true;

					// The trip's last time and place follow this meeting's start and location; the
					// location part is skipped when none was chosen.
					if(mItineraryItem.PrFromLocation != null)
					{
						((Trip) MyParent.Trips[_TripIndex]).PrLastCountryCode = mItineraryItem.PrFromLocation.PrCountryCode;
						((Trip) MyParent.Trips[_TripIndex]).PrLastCityId = mItineraryItem.PrFromLocation.PrCityId;
					}
					((Trip) MyParent.Trips[_TripIndex]).PrLastUpdateDate = DateTime.Now;
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					this.DialogResult = DialogResult.Cancel;
				}
				this.Close();
			}
		}

		private bool SaveDataToProperties()
		{
			// Text fields are written before the times are checked, so a failed save still leaves
			// these edits on the clone.
			GetItem().PrSubject = tbSubject.Text;
			GetItem().PrAllDayEvent = cbAllDayEvent.Checked;
			GetItem().PrGeneralNotes = tbNotes.Text;

			string time;
			// A null SelectedValue means the user typed a time instead of picking one; that text
			// is parsed, and a failure shows a warning and aborts.
			if (cmbDepartTime.SelectedValue!=null)
			{
				time = cmbDepartTime.SelectedValue.ToString();
			}
			else
			{
				try
				{
					time = GlobalFunctions.GetTimeOfDate(cmbDepartTime.Text);
				}
				catch
				{
					MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"),rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}
			// Joins the short date string and the time string and parses them with
			// Convert.ToDateTime, so both must match the current culture.
			string dateTime = dtDepart.Value.Date.ToString("d") + " " + time;
			GetItem().PrFromDate = Convert.ToDateTime(dateTime);

			if (cmbArriveTime.SelectedValue!=null)
			{
				time = cmbArriveTime.SelectedValue.ToString();
			}
			else
			{
				try
				{
					time = GlobalFunctions.GetTimeOfDate(cmbArriveTime.Text);
				}
				catch
				{
					MessageBox.Show(rm.GetString("strmbIncorrectTimeValue"),rm.GetString("strWorldMateDesktopCompanion"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}
			
			dateTime = dtArrive.Value.Date.ToString("d")+ " " + time;

			// For example, a start of 10:00 and an end of 09:00 on the same date is rejected;
			// PrToDate then keeps its old value.
			if(Convert.ToDateTime(dateTime)< GetItem().PrFromDate)
			{
				MessageBox.Show(rm.GetString("strMessageEndDateBeforeStartDate"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			
			GetItem().PrToDate = Convert.ToDateTime(dateTime);
			// Alarm data is saved only after both times pass.
			SaveAlarmDataToProperties();
			return true;
		}

		private void dtDepart_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the end on the start date; dtArrive is hidden, so its date comes only from
			// here or from code.
			dtArrive.Value = dtDepart.Value;
		}

		private void cmbDepartTime_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The two combos are passed as start and end to the shared helper.
			GlobalFunctions.SetItineraryItemDepartTime(true,cmbDepartTime,cmbArriveTime);			
		}
	}
}
