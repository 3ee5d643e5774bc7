/*
 * Runs the application's tray icon from a hidden form. The icon has a localized context menu whose
 * items forward to GlobalFunctions, the main form and the options dialog. Single and double clicks
 * are told apart with two timers: a left click waits 500 ms before showing a large info popup,
 * while a double click or the Open item fires a 50 ms timer that cancels any pending click and
 * brings up the main form. Showing a hidden main form reloads its trip list, may show a trial nag
 * dialog and runs the automatic version update. Exit runs the main form's closing handlers before
 * the application quits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using Fenrofen.General;
using Fenrofen.BussinessLogic;
using Fenrofen.BussinessEntity;


namespace PellaNex.Classes
{
	/// <summary>
	/// Summary description for SystemTray.
	/// </summary>
    public class SystemTray : Form
	{
		private NotifyIcon notifyIcon1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem miPurchase;
		private System.Windows.Forms.MenuItem miCheckForUpdates;
		private System.Windows.Forms.MenuItem miOpen;
		private System.Windows.Forms.MenuItem miExit;
		/// <summary>
		/// Set once in the constructor; almost every handler reads or drives this form, so it must
		/// not be null.
		/// </summary>
		public frmMain _theMainForm ;
        private MenuItem miSendFeedback;
		/// <summary>
		/// True only while the options dialog is open modally, so another Options click during that
		/// time does nothing.
		/// </summary>
		private bool optionsFormOpen = false;
		private bool doubleClick = false;
		private ResourceManager rm;
        private MenuItem mitOptions;
        private MenuItem miUpdateContent;


        /// <summary>
        /// The popup last created by ShowSystemTrayDataBaloon; null until the first call, and
        /// replaced each time a new popup is built.
        /// </summary>
        INotifierPopupInfo popupInfo1;
        /// <summary>
        /// Holds back the single-click popup for 500 ms so that a double click can stop it first.
        /// </summary>
        private Timer tmrClick;
        private Timer tmrDoubleClick;
        private readonly int kLargePopupMoveTimeout = 1;
        /// <summary>
        /// Records whether the latest MouseUp was a left button; Click reads it so right clicks,
        /// which open the context menu, never start the popup timer.
        /// </summary>
        private bool isLastClickIsLeftClick = true;

		/// <summary>
		/// InitializeComponent must run first because it creates the menu items whose default texts
		/// are replaced here with localized strings.
		/// </summary>
		public SystemTray(frmMain mainForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			
            _theMainForm = mainForm;
            rm = GlobalFunctions.GetResourceFile();
			
            miExit.Text = rm.GetString("strMenuExit");
			miOpen.Text = rm.GetString("strMenuOpenWorlMateDesktopCompanion");

            // Trial users see a purchase caption and others a renewal caption; both lead to the
            // same miPurchase_Click handler.
            if (ManagerSubscriptionBL.IsInTrial())
            {
                miPurchase.Text = rm.GetString("strMenuPurchaseOnline");
            }
            else
            {
                miPurchase.Text = rm.GetString("strRenewOnline");
            }

            miSendFeedback.Text = rm.GetString("strMenuSendUsFeedback");
			miCheckForUpdates.Text = rm.GetString("strMenuCheckForUpdates");
            miUpdateContent.Text = rm.GetString("strMenuUpdateContent");

            mitOptions.Text = rm.GetString("strOptions");
            notifyIcon1.Text = rm.GetString("strNotifyIconToolTip");
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the NotifyIcon and both timers, so disposing it releases them along
			// with the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Menu items whose text is "-" appear as separators. The English texts are defaults that
		/// the constructor overwrites, and the Open item shares the double-click handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SystemTray));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.miUpdateContent = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.miSendFeedback = new System.Windows.Forms.MenuItem();
            this.miCheckForUpdates = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.miPurchase = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.mitOptions = new System.Windows.Forms.MenuItem();
            this.miOpen = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.tmrClick = new System.Windows.Forms.Timer(this.components);
            this.tmrDoubleClick = new System.Windows.Forms.Timer(this.components);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenu = this.contextMenu1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseUp);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miUpdateContent,
            this.menuItem2,
            this.miSendFeedback,
            this.miCheckForUpdates,
            this.menuItem3,
            this.miPurchase,
            this.menuItem8,
            this.mitOptions,
            this.miOpen,
            this.miExit});
            // 
            // miUpdateContent
            // 
            this.miUpdateContent.Index = 0;
            this.miUpdateContent.Text = "Update online content";
            this.miUpdateContent.Click += new System.EventHandler(this.miUpdateOnline_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // miSendFeedback
            // 
            this.miSendFeedback.Index = 2;
            this.miSendFeedback.Text = "Send us Feedback";
            this.miSendFeedback.Click += new System.EventHandler(this.miSendFeedback_Click);
            // 
            // miCheckForUpdates
            // 
            this.miCheckForUpdates.Index = 3;
            this.miCheckForUpdates.Text = "Check For Updates";
            this.miCheckForUpdates.Click += new System.EventHandler(this.miCheckForUpdates_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "-";
            // 
            // miPurchase
            // 
            this.miPurchase.Index = 5;
            this.miPurchase.Text = "Purchase online";
            this.miPurchase.Click += new System.EventHandler(this.miPurchase_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 6;
            this.menuItem8.Text = "-";
            // 
            // mitOptions
            // 
            this.mitOptions.Index = 7;
            this.mitOptions.Text = "Options ";
            this.mitOptions.Click += new System.EventHandler(this.mitOptions_Click);
            // 
            // miOpen
            // 
            this.miOpen.Index = 8;
            this.miOpen.Text = "Open WorlMate Desktop";
            this.miOpen.Click += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // miExit
            // 
            this.miExit.Index = 9;
            this.miExit.Text = "Exit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // tmrClick
            // 
            this.tmrClick.Interval = 500;
            this.tmrClick.Tick += new System.EventHandler(this.tmrClick_Tick);
            // 
            // tmrDoubleClick
            // 
            this.tmrDoubleClick.Interval = 50;
            this.tmrDoubleClick.Tick += new System.EventHandler(this.tmrDoubleClick_Tick);
            // 
            // SystemTray
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "SystemTray";
            this.Text = "SystemTray";

		}

		
		/// <summary>
		/// Defers the work to tmrDoubleClick so it runs after the current tray event is handled;
		/// that tick also stops tmrClick, cancelling the popup scheduled by the first click of the
		/// double click.
		/// </summary>
		private void notifyIcon1_DoubleClick(object sender, EventArgs e)
		{
            //to shortly release from event that initiated this one
            tmrDoubleClick.Start();

        }


        /// <summary>
        /// Sets PrIsExitFromTray and calls the main form's closing and closed handlers directly.
        /// The form closes, the icon hides and the application exits only if the flag is still true
        /// afterwards, so those handlers can clear it to keep the program running.
        /// </summary>
        private void miExit_Click(object sender, EventArgs e)
        {
            _theMainForm.PrIsExitFromTray = true;
            _theMainForm.frmMain_Closing(sender,new System.ComponentModel.CancelEventArgs());
            _theMainForm.frmMain_Closed(sender, e);
            if (_theMainForm.PrIsExitFromTray)
            {
                _theMainForm.Close();
                HideTrayIcon();
                System.Windows.Forms.Application.Exit();			                
            }
        }

		public void HideTrayIcon()
		{
			notifyIcon1.Visible = false;
		}


		private void miCheckForUpdates_Click(object sender, EventArgs e)
		{
            GlobalFunctions.CheckForUpdates(_theMainForm);
		}

		private void miPurchase_Click(object sender, EventArgs e)
		{
            GlobalFunctions.Purchase();
		}

		private void miSendFeedback_Click(object sender, EventArgs e)
		{
            GlobalFunctions.SendFeedback();
		}

		private void miRecomend_Click(object sender, EventArgs e)
		{
            GlobalFunctions.RecomendToAFriend();
		}

		private void miUpdateOnline_Click(object sender, EventArgs e)
		{

            // The menu item follows the enabled state of the main form's update button and does
            // nothing while that button is disabled.
            if (_theMainForm.PrIsWeatherUpdateButtonEnabled)
            {
                _theMainForm.pbUpdate_Click(sender, e);
            }
		}

        /// <summary>
        /// A tray click (inUserAction true) builds the large popup at opacity 0 with TimeOut 60;
        /// otherwise the small popup is built at opacity 0.85 with TimeOut 15. Nothing is shown
        /// while the subscription is expired or while the previous popup is still visible.
        /// </summary>
        public void ShowSystemTrayDataBaloon(bool inUserAction)
        {
            bool isVisible = false;

            if (ManagerSubscriptionBL.GetSubscriptionState() == PellaNex.General.ESubscriptionStatus.SubscriptionExpired)
            {
                return;
            }

            try
            {
                // On the first call popupInfo1 is null, so reading Visible throws and the empty
                // catch leaves isVisible false, which lets a popup be created.
                isVisible = ((Control)popupInfo1).Visible;
            }
            catch { }


            if (!isVisible)
            {
                if (inUserAction)
                {
                    popupInfo1 = new frmPopupInfoLarge();

                    popupInfo1.Interval = kLargePopupMoveTimeout;
                    popupInfo1.Opacity = 0.0;
                    popupInfo1.TimeOut = 60;
                }
                else
                {
                    popupInfo1 = new frmPopupInfoSmall();


                    popupInfo1.Interval = 1;
                    popupInfo1.Opacity = 0.85;
                    popupInfo1.TimeOut = 15;
                }

                popupInfo1.mMainForm = _theMainForm;

                popupInfo1.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                // With a manual start position, the popup's top-left corner sits at the
                // bottom-right corner of the primary screen's working area, and the popup stays
                // invisible until ShowInfo runs.
                popupInfo1.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                ((Control)popupInfo1).Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                popupInfo1.MaximizeBox = false;
                popupInfo1.MinimizeBox = false;
                ((Control)popupInfo1).Name = "NotifierPopupInfo1";
                popupInfo1.Pitch = 30;
                popupInfo1.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
                popupInfo1.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                ((Control)popupInfo1).Visible = false;
                popupInfo1.ShowInfo();
            }
        }

		private void mitOptions_Click(object sender, EventArgs e)
		{
			if(optionsFormOpen == false)
			{
               

                // Read before the dialog opens, so SetAutoUpdateAfterOptionsForm gets the setting
                // as it was before the user's changes.
                int onlineUpdates = GlobalEntity.PrOnlineUpdates;

                frmOptions2 fr = new frmOptions2();
                optionsFormOpen = true;

                fr.ShowDialog();
                fr.Dispose();
                optionsFormOpen = false;

                //after form close - change automatic updats accordingly
                GlobalFunctions.SetAutoUpdateAfterOptionsForm(_theMainForm, onlineUpdates);


                // When the taskbar option is off, the main window is opened through the deferred
                // double-click path and the tray icon is hidden.
                if (GlobalEntity.PrIsTeskBarShow == false)
                {
                    notifyIcon1_DoubleClick(null, null);
                    HideTrayIcon();
                }
			}
		}

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            if (isLastClickIsLeftClick)
            {
                tmrClick.Start();
            }
        }

        private void notifyIcon1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isLastClickIsLeftClick = true;
                return;
            }
            isLastClickIsLeftClick = false;
        }

        /// <summary>
        /// Stopped first so that each click asks for the popup only once; reaching this tick means
        /// no double click stopped the timer within 500 ms.
        /// </summary>
        private void tmrClick_Tick(object sender, EventArgs e)
        {
            tmrClick.Stop();
            ShowSystemTrayDataBaloon(true);
        }

        private void notifyIcon1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tmrDoubleClick_Tick(object sender, EventArgs e)
        {
            tmrDoubleClick.Stop();
            tmrClick.Stop();
            
            // Brings the process's main window to the foreground before deciding whether to show
            // or restore it.
            Process p = Process.GetCurrentProcess();
            IntPtr mHwnd = p.MainWindowHandle;
            frmMain.SetForegroundWindow(mHwnd);

            if (_theMainForm.Visible == false)
            {
                if (GlobalEntity.PrIsMaximized)
                {
                    _theMainForm.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    _theMainForm.WindowState = FormWindowState.Normal;
                }

                
                _theMainForm.Show();

                // Reset to -1 before PopulateListTrips; any value above -1 afterwards is used as
                // the index of the list item to select, with mLoad set first.
                _theMainForm._LastOpenedTrip = -1;

                ManagerItineraryBL theBL = new ManagerItineraryBL();
                _theMainForm.Trips = theBL.GetTrips();
                _theMainForm.Trips.Sort(new ItineraryNameComparer());
                
                
                _theMainForm.PopulateListTrips();

                if (_theMainForm._LastOpenedTrip > -1)
                {
                    _theMainForm.mLoad = true;
                    _theMainForm.listTrips.Items[_theMainForm._LastOpenedTrip].Selected = true;
                }

                if (ManagerSubscriptionBL.IsInTrial())
                {
                    try
                    {

                        // Only dates are compared. With a start ten days ago and 30 allowed days,
                        // the limit falls twenty days ahead, so mode 0 is shown; once today is
                        // past the limit, mode 1 is shown and Cancel exits through miExit_Click.
                        if (GlobalEntity.PrApplicationStartDate.AddDays(GlobalEntity.PrHowMuchDaysAppCanWork).Date >= DateTime.Now.Date)
                        {
                            frmNag nag = new frmNag(0, this._theMainForm);
                            nag.ShowDialog();
                            nag.Dispose();
                        }
                        else
                        {
                            frmNag nag = new frmNag(1, this._theMainForm);
                            // Past the trial, closing the landing page ends the program, as at start.
                            DialogResult answer = nag.ShowDialog();
                            nag.Dispose();
                            if (answer == DialogResult.Cancel)
                            {
                                miExit_Click(sender, e);
                                return;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Runs after the nag even when the nag threw, because the catch above swallows
                    // every exception.
                    _theMainForm.RefreshAllPanels();
                }

                // Runs on each showing of a hidden main form, after the trips reload and any nag.
                ManagerBL BL = new ManagerBL();
                BL.RunAutoVersionUpdate(_theMainForm);
            }
            else
            {
                // If the form is already visible, only a minimized window is restored, to
                // maximized or normal according to PrIsMaximized.
                if (_theMainForm.WindowState == FormWindowState.Minimized)
                {
                    if (GlobalEntity.PrIsMaximized)
                    {
                        _theMainForm.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        _theMainForm.WindowState = FormWindowState.Normal;
                    }
                }
            }
        }

    
    }
}
