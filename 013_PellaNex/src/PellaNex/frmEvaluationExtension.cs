/*
 * Collects the e-mail user name and password for a one-time trial extension and passes them to
 * ManagerSubscriptionBL. The constructor fills every caption from the resource file and pre-fills
 * the user name. btnOK_Click checks both fields locally, calls OnlineActivationExtend, then
 * re-reads the subscription state to decide whether to close. Cancel closes through the designer's
 * DialogResult and CancelButton, without any call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
using PellaNex.General;

namespace PellaNex
{
	/// <summary>
	/// Asks for the user name (an e-mail address) and password of the free account that extends
	/// the trial once, and sends the extension request. The dialog closes with OK only when the
	/// server accepted it, i.e. the state has become the extended trial; offline or refused, it
	/// stays open and Cancel leaves the trial as it was.
	/// </summary>
	public class frmEvaluationExtension : System.Windows.Forms.Form
	{
		/// <summary>
		/// Field initialisers run before the constructor body, so the resources are ready for the
		/// caption assignments there.
		/// </summary>
		private System.Resources.ResourceManager rm = GlobalFunctions.GetResourceFile();

		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmEvaluationExtension()
		{
			InitializeComponent();
			Text = rm.GetString("strWorldMateDesktopCompanion");
			lblMessage.Text = rm.GetString("strSubscriptionA3") + " " + rm.GetString("strSubscriptionB2_1");
			lblUserName.Text = rm.GetString("strlblUserName");
			lblPassword.Text = rm.GetString("strlblPassword");
			btnOK.Text = rm.GetString("strbtnExtend");
			btnCancel.Text = rm.GetString("strbtnCancel");
			// Only the user name is pre-filled; the password box starts empty each time the dialog
			// opens.
			txtUserName.Text = ManagerSubscriptionBL.GetUsername();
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
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(8, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(328, 32);
			this.lblMessage.TabIndex = 0;
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(8, 50);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(96, 16);
			this.lblUserName.TabIndex = 1;
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(112, 48);
			this.txtUserName.MaxLength = 255;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(224, 21);
			this.txtUserName.TabIndex = 2;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(8, 78);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(96, 16);
			this.lblPassword.TabIndex = 3;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(112, 76);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(224, 21);
			this.txtPassword.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(168, 112);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(256, 112);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 6;
			// 
			// frmEvaluationExtension
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 144);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEvaluationExtension";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A local check fails before any network call: it warns and returns with the dialog
			// still open and nothing sent.
			if (!ManagerSubscriptionBL.ChkValidEmail(txtUserName.Text) || !ManagerSubscriptionBL.ChkValidPassword(txtPassword.Text))
			{
				MessageBox.Show(rm.GetString("strmbInvalidUserNameOrPassword"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// OnlineActivationExtend also answers true when the reply is the failed-connection
			// message, without extending; only the extended state counts as success.
			if (ManagerSubscriptionBL.OnlineActivationExtend(txtUserName.Text, txtPassword.Text))
			{
				// Success is judged by the state after the call, not by its return value alone.
				if (ManagerSubscriptionBL.GetSubscriptionState() == ESubscriptionStatus.InExtendedTrialPeriod)
				{
					DialogResult = DialogResult.OK;
					return;
				}
				// Reached when the call returned true but the state is not the extended trial;
				// when it returns false nothing is shown here and the dialog stays open.
				MessageBox.Show(rm.GetString("strConnectionToInternetFailed"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
