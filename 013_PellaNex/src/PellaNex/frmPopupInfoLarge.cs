/*
 * Fills a fixed-size, topmost popup with five city clocks, up to five forecast days for the main
 * city and four currency rates, then fades it out after a timeout. ShowInfo places the form at the
 * bottom-right of the primary screen, loads data through OnLoad, makes every data control visible
 * and starts tmrMove. tmrMove_Tick and tmrEnd_Tick then form a small state machine driven by the
 * base class's bHide and bFinished flags. The first tick stops tmrMove and arms tmrEnd with
 * nTimeOut. When tmrEnd fires, HideMyInfo reruns ShowInfo and clears bFinished, so the following
 * ticks lower opacity in 0.2 steps and hide the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using PellaNex.Classes ;
using Fenrofen.BussinessEntity;
using Fenrofen.General;

namespace PellaNex
{
	public class frmPopupInfoLarge : INotifierPopupInfo
    {
        #region variables ...

        /// <summary>
        /// Clock slots 1 to 3 sit in one row (city at y 89, time at y 105) and slots 4 and 5 in a
        /// second row (y 129 and 145); every data control starts invisible until ShowAllCntrols
        /// runs.
        /// </summary>
        private System.Windows.Forms.Label lblCityClock1;
        private System.Windows.Forms.Label lblCityClock2;
        private System.Windows.Forms.Label lblCityClock3;
        private System.Windows.Forms.Label lblClockTime2;
        private System.Windows.Forms.Label lblClockTime3;
        private System.Windows.Forms.Label lblCLockTime1;
        private System.Windows.Forms.Label lblWeatherTemp1;
        private System.Windows.Forms.Label lblWeatherDay1;
        private System.Windows.Forms.Label lblWeatherTemp2;
        private System.Windows.Forms.Label lblWeatherDay2;
        private System.Windows.Forms.Label lblWeatherTemp3;
        private System.Windows.Forms.Label lblWeatherDay3;
        private System.Windows.Forms.PictureBox pbWeather1;
        private System.Windows.Forms.PictureBox pbWeather2;
        private System.Windows.Forms.PictureBox pbWeather3;
        private System.Windows.Forms.Label lblCurrency1;
        private System.Windows.Forms.Label lblCurrency2;
        /// <summary>
        /// tmrMove ticks every 50 ms and drives the opacity changes; tmrEnd is armed with nTimeOut
        /// once the popup settles and triggers the fade-out.
        /// </summary>
        private System.Windows.Forms.Timer tmrMove;
        private System.Windows.Forms.Timer tmrEnd;
        private System.Windows.Forms.Label lblClockTime4;
        private System.Windows.Forms.Label lblCityClock4;
        private System.Windows.Forms.Label lblClockTime5;
        private System.Windows.Forms.Label lblCityClock5;
        private System.Windows.Forms.PictureBox pbWeather4;
        private System.Windows.Forms.Label lblWeatherDay4;
        private System.Windows.Forms.Label lblWeatherTemp4;
        private System.Windows.Forms.PictureBox pbWeather5;
        private System.Windows.Forms.Label lblWeatherDay5;
        private System.Windows.Forms.Label lblWeatherTemp5;
        private System.Windows.Forms.Label lblCurrency3;
        private System.Windows.Forms.Label lblCurrency4;
        private System.Windows.Forms.Label lblCityName;
        private System.Windows.Forms.Label lblCurrDateTime;
        private System.Windows.Forms.PictureBox pbCurrency;
        private System.Windows.Forms.PictureBox pbClose;
        /// <summary>
        /// Owns both timers, since they are constructed with this container, so Dispose releases
        /// them along with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Fixed allowance above the bottom of the full screen bounds; the actual taskbar size or
		/// position is not queried.
		/// </summary>
		private readonly int kTaskBarHeight = 30 ;

        #endregion

        #region constructor ...

        public frmPopupInfoLarge() 
        {
            InitializeComponent();
        }

        #endregion

        #region methods ...

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPopupInfoLarge));
            this.lblCityClock1 = new System.Windows.Forms.Label();
            this.lblCityClock2 = new System.Windows.Forms.Label();
            this.lblCityClock3 = new System.Windows.Forms.Label();
            this.lblClockTime2 = new System.Windows.Forms.Label();
            this.lblClockTime3 = new System.Windows.Forms.Label();
            this.lblCLockTime1 = new System.Windows.Forms.Label();
            this.lblWeatherTemp1 = new System.Windows.Forms.Label();
            this.lblWeatherDay1 = new System.Windows.Forms.Label();
            this.lblWeatherTemp2 = new System.Windows.Forms.Label();
            this.lblWeatherDay2 = new System.Windows.Forms.Label();
            this.lblWeatherTemp3 = new System.Windows.Forms.Label();
            this.lblWeatherDay3 = new System.Windows.Forms.Label();
            this.pbWeather1 = new System.Windows.Forms.PictureBox();
            this.pbWeather2 = new System.Windows.Forms.PictureBox();
            this.pbWeather3 = new System.Windows.Forms.PictureBox();
            this.lblCurrency1 = new System.Windows.Forms.Label();
            this.lblCurrency2 = new System.Windows.Forms.Label();
            this.tmrMove = new System.Windows.Forms.Timer(this.components);
            this.tmrEnd = new System.Windows.Forms.Timer(this.components);
            this.lblClockTime4 = new System.Windows.Forms.Label();
            this.lblCityClock4 = new System.Windows.Forms.Label();
            this.lblClockTime5 = new System.Windows.Forms.Label();
            this.lblCityClock5 = new System.Windows.Forms.Label();
            this.pbWeather4 = new System.Windows.Forms.PictureBox();
            this.lblWeatherDay4 = new System.Windows.Forms.Label();
            this.lblWeatherTemp4 = new System.Windows.Forms.Label();
            this.pbWeather5 = new System.Windows.Forms.PictureBox();
            this.lblWeatherDay5 = new System.Windows.Forms.Label();
            this.lblWeatherTemp5 = new System.Windows.Forms.Label();
            this.lblCurrency3 = new System.Windows.Forms.Label();
            this.lblCurrency4 = new System.Windows.Forms.Label();
            this.lblCityName = new System.Windows.Forms.Label();
            this.lblCurrDateTime = new System.Windows.Forms.Label();
            this.pbCurrency = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lblCityClock1
            // 
            this.lblCityClock1.BackColor = System.Drawing.Color.Transparent;
            this.lblCityClock1.Font = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.lblCityClock1.Location = new System.Drawing.Point(14, 89);
            this.lblCityClock1.Name = "lblCityClock1";
            this.lblCityClock1.Size = new System.Drawing.Size(74, 14);
            this.lblCityClock1.TabIndex = 1;
            this.lblCityClock1.Text = "New York";
            this.lblCityClock1.Visible = false;
            // 
            // lblCityClock2
            // 
            this.lblCityClock2.BackColor = System.Drawing.Color.Transparent;
            this.lblCityClock2.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCityClock2.Location = new System.Drawing.Point(104, 89);
            this.lblCityClock2.Name = "lblCityClock2";
            this.lblCityClock2.Size = new System.Drawing.Size(88, 14);
            this.lblCityClock2.TabIndex = 1;
            this.lblCityClock2.Text = "San Fransisco, CA";
            this.lblCityClock2.Visible = false;
            // 
            // lblCityClock3
            // 
            this.lblCityClock3.BackColor = System.Drawing.Color.Transparent;
            this.lblCityClock3.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCityClock3.Location = new System.Drawing.Point(200, 89);
            this.lblCityClock3.Name = "lblCityClock3";
            this.lblCityClock3.Size = new System.Drawing.Size(80, 14);
            this.lblCityClock3.TabIndex = 1;
            this.lblCityClock3.Text = "label1";
            this.lblCityClock3.Visible = false;
            // 
            // lblClockTime2
            // 
            this.lblClockTime2.BackColor = System.Drawing.Color.Transparent;
            this.lblClockTime2.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblClockTime2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblClockTime2.Location = new System.Drawing.Point(104, 105);
            this.lblClockTime2.Name = "lblClockTime2";
            this.lblClockTime2.Size = new System.Drawing.Size(70, 16);
            this.lblClockTime2.TabIndex = 1;
            this.lblClockTime2.Text = "label1";
            this.lblClockTime2.Visible = false;
            // 
            // lblClockTime3
            // 
            this.lblClockTime3.BackColor = System.Drawing.Color.Transparent;
            this.lblClockTime3.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblClockTime3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblClockTime3.Location = new System.Drawing.Point(200, 105);
            this.lblClockTime3.Name = "lblClockTime3";
            this.lblClockTime3.Size = new System.Drawing.Size(70, 16);
            this.lblClockTime3.TabIndex = 1;
            this.lblClockTime3.Text = "label1";
            this.lblClockTime3.Visible = false;
            // 
            // lblCLockTime1
            // 
            this.lblCLockTime1.BackColor = System.Drawing.Color.Transparent;
            this.lblCLockTime1.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCLockTime1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblCLockTime1.Location = new System.Drawing.Point(14, 105);
            this.lblCLockTime1.Name = "lblCLockTime1";
            this.lblCLockTime1.Size = new System.Drawing.Size(70, 16);
            this.lblCLockTime1.TabIndex = 1;
            this.lblCLockTime1.Text = "label1";
            this.lblCLockTime1.Visible = false;
            // 
            // lblWeatherTemp1
            // 
            this.lblWeatherTemp1.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherTemp1.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.lblWeatherTemp1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblWeatherTemp1.Location = new System.Drawing.Point(10, 209);
            this.lblWeatherTemp1.Name = "lblWeatherTemp1";
            this.lblWeatherTemp1.Size = new System.Drawing.Size(52, 14);
            this.lblWeatherTemp1.TabIndex = 1;
            this.lblWeatherTemp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWeatherTemp1.Visible = false;
            // 
            // lblWeatherDay1
            // 
            this.lblWeatherDay1.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherDay1.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblWeatherDay1.Location = new System.Drawing.Point(10, 193);
            this.lblWeatherDay1.Name = "lblWeatherDay1";
            this.lblWeatherDay1.Size = new System.Drawing.Size(40, 14);
            this.lblWeatherDay1.TabIndex = 1;
            this.lblWeatherDay1.Visible = false;
            // 
            // lblWeatherTemp2
            // 
            this.lblWeatherTemp2.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherTemp2.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.lblWeatherTemp2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblWeatherTemp2.Location = new System.Drawing.Point(101, 209);
            this.lblWeatherTemp2.Name = "lblWeatherTemp2";
            this.lblWeatherTemp2.Size = new System.Drawing.Size(52, 14);
            this.lblWeatherTemp2.TabIndex = 1;
            this.lblWeatherTemp2.Visible = false;
            // 
            // lblWeatherDay2
            // 
            this.lblWeatherDay2.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherDay2.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblWeatherDay2.Location = new System.Drawing.Point(101, 193);
            this.lblWeatherDay2.Name = "lblWeatherDay2";
            this.lblWeatherDay2.Size = new System.Drawing.Size(40, 14);
            this.lblWeatherDay2.TabIndex = 1;
            this.lblWeatherDay2.Visible = false;
            // 
            // lblWeatherTemp3
            // 
            this.lblWeatherTemp3.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherTemp3.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.lblWeatherTemp3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblWeatherTemp3.Location = new System.Drawing.Point(194, 209);
            this.lblWeatherTemp3.Name = "lblWeatherTemp3";
            this.lblWeatherTemp3.Size = new System.Drawing.Size(52, 14);
            this.lblWeatherTemp3.TabIndex = 1;
            this.lblWeatherTemp3.Visible = false;
            // 
            // lblWeatherDay3
            // 
            this.lblWeatherDay3.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherDay3.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblWeatherDay3.Location = new System.Drawing.Point(194, 193);
            this.lblWeatherDay3.Name = "lblWeatherDay3";
            this.lblWeatherDay3.Size = new System.Drawing.Size(40, 14);
            this.lblWeatherDay3.TabIndex = 1;
            this.lblWeatherDay3.Visible = false;
            // 
            // pbWeather1
            // 
            this.pbWeather1.BackColor = System.Drawing.Color.Transparent;
            this.pbWeather1.Location = new System.Drawing.Point(59, 192);
            this.pbWeather1.Name = "pbWeather1";
            this.pbWeather1.Size = new System.Drawing.Size(31, 31);
            this.pbWeather1.TabIndex = 2;
            this.pbWeather1.TabStop = false;
            this.pbWeather1.Visible = false;
            // 
            // pbWeather2
            // 
            this.pbWeather2.BackColor = System.Drawing.Color.Transparent;
            this.pbWeather2.Location = new System.Drawing.Point(147, 192);
            this.pbWeather2.Name = "pbWeather2";
            this.pbWeather2.Size = new System.Drawing.Size(31, 31);
            this.pbWeather2.TabIndex = 2;
            this.pbWeather2.TabStop = false;
            this.pbWeather2.Visible = false;
            // 
            // pbWeather3
            // 
            this.pbWeather3.BackColor = System.Drawing.Color.Transparent;
            this.pbWeather3.Location = new System.Drawing.Point(243, 192);
            this.pbWeather3.Name = "pbWeather3";
            this.pbWeather3.Size = new System.Drawing.Size(31, 31);
            this.pbWeather3.TabIndex = 2;
            this.pbWeather3.TabStop = false;
            this.pbWeather3.Visible = false;
            // 
            // lblCurrency1
            // 
            this.lblCurrency1.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency1.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCurrency1.Location = new System.Drawing.Point(16, 287);
            this.lblCurrency1.Name = "lblCurrency1";
            this.lblCurrency1.Size = new System.Drawing.Size(120, 14);
            this.lblCurrency1.TabIndex = 1;
            this.lblCurrency1.Visible = false;
            // 
            // lblCurrency2
            // 
            this.lblCurrency2.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency2.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCurrency2.Location = new System.Drawing.Point(152, 287);
            this.lblCurrency2.Name = "lblCurrency2";
            this.lblCurrency2.Size = new System.Drawing.Size(120, 14);
            this.lblCurrency2.TabIndex = 1;
            this.lblCurrency2.Visible = false;
            // 
            // tmrMove
            // 
            this.tmrMove.Interval = 50;
            this.tmrMove.Tick += new System.EventHandler(this.tmrMove_Tick);
            // 
            // tmrEnd
            // 
            this.tmrEnd.Interval = 1000;
            this.tmrEnd.Tick += new System.EventHandler(this.tmrEnd_Tick);
            // 
            // lblClockTime4
            // 
            this.lblClockTime4.BackColor = System.Drawing.Color.Transparent;
            this.lblClockTime4.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblClockTime4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblClockTime4.Location = new System.Drawing.Point(14, 145);
            this.lblClockTime4.Name = "lblClockTime4";
            this.lblClockTime4.Size = new System.Drawing.Size(70, 16);
            this.lblClockTime4.TabIndex = 4;
            this.lblClockTime4.Text = "label1";
            this.lblClockTime4.Visible = false;
            // 
            // lblCityClock4
            // 
            this.lblCityClock4.BackColor = System.Drawing.Color.Transparent;
            this.lblCityClock4.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCityClock4.Location = new System.Drawing.Point(14, 129);
            this.lblCityClock4.Name = "lblCityClock4";
            this.lblCityClock4.Size = new System.Drawing.Size(70, 14);
            this.lblCityClock4.TabIndex = 3;
            this.lblCityClock4.Text = "label1";
            this.lblCityClock4.Visible = false;
            // 
            // lblClockTime5
            // 
            this.lblClockTime5.BackColor = System.Drawing.Color.Transparent;
            this.lblClockTime5.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblClockTime5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblClockTime5.Location = new System.Drawing.Point(104, 145);
            this.lblClockTime5.Name = "lblClockTime5";
            this.lblClockTime5.Size = new System.Drawing.Size(70, 16);
            this.lblClockTime5.TabIndex = 6;
            this.lblClockTime5.Text = "label1";
            this.lblClockTime5.Visible = false;
            // 
            // lblCityClock5
            // 
            this.lblCityClock5.BackColor = System.Drawing.Color.Transparent;
            this.lblCityClock5.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCityClock5.Location = new System.Drawing.Point(104, 129);
            this.lblCityClock5.Name = "lblCityClock5";
            this.lblCityClock5.Size = new System.Drawing.Size(70, 14);
            this.lblCityClock5.TabIndex = 5;
            this.lblCityClock5.Text = "label1";
            this.lblCityClock5.Visible = false;
            // 
            // pbWeather4
            // 
            this.pbWeather4.BackColor = System.Drawing.Color.Transparent;
            this.pbWeather4.Location = new System.Drawing.Point(59, 227);
            this.pbWeather4.Name = "pbWeather4";
            this.pbWeather4.Size = new System.Drawing.Size(31, 31);
            this.pbWeather4.TabIndex = 9;
            this.pbWeather4.TabStop = false;
            this.pbWeather4.Visible = false;
            // 
            // lblWeatherDay4
            // 
            this.lblWeatherDay4.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherDay4.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblWeatherDay4.Location = new System.Drawing.Point(10, 231);
            this.lblWeatherDay4.Name = "lblWeatherDay4";
            this.lblWeatherDay4.Size = new System.Drawing.Size(40, 14);
            this.lblWeatherDay4.TabIndex = 8;
            this.lblWeatherDay4.Visible = false;
            // 
            // lblWeatherTemp4
            // 
            this.lblWeatherTemp4.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherTemp4.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.lblWeatherTemp4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblWeatherTemp4.Location = new System.Drawing.Point(10, 247);
            this.lblWeatherTemp4.Name = "lblWeatherTemp4";
            this.lblWeatherTemp4.Size = new System.Drawing.Size(52, 14);
            this.lblWeatherTemp4.TabIndex = 7;
            this.lblWeatherTemp4.Visible = false;
            // 
            // pbWeather5
            // 
            this.pbWeather5.BackColor = System.Drawing.Color.Transparent;
            this.pbWeather5.Location = new System.Drawing.Point(147, 227);
            this.pbWeather5.Name = "pbWeather5";
            this.pbWeather5.Size = new System.Drawing.Size(31, 31);
            this.pbWeather5.TabIndex = 12;
            this.pbWeather5.TabStop = false;
            this.pbWeather5.Visible = false;
            // 
            // lblWeatherDay5
            // 
            this.lblWeatherDay5.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherDay5.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblWeatherDay5.Location = new System.Drawing.Point(101, 231);
            this.lblWeatherDay5.Name = "lblWeatherDay5";
            this.lblWeatherDay5.Size = new System.Drawing.Size(40, 14);
            this.lblWeatherDay5.TabIndex = 11;
            this.lblWeatherDay5.Visible = false;
            // 
            // lblWeatherTemp5
            // 
            this.lblWeatherTemp5.BackColor = System.Drawing.Color.Transparent;
            this.lblWeatherTemp5.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.lblWeatherTemp5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblWeatherTemp5.Location = new System.Drawing.Point(101, 247);
            this.lblWeatherTemp5.Name = "lblWeatherTemp5";
            this.lblWeatherTemp5.Size = new System.Drawing.Size(52, 14);
            this.lblWeatherTemp5.TabIndex = 10;
            this.lblWeatherTemp5.Visible = false;
            // 
            // lblCurrency3
            // 
            this.lblCurrency3.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency3.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCurrency3.Location = new System.Drawing.Point(16, 305);
            this.lblCurrency3.Name = "lblCurrency3";
            this.lblCurrency3.Size = new System.Drawing.Size(120, 14);
            this.lblCurrency3.TabIndex = 13;
            this.lblCurrency3.Visible = false;
            // 
            // lblCurrency4
            // 
            this.lblCurrency4.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency4.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCurrency4.Location = new System.Drawing.Point(152, 305);
            this.lblCurrency4.Name = "lblCurrency4";
            this.lblCurrency4.Size = new System.Drawing.Size(120, 14);
            this.lblCurrency4.TabIndex = 0;
            this.lblCurrency4.Visible = false;
            // 
            // lblCityName
            // 
            this.lblCityName.BackColor = System.Drawing.Color.Transparent;
            this.lblCityName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblCityName.Location = new System.Drawing.Point(120, 168);
            this.lblCityName.Name = "lblCityName";
            this.lblCityName.Size = new System.Drawing.Size(152, 16);
            this.lblCityName.TabIndex = 14;
            this.lblCityName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCityName.Visible = false;
            // 
            // lblCurrDateTime
            // 
            this.lblCurrDateTime.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrDateTime.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(188)), ((System.Byte)(50)), ((System.Byte)(17)));
            this.lblCurrDateTime.Location = new System.Drawing.Point(112, 65);
            this.lblCurrDateTime.Name = "lblCurrDateTime";
            this.lblCurrDateTime.Size = new System.Drawing.Size(160, 14);
            this.lblCurrDateTime.TabIndex = 15;
            this.lblCurrDateTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCurrDateTime.Visible = false;
            // 
            // pbCurrency
            // 
            this.pbCurrency.BackColor = System.Drawing.Color.Transparent;
            this.pbCurrency.Location = new System.Drawing.Point(16, 328);
            this.pbCurrency.Name = "pbCurrency";
            this.pbCurrency.Size = new System.Drawing.Size(72, 16);
            this.pbCurrency.TabIndex = 17;
            this.pbCurrency.TabStop = false;
            this.pbCurrency.Click += new System.EventHandler(this.pbCurrency_Click);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Location = new System.Drawing.Point(264, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(24, 24);
            this.pbClose.TabIndex = 18;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // frmPopupInfoLarge
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(288, 381);
            this.ControlBox = false;
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbCurrency);
            this.Controls.Add(this.lblCurrDateTime);
            this.Controls.Add(this.lblCityName);
            this.Controls.Add(this.lblCurrency4);
            this.Controls.Add(this.lblCurrency3);
            this.Controls.Add(this.pbWeather5);
            this.Controls.Add(this.lblWeatherDay5);
            this.Controls.Add(this.lblWeatherTemp5);
            this.Controls.Add(this.pbWeather4);
            this.Controls.Add(this.lblWeatherDay4);
            this.Controls.Add(this.lblWeatherTemp4);
            this.Controls.Add(this.lblClockTime5);
            this.Controls.Add(this.lblCityClock5);
            this.Controls.Add(this.lblClockTime4);
            this.Controls.Add(this.lblCityClock4);
            this.Controls.Add(this.lblCurrency2);
            this.Controls.Add(this.lblCurrency1);
            this.Controls.Add(this.pbWeather3);
            this.Controls.Add(this.pbWeather2);
            this.Controls.Add(this.pbWeather1);
            this.Controls.Add(this.lblWeatherTemp3);
            this.Controls.Add(this.lblWeatherDay3);
            this.Controls.Add(this.lblWeatherTemp2);
            this.Controls.Add(this.lblWeatherDay1);
            this.Controls.Add(this.lblWeatherTemp1);
            this.Controls.Add(this.lblClockTime3);
            this.Controls.Add(this.lblClockTime2);
            this.Controls.Add(this.lblCLockTime1);
            this.Controls.Add(this.lblCityClock3);
            this.Controls.Add(this.lblCityClock2);
            this.Controls.Add(this.lblCityClock1);
            this.Controls.Add(this.lblWeatherDay2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPopupInfoLarge";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        public override void ShowInfo()
		{
			if (!bHide)
			{
				// Anchors the form 2 pixels from the right edge and kTaskBarHeight above the
				// bottom. For a 1280 by 1024 screen and a 300 by 400 form, the top-left lands at
				// (978, 594).
				Location = new Point(Screen.PrimaryScreen.Bounds.Right - this.Size.Width - 2, Screen.PrimaryScreen.Bounds.Bottom - this.Height - kTaskBarHeight);
				Opacity = 1;
			}
            
			// OnLoad is called directly rather than as a Load event, so the data is refreshed on
			// every showing, including the second pass from HideMyInfo.
			OnLoad(null,null);
			Show();
			Refresh();
			ShowAllCntrols(); 
			// Marking the cycle finished with bHide set makes the first tmrMove tick skip both
			// fade branches, stop itself and start the tmrEnd countdown.
			bFinished = true;
			bHide = true;
			tmrMove.Start();
		}
        
		/// <summary>
		/// Reuses ShowInfo with bHide already true, so the form is neither moved nor made opaque
		/// again. Clearing bFinished afterwards undoes ShowInfo's setting and sends the next
		/// tmrMove ticks into the fade-out branch.
		/// </summary>
		private void HideMyInfo()
		{
			bHide = true;
			bFinished = false;			
			ShowInfo();
			bFinished = false;
		}

		private void tmrMove_Tick(object sender, System.EventArgs e)
		{
			// Fade-in branch: reloads the data and raises opacity by 0.2 per tick until it reaches
			// 1, then flags the popup as shown and settled.
			if (!bHide)
            {              
				OnLoad(null,null);
				Show();
				Refresh();
				ShowAllCntrols();

				if (Opacity < 1)
				{
					this.Opacity += 0.2;
					bFinished = false;
				}
				else 
				{
					bFinished = true;
					bHide = true;
				}
			}
			else
			if (!bFinished) 
			{
				// Fade-out: from full opacity each 50 ms tick takes 0.2 off (1, then 0.8, then
				// 0.6). Once opacity is no longer above 0.6, the form is hidden and bHide is
				// reset, so the next ShowInfo repositions it and restores opacity 1.
				if (Opacity > 0.6)
				{
					this.Opacity -= 0.2;
					bFinished = false;
					this.Refresh();
				}
				else 
				{
					bFinished = true;
					bHide = false;
					this.Hide();
				}
			}

			if (bFinished)
			{
				tmrMove.Stop();
			}


			// Only a settled, shown popup arms tmrEnd; after the fade-out bHide is false, so no
			// further countdown starts.
			if (bHide && bFinished)
			{
				tmrEnd.Interval = nTimeOut;
				tmrEnd.Start();
			}
		}

		private void tmrEnd_Tick(object sender, System.EventArgs e)
		{
			// Stopping first makes each timeout fire only once.
			tmrEnd.Stop();
			HideMyInfo();
		}

		private void OnLoad(object sender, System.EventArgs e)
		{									
			ArrayList cityDatalist ;						
			// Each data group has its own try with an empty catch, so a failure in the clocks
			// still lets the weather and currency data load.
			try
			{                                  
				lblCurrDateTime.Text = System.DateTime.Now.ToLongDateString() ;
				cityDatalist = mMainForm.ReadClocksData();

                // Expects at least five ClockData entries. With three, the first three city names
                // are set, then index 3 throws, so no time label is updated and the remaining
                // labels keep their previous text.
                lblCityClock1.Text = ((ClockData)cityDatalist[0]).PrCityName;
                lblCityClock2.Text = ((ClockData)cityDatalist[1]).PrCityName;
                lblCityClock3.Text = ((ClockData)cityDatalist[2]).PrCityName;
                lblCityClock4.Text = ((ClockData)cityDatalist[3]).PrCityName;
                lblCityClock5.Text = ((ClockData)cityDatalist[4]).PrCityName;

                lblCLockTime1.Text = ((ClockData)cityDatalist[0]).PrTargetCityDateTime.ToShortTimeString();
                lblClockTime2.Text = ((ClockData)cityDatalist[1]).PrTargetCityDateTime.ToShortTimeString();
                lblClockTime3.Text = ((ClockData)cityDatalist[2]).PrTargetCityDateTime.ToShortTimeString();
                lblClockTime4.Text = ((ClockData)cityDatalist[3]).PrTargetCityDateTime.ToShortTimeString();
                lblClockTime5.Text = ((ClockData)cityDatalist[4]).PrTargetCityDateTime.ToShortTimeString();
			}
			catch{}
                      
			ArrayList weatherList1, weatherList2, weatherList3 ;
            ArrayList forcastImages; 
            ArrayList forecastString;
            try
            {                                        
                // get main forecasts                                
                if(mMainForm.GetMainForecastString())
                {                                                                    
                    // These three parallel lists hold, at the same position, the day label,
                    // temperature label and image box of each forecast slot.
                    weatherList1 = new ArrayList(new object[] {lblWeatherDay1, lblWeatherDay2, lblWeatherDay3, 
                                                                   lblWeatherDay4, lblWeatherDay5 });
                    weatherList2 = new ArrayList(new object[] {lblWeatherTemp1, lblWeatherTemp2, lblWeatherTemp3, 
                                                                   lblWeatherTemp4, lblWeatherTemp5}); 
                    weatherList3 = new ArrayList(new object[] {pbWeather1, pbWeather2, pbWeather3, 
								    pbWeather4, pbWeather5});
                    
                    forecastString = mMainForm.MainCityForecastStringDetails;
                    forcastImages = mMainForm.MainCityForecastImageDetails; 

                    lblCityName.Text = mMainForm.gcityName;                  
                    String[] detailedStr = null;
                    for(int i=0; i<forecastString.Count; i++)
                    {                                                                     
                        // Each entry is split on '|': part 0 becomes the day text and part 1 the
                        // temperature, so "20/12" shows as "20 / 12". The image at the same index
                        // in forcastImages goes to that slot's box. More than five entries throw
                        // at index 5 after all slots are filled, which skips the code below.
                        detailedStr = forecastString[i].ToString().Split('|');                       

                        ((Label)weatherList1[i]).Text  = detailedStr[0];
                        ((Label)weatherList2[i]).Text  = detailedStr[1].Replace("/", " / ") ;                        
                        ((PictureBox)weatherList3[i]).Image = (Image)forcastImages[i];
                    }
                
                    if (forecastString.Count < 5)
                    {
                        // With three forecasts, k runs over 3 and 4, marking slots 4 and 5
                        // invisible.
                        for(int k=forecastString.Count; k<5; k++)  // if result returns less than 5 days
                        {                            
                            ((Label)weatherList1[k]).Visible = false;
                            ((Label)weatherList2[k]).Visible = false;
                            ((PictureBox)weatherList3[k]).Visible = false;
                        }                                      
                    }    
                }
            }
            catch{}
            
            Hashtable currencyIsoCodeDT;
            Double cvtdCurrencyValue ;
            try
            {                                        
                currencyIsoCodeDT = GlobalFunctions.GetCurrenciesHashTable() ;                                                                                                 
                // Converts one unit of each configured currency into the base currency through the
                // rates table and shows it with three decimals, as in "1 A = 1.250 B". A failure
                // on any code leaves that label and the later ones unchanged.
                cvtdCurrencyValue = ExpenseGlobalFunctions.ConvertCurrencyValue(1, GlobalExpenseEntity.PrCurrencyIsoCode1, GlobalExpenseEntity.PrCurrencyIsoCodeBase, currencyIsoCodeDT, true);
                lblCurrency1.Text =  string.Format("1 {0} = {1:f3} {2}", GlobalExpenseEntity.PrCurrencyIsoCode1, cvtdCurrencyValue, GlobalExpenseEntity.PrCurrencyIsoCodeBase);
                
                cvtdCurrencyValue = ExpenseGlobalFunctions.ConvertCurrencyValue(1, GlobalExpenseEntity.PrCurrencyIsoCode2, GlobalExpenseEntity.PrCurrencyIsoCodeBase, currencyIsoCodeDT, true);
                lblCurrency2.Text =  string.Format("1 {0} = {1:f3} {2}", GlobalExpenseEntity.PrCurrencyIsoCode2, cvtdCurrencyValue, GlobalExpenseEntity.PrCurrencyIsoCodeBase);

                cvtdCurrencyValue = ExpenseGlobalFunctions.ConvertCurrencyValue(1, GlobalExpenseEntity.PrCurrencyIsoCode3, GlobalExpenseEntity.PrCurrencyIsoCodeBase, currencyIsoCodeDT, true);
                lblCurrency3.Text =  string.Format("1 {0} = {1:f3} {2}", GlobalExpenseEntity.PrCurrencyIsoCode3, cvtdCurrencyValue, GlobalExpenseEntity.PrCurrencyIsoCodeBase);               

                cvtdCurrencyValue = ExpenseGlobalFunctions.ConvertCurrencyValue(1, GlobalExpenseEntity.PrCurrencyIsoCode4, GlobalExpenseEntity.PrCurrencyIsoCodeBase, currencyIsoCodeDT, true);
                lblCurrency4.Text =  string.Format("1 {0} = {1:f3} {2}", GlobalExpenseEntity.PrCurrencyIsoCode4, cvtdCurrencyValue, GlobalExpenseEntity.PrCurrencyIsoCodeBase);
            }
            catch{}
        }

        private void ShowAllCntrols()
        {		
            // The chained assignment sets every clock, forecast, currency, city and date control
            // visible in one statement.
            lblCityClock1.Visible = lblCityClock2.Visible = lblCityClock3.Visible = lblClockTime2.Visible = lblClockTime3.Visible
			= lblCLockTime1.Visible = lblWeatherTemp1.Visible = lblWeatherDay1.Visible = lblWeatherTemp2.Visible = lblWeatherDay2.Visible
			= lblWeatherTemp3.Visible = lblWeatherDay3.Visible = pbWeather1.Visible = pbWeather2.Visible = pbWeather3.Visible
			= lblCurrency1.Visible = lblCurrency2.Visible = lblClockTime4.Visible = lblCityClock4.Visible = lblClockTime5.Visible
			= lblCityClock5.Visible = pbWeather4.Visible = lblWeatherDay4.Visible = lblWeatherTemp4.Visible = pbWeather5.Visible
			= lblWeatherDay5.Visible = lblWeatherTemp5.Visible = lblCurrency3.Visible = lblCurrency4.Visible = lblCityName.Visible
                = lblCurrDateTime.Visible = true;                    
        }

        #endregion        

        #region eventhandlers ...

        private void pbCurrency_Click(object sender, System.EventArgs e)
        {
            // Closes the popup before asking the main form to open its currency converter.
            Close();
            mMainForm.ShowCurrencyConverter() ;            
        }

        private void pbClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion        
    }
}
