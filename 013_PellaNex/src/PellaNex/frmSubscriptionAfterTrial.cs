/*
 * Asks for the account name, password and activation code, with the stored name and password
 * filled in beforehand. OK checks all three fields locally and only then sends an online
 * activation request that includes the device ID. Only a reply with a working connection and a
 * legal user stores the three values, ends the trial and closes the dialog with OK. Any other
 * outcome shows a message and leaves the dialog open. Cancel closes it through the button's
 * DialogResult, storing nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
using PellaNex.General;
using Protocol.BussinessEntity;

namespace PellaNex
{
	/// <summary>
	/// Asks for the user name, password and activation code of a subscription and sends the
	/// activation request. Only a reply of an active subscription stores the account and code and
	/// makes the state SubscriptionActive, closing the dialog with OK; offline or refused, nothing
	/// is stored and the dialog stays open, so Cancel leaves the program not activated.
	/// </summary>
	public class frmSubscriptionAfterTrial : System.Windows.Forms.Form
	{
		/// <summary>
		/// Field initializers run before the constructor body, so rm is ready for the GetString
		/// calls there.
		/// </summary>
		private System.Resources.ResourceManager rm = GlobalFunctions.GetResourceFile();

		private System.Windows.Forms.Label lblMessage1;
		private System.Windows.Forms.Label lblMessage2;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblActivationCode;
		private System.Windows.Forms.TextBox txtActivationCode;
		private System.Windows.Forms.LinkLabel linkBuyNow;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmSubscriptionAfterTrial()
		{
			InitializeComponent();
			Text = rm.GetString("strWorldMateDesktopCompanion");
			lblMessage1.Text = ManagerSubscriptionBL.GetSubscriptionFormMessage1();
			lblMessage2.Text = ManagerSubscriptionBL.GetSubscriptionFormMessage2();
			lblUserName.Text = rm.GetString("strlblUserName");
			lblPassword.Text = rm.GetString("strlblPassword");
			lblActivationCode.Text = rm.GetString("strlblActivationCode");
			linkBuyNow.Text = rm.GetString("strbtnPurchaseNow");
			btnOK.Text = rm.GetString("strbtnSubscribe");
			btnCancel.Text = rm.GetString("strbtnCancel");
			txtUserName.Text = ManagerSubscriptionBL.GetUsername();
			txtPassword.Text = ManagerSubscriptionBL.GetPassword();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblMessage1 = new System.Windows.Forms.Label();
			this.lblMessage2 = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblActivationCode = new System.Windows.Forms.Label();
			this.txtActivationCode = new System.Windows.Forms.TextBox();
			this.linkBuyNow = new System.Windows.Forms.LinkLabel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage1
			// 
			this.lblMessage1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblMessage1.Location = new System.Drawing.Point(8, 8);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(328, 32);
			this.lblMessage1.TabIndex = 0;
			// 
			// lblMessage2
			// 
			this.lblMessage2.Location = new System.Drawing.Point(8, 42);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(328, 20);
			this.lblMessage2.TabIndex = 1;
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(8, 72);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(96, 16);
			this.lblUserName.TabIndex = 2;
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(112, 70);
			this.txtUserName.MaxLength = 255;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(224, 21);
			this.txtUserName.TabIndex = 3;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(8, 100);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(96, 16);
			this.lblPassword.TabIndex = 4;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(112, 98);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(224, 21);
			this.txtPassword.TabIndex = 5;
			// 
			// lblActivationCode
			// 
			this.lblActivationCode.Location = new System.Drawing.Point(8, 128);
			this.lblActivationCode.Name = "lblActivationCode";
			this.lblActivationCode.Size = new System.Drawing.Size(96, 16);
			this.lblActivationCode.TabIndex = 6;
			// 
			// txtActivationCode
			// 
			this.txtActivationCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtActivationCode.Location = new System.Drawing.Point(112, 126);
			this.txtActivationCode.MaxLength = 11;
			this.txtActivationCode.Name = "txtActivationCode";
			this.txtActivationCode.Size = new System.Drawing.Size(224, 21);
			this.txtActivationCode.TabIndex = 7;
			// 
			// linkBuyNow
			// 
			this.linkBuyNow.Location = new System.Drawing.Point(8, 166);
			this.linkBuyNow.Name = "linkBuyNow";
			this.linkBuyNow.Size = new System.Drawing.Size(150, 20);
			this.linkBuyNow.TabIndex = 10;
			this.linkBuyNow.TabStop = true;
			this.linkBuyNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBuyNow_LinkClicked);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(168, 162);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(256, 162);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 9;
			// 
			// frmSubscriptionAfterTrial
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 194);
			this.Controls.Add(this.lblMessage1);
			this.Controls.Add(this.lblMessage2);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblActivationCode);
			this.Controls.Add(this.txtActivationCode);
			this.Controls.Add(this.linkBuyNow);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSubscriptionAfterTrial";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string user = txtUserName.Text, password = txtPassword.Text, code = txtActivationCode.Text;
			// Name and password are checked before the code, so each click shows at most one
			// warning, and nothing is sent until all three fields pass.
			if (!ManagerSubscriptionBL.ChkValidEmail(user) || !ManagerSubscriptionBL.ChkValidPassword(password))
			{
				MessageBox.Show(rm.GetString("strmbInvalidUserNameOrPassword"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!ManagerSubscriptionBL.IsSubscriptionCodeValid(code))
			{
				MessageBox.Show(rm.GetString("strmbInvalidActivationCode"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			ManagerBL manager = new ManagerBL();
			OnlineActivationResponse response = new OnlineActivationResponse();
			// The built request string is sent, and the reply text is parsed into response before
			// either check below reads it.
			response.Parse(manager.SendOnlineActivationString(manager.BuildOnlineActivationRequest(user, password, code, GlobalEntity.PrDeviceID, false)));
			// A failed connection makes the condition false before IsUserLegal decides anything.
			if (response.IsConnectionOK() && response.IsUserLegal())
			{
				ManagerSubscriptionBL.SetUsername(user);
				ManagerSubscriptionBL.SetPassword(password);
				ManagerSubscriptionBL.SetActivationCode(code);
				ManagerSubscriptionBL.SetSubscriptionState(ESubscriptionStatus.SubscriptionActive);
				GlobalEntity.PrIsInTrial = false;
				// Setting DialogResult on this modal form closes it; the stored values are written
				// first, so the caller sees them once ShowDialog returns.
				DialogResult = DialogResult.OK;
				return;
			}
			// With a connection, the server's error text is shown; without one, the
			// connection-failed string. An empty text falls back to strActivationFailed.
			string error = response.IsConnectionOK() ? response.GetSamError() : rm.GetString("strConnectionToInternetFailed");
			MessageBox.Show(error != "" ? error : rm.GetString("strActivationFailed"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void linkBuyNow_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ManagerSubscriptionBL.PurchaseNow();
		}
	}
}
