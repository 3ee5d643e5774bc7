/*
 * Shows the subscription and evaluation choices in a fixed-size dialog. The constructor fills the
 * labels from a resource file and from ManagerSubscriptionBL, and Load then enables Extend and
 * Evaluate from its checks. Subscribe, Evaluate and Extend set DialogResult to OK, which closes
 * the form when it is shown modally. The two links hand off to ManagerSubscriptionBL, and
 * Activated reads a flag on the main form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
namespace PellaNex
{
	public class frmNag : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.LinkLabel linkBuyNow;
		private System.Windows.Forms.LinkLabel linkMoreInfo;
        private System.Windows.Forms.Button btnEvaluate;
        /// <summary>
        /// Set from the constructor's int by a plain cast, which C# allows for any int value, even
        /// one with no named member.
        /// </summary>
        private General.ESubscriptionStatus TrialStatus;
        private ManagerBL managerBL;
        private System.Resources.ResourceManager rm;
        private System.Windows.Forms.Button btnSubscribe;
        /// <summary>
        /// Main form passed in by the caller; Activated reads and resets its hide flag.
        /// </summary>
        private frmMain mfrmMain;
        private System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.Label lblMessage4;
        private System.Windows.Forms.Button btnExtend;
        private System.Windows.Forms.Label lblMessage3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmNag(int TrialStatus,frmMain inMain)
		{
            mfrmMain = inMain;

			// Must run before the Text assignments below, because the controls are created here
			// and would be null before it.
			InitializeComponent();
            managerBL = new ManagerBL();
            this.TrialStatus = (General.ESubscriptionStatus)TrialStatus;
            ManagerSubscriptionBL.CanEvaluate();
            rm = GlobalFunctions.GetResourceFile();
            this.Text = rm.GetString("strWorldMateDesktopCompanion");
            btnSubscribe.Text = rm.GetString("strbtnSubscribe");
            btnEvaluate.Text = rm.GetString("strbtnEvaluate");
            btnExtend.Text = rm.GetString("strbtnExtend");
            linkMoreInfo.Text = rm.GetString("strlinkMoreInfo");

            lblMessage1.Text = rm.GetString("strlblWelcomeToWorldMate");
            // Messages two to four come from ManagerSubscriptionBL rather than the resource file,
            // replacing the designer placeholders.
            lblMessage2.Text = ManagerSubscriptionBL.GetLandingFormMessage2();
            lblMessage3.Text = ManagerSubscriptionBL.GetLandingFormMessage3();
            lblMessage4.Text = ManagerSubscriptionBL.GetLandingFormMessage4();
            linkBuyNow.Text = rm.GetString("strbtnPurchaseNow");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmNag));
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.linkBuyNow = new System.Windows.Forms.LinkLabel();
            this.linkMoreInfo = new System.Windows.Forms.LinkLabel();
            this.btnEvaluate = new System.Windows.Forms.Button();
            this.btnSubscribe = new System.Windows.Forms.Button();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.lblMessage3 = new System.Windows.Forms.Label();
            this.lblMessage4 = new System.Windows.Forms.Label();
            this.btnExtend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(0, 0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(544, 148);
            this.pbLogo.TabIndex = 3;
            this.pbLogo.TabStop = false;
            // 
            // lblMessage1
            // 
            this.lblMessage1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblMessage1.Location = new System.Drawing.Point(12, 156);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(516, 24);
            this.lblMessage1.TabIndex = 0;
            this.lblMessage1.Text = "Message A1";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkBuyNow
            // 
            this.linkBuyNow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkBuyNow.Location = new System.Drawing.Point(12, 340);
            this.linkBuyNow.Name = "linkBuyNow";
            this.linkBuyNow.Size = new System.Drawing.Size(156, 20);
            this.linkBuyNow.TabIndex = 4;
            this.linkBuyNow.TabStop = true;
            this.linkBuyNow.Text = "Buy Now!";
            this.linkBuyNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBuyNow_LinkClicked);
            // 
            // linkMoreInfo
            // 
            this.linkMoreInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkMoreInfo.Location = new System.Drawing.Point(384, 340);
            this.linkMoreInfo.Name = "linkMoreInfo";
            this.linkMoreInfo.Size = new System.Drawing.Size(148, 20);
            this.linkMoreInfo.TabIndex = 5;
            this.linkMoreInfo.TabStop = true;
            this.linkMoreInfo.Text = "More Information";
            this.linkMoreInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkMoreInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMoreInfo_LinkClicked);
            // 
            // btnEvaluate
            // 
            this.btnEvaluate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.btnEvaluate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnEvaluate.ForeColor = System.Drawing.Color.White;
            this.btnEvaluate.Location = new System.Drawing.Point(200, 308);
            this.btnEvaluate.Name = "btnEvaluate";
            this.btnEvaluate.Size = new System.Drawing.Size(132, 23);
            this.btnEvaluate.TabIndex = 2;
            this.btnEvaluate.Text = "Evaluate ";
            this.btnEvaluate.Click += new System.EventHandler(this.btnEvaluate_Click);
            // 
            // btnSubscribe
            // 
            this.btnSubscribe.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(187)), ((System.Byte)(83)), ((System.Byte)(83)));
            this.btnSubscribe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.btnSubscribe.ForeColor = System.Drawing.Color.White;
            this.btnSubscribe.Location = new System.Drawing.Point(48, 308);
            this.btnSubscribe.Name = "btnSubscribe";
            this.btnSubscribe.Size = new System.Drawing.Size(132, 23);
            this.btnSubscribe.TabIndex = 1;
            this.btnSubscribe.Text = "Subscribe";
            this.btnSubscribe.Click += new System.EventHandler(this.btnSubscribe_Click);
            // 
            // lblMessage2
            // 
            this.lblMessage2.Location = new System.Drawing.Point(12, 184);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(516, 20);
            this.lblMessage2.TabIndex = 6;
            this.lblMessage2.Text = "Message A2";
            // 
            // lblMessage3
            // 
            this.lblMessage3.Location = new System.Drawing.Point(12, 208);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(516, 32);
            this.lblMessage3.TabIndex = 7;
            this.lblMessage3.Text = "Message A3";
            // 
            // lblMessage4
            // 
            this.lblMessage4.Location = new System.Drawing.Point(12, 244);
            this.lblMessage4.Name = "lblMessage4";
            this.lblMessage4.Size = new System.Drawing.Size(516, 48);
            this.lblMessage4.TabIndex = 8;
            this.lblMessage4.Text = "Message A4";
            // 
            // btnExtend
            // 
            this.btnExtend.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(127)), ((System.Byte)(168)));
            this.btnExtend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnExtend.ForeColor = System.Drawing.Color.White;
            this.btnExtend.Location = new System.Drawing.Point(356, 308);
            this.btnExtend.Name = "btnExtend";
            this.btnExtend.Size = new System.Drawing.Size(132, 23);
            this.btnExtend.TabIndex = 3;
            this.btnExtend.Text = "Extend";
            this.btnExtend.Click += new System.EventHandler(this.btnExtend_Click);
            // 
            // frmNag
            // 
            this.AcceptButton = this.btnSubscribe;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(219)), ((System.Byte)(230)));
            this.ClientSize = new System.Drawing.Size(542, 367);
            this.Controls.Add(this.btnExtend);
            this.Controls.Add(this.lblMessage4);
            this.Controls.Add(this.lblMessage3);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.btnEvaluate);
            this.Controls.Add(this.btnSubscribe);
            this.Controls.Add(this.linkMoreInfo);
            this.Controls.Add(this.linkBuyNow);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.pbLogo);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNag";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WorldMate Desktop Companion";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmNag_KeyPress);
            this.Load += new System.EventHandler(this.frmNag_Load);
            this.Activated += new System.EventHandler(this.frmNag_Activated);
            this.ResumeLayout(false);

        }
		#endregion

		private void btnSubscribe_Click(object sender, System.EventArgs e)
		{
            // Any exception from activation is caught and ignored, so the dialog stays open as on
            // a false result.
            try
            {
                // Only an activation closes the page, with OK; on failure it stays open.
                if (ManagerSubscriptionBL.ActivateProductFromSubscriptionManagement())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
            }
		}

		/// <summary>
		/// Sets OK with no check of its own; Load disables this button when CanEvaluate returns
		/// false.
		/// </summary>
		private void btnEvaluate_Click(object sender, System.EventArgs e)
		{
            try
            {
             this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
            }
		}

        private void frmNag_Load(object sender, System.EventArgs e)
        {
            // Checked once when the form loads, so the enabled state is not refreshed while the
            // dialog stays open.
            btnExtend.Enabled = ManagerSubscriptionBL.CanExtendEvaluation();
            btnEvaluate.Enabled = ManagerSubscriptionBL.CanEvaluate();
            // Makes Enter trigger Subscribe, as the designer already sets.
            this.AcceptButton = btnSubscribe;            
        }

		/// <summary>
		/// Closes the main form first, then ends the whole application.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            mfrmMain.Close();
            Application.Exit();
		}
		
		private void linkMoreInfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            ManagerSubscriptionBL.MoreInfo();
		}

		private void linkBuyNow_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            ManagerSubscriptionBL.PurchaseNow();
		}
		
		private void frmNag_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // Enter arrives as '\r'; the handler is called with nulls, which it does not read.
            if ((e.KeyChar == '\r') && (btnSubscribe.Visible))
            {
                btnSubscribe_Click(null, null);
            }
        }

        private void btnExtend_Click(object sender, EventArgs e)
        {
            // On a false result the dialog stays open so the user can pick another option.
            if (ManagerSubscriptionBL.ExtendEvaluation())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void frmNag_Activated(object sender, EventArgs e)
        {
            // The flag is used once: the dialog hides and the flag is cleared, so later
            // activations show it normally.
            if (mfrmMain.bHideSubscriptionForm)
            {
                this.Hide();
                mfrmMain.bHideSubscriptionForm = false;
            }
        }
    }
}
