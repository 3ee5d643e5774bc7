/*
 * Shows a three-button prompt whose labels, layout and returned choice depend on which of four
 * button sets is chosen at construction. Each constructor runs the designer setup, loads localized
 * labels from the shared resource file, stores the set in mButtons and presets the result. The
 * click handlers then map the pressed position through the same set to an eDialogResult and close
 * the form. Callers read PrDialogResult, and PrIsNeverCheckBoxChecked for the second constructor,
 * after the form closes. The buttons never set the form's own DialogResult, so the choice is
 * carried only by PrDialogResult.
 */
using System;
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
    /// Positions are fixed: btnLeft, btnMiddle and btnRight stand for the first, second and third
    /// word of the chosen eMessageBoxButtons name.
    /// </summary>
    public class MessageBoxOverrideSaveAsCancel : Form
    {
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.ComponentModel.IContainer components;
        private ResourceManager rm;
        private System.Windows.Forms.Button btnMiddle;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        /// <summary>
        /// The constructors start this at the right button's result, so closing without a button
        /// reports that; the three click handlers set the choice.
        /// </summary>
        private eDialogResult mDialogResult;
        private System.Windows.Forms.ImageList ilMessageBoxIcons;
        private System.Windows.Forms.CheckBox cbMessage;
        /// <summary>
        /// Assigned only in the constructors; the click handlers switch on it to decide which
        /// eDialogResult each button position means.
        /// </summary>
        eMessageBoxButtons mButtons;
        /// <summary>
        /// The checkbox is shown only by the second constructor, which starts it unchecked, so
        /// after the first constructor this reads the designer's unchecked default.
        /// </summary>
        public bool PrIsNeverCheckBoxChecked
        {
            get
            {
                return cbMessage.Checked;
            }
        }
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

        public string PrLeftButtonTxt
        {
            get
            {
                return btnLeft.Text;
            }
            set
            {
                btnLeft.Text = value;
            }
        }

        /// <summary>
        /// Written by the click handlers and read once the form has closed; setting it from outside
        /// after construction changes what is reported if the user closes the form without pressing
        /// a button.
        /// </summary>
        public MessageBoxOverrideSaveAsCancel.eDialogResult PrDialogResult
        {
            get
            {
                return mDialogResult;
            }
            set
            {
                mDialogResult = value;
            }
        }

        /// <summary>
        /// The caption comes from inCaption, and each button set gets its labels from resource
        /// strings; the rename and import sets also enlarge the form.
        /// </summary>
        public MessageBoxOverrideSaveAsCancel(string inMessage, string inCaption, eMessageBoxButtons inButtons, eMessageBoxIcons inImage)
        {
            InitializeComponent();
            rm = GlobalFunctions.GetResourceFile();
            this.Text = inCaption;
            mButtons = inButtons;
            mDialogResult = (mButtons == eMessageBoxButtons.InstallNowLearnMoreLater) ? eDialogResult.Later : eDialogResult.Cancel;
            switch (mButtons)
            {
                case eMessageBoxButtons.OverrideSaveAsCancel:
                    btnLeft.Text = rm.GetString("strbtnOverride");
                    btnMiddle.Text = rm.GetString("strbtnSaveAs");
                    btnRight.Text = rm.GetString("strbtnCancel");
                    cbMessage.Visible = false;
                    break;
                case eMessageBoxButtons.InstallNowLearnMoreLater:
                    btnLeft.Text = rm.GetString("strbtnInstallNow");
                    btnMiddle.Text = rm.GetString("strbtnLearnMore");
                    btnRight.Text = rm.GetString("strbtnLater");
                    cbMessage.Visible = false;
                    break;
                case eMessageBoxButtons.RenameReplaceCancel:
                    btnLeft.Text = rm.GetString("strbtnRename");
                    // Gives the Rename button initial focus so Enter picks it.
                    btnLeft.Select();
                    btnMiddle.Text = rm.GetString("strbtnReplace");
                    btnRight.Text = rm.GetString("strbtnCancel");
                    cbMessage.Visible = false;
                    // Enlarged layout: label 400 wide, form 470 by 145, and every button moved 70
                    // right and down to y 90, e.g. btnLeft from x 128 to 198 and btnRight from 304
                    // to 374.
                    lblMessage.Width = 400;
                    this.Height = 145;
                    this.Width = 470;
                    btnLeft.Location = new Point(btnLeft.Location.X+70, 90);
                    btnMiddle.Location = new Point(btnMiddle.Location.X+70, 90);
                    btnRight.Location = new Point(btnRight.Location.X+70, 90);
                    break;
                // Same enlarged layout as the rename set, plus a label 80 high that ends at y 88,
                // just above the moved button row at y 90; the Refresh calls repaint the moved
                // buttons.
                case eMessageBoxButtons.ImportCreatNewCancel:
                    btnLeft.Text = rm.GetString("strchImport");
                    btnMiddle.Text = rm.GetString("strbtnCreatNew");
                    btnRight.Text = rm.GetString("strbtnCancel");
                    lblMessage.Height = 80;
                    lblMessage.Width = 400;
                    this.Height = 145;
                    this.Width = 470;
                    btnLeft.Location = new Point(btnLeft.Location.X + 70, 90);
                    btnMiddle.Location = new Point(btnMiddle.Location.X + 70, 90);
                    btnRight.Location = new Point(btnRight.Location.X + 70, 90);
                    btnLeft.Select();
                    btnLeft.Refresh();
                    btnMiddle.Refresh();
                    btnRight.Refresh();
                    cbMessage.Visible = false;
                    break;
            }
            // Message and icon are applied after the switch; the icon enum value indexes the image
            // list, e.g. EXCLAMATION = 2 takes the third image.
            PrMessage = inMessage;
            PrImage = ilMessageBoxIcons.Images[(int)inImage];
        }
        
        /// <summary>
        /// Sets up the override and install sets with a visible checkbox labelled cbMassage; the
        /// caption is always the resource string and never a parameter.
        /// </summary>
        public MessageBoxOverrideSaveAsCancel(string inMessage, eMessageBoxButtons inButtons, eMessageBoxIcons inImage, string cbMassage, bool isPurchase)
        {
            InitializeComponent();
            rm = GlobalFunctions.GetResourceFile();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            mButtons = inButtons;
            mDialogResult = (mButtons == eMessageBoxButtons.InstallNowLearnMoreLater) ? eDialogResult.Later : eDialogResult.Cancel;
            switch (mButtons)
            {
                case eMessageBoxButtons.OverrideSaveAsCancel:
                    btnLeft.Text = rm.GetString("strbtnOverride");
                    btnMiddle.Text = rm.GetString("strbtnSaveAs");
                    btnRight.Text = rm.GetString("strbtnCancel");
                    cbMessage.Visible = true;
                    cbMessage.Text = cbMassage;
                    // Starts unchecked, so PrIsNeverCheckBoxChecked is true only if the user ticks
                    // the box.
                    cbMessage.Checked = false;
                    break;
                case eMessageBoxButtons.InstallNowLearnMoreLater:
                    // For a purchase, the left button moves 15 left and grows 15 wider so that its
                    // right edge stays put: x 128 becomes 113 and width 84 becomes 99, still
                    // ending at 212, which leaves room for the longer label.
                    if (isPurchase)
                    {
                        btnLeft.Text = rm.GetString("strbtnPurchaseNow");
                        btnLeft.Location = new Point(btnLeft.Location.X - 15, btnLeft.Location.Y);
                        btnLeft.Width = btnLeft.Width + 15;
                        btnLeft.Select();
                    }
                    else
                        btnLeft.Text = rm.GetString("strbtnInstallNow");
                    btnMiddle.Text = rm.GetString("strbtnLearnMore");
                    btnRight.Text = rm.GetString("strbuttonLater");
                    cbMessage.Visible = true;
                    cbMessage.Text = cbMassage;
                    cbMessage.Checked = false;
                    break;
            }
            PrMessage = inMessage;
            PrImage = ilMessageBoxIcons.Images[(int)inImage];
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageBoxOverrideSaveAsCancel));
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnMiddle = new System.Windows.Forms.Button();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.ilMessageBoxIcons = new System.Windows.Forms.ImageList(this.components);
            this.cbMessage = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(60, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(328, 40);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "lblMessage";
            // 
            // btnMiddle
            // 
            this.btnMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnMiddle.Location = new System.Drawing.Point(216, 72);
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.Size = new System.Drawing.Size(84, 23);
            this.btnMiddle.TabIndex = 7;
            this.btnMiddle.Text = "btnMiddle";
            this.btnMiddle.Click += new System.EventHandler(this.btnMiddle_Click);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(12, 12);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(32, 32);
            this.pbIcon.TabIndex = 5;
            this.pbIcon.TabStop = false;
            // 
            // btnLeft
            // 
            this.btnLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnLeft.Location = new System.Drawing.Point(128, 72);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(84, 23);
            this.btnLeft.TabIndex = 9;
            this.btnLeft.Text = "btnRight";
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(304, 72);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(84, 23);
            this.btnRight.TabIndex = 10;
            this.btnRight.Text = "btnLeft";
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // ilMessageBoxIcons
            // 
            this.ilMessageBoxIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.ilMessageBoxIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMessageBoxIcons.ImageStream")));
            this.ilMessageBoxIcons.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // cbMessage
            // 
            this.cbMessage.Location = new System.Drawing.Point(60, 52);
            this.cbMessage.Name = "cbMessage";
            this.cbMessage.Size = new System.Drawing.Size(328, 16);
            this.cbMessage.TabIndex = 11;
            this.cbMessage.Text = "cbMessage";
            // 
            // MessageBoxOverrideSaveAsCancel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(398, 99);
            this.Controls.Add(this.cbMessage);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnMiddle);
            this.Controls.Add(this.pbIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxOverrideSaveAsCancel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBoxWithYesAllNoAll";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Stores the first choice of the active set, then closes the form.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            switch (mButtons)
            {
                case eMessageBoxButtons.OverrideSaveAsCancel:
                    PrDialogResult = eDialogResult.Override;
                    break;
                case eMessageBoxButtons.InstallNowLearnMoreLater:
                    PrDialogResult = eDialogResult.InstallNow;
                    break;
                case eMessageBoxButtons.RenameReplaceCancel:
                    PrDialogResult = eDialogResult.Rename;
                    break;
                case eMessageBoxButtons.ImportCreatNewCancel:
                    PrDialogResult = eDialogResult.Import;
                    break;
            }
            this.Close();
        }
        /// <summary>
        /// Stores the second choice of the active set, e.g. SaveAs for OverrideSaveAsCancel or
        /// LearnMore for InstallNowLearnMoreLater.
        /// </summary>
        private void btnMiddle_Click(object sender, EventArgs e)
        {
            switch (mButtons)
            {
                case eMessageBoxButtons.OverrideSaveAsCancel:
                    PrDialogResult = eDialogResult.SaveAs;
                    break;
                case eMessageBoxButtons.InstallNowLearnMoreLater:
                    PrDialogResult = eDialogResult.LearnMore;
                    break;
                case eMessageBoxButtons.RenameReplaceCancel:
                    PrDialogResult = eDialogResult.Replace;
                    break;
                case eMessageBoxButtons.ImportCreatNewCancel:
                    PrDialogResult = eDialogResult.CreatNew;
                    break;
            }
            this.Close();
        }
        /// <summary>
        /// Later for the install set and Cancel for the other three. These are the same values the
        /// constructors preset, so closing by the title-bar button reports the same as pressing
        /// this button.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            switch (mButtons)
            {
                case eMessageBoxButtons.OverrideSaveAsCancel:
                    PrDialogResult = eDialogResult.Cancel;
                    break;
                case eMessageBoxButtons.InstallNowLearnMoreLater:
                    PrDialogResult = eDialogResult.Later;
                    break;
                case eMessageBoxButtons.RenameReplaceCancel:
                    PrDialogResult = eDialogResult.Cancel;
                    break;
                case eMessageBoxButtons.ImportCreatNewCancel:
                    PrDialogResult = eDialogResult.Cancel;
                    break;
            }
            this.Close();
        }

        /// <summary>
        /// Each name lists the left, middle and right button meanings in order.
        /// </summary>
        public enum eMessageBoxButtons
        {
            OverrideSaveAsCancel,
            InstallNowLearnMoreLater,
            RenameReplaceCancel,
            ImportCreatNewCancel
        };

        /// <summary>
        /// The values double as indexes into ilMessageBoxIcons, so their order must match the
        /// images in the list.
        /// </summary>
        public enum eMessageBoxIcons
        {
            QUESTION = 0,
            INFORMATION,
            EXCLAMATION,
            ERROR
        };

        /// <summary>
        /// One result type shared by all four sets; Cancel is reused by three of them.
        /// </summary>
        public enum eDialogResult
        {
            Override,
            SaveAs,
            Cancel,
            InstallNow,
            LearnMore,
            Later,
            Rename,
            Replace,
            Import,
            CreatNew,
        };
    }
}
