/*
 * Downloads a file from a URL given on the command line to a local executable, then runs it,
 * showing progress in a fixed window. Main needs exactly three arguments: the source URL, a name
 * used to build the local file name, and the folder it goes in. The first time the window is
 * activated or shown, a background thread runs GetInstallationFile. That thread streams the
 * response in 256-byte reads and passes every control update to the window's thread through
 * Invoke. When the stream ends, the thread starts the downloaded program and closes the window;
 * Cancel calls Abort on the thread and closes the window.
 */
namespace TestingWebDownlod
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Net;
	using System.IO;
	using System.Diagnostics;
	using System.Globalization;
	using System.Threading; 
	using Microsoft.Win32;
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private const string DOWNLOADING_TEXT = "Downloading Upgrades ";
		private System.Windows.Forms.ProgressBar progressBar1;
		protected System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.PictureBox pbLogo;
		private Thread _threadDownload;
		string _path = "";
		string _ProductName="";
		string _ExeFileName="";
		string _UpgraderPath = "";
		/// <summary>
		/// Both Activated and Shown call Form1_Activated, and Activated can fire again whenever the
		/// window regains focus, so this flag makes the download thread start only once.
		/// </summary>
		bool _FirstTime = true;
		/// <summary>
		/// Taken from the response's Content-Length; it sets the progress bar maximum and the total
		/// shown in the progress text.
		/// </summary>
		long _length = 0;
		
		private System.ComponentModel.Container components = null;

		public Form1(string[] args)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_path = args[0];
			_ProductName = args[1];
			_UpgraderPath = args[2];
			// For example, args[1] "Foo" and args[2] "C:\Up" give "C:\Up\FooUPGRADER.exe".
			_ExeFileName = _UpgraderPath + "\\" + args[1] +"UPGRADER.exe";
			progressBar1.Visible = true;
			progressBar1.Minimum = 1;
			progressBar1.Value = 1;
			// A step of 256 matches the read buffer size, so each PerformStep advances the bar by
			// one full read.
			progressBar1.Step = 256;
			lblHeader.Text  = DOWNLOADING_TEXT;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblProgress = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(16, 324);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(488, 23);
			this.progressBar1.TabIndex = 0;
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(112)), ((System.Byte)(127)));
			this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
			this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblHeader.Location = new System.Drawing.Point(16, 272);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(488, 24);
			this.lblHeader.TabIndex = 94;
			this.lblHeader.Text = "Downloading";
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblProgress
			// 
			this.lblProgress.Location = new System.Drawing.Point(24, 352);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(392, 23);
			this.lblProgress.TabIndex = 95;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(416, 352);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 96;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// pbLogo
			// 
			this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
			this.pbLogo.Location = new System.Drawing.Point(0, 0);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(520, 240);
			this.pbLogo.TabIndex = 97;
			this.pbLogo.TabStop = false;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(209)), ((System.Byte)(215)));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(518, 391);
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Melterex Desktop  Companion - Auto Upgrade";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Activated += new System.EventHandler(this.Form1_Activated);
			// Mono raises Activated only under a window manager that reports the active window.
			this.Shown += new System.EventHandler(this.Form1_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		static void Main(string[] args) 
		{
			// With any other argument count, the program ends without showing a window.
			if(args.Length != 3)
			{
				return;
			}
			Application.Run(new Form1(args));
		}
		
		#region Downloading
		public void GetInstallationFile()
		{
			string _WebFileName = _path;
			string _InstallationFileName = _ExeFileName;
			HttpWebResponse _webResponse = null;
			HttpWebRequest _webRequest = null;
			Stream _httpResponseStream = null;
			NumberFormatInfo numberFormatInfo = new CultureInfo("en-US", false).NumberFormat; 
			try
			{
				_webRequest =  (HttpWebRequest) HttpWebRequest.Create(_WebFileName); 
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message); //  no connection
				Application.Exit();
			}
			try
			{
				_webResponse = (HttpWebResponse) _webRequest.GetResponse(); 
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message); // no connection
				Application.Exit();	
			}
			try
			{
				_httpResponseStream=_webResponse.GetResponseStream();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message); // can't read response stream
				Application.Exit();
			}
			
			try
			{
				_length=_webResponse.ContentLength;
				// This runs on the download thread; the controls are set from the window's thread.
				Invoke(new MethodInvoker(delegate { progressBar1.Maximum = (int)_length; }));
				
				FileStream _localInstallationFile;
				FileInfo _fi = new FileInfo(_InstallationFileName);
				if (_fi.Exists)
				{
					_fi.Delete();
					Thread.Sleep(1);
					_localInstallationFile = new FileStream(_InstallationFileName,FileMode.Create);
				}
				else
					_localInstallationFile = new FileStream(_InstallationFileName,FileMode.Create);

				byte[] _byteBuffer = new byte[256];
				int _intBytesRead, _totalBytesRead = 0;
				// The first read is written before the loop starts. The loop runs while the last
				// read returned bytes, and the final read returns zero, which writes nothing and
				// ends the loop.
				_intBytesRead = _httpResponseStream.Read(_byteBuffer,0,256);
				_localInstallationFile.Write(_byteBuffer,0,_intBytesRead);
				_totalBytesRead += _intBytesRead;
				
				while (_intBytesRead > 0)
				{
					Invoke(new MethodInvoker(delegate { progressBar1.PerformStep(); lblHeader.Refresh(); }));

					_byteBuffer = new byte[256];
					_intBytesRead = _httpResponseStream.Read(_byteBuffer,0,256);
					_totalBytesRead += _intBytesRead;
					_localInstallationFile.Write(_byteBuffer,0,_intBytesRead);

					// Formats the count with "N" in en-US, giving for example 12345 as
					// "12,345.00", then cuts at the dot to leave "12,345".
					string currentbytes = _totalBytesRead.ToString("N", numberFormatInfo);
					int index = currentbytes.IndexOf(".",0);
					currentbytes = currentbytes.Substring(0,index);

					string totalbytes = _length.ToString("N", numberFormatInfo);
					index = totalbytes.IndexOf(".",0);
					totalbytes = totalbytes.Substring(0,index);
					Invoke(new MethodInvoker(delegate { lblProgress.Text = "Downloaded " + currentbytes + " bytes out of " + totalbytes; lblProgress.Refresh(); }));

				}
				// The local file is closed before Process.Start runs it, so the new process is
				// started on a file that is no longer open for writing.
				_webResponse.Close();
				_localInstallationFile.Close();
				Thread.Sleep(2);
				Process.Start(_ExeFileName);
				// Close must run on the window's thread; closing the main form ends
				// Application.Run and so the program.
				Invoke(new MethodInvoker(Close));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			
		}
		#endregion
		
		private void Form1_Load(object sender, System.EventArgs e)
		{

		}

		private void Form1_Activated(object sender, System.EventArgs e)
		{
			if (_FirstTime)
			{
				_FirstTime = false;
				this.Refresh();
				lblHeader.Refresh();
				try
				{									
					this._threadDownload = new Thread(new ThreadStart(GetInstallationFile));		
					// As a background thread it does not keep the process alive after the window
					// closes.
					this._threadDownload.IsBackground = true;
					this._threadDownload.Start();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					this.Close();
				}
			}			
		}
		/// <summary>
		/// Reads InstallLocation from an uninstall key under HKEY_LOCAL_MACHINE, returning an empty
		/// string when the key or the value is absent.
		/// </summary>
		private string GetWMDCExePathFromRegistry()
		{
			string Result = "";
			RegistryKey hKLM = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);

			RegistryKey hkeyNetworkService = hKLM.OpenSubKey(
				"\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{699F3FC6-250B-41EE-A58B-462652572851}");

			if(hkeyNetworkService == null)
				return Result;
			string ValueName = "InstallLocation";
			if(hkeyNetworkService.GetValue(ValueName) == null)
				return Result;
			return Convert.ToString(hkeyNetworkService.GetValue(ValueName));
		}
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			// Stops the download thread first, so it makes no further Invoke calls on a window
			// that is closing.
			this._threadDownload.Abort();
			this.Close();
		}
	}
}
