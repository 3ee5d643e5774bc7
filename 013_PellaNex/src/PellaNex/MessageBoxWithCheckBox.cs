/*
 * Shows a message with an icon, an optional checkbox and one to three buttons, with labels and
 * standard DialogResult values assigned per button set in the full constructor. Because the
 * buttons carry DialogResult values, clicking one closes a form shown with ShowDialog and returns
 * that value; PrChecked then gives the checkbox state. Field names do not match roles: by position
 * btnCancel at x 148, btnYes at 228 and btnNo at 308 run left to right, and the switch gives each
 * position the role it needs.
 */
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Fenrofen.General;

namespace PellaNex
{
    /// <summary>
    /// Summary description for MessageBoxWithCheckBox.
    /// </summary>
    public class MessageBoxWithCheckBox : System.Windows.Forms.Form
    {
        public enum eMessageBoxIcons
        {
            QUESTION = 0,
            INFORMATION,
            EXCLAMATION,
            ERROR
        };

        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblMessage;
        public System.Windows.Forms.Button btnNo;
        public System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.CheckBox cbMessage;
        public System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components;
        //resource manager
        private ResourceManager rm;

        private System.Windows.Forms.ImageList ilMessageBoxIcons;
        /// <summary>
        /// Chooses which buttons are visible and what each returns; the full constructor handles
        /// all four.
        /// </summary>
        public enum eMessageBoxButtons
        {
            OK,
            YesNo,
            OKCancel,
            YesNoCancel
        };
        public string PrMessage
        {
            get
            {
                return lblMessage.Text;
            }
            set
            {
                lblMessage.Text = value;
            }
        }
        public string PrCheckBoxText
        {
            get
            {
                return cbMessage.Text;
            }
            set
            {
                cbMessage.Text = value;
            }
        }
        /// <summary>
        /// When the checkbox is hidden it still holds inIsChecked, so this returns the caller's
        /// value unchanged.
        /// </summary>
        public bool PrChecked
        {
            get
            {
                return cbMessage.Checked;
            }
            set
            {
                cbMessage.Checked = value;
            }
        }
        public Image PrImage
        {
            get
            {
                return pbIcon.Image;
            }
            set
            {
                pbIcon.Image = value;
            }
        }
        /// <summary>
        /// Sets only the caption; the message, icon and buttons keep the designer defaults until
        /// the caller sets them through the properties or the public buttons.
        /// </summary>
        public MessageBoxWithCheckBox()
            : base()
        {
            InitializeComponent();
            rm = GlobalFunctions.GetResourceFile();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
        }
        public MessageBoxWithCheckBox(string inMessage, string inCheckBoxMessage, bool inIsChecked, eMessageBoxIcons inImage, eMessageBoxButtons inButtons)
            : base()
        {
            InitializeComponent();

            rm = GlobalFunctions.GetResourceFile();

            // With no parent control the form is centred on the screen instead of using the
            // designer's CenterParent.
            if (this.Parent == null)
                this.StartPosition = FormStartPosition.CenterScreen;

            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            // Under Mono the caption that the designer's Text brings after ControlBox = false is
            // taken from the client area, hiding the buttons' lower part; the designed size is set again.
            this.ClientSize = new System.Drawing.Size(394, 127);
            // Initial focus goes to the leftmost button, which is Yes in the YesNoCancel set.
            btnCancel.Select();


            PrMessage = inMessage;
            //hide the checkbox if its message is not set
            if (inCheckBoxMessage == null || inCheckBoxMessage == "")
            {
                cbMessage.Visible = false;
            }
            PrCheckBoxText = inCheckBoxMessage;
            PrChecked = inIsChecked;
            // The icon value indexes the image list, e.g. INFORMATION = 1 picks the second image.
            PrImage = ilMessageBoxIcons.Images[(int)inImage];
            switch (inButtons)
            {
                // Only the rightmost button remains, relabelled OK and returning DialogResult.OK.
                case eMessageBoxButtons.OK:
                    btnYes.Visible = false;
                    btnCancel.Visible = false;
                    btnNo.Text = rm.GetString("strbtnOK");
                    this.btnNo.DialogResult = DialogResult.OK;
                    break;
                // The middle button returns OK and the right button returns Cancel; the leftmost
                // is hidden.
                case eMessageBoxButtons.OKCancel:
                    btnYes.Visible = true;
                    btnCancel.Visible = false;
                    btnNo.Text = rm.GetString("strbtnCancel");
                    this.btnNo.DialogResult = DialogResult.Cancel;
                    btnYes.Text = rm.GetString("strbtnOK");
                    this.btnYes.DialogResult = DialogResult.OK;
                    break;
                // All three buttons show: left btnCancel returns Yes, middle btnYes returns No,
                // right btnNo returns Cancel.
                case eMessageBoxButtons.YesNoCancel:
                    btnNo.Text = rm.GetString("strbtnCancel");
                    this.btnNo.DialogResult = DialogResult.Cancel;
                    btnYes.Text = rm.GetString("strbtnNo");
                    this.btnYes.DialogResult = DialogResult.No;
                    btnCancel.Text = rm.GetString("strbtnYes");
                    this.btnCancel.DialogResult = DialogResult.Yes;
                    break;
                // The middle and right buttons return Yes and No; the leftmost is hidden.
                case eMessageBoxButtons.YesNo:
                    btnNo.Text = rm.GetString("strbtnNo");
                    this.btnNo.DialogResult = DialogResult.No;
                    btnYes.Text = rm.GetString("strbtnYes");
                    this.btnYes.DialogResult = DialogResult.Yes;
                    btnCancel.Visible = false;
                    break;
            
            }
        }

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageBoxWithCheckBox));
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.cbMessage = new System.Windows.Forms.CheckBox();
            this.ilMessageBoxIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(4, 8);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(34, 34);
            this.pbIcon.TabIndex = 0;
            this.pbIcon.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(48, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(344, 56);
            this.lblMessage.TabIndex = 1;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(308, 100);
            this.btnNo.Name = "btnNo";
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "btnNo";
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(228, 100);
            this.btnYes.Name = "btnYes";
            this.btnYes.TabIndex = 3;
            this.btnYes.Text = "btnYes";
            // 
            // cbMessage
            // 
            this.cbMessage.Location = new System.Drawing.Point(48, 68);
            this.cbMessage.Name = "cbMessage";
            this.cbMessage.Size = new System.Drawing.Size(344, 24);
            this.cbMessage.TabIndex = 4;
            this.cbMessage.Text = "cbMessage";
            // 
            // ilMessageBoxIcons
            // 
            this.ilMessageBoxIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.ilMessageBoxIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMessageBoxIcons.ImageStream")));
            this.ilMessageBoxIcons.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnCancel.Location = new System.Drawing.Point(148, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "btnCancel";
            // 
            // MessageBoxWithCheckBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(394, 127);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pbIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxWithCheckBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBoxWithCheckBox";
            this.TopMost = true;
            this.ResumeLayout(false);

        }


        #endregion
    }
}
