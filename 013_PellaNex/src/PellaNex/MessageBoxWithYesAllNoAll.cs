/*
 * Shows a message with an icon and four answer buttons, then reports which button closed it. The
 * constructor builds the controls, then takes the caption and button labels from the shared
 * resource file and picks the icon by the enum's value. All four buttons share one click handler,
 * which maps the sender to an eDialogResult and closes the form. The caller reads PrDialogResult
 * once ShowDialog returns.
 */
using System.Windows.Forms;
using System.Resources;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// A question with Yes, Yes to All, No and No to All; the caller reads the answer from
    /// PrDialogResult after ShowDialog.
    /// </summary>
    public class MessageBoxWithYesAllNoAll : System.Windows.Forms.Form
    {
        /// <summary>
        /// The values index the form's image list.
        /// </summary>
        public enum eMessageBoxIcons
        {
            /// <summary>
            /// The order matters: the constructor casts the value to an image list index, so
            /// EXCLAMATION picks image 2.
            /// </summary>
            QUESTION = 0,
            INFORMATION,
            EXCLAMATION,
            ERROR
        };

        public enum eDialogResult
        {
            Yes,
            YesToAll,
            No,
            NoToAll
        };

        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnYesToAll;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnNoToAll;
        private System.Windows.Forms.ImageList ilMessageBoxIcons;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts at No, so a form closed without a button click reports No.
        /// </summary>
        private eDialogResult _DialogResult = eDialogResult.No;
        public eDialogResult PrDialogResult
        {
            get { return _DialogResult; }
        }

        public MessageBoxWithYesAllNoAll(string inMessage, eMessageBoxIcons inImage)
        {
            InitializeComponent();
            ResourceManager rm = GlobalFunctions.GetResourceFile();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            this.btnYes.Text = rm.GetString("strbtnYes");
            this.btnYesToAll.Text = rm.GetString("strbtnYesToAll");
            this.btnNo.Text = rm.GetString("strbtnNo");
            this.btnNoToAll.Text = rm.GetString("strbtnNoToAll");
            this.lblMessage.Text = inMessage;
            // The cast value is used as an index into ilMessageBoxIcons; a value outside the
            // list's range fails here.
            this.pbIcon.Image = ilMessageBoxIcons.Images[(int)inImage];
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageBoxWithYesAllNoAll));
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnYesToAll = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnNoToAll = new System.Windows.Forms.Button();
            this.ilMessageBoxIcons = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(4, 8);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(34, 34);
            this.pbIcon.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(48, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(344, 56);
            // 
            // buttons, left to right
            // 
            System.Windows.Forms.Button[] buttons = new System.Windows.Forms.Button[] { this.btnYes, this.btnYesToAll, this.btnNo, this.btnNoToAll };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new System.Drawing.Point(68 + i * 82, 72);
                buttons[i].Size = new System.Drawing.Size(76, 23);
                buttons[i].TabIndex = i;
                buttons[i].Click += new System.EventHandler(this.btn_Click);
            }
            this.btnYes.Name = "btnYes";
            this.btnYesToAll.Name = "btnYesToAll";
            this.btnNo.Name = "btnNo";
            this.btnNoToAll.Name = "btnNoToAll";
            // 
            // ilMessageBoxIcons
            // 
            this.ilMessageBoxIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.ilMessageBoxIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMessageBoxIcons.ImageStream")));
            // 
            // MessageBoxWithYesAllNoAll
            // 
            this.AcceptButton = this.btnYes;
            this.ClientSize = new System.Drawing.Size(398, 103);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.pbIcon, this.lblMessage, this.btnYes, this.btnYesToAll, this.btnNo, this.btnNoToAll });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxWithYesAllNoAll";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion

        private void btn_Click(object sender, System.EventArgs e)
        {
            // The senders are matched by reference. Any sender other than the three named buttons,
            // btnNo included, falls through to No.
            if (sender == btnYes)
                _DialogResult = eDialogResult.Yes;
            else if (sender == btnYesToAll)
                _DialogResult = eDialogResult.YesToAll;
            else if (sender == btnNoToAll)
                _DialogResult = eDialogResult.NoToAll;
            else
                _DialogResult = eDialogResult.No;
            // Closing ends ShowDialog, and _DialogResult keeps the answer for the caller.
            Close();
        }
    }
}
