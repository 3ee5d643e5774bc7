/*
 * Shows a small topmost popup at the bottom right of the primary screen with today's date and,
 * when the main form can supply it, the main city's first forecast entry and its image. ShowInfo
 * fills the labels from the inherited mMainForm, places and shows the form, then starts tmrEnd
 * with the inherited nTimeOut. Either the timer's first tick or a click on the form closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PellaNex.Classes;

namespace PellaNex
{
    /// <summary>
    /// The tray balloon after a timed update: the date and today's forecast for the main city.
    /// It sits at the bottom right of the screen for TimeOut seconds, or until clicked.
    /// </summary>
    public class frmPopupInfoSmall : INotifierPopupInfo
    {
        private System.Windows.Forms.Label lblCurrDateTime;
        private System.Windows.Forms.Label lblCityName;
        private System.Windows.Forms.Label lblWeather;
        private System.Windows.Forms.PictureBox pbWeather;
        private System.Windows.Forms.Timer tmrEnd;
        private System.ComponentModel.IContainer components = null;

        public frmPopupInfoSmall()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCurrDateTime = new System.Windows.Forms.Label();
            this.lblCityName = new System.Windows.Forms.Label();
            this.lblWeather = new System.Windows.Forms.Label();
            this.pbWeather = new System.Windows.Forms.PictureBox();
            this.tmrEnd = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblCurrDateTime
            // 
            this.lblCurrDateTime.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblCurrDateTime.Location = new System.Drawing.Point(8, 6);
            this.lblCurrDateTime.Name = "lblCurrDateTime";
            this.lblCurrDateTime.Size = new System.Drawing.Size(200, 14);
            // 
            // lblCityName
            // 
            this.lblCityName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCityName.Location = new System.Drawing.Point(8, 24);
            this.lblCityName.Name = "lblCityName";
            this.lblCityName.Size = new System.Drawing.Size(160, 16);
            // 
            // lblWeather
            // 
            this.lblWeather.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lblWeather.ForeColor = System.Drawing.Color.FromArgb(188, 50, 17);
            this.lblWeather.Location = new System.Drawing.Point(8, 42);
            this.lblWeather.Name = "lblWeather";
            this.lblWeather.Size = new System.Drawing.Size(160, 16);
            // 
            // pbWeather
            // 
            this.pbWeather.Location = new System.Drawing.Point(172, 24);
            this.pbWeather.Name = "pbWeather";
            this.pbWeather.Size = new System.Drawing.Size(36, 36);
            this.pbWeather.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWeather.TabStop = false;
            // 
            // tmrEnd
            // 
            this.tmrEnd.Tick += new System.EventHandler(this.tmrEnd_Tick);
            // 
            // frmPopupInfoSmall
            // 
            this.BackColor = System.Drawing.Color.FromArgb(210, 219, 230);
            this.ClientSize = new System.Drawing.Size(216, 66);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblCurrDateTime, this.lblCityName, this.lblWeather, this.pbWeather });
            this.Name = "frmPopupInfoSmall";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Click += new System.EventHandler(this.frmPopupInfoSmall_Click);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The forecast entries read "Today|72°/55°"; only the first is shown. Without weather
        /// data the popup shows just the date.
        /// </summary>
        public override void ShowInfo()
        {
            // Set before the try block, so the date shows even when reading the forecast fails.
            lblCurrDateTime.Text = DateTime.Now.ToLongDateString();
            try
            {
                // Entry 0 is read only when GetMainForecastString returns true and the list is not
                // empty; otherwise the city, weather and picture keep their empty designer values.
                if (mMainForm.GetMainForecastString() && mMainForm.MainCityForecastStringDetails.Count > 0)
                {
                    // For "Today|72°/55°" the parts are "Today" and "72°/55°", so the label reads
                    // "Today 72°/55°". An entry without '|' throws at today[1] once the city name
                    // has already been set, and the empty catch then leaves the weather label
                    // blank.
                    string[] today = mMainForm.MainCityForecastStringDetails[0].ToString().Split('|');
                    lblCityName.Text = mMainForm.gcityName;
                    lblWeather.Text = today[0] + " " + today[1];
                    pbWeather.Image = (Image)mMainForm.MainCityForecastImageDetails[0];
                }
            }
            catch { }
            // Width includes the border, so the form ends 2 pixels inside the working area. For
            // example, with Right 1280 and Width 220, X is 1058.
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width - 2, Screen.PrimaryScreen.WorkingArea.Bottom - Height - 2);
            Show();
            // Timer.Interval counts milliseconds, so nTimeOut is used here as milliseconds. A
            // value below 1 makes the setter throw, and it does so outside the try block.
            tmrEnd.Interval = nTimeOut;
            tmrEnd.Start();
        }

        private void tmrEnd_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped first so it cannot tick again while the form is closing.
            tmrEnd.Stop();
            Close();
        }

        private void frmPopupInfoSmall_Click(object sender, System.EventArgs e)
        {
            // Only clicks on the form's uncovered background land here, because the labels and the
            // picture box take their own clicks.
            Close();
        }
    }
}
