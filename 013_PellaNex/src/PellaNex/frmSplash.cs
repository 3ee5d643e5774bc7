/*
 * A fixed, screen-centred, topmost box whose single label fills it and whose title and message
 * both come from the shared resource file.
 */
using System.Windows.Forms;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// Shown modally by frmMain while the handheld sync runs; frmMain closes it when the sync
    /// reports that it has finished.
    /// </summary>
    public class frmSplash : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblMessage;

        public frmSplash()
        {
            InitializeComponent();
            // The texts are set after InitializeComponent, because lblMessage exists only once it
            // has run.
            System.Resources.ResourceManager rm = GlobalFunctions.GetResourceFile();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            this.lblMessage.Text = rm.GetString("strSplashSync");
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmSplash
            // 
            this.BackColor = System.Drawing.Color.FromArgb(210, 219, 230);
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
