/*
 * The main window of a Windows Forms application; this part of the class holds its controls, the
 * Win32 interop for talking to another running copy of itself, and the window-message handling for
 * that. A second process can use EnumWindows with EnumWindowsProc to find and restore the main
 * window of a given process, whose handle lands in the static _otherHwnd. Send then passes a file
 * path to that window through WM_COPYDATA. WndProc on the receiving side opens the path as an
 * expense file or an itinerary and switches tabs. It also treats WM_USER as a toggle that either
 * closes the splash or saves, shows the splash modally and reloads the trip and expense lists.
 * WM_TERMINATE runs the terminate timer's handler directly.
 */
#region USINGS
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Xml.Schema;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Resources;
// our assembly
using Fenrofen.General;
using Fenrofen;
using Fenrofen.DAL;
using Fenrofen.BussinessLogic;


using System.Security.Principal;


#endregion
namespace PellaNex
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region PRIVATE CONSTS
		/// <summary>
		/// The witdh of the left panel
		/// </summary>
		private const int pnlLeftWidth = 224;
		/// <summary>
		/// The Height of Trips panel
		/// </summary>
		private const int pnlLeftHeight = 418;
		/// <summary>
		/// ShowWindowAsync posts the show command to the target window's thread and returns without
		/// waiting, so a window in another process can be restored without blocking on it.
		/// </summary>
		[DllImport("user32.dll")]
	    private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
	    /// <summary>
	    /// Brings the given window to the foreground; EnumWindowsProc calls it right after
	    /// restoring a matched window.
	    /// </summary>
	    [DllImport("user32.dll")]
	    public static extern bool SetForegroundWindow(IntPtr hWnd);
	    //Signature: BOOL EnumWindows(WNDENUMPROC lpEnumFunc, LPARAM lParam);
	    [DllImport("user32.dll")]
	    private static extern bool EnumWindows(EnumWindowsProcDel lpEnumFunc, int lParam);
	    //Signature: DWORD GetWindowThreadProcessId(HWND hWnd, LPDWORD lpdwProcessId);
	    [DllImport("user32.dll")]
	    private static extern int GetWindowThreadProcessId(IntPtr hWnd, ref int lpdwProcessId);
	    //Signature: int GetWindowText(HWND hWnd, LPTSTR lpString, int nMaxCount);
	    [DllImport("user32.dll")]
	    private static extern int GetWindowText(IntPtr hWnd,
	    System.Text.StringBuilder lpString, int nMaxCount);
	    //Signature: BOOL IsIconic(HWND hWnd);
	    [DllImport("user32.dll")]
	    private static extern bool IsIconic(IntPtr hWnd);
	    //Signature: BOOL IsWindowVisible(HWND hWnd)
	    [DllImport("user32.dll")]
	    private static extern bool IsWindowVisible(IntPtr hWnd);
	    /// <summary>
	    /// lParam is declared as a ref COPYDATASTRUCT so the struct is marshalled and its address
	    /// passed. SendMessage does not return until the receiving window procedure has handled the
	    /// message, which is what lets Send free the data buffer immediately afterwards.
	    /// </summary>
	    [DllImport("user32", CharSet = CharSet.Auto)]
	    private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, ref COPYDATASTRUCT lParam);
	    /// <summary>
	    /// Unlike SendMessage, PostMessage only queues the message and returns at once, without
	    /// waiting for the receiver.
	    /// </summary>
	    [DllImport("user32.dll")]
	    public static extern bool PostMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
	    /// <summary>
	    /// Creates a manual-reset event that starts nonsignaled. When another process already
	    /// created an event with the same name, the existing one is opened instead, so both sides
	    /// share it by name.
	    /// </summary>
	    [DllImport("kernel32.dll")]
	    private static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);
	    /// <summary>
	    /// Signals the event; because it is manual-reset it stays signaled, releasing every waiter,
	    /// until something resets it.
	    /// </summary>
	    [DllImport("kernel32.dll")]
	    private static extern bool SetEvent(IntPtr hEvent);
		/// <summary>
		/// ShowWindow command values from the Win32 API; of these, the shown code passes only
		/// SW_SHOWNORMAL.
		/// </summary>
		private const int SW_SHOWNORMAL = 1;
		private const int SW_HIDE = 0;
		private const int SW_SHOWMINIMIZED = 2;
		private const int SW_SHOWMAXIMIZED = 3;
		private const int SW_SHOWNOACTIVATE = 4;
		private const int SW_RESTORE = 9;
		private const int SW_SHOWDEFAULT = 10;
		/// <summary>
		/// WM_COPYDATA hands a block of bytes to a window in another process; the system makes the
		/// data readable by the receiver only for the duration of the message.
		/// </summary>
		private const int WM_COPYDATA = 0x4A;
		/// <summary>
		/// Start of the application-private message range; WndProc uses this exact value for the
		/// splash toggle and reload described there.
		/// </summary>
		private const int WM_USER = 0x400;
		/// <summary>
		/// A private message id, used to request termination. It is not WM_USER + 1, which Mono's
		/// Windows Forms sends to every window as its own mouse-enter message.
		/// </summary>
		private const int WM_TERMINATE = 0x410;

		private const string _PlaceOfWeatherGifs = "PellaNex.Images.WeatherIcons.";

		/// <summary>
		/// Static so the static EnumWindowsProc callback can record a match; if several windows
		/// match, it ends up holding the last one enumerated.
		/// </summary>
		private static IntPtr _otherHwnd;

		private PellaNex.Classes.SystemTray _systemTray;
		#endregion
		// PARAMETERS
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.PictureBox pbWMLogoBottom;
		private System.Windows.Forms.ImageList ilItineraryItems;
		// -------------------------------------------
		// PARAMETERS
		private System.Windows.Forms.MenuItem miFile;
		private System.Windows.Forms.MenuItem miTools;
		private System.Windows.Forms.MenuItem miNew;
		private System.Windows.Forms.MenuItem miItineraryItem;
		private System.Windows.Forms.MenuItem miSave;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miHelp;
		private System.Windows.Forms.MenuItem miContents;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem miActivateProduct;
		private System.Windows.Forms.MenuItem miPurchaseOnline;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem miCheckForUpdates;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem miAboutWorldMateDesktop;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.ContextMenu cmAddItems;

		private System.Windows.Forms.MenuItem miNewItemFlight;
		private System.Windows.Forms.MenuItem miNewItemHotel;
		private System.Windows.Forms.MenuItem miNewItemCar;
		private System.Windows.Forms.MenuItem miNewItemMeeting;
		private System.Windows.Forms.MenuItem miNewItemCruise;
		private System.Windows.Forms.MenuItem miNewItemTrain;
		private System.Windows.Forms.ContextMenu cmNewTrips;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem miNewDestination;
		private System.Windows.Forms.ContextMenu cmListViews;
		private System.Windows.Forms.ToolBarButton tbAddItinerary;
		private System.Windows.Forms.ToolBarButton tbFtrInfo;
		private System.Windows.Forms.StatusBarPanel statusBarPanelTrips;
		private System.Windows.Forms.ImageList ilToolBar;
		private System.Windows.Forms.ToolTip toolTip;
		private frmLocation _frmLocation;
		private clockLocation _clockLocation;
		/// <summary>
		/// Replaced wholesale on each WM_USER reload with the list from
		/// ManagerItineraryBL.GetTrips, sorted by ItineraryNameComparer before the trip list view
		/// is repopulated.
		/// </summary>
		public ArrayList Trips;
		public ArrayList Expenses;
		private DataSet ds;
		private DataRow newRow;
		private DataTable dtItinerary;
		private DataTable dtExpense;
		private DataTable dtWeatherLookUp;
		/// <summary>
		/// GetFirstWeatherForcast returns an empty string while this is null or empty, before it
		/// reads any city control.
		/// </summary>
		private ArrayList Weathers;
		private MenuItem miOpen;
		private MenuItem miClose;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private MenuItem menuItem4;
		private MenuItem menuItem5;

		private ResourceManager rm;
		private ListViewItem
			CurrentItineraryItemRightClicked;

		private
			ListViewItem CurrentExpenseItemRightClicked;

		private string
			LastRightClickedItineraryItemId;

		private int
			LastRightClickedItineraryItemDataGridRowIndex;

		private string
			LastRightClickedExpenseItemId;

		private
			int LastRightClickedExpenseItemDataGridRowIndex;
		// -------------------------------------------
		private System.Windows.Forms.Panel pnlClocks;
		private System.Windows.Forms.ImageList ilMainMenu;
		private System.Windows.Forms.Timer timerWorldMateSystemTimer;
		private MmDesktopClockControl _mmDesktopClockControl;
		private System.Windows.Forms.ImageList _ilClocks;
		private MmDesktopClockControl _mmDesktopClockControl1;
		private MmDesktopClockControl _mmDesktopClockControl2;
		private MmDesktopClockControl _mmDesktopClockControl3;
		private MmDesktopClockControl _mmDesktopClockControl4;

		private int mNextItinerary;
		/// <summary>
		/// Static and shared; WndProc creates it lazily so the Visible check never hits null, and
		/// swaps in a fresh instance each time it shows the splash.
		/// </summary>
		private static frmSplash splashForm = null;
		/// <summary>
		/// Besides its timer use, WndProc calls this timer's Tick handler directly, with null
		/// sender and event args, on WM_TERMINATE.
		/// </summary>
		private System.Windows.Forms.Timer timerTerminate;
		private System.Windows.Forms.Timer timerWeather;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ImageList ilUpdateButton;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.MenuItem menuSeperator;
		private System.Windows.Forms.MenuItem menuOptions;

		private System.Windows.Forms.Timer timerUpdateVersion;

		// Added for: Resfresh trip plans
		private System.Windows.Forms.Timer timerListTrips;
		private System.Windows.Forms.MenuItem miSendMail;
		private System.Windows.Forms.MenuItem miSaveAs;

		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.Timer timer1;
		public System.Windows.Forms.Timer timerWatherUpdate;

		private System.Windows.Forms.MenuItem miTrip;
		private System.Windows.Forms.MenuItem miView;
		private System.Windows.Forms.MenuItem miItineraryInfo;
		private System.Windows.Forms.ImageList ilLists;
		private System.Windows.Forms.MenuItem miSendUsFeedback;
		private System.Windows.Forms.ToolBarButton tbOpen;
		private System.Windows.Forms.ToolBarButton tbSave;
		private System.Windows.Forms.ToolBarButton tbNewFile;
		private System.Windows.Forms.ToolBarButton tbEditFile;
		private System.Windows.Forms.ToolBarButton tbDeleteFile;
		private System.Windows.Forms.ToolBarButton tbSep1;
		private System.Windows.Forms.ToolBarButton tbSendMail;
		private System.Windows.Forms.Splitter splitterHorizontal;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel pnlFtrWeather;
		private System.Windows.Forms.Panel pnlWheatherLocation;
		/// <summary>
		/// The first-city weather control; GetFirstWeatherForcast builds its text from this
		/// control's city, max, min and description values.
		/// </summary>
		private PellaNex.ctWeatherperCity wc1City;
		private PellaNex.ctWeatherperCity wc5City;
		private PellaNex.ctWeatherperCity wc4City;
		private PellaNex.ctWeatherperCity wc3City;
		private PellaNex.ctWeatherperCity wc2City;
		private System.Windows.Forms.Panel pnlFtrInfo;
		private System.Windows.Forms.Panel panelFteInfoUp;
		private System.Windows.Forms.Panel panelInfoMenu;
		private System.Windows.Forms.Label lblAirportInfo;
		private System.Windows.Forms.Label lblAirlineInfo;
		private System.Windows.Forms.Panel pnlFtrTrips;
		private System.Windows.Forms.Panel pnlTripPlans;

		public PellaNex.ListViewCheckBox listTrips;
		private System.Windows.Forms.TabPictureBoxWithImages pbTab02;
		private System.Windows.Forms.TabPictureBoxWithImages pbTab01;
		private System.Windows.Forms.TabPictureBoxWithImages pbTab03;
		private System.Windows.Forms.ColumnHeader chSync;
		private System.Windows.Forms.ColumnHeader chFileName;
		private System.Windows.Forms.ColumnHeader chLastModified;
		private System.Windows.Forms.Splitter splitterVertical;
		private System.Windows.Forms.Panel pnlRight;
		private System.Windows.Forms.Panel pnlWeatherCityForecast;
		private System.Windows.Forms.PictureBox pmTWClogo;
		private System.Windows.Forms.Label lblWeatherCity;
		private PellaNex.ctWeatherDisplay wd1Day;
		private PellaNex.ctWeatherDisplay wd2Day;
		private PellaNex.ctWeatherDisplay wd3Day;
		private PellaNex.ctWeatherDisplay wd4Day;
		private PellaNex.ctWeatherDisplay wd5Day;
		private System.Windows.Forms.Panel pnlItineraryItems;
		private System.Windows.Forms.DataGrid dgItineraryItems;
		private System.Windows.Forms.Panel pnlLists;
		private System.Windows.Forms.DataGrid dgLists;
		private System.Windows.Forms.Panel pnlHotels;
		private System.Windows.Forms.Panel pnlAirport;
		private System.Windows.Forms.Panel pnlAirline;
		private System.Windows.Forms.PictureBox pbAirlineInfo;
		private System.Windows.Forms.PictureBox pbAirportInfo;
		private System.Windows.Forms.Label lblHotels;
		private System.Windows.Forms.PictureBox pbHotelsInfo;
		private System.Windows.Forms.ToolBarButton tbSep2;
		private System.Data.DataSet dsTravelerInfoAirlines;
		private System.Data.DataSet dsTravelerInfoAirports;
		private System.Data.DataSet dsTravelerInfoHotels;
		private System.Data.DataSet dsCarRentals;
		private System.Data.DataSet dsInterDialingPrefix;
		private System.Data.DataSet dsUsaDialingPrefix;
		private System.Windows.Forms.Label lblNoItineraryItemsTop;
		private System.Windows.Forms.Label lblNoItineraryItemsBottom;
		private System.Windows.Forms.MenuItem miTravelInfo;
		private System.Windows.Forms.MenuItem miWeatherForcast;
		private System.Windows.Forms.MenuItem miImportMeetings;
		private System.Windows.Forms.MenuItem menuManagePassengers;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.TabPictureBoxWithImages pbTab04;
		private System.Windows.Forms.Panel pnlFtrExpense;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Panel pnlExpense;
		private System.Windows.Forms.DataGrid dgExpenseItems;
		public PellaNex.ListViewCheckBox listExpenses;
		private System.Windows.Forms.Panel pnlExpenseDetails;
		private System.Windows.Forms.CheckBox cbShowPersonalItems;
		private System.Windows.Forms.MenuItem miExpense;
		private ContextMenu ExpenseDGColumnsMenu;
		private MenuItem mitCol1;
		private MenuItem menuItem14;
		private MenuItem menuItem15;
		private MenuItem menuItem16;
		private ContextMenu EditExpensecontextMenu;
		private ContextMenu ListItineraryContexMenu;
		private MenuItem mitListGenerateExpense;
		private ContextMenu ItineraryItemDGContextMenu;
		private MenuItem mitItineraryItemEdit;
		private MenuItem mitItinerayItemDelete;
		private MenuItem mitItineraryItemAddToExpenseReport;
		private MenuItem mitExpenseItemDGEdit;
		private MenuItem mitExpenseItemDGDelete;
		private Label lblNoExpenseItem1;
		private Label lblNoExpenseItem2;
		private ImageList ilExpenseCategories;
		private PrintDialog printDialog1;
		private MenuItem miPrint;
		private MenuItem miExpenseItem;
		private MenuItem miFood;
		private MenuItem miTransportation;
		private MenuItem miLodging;
		private MenuItem miMileage;
		private MenuItem miOther;
		private MenuItem miexpenseInfo;
		private ContextMenu ExpenseListContextMenu;
		private ContextMenu contextMenu2;
		private MenuItem miAddExpenseItem;
		private MenuItem miDuplicateReport;
		private MenuItem miCloseExpense;
		private MenuItem mitItinRename;
		private MenuItem mitItinClose;

		private System.Windows.Forms.Timer timerListExpenses;
		private MenuItem mitItineraryItemDuplicate;
		private MenuItem menuItem12;
		private MenuItem mitNewItemFlight;
		private MenuItem mitNewItemHotel;
		private MenuItem mitNewItemCar;
		private MenuItem mitNewItemMeeting;
		private MenuItem mitNewItemCruise;
		private MenuItem mitNewItemTrain;
		protected System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblTotalCurr;
		private System.Windows.Forms.Label lblTotalNum;
		private System.Windows.Forms.Label lblTotalTxt;
		private System.Windows.Forms.Label lblTotalInText;
		private System.Windows.Forms.Label lblTypesCurr;
		private System.Windows.Forms.Label lblTypesNum;
		private System.Windows.Forms.Label lblTypesText;
		private System.Windows.Forms.Label lblTotalInCurr;
		private System.Windows.Forms.Label lblTotalInNum;
		private System.Windows.Forms.Label lblClaimedCurr;
		private System.Windows.Forms.Label lblClaimedNum;
		private System.Windows.Forms.Label lblClaimedtxt;
		private System.Windows.Forms.Label lblTripAllowCurr;
		private System.Windows.Forms.Label lblTripAllowNum;
		private System.Windows.Forms.Label lblTripAllowText;
		private System.Windows.Forms.Label lblTotalReimbursmentCurr;
		private System.Windows.Forms.Label lblTotalReimbursmentNum;
		private System.Windows.Forms.Label lblTotalReimbursmentTxt;
		private MenuItem mitDuplicateItinerary;
		private MenuItem menuItem13;
		private MenuItem mitNewItinerary;
		private MenuItem mitExpenseItemDuplicate;
		private MenuItem menuItem17;
		private MenuItem mitExpenseItemNew;
		private MenuItem menuItem18;
		private MenuItem miNewExpneseReport;
		private System.Windows.Forms.Panel pnlCarRental;
		private System.Windows.Forms.Label lblCarRental;
		private System.Windows.Forms.PictureBox pbCarRental;
		private System.Windows.Forms.Panel pnlInterDialingPrefix;
		private System.Windows.Forms.Label lblInternationalDialingPrefix;
		private System.Windows.Forms.PictureBox pbInternationalDialingPrefix;
		private System.Windows.Forms.Panel pnlUsaDialingPrefix;
		private System.Windows.Forms.Label lblUsaDialingPrefix;
		private System.Windows.Forms.PictureBox pbUsaDialingPrefix;
		private ImageList ilAllItinItemsImages;

		private ImageList ilRootItinImages;
		private ImageList ilTab01;
		private ImageList ilTab02;
		private ImageList ilTab03;
		private ImageList ilTab04;
		private PictureBox pictureBox1;
		private PictureBox pbItineraryManagement;
		private System.Windows.Forms.PopupItemControl.PopupItem popupItineraryItems;
		private ImageList ilAllExpenseItemsImages;
		private System.Windows.Forms.PopupItemControl.PopupItem popupExpenseItems;
		private System.Windows.Forms.Panel panelWeatherListHeader;
		/// <summary>
		/// PrIsWeatherUpdateButtonEnabled reads this control's Enabled state and reports false
		/// while it is null.
		/// </summary>
		private System.Windows.Forms.PictureBoxWithImages pbUpdate;
		private System.Windows.Forms.Label lblLastUpdated;
		private System.Windows.Forms.Label lblLastUpdatedTime;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.RadioButton rbCelsius;
		private System.Windows.Forms.RadioButton rbFahrenheit;
		private System.Windows.Forms.Label lblShowTemperatures;
		private MenuItem menuItem19;
		private MenuItem miViewReportDetails;
		private MenuItem miExportReport;
		private System.Windows.Forms.PictureBox pbTicTitle;
		protected System.Windows.Forms.GroupBox groupBox2;
		private Button btnReportRates;
		private PictureBox pbWeatherInformationLogo;
		private Panel pnlExpenseReports;
		private MenuItem menuItem20;
		private System.Windows.Forms.PictureBox pbPersonalColor;
		private System.Windows.Forms.PictureBox pbEmployeePaidColor;
		private System.Windows.Forms.PictureBox pbCompanyPaidColor;
		private Label lblExpenseDetailsPersonal;
		private Label lblExpenseDetailsEmployeePaid;
		private Label lblExpenseDetailsCompanyPaid;
		private Label lblReportRatesButtonDescription;
		private PictureBox pbExpensePanelHeaderBG;
		private PictureBox pictureBox2;
		private Panel pnlToolBar;
		private ToolBarButton tbPrint;
		private ToolBar toolBar2;
		private ToolBarButton tbCurrency;
		private ToolBar toolBar3;
		private ToolBarButton tbPassengerManagement;
		private ToolBarButton toolBarButton11;
		private ToolBar toolBar4;
		private ToolBarButton tbExportExpenseReport;
		private ToolBarButton toolBarButton12;
		private ToolBar toolBar1;
		private ToolBarButton tbImportMeetings;
		private System.Windows.Forms.MenuItem miUpdateContent;
		private PictureBox pbExpenseLogo;
		private MenuItem miExport;
		private Label lblWeatherMoreInfo;
		private Label lblClick;
		private MenuItem menuItem21;
		private MenuItem menuItem22;
		private MenuItem miCurrencyConverter;
		private CollapsibleSplitter collapsibleSplitter1;
		// -------------------------------------------

		#region PROPERTIES

		public bool PrIsExitFromTray
		{
			get
			{
				return _IsExitFromTray;
			}
			set
			{
				_IsExitFromTray = value;
			}
		}

		/// <summary>
		/// Return if the weather update button is enabled
		/// </summary>
		public bool PrIsWeatherUpdateButtonEnabled
		{
			// The null check lets callers query the property before the control exists without
			// getting an exception.
			get
			{
				if (null == this.pbUpdate)
				{
					return false;
				}
				return pbUpdate.Enabled;
			}
		}

		/// <summary>
		/// Adds weather for first item
		/// </summary>
		/// <returns></returns>
		public string
			GetFirstWeatherForcast() // Returns the first weather forecast
		{
			if (null == Weathers)
			{
				return "";
			}
			if (Weathers.Count == 0)
			{
				return "";
			}
			// Lower-casing first means "Lo", "LO" and "lo" are all treated as no usable forecast
			// and give an empty string.
			if (wc1City.SetMinTemp.ToLower() == "lo")
			{
				return "";
			}

			// Example: city "Paris", max "25", min "15" and description "Sunny" yield "Paris:
			// 25/15, Sunny".
			string result = wc1City.SetCity;

			result += ": " + wc1City.SetMaxTemp + "/" + wc1City.SetMinTemp +
				",";
			result += " " + wc1City.SetDesc;

			return result;
		}
		#endregion

		#region AUX FUNCTIONS
		/// <summary>
		/// Called once per top-level window by EnumWindows, with lParam carrying the target process
		/// id. It always returns true, so enumeration runs over every window instead of stopping at
		/// the first match.
		/// </summary>
		private static bool EnumWindowsProc(IntPtr hwnd, int lParam)
		{
			int processID=0;
			// Fills processID with the id of the process that owns hwnd; the thread id it returns
			// is ignored.
			GetWindowThreadProcessId(hwnd, ref processID);
			// Titles longer than the 1024-character buffer are truncated by GetWindowText, so they
			// cannot equal a longer expected title.
			System.Text.StringBuilder lpString = new
				System.Text.StringBuilder(1024);
			GetWindowText(hwnd, lpString, 1024);
			// Only windows owned by the requested process are considered; windows of any other
			// process are skipped.
			if (processID == lParam)
			{
				// The title must equal either the normal or the trial main-window title from the
				// resource file, so other windows of that process, such as dialogs, are not
				// restored or activated.
				ResourceManager rManager =
					GlobalFunctions.GetResourceFile();
				string WinName = rManager.GetString("strfrmMain");
				string WinTrialName = rManager.GetString("strfrmMainTrial");
				if (lpString.ToString() == WinName ||
					lpString.ToString() == WinTrialName)
				{
					ShowWindowAsync(hwnd, SW_SHOWNORMAL);//restore
					SetForegroundWindow(hwnd);//bring it to the foreground
					_otherHwnd = hwnd;
				}
			}
			return true;
		}

		#region SendData - Sends OpenFile information to the main
		/// <summary>
		/// Handles three private messages and then passes every message, including those, on to
		/// base.WndProc.
		/// </summary>
		protected override void WndProc(
			ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_COPYDATA)
			{
				// The pointer inside the marshalled struct is valid only while the sender's
				// SendMessage call is in progress, so the bytes are copied into a managed buffer
				// straight away.
				COPYDATASTRUCT mystr = new COPYDATASTRUCT();
				mystr =
					(COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam,
					typeof(COPYDATASTRUCT));
				// A zero-length payload is ignored and nothing is opened.
				if (mystr.cbData > 0)
				{
					byte[] Buffer = new byte[mystr.cbData];
					Marshal.Copy(mystr.lpData, Buffer, 0, mystr.cbData);
					MemoryStream ms = new MemoryStream(Buffer);
					BinaryReader br = new BinaryReader(ms);
					// ReadString reads the length-prefixed string that BinaryWriter.Write(string)
					// produces in Send; both default to UTF-8, so the two formats agree.
					string strCommand = br.ReadString();
					// The suffix test is case-sensitive. For example, "C:\\a\\trip.wme" opens as
					// an expense report on the expense tab, while "C:\\a\\TRIP.WME" or any other
					// path goes to OpenFile on the trips tab.
					if (strCommand.Substring(strCommand.Length - 4, 4) ==
						".wme")
					{
						OpenExpenseFile(strCommand);
						// _CurrentTab is updated before Tabs_SwitchPanels, so the field already
						// names the new tab when the panels switch.
						_CurrentTab = eTabsItems.EXPENSE;
						Tabs_SwitchPanels(eTabsItems.EXPENSE);
					}
					else
					{
						OpenFile(strCommand);
						_CurrentTab = eTabsItems.TRIPS_MANAGEMENT;
						Tabs_SwitchPanels(eTabsItems.TRIPS_MANAGEMENT);
					}
				}
			}
			else if (m.Msg == WM_USER)
			{
				if (splashForm == null)
				{
					splashForm = new frmSplash();
				}

				// WM_USER acts as a toggle: with the splash visible it is closed, otherwise the
				// save, show and reload sequence below runs.
				if (splashForm.Visible == true)
				{
					splashForm.Hide();
					splashForm.Close();
				}
				else
				{
					try
					{
						// Both saves finish before the named event is signaled, so when any
						// process waiting on that event resumes, the current itinerary and expense
						// have already been written.
						this.SaveCurrentItineraryToMyItineraries();
						this.SaveCurrentExpense();

						// The name makes this the same kernel event another process can open; the
						// handle is used only to signal it.
						IntPtr eventHandle = CreateEvent(IntPtr.Zero, true, false, "WMDT_Sync_Continue");
						SetEvent(eventHandle);

						// A minimized window is restored to Normal while the splash is shown
						// modally, and minimized again once the reload is done.
						bool _Activate = false;
						if (this.WindowState == FormWindowState.Minimized)
						{
							_Activate = true;
							this.WindowState = FormWindowState.Normal;
						}
						// ShowDialog blocks in a modal loop that still delivers messages to this
						// window. A second WM_USER arriving meanwhile sees this instance Visible
						// and closes it, which ends ShowDialog so Dispose and the reload can run.
						splashForm = new frmSplash();
						splashForm.ShowDialog();
						splashForm.Dispose();

						// Reset to -1 so a trip is reselected only when repopulating the list sets
						// this to a valid index again.
						_LastOpenedTrip = -1;

						ManagerItineraryBL mib = new ManagerItineraryBL();
						Trips = mib.GetTrips();
						// Sorting before PopulateListTrips makes the list view order follow
						// ItineraryNameComparer.
						Trips.Sort(new
							PellaNex.Classes.ItineraryNameComparer());
						this.PopulateListTrips();
						this.PopulateAndRefreshExpensesList();
						// The -1 guard keeps the Items indexer from being given a negative index
						// when no trip was open.
						if (_LastOpenedTrip > -1)
						{
							this.mLoad = true;
							this.listTrips.Items[_LastOpenedTrip].Selected = true;
							// select that trip
						}

						// Same reselection for the expense list, under its own load flag and
						// index.
						if (_LastOpenedExpense > -1)
						{
							this.meLoad = true;
							this.listExpenses.Items[_LastOpenedExpense].Selected = true;
						}
						if (_Activate)
						{
							this.WindowState = FormWindowState.Minimized;
						}
						this.InitializeExpenseColumnStatusFromDB();

						// With no expense report selected after the reload, ShowExpense(null) is
						// used for the expense display instead of leaving it as it was.
						if (this.listExpenses.SelectedItems.Count == 0)
							ShowExpense(null);
					}
					catch (Exception e)
					{
						// Any exception during the save and reload is shown as an error box titled
						// with the resource string, and the message is still passed on to
						// base.WndProc.
						System.Windows.Forms.MessageBox.Show(e.Message,
							rm.GetString("strWorldMateDesktopCompanion"),
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
			else if (m.Msg == WM_TERMINATE)
			{
				// Termination reuses the terminate timer's Tick handler, which is why it is called
				// here with null arguments.
				this.timerTerminate_Tick(null, null);
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Serialises obj.ToString() with BinaryWriter as a length prefix followed by UTF-8 bytes,
		/// and delivers it to hWnd as WM_COPYDATA. Because SendMessage waits for the receiver, the
		/// unmanaged copy can be freed as soon as it returns.
		/// </summary>
		public static void Send(object obj, IntPtr hWnd)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms);
			bw.Write(obj.ToString());

			// The length includes the prefix. "a.wme" gives 6 bytes, one prefix byte of 5 plus
			// five characters, and even an empty string gives 1 byte.
			int dwData = (int)ms.Length;
			if (dwData > 0)
			{
				byte[] Data = new byte[dwData];
				// The stream position is at the end after writing, so it is rewound before the
				// bytes are read back out.
				ms.Seek(0, SeekOrigin.Begin);
				ms.Read(Data, 0, dwData);
				// Unmanaged memory gives a fixed address that the garbage collector will not move
				// while the message is being handled.
				IntPtr lpData = Marshal.AllocCoTaskMem(dwData);
				Marshal.Copy(Data, 0, lpData, dwData);
				COPYDATASTRUCT mystr = new COPYDATASTRUCT();
				mystr.cbData = dwData;
				// dwData is set to zero; the receiving WndProc does not look at it and relies only
				// on cbData and lpData.
				mystr.dwData = (IntPtr)0;
				mystr.lpData = lpData;
				SendMessage(hWnd, WM_COPYDATA, (int)hWnd, ref mystr);
				// Freed only after SendMessage returns, by which point the receiver has copied the
				// bytes into its own buffer.
				Marshal.FreeCoTaskMem(lpData);
			}
			ms.Close();
		}
		#endregion
		#endregion
	}
}
