/*
 * Shows the product name and the version of the running assembly, with texts from the shared
 * resource file. OK is both the accept and the cancel button, so Enter and Escape also close the
 * dialog with DialogResult.OK.
 */
using System.Windows.Forms;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public class frmAbout : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnOK;

        public frmAbout()
        {
            InitializeComponent();
            System.Resources.ResourceManager rm = GlobalFunctions.GetResourceFile();
            this.lblName.Text = rm.GetString("strWorldMateDesktopCompanion");
            this.Text = rm.GetString("strAbout") + " " + this.lblName.Text;
            // strVersion is used as a format string, and its placeholder gets this assembly's
            // version.
            this.lblVersion.Text = string.Format(rm.GetString("strVersion"), typeof(frmAbout).Assembly.GetName().Version);
            this.btnOK.Text = rm.GetString("strbtnOK");
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(256, 24);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 44);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(256, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(193, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 0;
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.FromArgb(210, 219, 230);
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(280, 104);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.lblVersion, this.btnOK });
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
