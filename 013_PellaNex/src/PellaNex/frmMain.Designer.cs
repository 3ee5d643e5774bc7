using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
using PellaNex.Classes;
using PellaNex.Fenrofen.BussinessLogic;
using PellaNex.General;

namespace PellaNex
{
	/// <summary>
	/// The main window's state fields, its constructor and its designer code.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region State
		/// <summary>
		/// Name of the named event a native splash window waits on before it closes.
		/// </summary>
		private const string kSplashCloseEventName = "WMDT_Splash_Close";
		private static readonly Color kTicRowBackgroundColor = Color.FromArgb(224, 237, 252);
		private static readonly Color kTicHeaderBackgroundColor = Color.FromArgb(86, 115, 151);
		private static readonly Color kTicHeaderForegroundColor = Color.White;

		/// <summary>
		/// Rows of the expense grid: Day (5) marks a day header row, the others are compared with
		/// the index of an item's category in the Categories table.
		/// </summary>
		private enum ExpenseItemsCategory
		{
			Ground, Meal, Lodging, Car, Air, Day, PerDay, PerItem, TripDays
		}

		public int _LastOpenedTrip = -1;
		private int _LastOpenedExpense = -1;
		private eTabsItems _CurrentTab = eTabsItems.TRIPS_MANAGEMENT;
		private ListType _currentList = ListType.NON;
		private bool _IsLastOpenedExpenseChanged;
		private bool _IsLastExpenseNameChanged;
		private bool mLastExpenseNeverSaved;
		private bool _NewItemsEnabled;
		private bool _ItinOperationsEnabled;
		public bool mLoad;
		private bool meLoad;
		private bool mCancelSave;
		private bool mAskToDelete = true;
		private bool mNeedClose;
		private bool firstTime = true;
		private bool AutomaticRun;
		private bool bActivateHomeLocationForm;
		public bool bHideSubscriptionForm;
		private bool _IsExitFromTray;
		private bool _isLastClickOnTripsListIsLeftClick = true;
		private bool _isLastClickOnExpenseListIsLeftClick = true;
		private bool LastItemRightClickedRowRepresentsToDate;
		private int mNextExpenseIndex;
		private bool mOriginalIsLastOpenedExpenseChanged;
		private bool mOriginalLastExpenseNeverSaved;
		private string mTerminateMessage;
		private int _ControlIndex;
		private int _LastIndexHandled;
		private int numColsIndgLists = -1;
		private bool mActivateWeatherFocusEvents;
		private bool mUpdatemCurrentWeatherCityCode;
		private string mCurrentWeatherCityCode;
		private object mCurrentItineraryStartDate;
		private object mCurrentItineraryEndDate;
		private ItineraryPrinter itineraryPrinter;
		/// <summary>
		/// The five world clocks (ClockData), in slot order.
		/// </summary>
		private ArrayList _ClocksDataArrayList = new ArrayList();
		/// <summary>
		/// Filled by GetMainForecastString for the tray popup: one "Day|high/low" string and one
		/// icon per forecast day of the first city.
		/// </summary>
		public ArrayList MainCityForecastStringDetails = new ArrayList();
		public ArrayList MainCityForecastImageDetails = new ArrayList();
		public string gcityName;
		/// <summary>
		/// Status of each column of the expense grid, and the string table key of its header.
		/// </summary>
		private eColumnStatus[] ExpenseColumsStatus = new eColumnStatus[7];
		private string[] ExpenseColumnResourseNames = { "strExpenseColumnIcon", "strExpenseColumnCategory", "strExpenseColumnDescription",
			"strExpenseColumnReceipt", "strExpenseColumnPaidAmount", "strExpenseColumnAmount", "strExpenseColumnId" };
		#endregion

		/// <summary>
		/// Loads the settings, weather, clocks, trips and expense reports from the database, opens
		/// a file passed on the command line and checks the trial. A failure here ends the program
		/// before its window opens (Main reads mUnhandledException).
		/// </summary>
		public frmMain(string[] args)
		{
			try
			{
				rm = GlobalFunctions.GetResourceFile();
				// The program's own key is made on its first run, empty; the code that reads a
				// value adds it.
				Registry.CurrentUser.CreateSubKey(GlobalFunctions.gWorldMateDesktopRegistryString).Close();
				ManagerBL oManagerBL = new ManagerBL();
				oManagerBL.GetLastOperationData();
				oManagerBL.GetProxyInfoFromRegistry();
				new ManagerExpenseBL().GetLastExpenseOperationData();
				// The clock format of the item grid and the item forms' hour lists: the system's.
				GlobalFunctions.GetHoursFormat();
				// The category names, which items made from a trip take by their place in the list.
				ExpenseGlobalFunctions.GetCategoryIndexFromName("");

				InitializeComponent();
				this.Text = rm.GetString("strfrmMain");
				ReplaceFormTextIfTrialVersion();
				if (GlobalFunctions.HelpExists("frmMain") == "SUCCESS")
				{
					helpProvider1.HelpNamespace = Application.StartupPath + "\\" + GlobalFunctions.gHelpDir + "\\" + "frmMain.htm";
				}
				if (GlobalEntity.PrFormWidthInPixels > 0 && GlobalEntity.PrFormHeightInPixels > 0)
				{
					this.Size = new Size(GlobalEntity.PrFormWidthInPixels, GlobalEntity.PrFormHeightInPixels);
				}
				if (GlobalEntity.PrIsMaximized)
				{
					this.WindowState = FormWindowState.Maximized;
				}
				_CurrentTab = (eTabsItems)GlobalEntity.PrLeftPanelKind;

				dtWeatherLookUp = oManagerBL.getWeatherLookUpTable();
				Weathers = oManagerBL.GetWeatherFromDatabase(this);
				UpdateCityControls();
				ReadClocksData();
				InitializeClocks();
				StartTimer();

				Trips = new ManagerItineraryBL().GetTrips();
				Trips.Sort(new ItineraryNameComparer());
				Expenses = new ArrayList();
				PopulateListTrips();
				PopulateAndRefreshExpensesList();
				InitializeExpenseColumnStatusFromDB();
				if (_LastOpenedTrip > -1)
				{
					mLoad = true;
					listTrips.Items[_LastOpenedTrip].Selected = true;
				}
				if (_LastOpenedExpense > -1)
				{
					meLoad = true;
					listExpenses.Items[_LastOpenedExpense].Selected = true;
				}
				else
				{
					// With no report the grid shows the empty table: under Mono a grid with no data
					// source fails when it gets or loses the focus.
					RefreshExpenseDataGrid(null);
				}

				// "Automatic" is the start-up run from the tray; anything else is a file to open.
				if (args.Length > 0)
				{
					if (args[0] == "Automatic")
					{
						AutomaticRun = true;
					}
					else if (args[0].EndsWith(".wme"))
					{
						OpenExpenseFile(args[0]);
						_CurrentTab = eTabsItems.EXPENSE;
					}
					else
					{
						OpenFile(args[0]);
						_CurrentTab = eTabsItems.TRIPS_MANAGEMENT;
					}
				}

				if (GlobalEntity.PrIsTeskBarShow)
				{
					_systemTray = new SystemTray(this);
				}
				GlobalFunctions.SetAutoUpdateAfterOptionsForm(this, 0);

				// The home city is asked for on the first entry (frmMain_Paint); the trial runs from
				// the date that first entry stamps (frmMain_Activated), so it is checked on every later one.
				bActivateHomeLocationForm = GlobalEntity.PrNumOfEntersToApp == 0;
				if (GlobalEntity.PrNumOfEntersToApp != 0)
				{
					CheckTrialVerssionLifeTime();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, rm == null ? "" : rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				mUnhandledException = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Weather and clock controls
		public ctWeatherperCity GetWeatherControlByIndex(int inIndex)
		{
			ctWeatherperCity[] controls = { wc1City, wc2City, wc3City, wc4City, wc5City };
			return controls[inIndex];
		}

		public Weather GetWeatherByIndex(int inIndex)
		{
			return (Weather)Weathers[inIndex];
		}

		private void UpdateCityControls()
		{
			for (int i = 0; i < Weathers.Count; i++)
			{
				UpdateCityControl(i, (Weather)Weathers[i]);
			}
		}

		/// <summary>
		/// Shows a city's weather of today (in its local time) on its city control; a city with no
		/// forecast for today shows only its name.
		/// </summary>
		private void UpdateCityControl(int inIndex, Weather inWeather)
		{
			ctWeatherperCity ct = GetWeatherControlByIndex(inIndex);
			ct.PrLocationOnForm = inIndex;
			ct.PrCityCode = inWeather.PrCityCode;
			ct.SetCity = inWeather.PrCityName;
			int day = GetWeatherStartIndex(inWeather);
			if (day < 0 || day >= inWeather.PrIconName.Count)
			{
				ct.SetMaxTemp = "";
				ct.SetMinTemp = "";
				ct.SetDesc = "";
				ct.SetSymbol = null;
				return;
			}
			string strHighTemp = inWeather.PrHighTemp[day].ToString();
			string strLowTemp = inWeather.PrLowTemp[day].ToString();
			if (GlobalEntity.PrTemperatureScale == "c")
			{
				ManagerBL bl = new ManagerBL();
				strHighTemp = bl.TransformDeg(strHighTemp, 'c');
				strLowTemp = bl.TransformDeg(strLowTemp, 'c');
			}
			ct.SetMaxTemp = strHighTemp;
			ct.SetMinTemp = strLowTemp;
			ct.SetDesc = rm.GetString((string)inWeather.PrDescriptionID[day]);
			ct.SetSymbol = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(PrPlaceOfWeatherGifs + inWeather.PrIconName[day]));
		}

		/// <summary>
		/// Reads the five clocks from the database with their cities' current times.
		/// </summary>
		public ArrayList ReadClocksData()
		{
			new ManagerBL().GetDataBaseClocksData(_ClocksDataArrayList, DateTime.UtcNow);
			return _ClocksDataArrayList;
		}

		private void InitializeClocks()
		{
			foreach (ClockData clockData in _ClocksDataArrayList)
			{
				InitializeClock(clockData);
			}
		}

		/// <summary>
		/// Shows a clock's city and time on the clock control of its slot.
		/// </summary>
		public void InitializeClock(ClockData inClockData)
		{
			MmDesktopClockControl clock = GetClockControlByIndex(Convert.ToInt32(inClockData.PrClockIndex));
			clock.PrPlaceOnMainForm = inClockData.PrClockIndex;
			clock.PrCityId = inClockData.PrCityId;
			clock.PrCityLabelText = inClockData.PrCityName;
			clock.PrAnalogTime = inClockData.PrTargetCityDateTime;
			clock.PrDigitalTime = inClockData.PrTargetCityDateTime;
		}

		public void InsertClockDataToClockDataArray(ClockData inClockData)
		{
			int index = Convert.ToInt32(inClockData.PrClockIndex);
			_ClocksDataArrayList.RemoveAt(index);
			_ClocksDataArrayList.Insert(index, inClockData);
		}

		/// <summary>
		/// Shows again the traveller list last chosen (GlobalEntity.PrCurrentListView), or the
		/// airlines when none was.
		/// </summary>
		private void UpdateCurrentList()
		{
			EventHandler[] listSelected = { AirlineListSelected, AirportListSelected, AirlineListSelected, HotelListSelected,
				CarRentalListSelected, InterDialPrefixlListSelected, UsaDialPrefixlListSelected };
			ListType list = ListType.NON;
			if (Enum.IsDefined(typeof(ListType), GlobalEntity.PrCurrentListView ?? ""))
			{
				list = (ListType)Enum.Parse(typeof(ListType), GlobalEntity.PrCurrentListView);
			}
			listSelected[(int)list](null, null);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.miFile = new System.Windows.Forms.MenuItem();
			this.miNew = new System.Windows.Forms.MenuItem();
			this.miTrip = new System.Windows.Forms.MenuItem();
			this.miExpense = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miItineraryItem = new System.Windows.Forms.MenuItem();
			this.miExpenseItem = new System.Windows.Forms.MenuItem();
			this.miFood = new System.Windows.Forms.MenuItem();
			this.miTransportation = new System.Windows.Forms.MenuItem();
			this.miLodging = new System.Windows.Forms.MenuItem();
			this.miMileage = new System.Windows.Forms.MenuItem();
			this.miOther = new System.Windows.Forms.MenuItem();
			this.miOpen = new System.Windows.Forms.MenuItem();
			this.miClose = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miSave = new System.Windows.Forms.MenuItem();
			this.miSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.miPrint = new System.Windows.Forms.MenuItem();
			this.miExport = new System.Windows.Forms.MenuItem();
			this.miSendMail = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miImportMeetings = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.miView = new System.Windows.Forms.MenuItem();
			this.miItineraryInfo = new System.Windows.Forms.MenuItem();
			this.miexpenseInfo = new System.Windows.Forms.MenuItem();
			this.miWeatherForcast = new System.Windows.Forms.MenuItem();
			this.miTravelInfo = new System.Windows.Forms.MenuItem();
			this.miTools = new System.Windows.Forms.MenuItem();
			this.menuManagePassengers = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.miCurrencyConverter = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.miUpdateContent = new System.Windows.Forms.MenuItem();
			this.menuSeperator = new System.Windows.Forms.MenuItem();
			this.menuOptions = new System.Windows.Forms.MenuItem();
			this.miHelp = new System.Windows.Forms.MenuItem();
			this.miContents = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.miActivateProduct = new System.Windows.Forms.MenuItem();
			this.miPurchaseOnline = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.miCheckForUpdates = new System.Windows.Forms.MenuItem();
			this.miSendUsFeedback = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.miAboutWorldMateDesktop = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.cmAddItems = new System.Windows.Forms.ContextMenu();
			this.miNewItemFlight = new System.Windows.Forms.MenuItem();
			this.miNewItemHotel = new System.Windows.Forms.MenuItem();
			this.miNewItemCar = new System.Windows.Forms.MenuItem();
			this.miNewItemMeeting = new System.Windows.Forms.MenuItem();
			this.miNewItemCruise = new System.Windows.Forms.MenuItem();
			this.miNewItemTrain = new System.Windows.Forms.MenuItem();
			this.cmNewTrips = new System.Windows.Forms.ContextMenu();
			this.miNewDestination = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.cmListViews = new System.Windows.Forms.ContextMenu();
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.ListItineraryContexMenu = new System.Windows.Forms.ContextMenu();
			this.mitItinRename = new System.Windows.Forms.MenuItem();
			this.mitDuplicateItinerary = new System.Windows.Forms.MenuItem();
			this.mitItinClose = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.mitNewItinerary = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.mitListGenerateExpense = new System.Windows.Forms.MenuItem();
			this.ItineraryItemDGContextMenu = new System.Windows.Forms.ContextMenu();
			this.mitItineraryItemEdit = new System.Windows.Forms.MenuItem();
			this.mitItinerayItemDelete = new System.Windows.Forms.MenuItem();
			this.mitItineraryItemDuplicate = new System.Windows.Forms.MenuItem();
			this.mitItineraryItemAddToExpenseReport = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.mitNewItemFlight = new System.Windows.Forms.MenuItem();
			this.mitNewItemHotel = new System.Windows.Forms.MenuItem();
			this.mitNewItemCar = new System.Windows.Forms.MenuItem();
			this.mitNewItemMeeting = new System.Windows.Forms.MenuItem();
			this.mitNewItemCruise = new System.Windows.Forms.MenuItem();
			this.mitNewItemTrain = new System.Windows.Forms.MenuItem();
			this.EditExpensecontextMenu = new System.Windows.Forms.ContextMenu();
			this.mitExpenseItemDGEdit = new System.Windows.Forms.MenuItem();
			this.mitExpenseItemDGDelete = new System.Windows.Forms.MenuItem();
			this.mitExpenseItemDuplicate = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.mitExpenseItemNew = new System.Windows.Forms.MenuItem();
			this.ExpenseDGColumnsMenu = new System.Windows.Forms.ContextMenu();
			this.mitCol1 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.ExpenseListContextMenu = new System.Windows.Forms.ContextMenu();
			this.miAddExpenseItem = new System.Windows.Forms.MenuItem();
			this.miViewReportDetails = new System.Windows.Forms.MenuItem();
			this.miDuplicateReport = new System.Windows.Forms.MenuItem();
			this.miExportReport = new System.Windows.Forms.MenuItem();
			this.miCloseExpense = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.miNewExpneseReport = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.ilItineraryItems = new System.Windows.Forms.ImageList(this.components);
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.ilMainMenu = new System.Windows.Forms.ImageList(this.components);
			this._ilClocks = new System.Windows.Forms.ImageList(this.components);
			this.ilUpdateButton = new System.Windows.Forms.ImageList(this.components);
			this.ilLists = new System.Windows.Forms.ImageList(this.components);
			this.ilExpenseCategories = new System.Windows.Forms.ImageList(this.components);
			this.ilAllItinItemsImages = new System.Windows.Forms.ImageList(this.components);
			this.ilRootItinImages = new System.Windows.Forms.ImageList(this.components);
			this.ilAllExpenseItemsImages = new System.Windows.Forms.ImageList(this.components);
			this.ilTab01 = new System.Windows.Forms.ImageList(this.components);
			this.ilTab02 = new System.Windows.Forms.ImageList(this.components);
			this.ilTab03 = new System.Windows.Forms.ImageList(this.components);
			this.ilTab04 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.timerWorldMateSystemTimer = new System.Windows.Forms.Timer(this.components);
			this.timerTerminate = new System.Windows.Forms.Timer(this.components);
			this.timerWeather = new System.Windows.Forms.Timer(this.components);
			this.timerUpdateVersion = new System.Windows.Forms.Timer(this.components);
			this.timerListTrips = new System.Windows.Forms.Timer(this.components);
			this.timerListExpenses = new System.Windows.Forms.Timer(this.components);
			this.timerWatherUpdate = new System.Windows.Forms.Timer(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.pnlToolBar = new System.Windows.Forms.Panel();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbNewFile = new System.Windows.Forms.ToolBarButton();
			this.tbOpen = new System.Windows.Forms.ToolBarButton();
			this.tbSave = new System.Windows.Forms.ToolBarButton();
			this.tbDeleteFile = new System.Windows.Forms.ToolBarButton();
			this.tbEditFile = new System.Windows.Forms.ToolBarButton();
			this.tbSep1 = new System.Windows.Forms.ToolBarButton();
			this.tbSendMail = new System.Windows.Forms.ToolBarButton();
			this.tbPrint = new System.Windows.Forms.ToolBarButton();
			this.tbSep2 = new System.Windows.Forms.ToolBarButton();
			this.tbAddItinerary = new System.Windows.Forms.ToolBarButton();
			this.tbFtrInfo = new System.Windows.Forms.ToolBarButton();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbImportMeetings = new System.Windows.Forms.ToolBarButton();
			this.toolBar3 = new System.Windows.Forms.ToolBar();
			this.tbPassengerManagement = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
			this.toolBar4 = new System.Windows.Forms.ToolBar();
			this.tbExportExpenseReport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton12 = new System.Windows.Forms.ToolBarButton();
			this.toolBar2 = new System.Windows.Forms.ToolBar();
			this.tbCurrency = new System.Windows.Forms.ToolBarButton();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelTrips = new System.Windows.Forms.StatusBarPanel();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.pbTab01 = new System.Windows.Forms.TabPictureBoxWithImages();
			this.pbTab02 = new System.Windows.Forms.TabPictureBoxWithImages();
			this.pbTab03 = new System.Windows.Forms.TabPictureBoxWithImages();
			this.pbTab04 = new System.Windows.Forms.TabPictureBoxWithImages();
			this.pnlFtrTrips = new System.Windows.Forms.Panel();
			this.pnlTripPlans = new System.Windows.Forms.Panel();
			this.pbItineraryManagement = new System.Windows.Forms.PictureBox();
			this.listTrips = new PellaNex.ListViewCheckBox();
			this.chSync = new System.Windows.Forms.ColumnHeader();
			this.chFileName = new System.Windows.Forms.ColumnHeader();
			this.chLastModified = new System.Windows.Forms.ColumnHeader();
			this.pnlFtrExpense = new System.Windows.Forms.Panel();
			this.pnlExpenseReports = new System.Windows.Forms.Panel();
			this.pbExpenseLogo = new System.Windows.Forms.PictureBox();
			this.listExpenses = new PellaNex.ListViewCheckBox();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.pnlFtrWeather = new System.Windows.Forms.Panel();
			this.panelWeatherListHeader = new System.Windows.Forms.Panel();
			this.pbUpdate = new System.Windows.Forms.PictureBoxWithImages();
			this.lblLastUpdated = new System.Windows.Forms.Label();
			this.lblLastUpdatedTime = new System.Windows.Forms.Label();
			this.lblShowTemperatures = new System.Windows.Forms.Label();
			this.rbCelsius = new System.Windows.Forms.RadioButton();
			this.rbFahrenheit = new System.Windows.Forms.RadioButton();
			this.pbWeatherInformationLogo = new System.Windows.Forms.PictureBox();
			this.pnlWheatherLocation = new System.Windows.Forms.Panel();
			this.wc1City = new PellaNex.ctWeatherperCity();
			this.wc2City = new PellaNex.ctWeatherperCity();
			this.wc3City = new PellaNex.ctWeatherperCity();
			this.wc4City = new PellaNex.ctWeatherperCity();
			this.wc5City = new PellaNex.ctWeatherperCity();
			this.pnlFtrInfo = new System.Windows.Forms.Panel();
			this.panelFteInfoUp = new System.Windows.Forms.Panel();
			this.panelInfoMenu = new System.Windows.Forms.Panel();
			this.pnlAirline = new System.Windows.Forms.Panel();
			this.pbAirlineInfo = new System.Windows.Forms.PictureBox();
			this.lblAirlineInfo = new System.Windows.Forms.Label();
			this.pnlAirport = new System.Windows.Forms.Panel();
			this.pbAirportInfo = new System.Windows.Forms.PictureBox();
			this.lblAirportInfo = new System.Windows.Forms.Label();
			this.pnlHotels = new System.Windows.Forms.Panel();
			this.pbHotelsInfo = new System.Windows.Forms.PictureBox();
			this.lblHotels = new System.Windows.Forms.Label();
			this.pnlCarRental = new System.Windows.Forms.Panel();
			this.pbCarRental = new System.Windows.Forms.PictureBox();
			this.lblCarRental = new System.Windows.Forms.Label();
			this.pnlInterDialingPrefix = new System.Windows.Forms.Panel();
			this.pbInternationalDialingPrefix = new System.Windows.Forms.PictureBox();
			this.lblInternationalDialingPrefix = new System.Windows.Forms.Label();
			this.pnlUsaDialingPrefix = new System.Windows.Forms.Panel();
			this.pbUsaDialingPrefix = new System.Windows.Forms.PictureBox();
			this.lblUsaDialingPrefix = new System.Windows.Forms.Label();
			this.splitterVertical = new System.Windows.Forms.Splitter();
			this.pnlRight = new System.Windows.Forms.Panel();
			this.pnlItineraryItems = new System.Windows.Forms.Panel();
			this.lblNoItineraryItemsTop = new System.Windows.Forms.Label();
			this.lblNoItineraryItemsBottom = new System.Windows.Forms.Label();
			this.dgItineraryItems = new System.Windows.Forms.DataGrid();
			this.popupItineraryItems = new System.Windows.Forms.PopupItemControl.PopupItem();
			this.pnlWeatherCityForecast = new System.Windows.Forms.Panel();
			this.lblWeatherCity = new System.Windows.Forms.Label();
			this.pmTWClogo = new System.Windows.Forms.PictureBox();
			this.wd1Day = new PellaNex.ctWeatherDisplay();
			this.wd2Day = new PellaNex.ctWeatherDisplay();
			this.wd3Day = new PellaNex.ctWeatherDisplay();
			this.wd4Day = new PellaNex.ctWeatherDisplay();
			this.wd5Day = new PellaNex.ctWeatherDisplay();
			this.lblWeatherMoreInfo = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.lblClick = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pnlLists = new System.Windows.Forms.Panel();
			this.dgLists = new System.Windows.Forms.DataGrid();
			this.pbTicTitle = new System.Windows.Forms.PictureBox();
			this.pnlExpense = new System.Windows.Forms.Panel();
			this.cbShowPersonalItems = new System.Windows.Forms.CheckBox();
			this.lblNoExpenseItem1 = new System.Windows.Forms.Label();
			this.lblNoExpenseItem2 = new System.Windows.Forms.Label();
			this.dgExpenseItems = new System.Windows.Forms.DataGrid();
			this.popupExpenseItems = new System.Windows.Forms.PopupItemControl.PopupItem();
			this.pbExpensePanelHeaderBG = new System.Windows.Forms.PictureBox();
			this.collapsibleSplitter1 = new PellaNex.CollapsibleSplitter();
			this.pnlExpenseDetails = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblTotalTxt = new System.Windows.Forms.Label();
			this.lblTotalNum = new System.Windows.Forms.Label();
			this.lblTotalCurr = new System.Windows.Forms.Label();
			this.lblTotalInText = new System.Windows.Forms.Label();
			this.lblTotalInNum = new System.Windows.Forms.Label();
			this.lblTotalInCurr = new System.Windows.Forms.Label();
			this.lblTypesText = new System.Windows.Forms.Label();
			this.lblTypesNum = new System.Windows.Forms.Label();
			this.lblTypesCurr = new System.Windows.Forms.Label();
			this.lblClaimedtxt = new System.Windows.Forms.Label();
			this.lblClaimedNum = new System.Windows.Forms.Label();
			this.lblClaimedCurr = new System.Windows.Forms.Label();
			this.lblTripAllowText = new System.Windows.Forms.Label();
			this.lblTripAllowNum = new System.Windows.Forms.Label();
			this.lblTripAllowCurr = new System.Windows.Forms.Label();
			this.lblTotalReimbursmentTxt = new System.Windows.Forms.Label();
			this.lblTotalReimbursmentNum = new System.Windows.Forms.Label();
			this.lblTotalReimbursmentCurr = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pbPersonalColor = new System.Windows.Forms.PictureBox();
			this.lblExpenseDetailsPersonal = new System.Windows.Forms.Label();
			this.pbEmployeePaidColor = new System.Windows.Forms.PictureBox();
			this.lblExpenseDetailsEmployeePaid = new System.Windows.Forms.Label();
			this.pbCompanyPaidColor = new System.Windows.Forms.PictureBox();
			this.lblExpenseDetailsCompanyPaid = new System.Windows.Forms.Label();
			this.btnReportRates = new System.Windows.Forms.Button();
			this.lblReportRatesButtonDescription = new System.Windows.Forms.Label();
			this.splitterHorizontal = new System.Windows.Forms.Splitter();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.pnlClocks = new System.Windows.Forms.Panel();
			this._mmDesktopClockControl = new PellaNex.MmDesktopClockControl();
			this._mmDesktopClockControl1 = new PellaNex.MmDesktopClockControl();
			this._mmDesktopClockControl2 = new PellaNex.MmDesktopClockControl();
			this._mmDesktopClockControl3 = new PellaNex.MmDesktopClockControl();
			this._mmDesktopClockControl4 = new PellaNex.MmDesktopClockControl();
			this.pbWMLogoBottom = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.dgItineraryItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgLists)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgExpenseItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTrips)).BeginInit();
			this.pnlToolBar.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			this.pnlRight.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu: File, View, Tools, Help. Its commands go to MenuSelected, which tells them
			// apart by their text.
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miFile, this.miView, this.miTools, this.miHelp });
			this.miFile.Text = "&File";
			this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miNew, this.miOpen, this.miClose, this.menuItem2,
				this.miSave, this.miSaveAs, this.menuItem3, this.miPrint, this.miExport, this.miSendMail, this.menuItem4,
				this.miImportMeetings, this.menuItem5, this.miExit });
			this.miNew.Text = "&New";
			this.miNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miTrip, this.miExpense, this.menuItem1,
				this.miItineraryItem, this.miExpenseItem });
			this.miTrip.Text = "&Itinerary...";
			this.miExpense.Text = "&Expense Report...";
			this.menuItem1.Text = "-";
			this.miItineraryItem.Text = "Itinerary I&tem";
			this.miExpenseItem.Text = "Expense Ite&m";
			this.miExpenseItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miFood, this.miTransportation,
				this.miLodging, this.miMileage, this.miOther });
			this.miFood.Text = "Food";
			this.miTransportation.Text = "Transport";
			this.miLodging.Text = "Lodging";
			this.miMileage.Text = "Mileage";
			this.miOther.Text = "Other";
			this.miOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.miOpen.Text = "&Open...";
			this.miClose.Text = "&Close";
			this.menuItem2.Text = "-";
			this.miSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.miSave.Text = "&Save";
			this.miSaveAs.Text = "Save &As...";
			this.menuItem3.Text = "-";
			this.miPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.miPrint.Text = "&Print...";
			this.miExport.Text = "E&xport...";
			this.miSendMail.Text = "Send by E-&mail...";
			this.menuItem4.Text = "-";
			this.miImportMeetings.Text = "Import &Meetings...";
			this.menuItem5.Text = "-";
			this.miExit.Text = "E&xit";
			this.miView.Text = "&View";
			this.miView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miItineraryInfo, this.miexpenseInfo,
				this.miWeatherForcast, this.miTravelInfo });
			this.miItineraryInfo.Text = "&Itineraries";
			this.miexpenseInfo.Text = "&Expense Reports";
			this.miWeatherForcast.Text = "&Weather";
			this.miTravelInfo.Text = "&Travel Information";
			this.miTools.Text = "&Tools";
			this.miTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuManagePassengers, this.menuItem11,
				this.miCurrencyConverter, this.menuItem21, this.miUpdateContent, this.menuSeperator, this.menuOptions });
			this.menuManagePassengers.Text = "Manage &Passengers...";
			this.menuItem11.Text = "-";
			this.miCurrencyConverter.Text = "&Currency Converter...";
			this.menuItem21.Text = "-";
			this.miUpdateContent.Text = "&Update Content";
			this.menuSeperator.Text = "-";
			this.menuOptions.Text = "&Options...";
			this.miHelp.Text = "&Help";
			this.miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miContents, this.menuItem6,
				this.miActivateProduct, this.miPurchaseOnline, this.menuItem7, this.miCheckForUpdates, this.miSendUsFeedback,
				this.menuItem8, this.miAboutWorldMateDesktop });
			this.miContents.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.miContents.Text = "&Contents";
			this.menuItem6.Text = "-";
			this.miActivateProduct.Text = "&Activate Product...";
			this.miPurchaseOnline.Text = "&Purchase Online";
			this.menuItem7.Text = "-";
			this.miCheckForUpdates.Text = "Check for &Updates";
			this.miSendUsFeedback.Text = "Send Us &Feedback";
			this.menuItem8.Text = "-";
			this.miAboutWorldMateDesktop.Text = "&About...";
			this.menuItem10.Text = "-";
			this.menuItem22.Text = "-";
			foreach (System.Windows.Forms.MenuItem mi in new System.Windows.Forms.MenuItem[] { this.miTrip, this.miExpense,
				this.miFood, this.miTransportation, this.miLodging, this.miMileage, this.miOther, this.miOpen, this.miClose,
				this.miSave, this.miSaveAs, this.miPrint, this.miExport, this.miSendMail, this.miImportMeetings, this.miExit,
				this.miItineraryInfo, this.miexpenseInfo, this.miWeatherForcast, this.miTravelInfo, this.menuManagePassengers,
				this.miCurrencyConverter, this.miUpdateContent, this.menuOptions, this.miContents, this.miActivateProduct,
				this.miPurchaseOnline, this.miCheckForUpdates, this.miSendUsFeedback, this.miAboutWorldMateDesktop })
			{
				mi.Click += new System.EventHandler(this.mnMainMenuEventClick);
			}
			// 
			// cmAddItems: the itinerary item kinds; File > New > Itinerary Item shows the same.
			// 
			this.cmAddItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miNewItemFlight, this.miNewItemHotel,
				this.miNewItemCar, this.miNewItemMeeting, this.miNewItemCruise, this.miNewItemTrain });
			this.miNewItemFlight.Text = "&Flight...";
			this.miNewItemHotel.Text = "&Hotel...";
			this.miNewItemCar.Text = "&Car Rental...";
			this.miNewItemMeeting.Text = "&Meeting...";
			this.miNewItemCruise.Text = "C&ruise...";
			this.miNewItemTrain.Text = "&Train...";
			foreach (System.Windows.Forms.MenuItem mi in this.cmAddItems.MenuItems)
			{
				mi.Click += new System.EventHandler(this.mnAddItemEventClick);
			}
			this.miItineraryItem.MergeMenu(this.cmAddItems);
			// 
			// cmNewTrips
			// 
			this.cmNewTrips.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miNewDestination, this.menuItem9 });
			this.miNewDestination.Text = "&Itinerary...";
			this.miNewDestination.Click += new System.EventHandler(this.mnAddTripEventClick);
			this.menuItem9.Text = "&Expense Report...";
			this.menuItem9.Click += new System.EventHandler(this.mnAddTripEventClick);
			// 
			// ListItineraryContexMenu: items 0-2 and 6 act on the trip under the mouse
			// 
			this.ListItineraryContexMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mitItinRename,
				this.mitDuplicateItinerary, this.mitItinClose, this.menuItem13, this.mitNewItinerary, this.menuItem18,
				this.mitListGenerateExpense });
			this.mitItinRename.Text = "View &Details...";
			this.mitItinRename.Click += new System.EventHandler(this.mitItinRename_Click);
			this.mitDuplicateItinerary.Text = "D&uplicate";
			this.mitDuplicateItinerary.Click += new System.EventHandler(this.mitDuplicateItinerary_Click);
			this.mitItinClose.Text = "&Close";
			this.mitItinClose.Click += new System.EventHandler(this.mitItinClose_Click);
			this.menuItem13.Text = "-";
			this.mitNewItinerary.Text = "&New Itinerary...";
			this.mitNewItinerary.Click += new System.EventHandler(this.mitNewItinerary_Click);
			this.menuItem18.Text = "-";
			this.mitListGenerateExpense.Text = "&Generate Expense Report";
			this.mitListGenerateExpense.Click += new System.EventHandler(this.mitListGenerateExpense_Click);
			// 
			// ItineraryItemDGContextMenu: items 0-3 act on the item under the mouse
			// 
			this.ItineraryItemDGContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mitItineraryItemEdit,
				this.mitItinerayItemDelete, this.mitItineraryItemDuplicate, this.mitItineraryItemAddToExpenseReport, this.menuItem12,
				this.mitNewItemFlight, this.mitNewItemHotel, this.mitNewItemCar, this.mitNewItemMeeting, this.mitNewItemCruise,
				this.mitNewItemTrain });
			this.mitItineraryItemEdit.Text = "&Edit...";
			this.mitItineraryItemEdit.Click += new System.EventHandler(this.mitItineraryItemEdit_Click);
			this.mitItinerayItemDelete.Text = "&Delete";
			this.mitItinerayItemDelete.Click += new System.EventHandler(this.mitItinerayItemDelete_Click);
			this.mitItineraryItemDuplicate.Text = "D&uplicate";
			this.mitItineraryItemDuplicate.Click += new System.EventHandler(this.mitItineraryItemDuplicate_Click);
			this.mitItineraryItemAddToExpenseReport.Text = "&Add to Expense Report";
			this.mitItineraryItemAddToExpenseReport.Click += new System.EventHandler(this.mitItineraryItemAddToExpenseReport_Click);
			this.menuItem12.Text = "-";
			this.mitNewItemFlight.Text = "New &Flight...";
			this.mitNewItemFlight.Click += new System.EventHandler(this.mitNewItemFlight_Click);
			this.mitNewItemHotel.Text = "New &Hotel...";
			this.mitNewItemHotel.Click += new System.EventHandler(this.mitNewItemHotel_Click);
			this.mitNewItemCar.Text = "New &Car Rental...";
			this.mitNewItemCar.Click += new System.EventHandler(this.mitNewItemCar_Click);
			this.mitNewItemMeeting.Text = "New &Meeting...";
			this.mitNewItemMeeting.Click += new System.EventHandler(this.mitNewItemMeeting_Click);
			this.mitNewItemCruise.Text = "New C&ruise...";
			this.mitNewItemCruise.Click += new System.EventHandler(this.mitNewItemCruise_Click);
			this.mitNewItemTrain.Text = "New &Train...";
			this.mitNewItemTrain.Click += new System.EventHandler(this.mitNewItemTrain_Click);
			// 
			// EditExpensecontextMenu: items 0-2 act on the expense item under the mouse
			// 
			this.EditExpensecontextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mitExpenseItemDGEdit,
				this.mitExpenseItemDGDelete, this.mitExpenseItemDuplicate, this.menuItem17, this.mitExpenseItemNew });
			this.mitExpenseItemDGEdit.Text = "&Edit...";
			this.mitExpenseItemDGEdit.Click += new System.EventHandler(this.mitExpenseItemDGEdit_Click);
			this.mitExpenseItemDGDelete.Text = "&Delete";
			this.mitExpenseItemDGDelete.Click += new System.EventHandler(this.mitExpenseItemDGDelete_Click);
			this.mitExpenseItemDuplicate.Text = "D&uplicate";
			this.mitExpenseItemDuplicate.Click += new System.EventHandler(this.mitExpenseItemDuplicate_Click);
			this.menuItem17.Text = "-";
			this.mitExpenseItemNew.Text = "&New Expense Item...";
			this.mitExpenseItemNew.Click += new System.EventHandler(this.mitExpenseItemNew_Click);
			// 
			// ExpenseDGColumnsMenu: rebuilt with the grid's columns on each right click on its header
			// 
			this.ExpenseDGColumnsMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mitCol1, this.menuItem14,
				this.menuItem15, this.menuItem16 });
			this.mitCol1.Text = "Column";
			this.menuItem14.Text = "Column";
			this.menuItem15.Text = "Column";
			this.menuItem16.Text = "Column";
			// 
			// ExpenseListContextMenu
			// 
			this.ExpenseListContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.miAddExpenseItem,
				this.miViewReportDetails, this.miDuplicateReport, this.miExportReport, this.miCloseExpense, this.menuItem19,
				this.miNewExpneseReport, this.menuItem20 });
			this.miAddExpenseItem.Text = "&Add Expense Item...";
			this.miAddExpenseItem.Click += new System.EventHandler(this.miAddExpenseItem_Click);
			this.miViewReportDetails.Text = "View &Details...";
			this.miViewReportDetails.Click += new System.EventHandler(this.miRenameExpense_Click);
			this.miDuplicateReport.Text = "D&uplicate";
			this.miDuplicateReport.Click += new System.EventHandler(this.miDuplicateReport_Click);
			this.miExportReport.Text = "E&xport...";
			this.miExportReport.Click += new System.EventHandler(this.miExportReport_Click);
			this.miCloseExpense.Text = "&Close";
			this.miCloseExpense.Click += new System.EventHandler(this.miCloseExpense_Click);
			this.menuItem19.Text = "-";
			this.miNewExpneseReport.Text = "&New Expense Report...";
			this.miNewExpneseReport.Click += new System.EventHandler(this.miNewExpneseReport_Click);
			this.menuItem20.Text = "-";
			this.menuItem20.Visible = false;
			// 
			// image lists
			// 
			this.ilItineraryItems.ImageSize = new System.Drawing.Size(16, 16);
			this.ilItineraryItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilItineraryItems.ImageStream")));
			this.ilItineraryItems.TransparentColor = System.Drawing.Color.Transparent;
			this.ilToolBar.ImageSize = new System.Drawing.Size(24, 24);
			this.ilToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolBar.ImageStream")));
			this.ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
			this.ilLists.ImageSize = new System.Drawing.Size(24, 24);
			this.ilLists.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLists.ImageStream")));
			this.ilLists.TransparentColor = System.Drawing.Color.Transparent;
			this.ilExpenseCategories.ImageSize = new System.Drawing.Size(16, 16);
			this.ilExpenseCategories.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilExpenseCategories.ImageStream")));
			this.ilExpenseCategories.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// timers
			// 
			this.timerWorldMateSystemTimer.Interval = 1000;
			this.timerWorldMateSystemTimer.Tick += new System.EventHandler(this.timerWorldMateSystemTimer_Tick);
			this.timerTerminate.Tick += new System.EventHandler(this.timerTerminate_Tick);
			this.timerWeather.Interval = 500;
			this.timerWeather.Tick += new System.EventHandler(this.timerWeather_Tick);
			this.timerUpdateVersion.Interval = 86400000;
			this.timerUpdateVersion.Tick += new System.EventHandler(this.timerUpdateVersion_Tick);
			this.timerListTrips.Tick += new System.EventHandler(this.timerListTrips_Tick);
			this.timerListExpenses.Tick += new System.EventHandler(this.timerListExpenses_Tick);
			this.timerWatherUpdate.Tick += new System.EventHandler(this.timerWatherUpdate_Tick);
			// 
			// pnlToolBar
			// 
			this.pnlToolBar.BackColor = System.Drawing.Color.FromArgb(204, 209, 215);
			this.pnlToolBar.Controls.Add(this.toolBar2);
			this.pnlToolBar.Controls.Add(this.toolBar4);
			this.pnlToolBar.Controls.Add(this.toolBar3);
			this.pnlToolBar.Controls.Add(this.toolBar1);
			this.pnlToolBar.Controls.Add(this.toolBar);
			this.pnlToolBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlToolBar.Name = "pnlToolBar";
			this.pnlToolBar.Size = new System.Drawing.Size(992, 40);
			// 
			// toolBar: the file commands of the trips and expense tabs
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] { this.tbNewFile, this.tbOpen, this.tbSave,
				this.tbDeleteFile, this.tbEditFile, this.tbSep1, this.tbSendMail, this.tbPrint, this.tbSep2 });
			this.toolBar.Divider = false;
			this.toolBar.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar.ImageList = this.ilToolBar;
			this.toolBar.Location = new System.Drawing.Point(4, 2);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(290, 36);
			this.toolBar.Wrappable = false;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarButtonClick);
			this.toolBar.MouseEnter += new System.EventHandler(this.toolBar_MouseEnter);
			this.tbNewFile.ImageIndex = 0;
			this.tbOpen.ImageIndex = 1;
			this.tbSave.ImageIndex = 12;
			this.tbDeleteFile.ImageIndex = 13;
			this.tbEditFile.ImageIndex = 14;
			this.tbSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbSendMail.ImageIndex = 15;
			this.tbPrint.ImageIndex = 22;
			this.tbSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbAddItinerary.ImageIndex = 0;
			this.tbFtrInfo.ImageIndex = 20;
			// 
			// toolBar1, toolBar3, toolBar4, toolBar2: import meetings, passengers, export, currency
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.Add(this.tbImportMeetings);
			this.toolBar1.Divider = false;
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.ImageList = this.ilToolBar;
			this.toolBar1.Location = new System.Drawing.Point(296, 2);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(36, 36);
			this.toolBar1.Wrappable = false;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarButtonClick);
			this.tbImportMeetings.ImageIndex = 17;
			this.toolBar3.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar3.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] { this.tbPassengerManagement, this.toolBarButton11 });
			this.toolBar3.Divider = false;
			this.toolBar3.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar3.ImageList = this.ilToolBar;
			this.toolBar3.Location = new System.Drawing.Point(334, 2);
			this.toolBar3.Name = "toolBar3";
			this.toolBar3.ShowToolTips = true;
			this.toolBar3.Size = new System.Drawing.Size(44, 36);
			this.toolBar3.Wrappable = false;
			this.toolBar3.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarButtonClick);
			this.tbPassengerManagement.ImageIndex = 6;
			this.toolBarButton11.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBar4.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar4.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] { this.tbExportExpenseReport, this.toolBarButton12 });
			this.toolBar4.Divider = false;
			this.toolBar4.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar4.ImageList = this.ilToolBar;
			this.toolBar4.Location = new System.Drawing.Point(380, 2);
			this.toolBar4.Name = "toolBar4";
			this.toolBar4.ShowToolTips = true;
			this.toolBar4.Size = new System.Drawing.Size(44, 36);
			this.toolBar4.Wrappable = false;
			this.toolBar4.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarButtonClick);
			this.tbExportExpenseReport.ImageIndex = 18;
			this.toolBarButton12.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar2.Buttons.Add(this.tbCurrency);
			this.toolBar2.Divider = false;
			this.toolBar2.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar2.ImageList = this.ilToolBar;
			this.toolBar2.Location = new System.Drawing.Point(426, 2);
			this.toolBar2.Name = "toolBar2";
			this.toolBar2.ShowToolTips = true;
			this.toolBar2.Size = new System.Drawing.Size(36, 36);
			this.toolBar2.Wrappable = false;
			this.toolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarButtonClick);
			this.tbCurrency.ImageIndex = 9;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 664);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.Add(this.statusBarPanelTrips);
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(992, 22);
			this.statusBarPanelTrips.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// pnlLeft: the four tabs over the list of the tab chosen
			// 
			this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(224, 237, 252);
			this.pnlLeft.Controls.Add(this.pnlFtrTrips);
			this.pnlLeft.Controls.Add(this.pnlFtrExpense);
			this.pnlLeft.Controls.Add(this.pnlFtrWeather);
			this.pnlLeft.Controls.Add(this.pnlFtrInfo);
			this.pnlLeft.Controls.Add(this.pbTab01);
			this.pnlLeft.Controls.Add(this.pbTab02);
			this.pnlLeft.Controls.Add(this.pbTab03);
			this.pnlLeft.Controls.Add(this.pbTab04);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 40);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(pnlLeftWidth, 460);
			int iTab = 0;
			foreach (System.Windows.Forms.TabPictureBoxWithImages pbTab in new System.Windows.Forms.TabPictureBoxWithImages[] { this.pbTab01, this.pbTab02, this.pbTab03, this.pbTab04 })
			{
				pbTab.BackColor = System.Drawing.Color.FromArgb(204, 209, 215);
				pbTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				pbTab.Cursor = System.Windows.Forms.Cursors.Hand;
				pbTab.Location = new System.Drawing.Point(iTab * 56, 0);
				pbTab.Size = new System.Drawing.Size(56, 32);
				pbTab.Click += new System.EventHandler(this.Tabs_Click);
				iTab++;
			}
			this.toolTip.SetToolTip(this.pbTab01, "Itineraries");
			this.toolTip.SetToolTip(this.pbTab02, "Weather");
			this.toolTip.SetToolTip(this.pbTab03, "Travel Information");
			this.toolTip.SetToolTip(this.pbTab04, "Expense Reports");
			foreach (System.Windows.Forms.Panel pnlFooter in new System.Windows.Forms.Panel[] { this.pnlFtrTrips, this.pnlFtrExpense, this.pnlFtrWeather, this.pnlFtrInfo })
			{
				pnlFooter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				pnlFooter.Location = new System.Drawing.Point(0, 32);
				pnlFooter.Size = new System.Drawing.Size(pnlLeftWidth, 428);
			}
			// 
			// pnlFtrTrips
			// 
			this.pnlFtrTrips.Controls.Add(this.listTrips);
			this.pnlFtrTrips.Controls.Add(this.pnlTripPlans);
			this.pnlFtrTrips.Name = "pnlFtrTrips";
			this.pnlTripPlans.Controls.Add(this.pbItineraryManagement);
			this.pnlTripPlans.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTripPlans.Name = "pnlTripPlans";
			this.pnlTripPlans.Size = new System.Drawing.Size(pnlLeftWidth, 4);
			this.pbItineraryManagement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listTrips.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chSync, this.chFileName, this.chLastModified });
			this.listTrips.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listTrips.Name = "listTrips";
			this.listTrips.TabIndex = 0;
			this.chSync.Text = "";
			this.chSync.Width = 24;
			this.chFileName.Text = "Itinerary";
			this.chFileName.Width = 120;
			this.chLastModified.Text = "Modified";
			this.chLastModified.Width = 76;
			this.listTrips.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listTrips_ColumnClick);
			this.listTrips.DoubleClick += new System.EventHandler(this.listTrips_DoubleClick);
			this.listTrips.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listTrips_KeyDown);
			this.listTrips.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listTrips_MouseDown);
			this.listTrips.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listTrips_MouseUp);
			this.listTrips.SelectedIndexChanged += new System.EventHandler(this.listTrips_SelectedIndexChanged);
			this.listTrips.VisibleChanged += new System.EventHandler(this.listTrips_VisibleChanged);
			// 
			// pnlFtrExpense
			// 
			this.pnlFtrExpense.Controls.Add(this.listExpenses);
			this.pnlFtrExpense.Controls.Add(this.pnlExpenseReports);
			this.pnlFtrExpense.Name = "pnlFtrExpense";
			this.pnlFtrExpense.Visible = false;
			this.pnlExpenseReports.Controls.Add(this.pbExpenseLogo);
			this.pnlExpenseReports.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlExpenseReports.Name = "pnlExpenseReports";
			this.pnlExpenseReports.Size = new System.Drawing.Size(pnlLeftWidth, 4);
			this.pbExpenseLogo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listExpenses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
			this.listExpenses.ContextMenu = this.ExpenseListContextMenu;
			this.listExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listExpenses.Name = "listExpenses";
			this.listExpenses.TabIndex = 0;
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 24;
			this.columnHeader2.Text = "Expense Report";
			this.columnHeader2.Width = 120;
			this.columnHeader3.Text = "Modified";
			this.columnHeader3.Width = 76;
			this.listExpenses.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listExpenses_ColumnClick);
			this.listExpenses.DoubleClick += new System.EventHandler(this.listExpenses_DoubleClick);
			this.listExpenses.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listExpenses_KeyDown);
			this.listExpenses.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listExpenses_MouseDown);
			this.listExpenses.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listExpenses_MouseUp);
			this.listExpenses.SelectedIndexChanged += new System.EventHandler(this.listExpenses_SelectedIndexChanged);
			this.listExpenses.VisibleChanged += new System.EventHandler(this.listExpenses_VisibleChanged);
			// 
			// pnlFtrWeather: the update button and scale over the five weather cities
			// 
			this.pnlFtrWeather.Controls.Add(this.pnlWheatherLocation);
			this.pnlFtrWeather.Controls.Add(this.panelWeatherListHeader);
			this.pnlFtrWeather.Name = "pnlFtrWeather";
			this.pnlFtrWeather.Visible = false;
			this.panelWeatherListHeader.Controls.Add(this.pbUpdate);
			this.panelWeatherListHeader.Controls.Add(this.pbWeatherInformationLogo);
			this.panelWeatherListHeader.Controls.Add(this.lblLastUpdated);
			this.panelWeatherListHeader.Controls.Add(this.lblLastUpdatedTime);
			this.panelWeatherListHeader.Controls.Add(this.lblShowTemperatures);
			this.panelWeatherListHeader.Controls.Add(this.rbCelsius);
			this.panelWeatherListHeader.Controls.Add(this.rbFahrenheit);
			this.panelWeatherListHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWeatherListHeader.Name = "panelWeatherListHeader";
			this.panelWeatherListHeader.Size = new System.Drawing.Size(pnlLeftWidth, 72);
			this.pbUpdate.BackColor = System.Drawing.Color.FromArgb(110, 127, 168);
			this.pbUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbUpdate.Location = new System.Drawing.Point(6, 6);
			this.pbUpdate.Name = "pbUpdate";
			this.pbUpdate.Size = new System.Drawing.Size(60, 22);
			this.pbUpdate.Click += new System.EventHandler(this.pbUpdate_Click);
			this.toolTip.SetToolTip(this.pbUpdate, "Update the weather");
			this.pbWeatherInformationLogo.Location = new System.Drawing.Point(72, 6);
			this.pbWeatherInformationLogo.Size = new System.Drawing.Size(146, 22);
			this.lblLastUpdated.Location = new System.Drawing.Point(6, 32);
			this.lblLastUpdated.Size = new System.Drawing.Size(84, 16);
			this.lblLastUpdated.Text = "Last updated:";
			this.lblLastUpdatedTime.Location = new System.Drawing.Point(90, 32);
			this.lblLastUpdatedTime.Size = new System.Drawing.Size(130, 16);
			this.lblShowTemperatures.Location = new System.Drawing.Point(6, 52);
			this.lblShowTemperatures.Size = new System.Drawing.Size(106, 16);
			this.lblShowTemperatures.Text = "Temperatures in:";
			this.rbCelsius.Location = new System.Drawing.Point(114, 50);
			this.rbCelsius.Name = "rbCelsius";
			this.rbCelsius.Size = new System.Drawing.Size(48, 20);
			this.rbCelsius.Text = "°C";
			this.rbCelsius.CheckedChanged += new System.EventHandler(this.rbCelsius_CheckedChanged);
			this.rbFahrenheit.Location = new System.Drawing.Point(166, 50);
			this.rbFahrenheit.Name = "rbFahrenheit";
			this.rbFahrenheit.Size = new System.Drawing.Size(48, 20);
			this.rbFahrenheit.Text = "°F";
			this.rbFahrenheit.CheckedChanged += new System.EventHandler(this.rbFahrenheit_CheckedChanged);
			this.pnlWheatherLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWheatherLocation.Name = "pnlWheatherLocation";
			ctWeatherperCity[] wcCities = { this.wc1City, this.wc2City, this.wc3City, this.wc4City, this.wc5City };
			for (int i = wcCities.Length - 1; i >= 0; i--)
			{
				wcCities[i].Dock = System.Windows.Forms.DockStyle.Top;
				wcCities[i].Name = "wc" + (i + 1) + "City";
				wcCities[i].PrLocationOnForm = i;
				wcCities[i].Size = new System.Drawing.Size(pnlLeftWidth, 40);
				wcCities[i].TabIndex = i;
				wcCities[i].Click += new System.EventHandler(this.CityControlClicked);
				this.pnlWheatherLocation.Controls.Add(wcCities[i]);
			}
			this.wc1City.ButtonClicked += new PellaNex.ButtonClickEventHandler(this.wc1City_ButtonClicked);
			this.wc1City.Enter += new System.EventHandler(this.wc1City_Enter);
			this.wc1City.Leave += new System.EventHandler(this.wc1City_Leave);
			this.wc2City.ButtonClicked += new PellaNex.ButtonClickEventHandler(this.wc2City_ButtonClicked);
			this.wc2City.Enter += new System.EventHandler(this.wc2City_Enter);
			this.wc2City.Leave += new System.EventHandler(this.wc2City_Leave);
			this.wc3City.ButtonClicked += new PellaNex.ButtonClickEventHandler(this.wc3City_ButtonClicked);
			this.wc3City.Enter += new System.EventHandler(this.wc3City_Enter);
			this.wc3City.Leave += new System.EventHandler(this.wc3City_Leave);
			this.wc4City.ButtonClicked += new PellaNex.ButtonClickEventHandler(this.wc4City_ButtonClicked);
			this.wc4City.Enter += new System.EventHandler(this.wc4City_Enter);
			this.wc4City.Leave += new System.EventHandler(this.wc4City_Leave);
			this.wc5City.ButtonClicked += new PellaNex.ButtonClickEventHandler(this.wc5City_ButtonClicked);
			this.wc5City.Enter += new System.EventHandler(this.wc5City_Enter);
			this.wc5City.Leave += new System.EventHandler(this.wc5City_Leave);
			// 
			// pnlFtrInfo: the six traveller lists
			// 
			this.pnlFtrInfo.Controls.Add(this.panelInfoMenu);
			this.pnlFtrInfo.Controls.Add(this.panelFteInfoUp);
			this.pnlFtrInfo.Name = "pnlFtrInfo";
			this.pnlFtrInfo.Visible = false;
			this.pnlFtrInfo.VisibleChanged += new System.EventHandler(this.pnlFtrInfo_VisibleChanged);
			this.panelFteInfoUp.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFteInfoUp.Size = new System.Drawing.Size(pnlLeftWidth, 4);
			this.panelInfoMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			System.Windows.Forms.Panel[] pnlInfoLists = { this.pnlAirline, this.pnlAirport, this.pnlHotels, this.pnlCarRental, this.pnlInterDialingPrefix, this.pnlUsaDialingPrefix };
			System.Windows.Forms.PictureBox[] pbInfoLists = { this.pbAirlineInfo, this.pbAirportInfo, this.pbHotelsInfo, this.pbCarRental, this.pbInternationalDialingPrefix, this.pbUsaDialingPrefix };
			System.Windows.Forms.Label[] lblInfoLists = { this.lblAirlineInfo, this.lblAirportInfo, this.lblHotels, this.lblCarRental, this.lblInternationalDialingPrefix, this.lblUsaDialingPrefix };
			string[] strInfoLists = { "Airlines", "Airports", "Hotels", "Car Rentals", "International Dialing Prefixes", "USA Dialing Prefixes" };
			System.EventHandler[] infoListSelected = { this.AirlineListSelected, this.AirportListSelected, this.HotelListSelected,
				this.CarRentalListSelected, this.InterDialPrefixlListSelected, this.UsaDialPrefixlListSelected };
			for (int i = pnlInfoLists.Length - 1; i >= 0; i--)
			{
				pnlInfoLists[i].Controls.Add(lblInfoLists[i]);
				pnlInfoLists[i].Controls.Add(pbInfoLists[i]);
				pnlInfoLists[i].Cursor = System.Windows.Forms.Cursors.Hand;
				pnlInfoLists[i].Dock = System.Windows.Forms.DockStyle.Top;
				pnlInfoLists[i].Size = new System.Drawing.Size(pnlLeftWidth, 32);
				pbInfoLists[i].Image = this.ilLists.Images[2 * i + 1];
				pbInfoLists[i].Location = new System.Drawing.Point(4, 4);
				pbInfoLists[i].Size = new System.Drawing.Size(24, 24);
				lblInfoLists[i].Location = new System.Drawing.Point(34, 8);
				lblInfoLists[i].Size = new System.Drawing.Size(186, 16);
				lblInfoLists[i].Text = strInfoLists[i];
				lblInfoLists[i].MouseEnter += new System.EventHandler(this.lblAddress_MouseEnter);
				lblInfoLists[i].MouseLeave += new System.EventHandler(this.lblAddress_MouseLeave);
				pnlInfoLists[i].Click += infoListSelected[i];
				pbInfoLists[i].Click += infoListSelected[i];
				lblInfoLists[i].Click += infoListSelected[i];
				this.panelInfoMenu.Controls.Add(pnlInfoLists[i]);
			}
			// 
			// splitterVertical
			// 
			this.splitterVertical.Location = new System.Drawing.Point(224, 40);
			this.splitterVertical.MinExtra = 300;
			this.splitterVertical.MinSize = 150;
			this.splitterVertical.Name = "splitterVertical";
			this.splitterVertical.Size = new System.Drawing.Size(4, 460);
			this.splitterVertical.Paint += new System.Windows.Forms.PaintEventHandler(this.splitter1_Paint);
			this.splitterVertical.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// pnlRight: the items of the tab chosen
			// 
			this.pnlRight.Controls.Add(this.pnlItineraryItems);
			this.pnlRight.Controls.Add(this.pnlWeatherCityForecast);
			this.pnlRight.Controls.Add(this.pnlLists);
			this.pnlRight.Controls.Add(this.pnlExpense);
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRight.Location = new System.Drawing.Point(228, 40);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(764, 460);
			this.pnlRight.Resize += new System.EventHandler(this.pnlRight_Resize);
			// 
			// pnlItineraryItems
			// 
			this.pnlItineraryItems.Controls.Add(this.lblNoItineraryItemsTop);
			this.pnlItineraryItems.Controls.Add(this.lblNoItineraryItemsBottom);
			this.pnlItineraryItems.Controls.Add(this.dgItineraryItems);
			this.pnlItineraryItems.Controls.Add(this.popupItineraryItems);
			this.pnlItineraryItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItineraryItems.Name = "pnlItineraryItems";
			this.pnlItineraryItems.Size = new System.Drawing.Size(764, 460);
			this.pnlItineraryItems.VisibleChanged += new System.EventHandler(this.pnlItineraryItems_VisibleChanged);
			this.lblNoItineraryItemsTop.BackColor = System.Drawing.Color.White;
			this.lblNoItineraryItemsTop.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblNoItineraryItemsTop.Location = new System.Drawing.Point(60, 60);
			this.lblNoItineraryItemsTop.Size = new System.Drawing.Size(360, 20);
			this.lblNoItineraryItemsTop.Text = "This itinerary has no items.";
			this.lblNoItineraryItemsBottom.BackColor = System.Drawing.Color.White;
			this.lblNoItineraryItemsBottom.Location = new System.Drawing.Point(60, 84);
			this.lblNoItineraryItemsBottom.Size = new System.Drawing.Size(360, 20);
			this.lblNoItineraryItemsBottom.Text = "Click New Item to add the first item.";
			this.dgItineraryItems.BackgroundColor = System.Drawing.Color.White;
			this.dgItineraryItems.CaptionBackColor = System.Drawing.Color.FromArgb(86, 115, 151);
			this.dgItineraryItems.DataMember = "";
			this.dgItineraryItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgItineraryItems.Location = new System.Drawing.Point(40, 0);
			this.dgItineraryItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgItineraryItems.Name = "dgItineraryItems";
			this.dgItineraryItems.Size = new System.Drawing.Size(724, 460);
			this.dgItineraryItems.ReadOnly = true;
			this.dgItineraryItems.RowHeadersVisible = false;
			this.dgItineraryItems.Click += new System.EventHandler(this.dgItineraryItems_Click);
			this.dgItineraryItems.CurrentCellChanged += new System.EventHandler(this.dgItineraryItems_CurrentCellChanged);
			this.dgItineraryItems.DoubleClick += new System.EventHandler(this.dgItineraryItems_DoubleClick);
			this.dgItineraryItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgItineraryItems_KeyDown);
			this.dgItineraryItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgItineraryItems_MouseDown);
			this.popupItineraryItems.Cursor = System.Windows.Forms.Cursors.Hand;
			this.popupItineraryItems.Dock = System.Windows.Forms.DockStyle.Left;
			this.popupItineraryItems.Name = "popupItineraryItems";
			this.popupItineraryItems.Size = new System.Drawing.Size(40, 460);
			this.toolTip.SetToolTip(this.popupItineraryItems, "New Item");
			// 
			// pnlWeatherCityForecast: five days of the city chosen
			// 
			this.pnlWeatherCityForecast.BackColor = System.Drawing.Color.FromArgb(224, 237, 252);
			this.pnlWeatherCityForecast.Controls.Add(this.lblWeatherCity);
			this.pnlWeatherCityForecast.Controls.Add(this.pmTWClogo);
			this.pnlWeatherCityForecast.Controls.Add(this.wd1Day);
			this.pnlWeatherCityForecast.Controls.Add(this.wd2Day);
			this.pnlWeatherCityForecast.Controls.Add(this.wd3Day);
			this.pnlWeatherCityForecast.Controls.Add(this.wd4Day);
			this.pnlWeatherCityForecast.Controls.Add(this.wd5Day);
			this.pnlWeatherCityForecast.Controls.Add(this.lblWeatherMoreInfo);
			this.pnlWeatherCityForecast.Controls.Add(this.linkLabel1);
			this.pnlWeatherCityForecast.Controls.Add(this.lblClick);
			this.pnlWeatherCityForecast.Controls.Add(this.pictureBox2);
			this.pnlWeatherCityForecast.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWeatherCityForecast.Name = "pnlWeatherCityForecast";
			this.pnlWeatherCityForecast.Size = new System.Drawing.Size(764, 460);
			this.pnlWeatherCityForecast.Visible = false;
			this.lblWeatherCity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblWeatherCity.Location = new System.Drawing.Point(12, 10);
			this.lblWeatherCity.Size = new System.Drawing.Size(300, 24);
			this.pmTWClogo.Location = new System.Drawing.Point(400, 6);
			this.pmTWClogo.Size = new System.Drawing.Size(60, 30);
			ctWeatherDisplay[] wdDays = { this.wd1Day, this.wd2Day, this.wd3Day, this.wd4Day, this.wd5Day };
			for (int i = 0; i < wdDays.Length; i++)
			{
				wdDays[i].Location = new System.Drawing.Point(12, 42 + 44 * i);
				wdDays[i].Name = "wd" + (i + 1) + "Day";
				wdDays[i].Size = new System.Drawing.Size(448, 40);
			}
			this.lblWeatherMoreInfo.Location = new System.Drawing.Point(12, 266);
			this.lblWeatherMoreInfo.Size = new System.Drawing.Size(190, 16);
			this.lblWeatherMoreInfo.Text = "More weather for this city:";
			this.linkLabel1.Location = new System.Drawing.Point(204, 266);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(120, 16);
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "detailed forecast";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.lblClick.Location = new System.Drawing.Point(12, 290);
			this.lblClick.Size = new System.Drawing.Size(190, 16);
			this.lblClick.Text = "Weather information by:";
			this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox2.Location = new System.Drawing.Point(204, 288);
			this.pictureBox2.Size = new System.Drawing.Size(60, 30);
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// pnlLists
			// 
			this.pnlLists.Controls.Add(this.dgLists);
			this.pnlLists.Controls.Add(this.pbTicTitle);
			this.pnlLists.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLists.Name = "pnlLists";
			this.pnlLists.Size = new System.Drawing.Size(764, 460);
			this.pnlLists.Visible = false;
			this.pbTicTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pbTicTitle.Size = new System.Drawing.Size(500, 4);
			this.dgLists.BackgroundColor = System.Drawing.Color.White;
			this.dgLists.CaptionVisible = false;
			this.dgLists.DataMember = "";
			this.dgLists.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgLists.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgLists.Name = "dgLists";
			this.dgLists.ReadOnly = true;
			this.dgLists.CurrentCellChanged += new System.EventHandler(this.dgLists_CurrentCellChanged);
			this.dgLists.MouseLeave += new System.EventHandler(this.dgLists_MouseLeave);
			this.dgLists.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgLists_MouseMove);
			this.dgLists.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgLists_MouseUp);
			// 
			// pnlExpense: the items of the report chosen over its totals
			// 
			this.pnlExpense.Controls.Add(this.cbShowPersonalItems);
			this.pnlExpense.Controls.Add(this.lblNoExpenseItem1);
			this.pnlExpense.Controls.Add(this.lblNoExpenseItem2);
			this.pnlExpense.Controls.Add(this.dgExpenseItems);
			this.pnlExpense.Controls.Add(this.popupExpenseItems);
			this.pnlExpense.Controls.Add(this.pbExpensePanelHeaderBG);
			this.pnlExpense.Controls.Add(this.collapsibleSplitter1);
			this.pnlExpense.Controls.Add(this.pnlExpenseDetails);
			this.pnlExpense.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlExpense.Name = "pnlExpense";
			this.pnlExpense.Size = new System.Drawing.Size(764, 460);
			this.pnlExpense.Visible = false;
			this.pnlExpense.VisibleChanged += new System.EventHandler(this.pnlExpense_VisibleChanged);
			this.cbShowPersonalItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cbShowPersonalItems.BackColor = System.Drawing.Color.FromArgb(86, 115, 151);
			this.cbShowPersonalItems.Checked = true;
			this.cbShowPersonalItems.ForeColor = System.Drawing.Color.White;
			this.cbShowPersonalItems.Location = new System.Drawing.Point(380, 7);
			this.cbShowPersonalItems.Name = "cbShowPersonalItems";
			this.cbShowPersonalItems.Size = new System.Drawing.Size(150, 18);
			this.cbShowPersonalItems.Text = "Show personal items";
			this.cbShowPersonalItems.CheckedChanged += new System.EventHandler(this.cbShowPersonalItems_CheckedChanged);
			this.lblNoExpenseItem1.BackColor = System.Drawing.Color.White;
			this.lblNoExpenseItem1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblNoExpenseItem1.Location = new System.Drawing.Point(60, 60);
			this.lblNoExpenseItem1.Size = new System.Drawing.Size(360, 20);
			this.lblNoExpenseItem1.Visible = false;
			this.lblNoExpenseItem2.BackColor = System.Drawing.Color.White;
			this.lblNoExpenseItem2.Location = new System.Drawing.Point(60, 84);
			this.lblNoExpenseItem2.Size = new System.Drawing.Size(360, 20);
			this.lblNoExpenseItem2.Visible = false;
			this.dgExpenseItems.BackgroundColor = System.Drawing.Color.White;
			this.dgExpenseItems.CaptionBackColor = System.Drawing.Color.FromArgb(86, 115, 151);
			this.dgExpenseItems.DataMember = "";
			this.dgExpenseItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgExpenseItems.Location = new System.Drawing.Point(40, 4);
			this.dgExpenseItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgExpenseItems.Name = "dgExpenseItems";
			this.dgExpenseItems.Size = new System.Drawing.Size(724, 260);
			this.dgExpenseItems.ReadOnly = true;
			this.dgExpenseItems.RowHeadersVisible = false;
			this.dgExpenseItems.Click += new System.EventHandler(this.dgExpenseItems_Click);
			this.dgExpenseItems.CurrentCellChanged += new System.EventHandler(this.dgExpenseItems_CurrentCellChanged);
			this.dgExpenseItems.DoubleClick += new System.EventHandler(this.dgExpenseItems_DoubleClick);
			this.dgExpenseItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgExpenseItems_KeyDown);
			this.dgExpenseItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgExpenseItems_MouseDown);
			this.popupExpenseItems.Cursor = System.Windows.Forms.Cursors.Hand;
			this.popupExpenseItems.Dock = System.Windows.Forms.DockStyle.Left;
			this.popupExpenseItems.Location = new System.Drawing.Point(0, 4);
			this.popupExpenseItems.Name = "popupExpenseItems";
			this.popupExpenseItems.Size = new System.Drawing.Size(40, 260);
			this.toolTip.SetToolTip(this.popupExpenseItems, "New Expense Item");
			this.pbExpensePanelHeaderBG.Dock = System.Windows.Forms.DockStyle.Top;
			this.pbExpensePanelHeaderBG.Size = new System.Drawing.Size(764, 4);
			this.collapsibleSplitter1.ControlToHide = this.pnlExpenseDetails;
			this.collapsibleSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.collapsibleSplitter1.Location = new System.Drawing.Point(0, 264);
			this.collapsibleSplitter1.Name = "collapsibleSplitter1";
			this.collapsibleSplitter1.Size = new System.Drawing.Size(764, 6);
			this.collapsibleSplitter1.Click += new System.EventHandler(this.collapsibleSplitter1_Click);
			this.collapsibleSplitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.collapsibleSplitter1_SplitterMoved);
			// 
			// pnlExpenseDetails: totals (their places are set by FixExpenseTotalsPanel), the rule
			// under them (groupBox1), and right of the line (groupBox2) the colour key and the rates
			// 
			this.pnlExpenseDetails.AutoScroll = true;
			this.pnlExpenseDetails.BackColor = System.Drawing.Color.FromArgb(224, 237, 252);
			foreach (System.Windows.Forms.Label lblTotal in new System.Windows.Forms.Label[] { this.lblTotalTxt, this.lblTotalNum,
				this.lblTotalCurr, this.lblTotalInText, this.lblTotalInNum, this.lblTotalInCurr, this.lblTypesText, this.lblTypesNum,
				this.lblTypesCurr, this.lblClaimedtxt, this.lblClaimedNum, this.lblClaimedCurr, this.lblTripAllowText,
				this.lblTripAllowNum, this.lblTripAllowCurr, this.lblTotalReimbursmentTxt, this.lblTotalReimbursmentNum,
				this.lblTotalReimbursmentCurr })
			{
				lblTotal.Visible = false;
				this.pnlExpenseDetails.Controls.Add(lblTotal);
			}
			this.pnlExpenseDetails.Controls.Add(this.groupBox1);
			this.pnlExpenseDetails.Controls.Add(this.groupBox2);
			this.pnlExpenseDetails.Controls.Add(this.pbPersonalColor);
			this.pnlExpenseDetails.Controls.Add(this.lblExpenseDetailsPersonal);
			this.pnlExpenseDetails.Controls.Add(this.pbEmployeePaidColor);
			this.pnlExpenseDetails.Controls.Add(this.lblExpenseDetailsEmployeePaid);
			this.pnlExpenseDetails.Controls.Add(this.pbCompanyPaidColor);
			this.pnlExpenseDetails.Controls.Add(this.lblExpenseDetailsCompanyPaid);
			this.pnlExpenseDetails.Controls.Add(this.btnReportRates);
			this.pnlExpenseDetails.Controls.Add(this.lblReportRatesButtonDescription);
			this.pnlExpenseDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlExpenseDetails.Location = new System.Drawing.Point(0, 270);
			this.pnlExpenseDetails.Name = "pnlExpenseDetails";
			this.pnlExpenseDetails.Size = new System.Drawing.Size(764, 190);
			this.pnlExpenseDetails.SizeChanged += new System.EventHandler(this.pnlExpenseDetails_SizeChanged);
			this.groupBox1.Location = new System.Drawing.Point(0, 40);
			this.groupBox1.Size = new System.Drawing.Size(320, 4);
			this.groupBox1.Visible = false;
			this.groupBox2.Location = new System.Drawing.Point(326, -4);
			this.groupBox2.Size = new System.Drawing.Size(4, 196);
			this.pbPersonalColor.BackColor = System.Drawing.Color.FromArgb(222, 255, 222);
			this.pbPersonalColor.Location = new System.Drawing.Point(340, 12);
			this.pbPersonalColor.Size = new System.Drawing.Size(14, 14);
			this.lblExpenseDetailsPersonal.Location = new System.Drawing.Point(360, 12);
			this.lblExpenseDetailsPersonal.Size = new System.Drawing.Size(140, 16);
			this.lblExpenseDetailsPersonal.Text = "Personal";
			this.pbEmployeePaidColor.BackColor = System.Drawing.Color.FromArgb(255, 255, 222);
			this.pbEmployeePaidColor.Location = new System.Drawing.Point(340, 34);
			this.pbEmployeePaidColor.Size = new System.Drawing.Size(14, 14);
			this.lblExpenseDetailsEmployeePaid.Location = new System.Drawing.Point(360, 34);
			this.lblExpenseDetailsEmployeePaid.Size = new System.Drawing.Size(140, 16);
			this.lblExpenseDetailsEmployeePaid.Text = "Business, paid by me";
			this.pbCompanyPaidColor.BackColor = System.Drawing.Color.FromArgb(222, 231, 255);
			this.pbCompanyPaidColor.Location = new System.Drawing.Point(340, 56);
			this.pbCompanyPaidColor.Size = new System.Drawing.Size(14, 14);
			this.lblExpenseDetailsCompanyPaid.Location = new System.Drawing.Point(360, 56);
			this.lblExpenseDetailsCompanyPaid.Size = new System.Drawing.Size(140, 16);
			this.lblExpenseDetailsCompanyPaid.Text = "Business, company paid";
			this.btnReportRates.Enabled = false;
			this.btnReportRates.Location = new System.Drawing.Point(340, 86);
			this.btnReportRates.Name = "btnReportRates";
			this.btnReportRates.Size = new System.Drawing.Size(110, 23);
			this.btnReportRates.Text = "Report Rates...";
			this.btnReportRates.Click += new System.EventHandler(this.pictureBoxRates_Click);
			this.lblReportRatesButtonDescription.Location = new System.Drawing.Point(340, 112);
			this.lblReportRatesButtonDescription.Size = new System.Drawing.Size(160, 32);
			this.lblReportRatesButtonDescription.Text = "The exchange rates of this report";
			// 
			// splitterHorizontal, pnlBottom: the five world clocks
			// 
			this.splitterHorizontal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterHorizontal.Location = new System.Drawing.Point(0, 500);
			this.splitterHorizontal.Name = "splitterHorizontal";
			this.splitterHorizontal.Size = new System.Drawing.Size(992, 4);
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(215, 228, 243);
			this.pnlBottom.Controls.Add(this.pnlClocks);
			this.pnlBottom.Controls.Add(this.pbWMLogoBottom);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 504);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(992, 160);
			this.pbWMLogoBottom.Dock = System.Windows.Forms.DockStyle.Right;
			this.pbWMLogoBottom.Size = new System.Drawing.Size(100, 160);
			this.pictureBox1.Size = new System.Drawing.Size(0, 0);
			this.pnlClocks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlClocks.Name = "pnlClocks";
			this.pnlClocks.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlClocks_Paint);
			MmDesktopClockControl[] clocks = { this._mmDesktopClockControl, this._mmDesktopClockControl1, this._mmDesktopClockControl2,
				this._mmDesktopClockControl3, this._mmDesktopClockControl4 };
			for (int i = 0; i < clocks.Length; i++)
			{
				clocks[i].Location = new System.Drawing.Point(i * 92, 2);
				clocks[i].PrPlaceOnMainForm = i.ToString();
				clocks[i].Size = new System.Drawing.Size(92, 157);
				this.pnlClocks.Controls.Add(clocks[i]);
			}
			this._mmDesktopClockControl.CityLabelClicked += new PellaNex.CityLabelClickEventHandler(this._mmDesktopClockControl_CityLabelClicked);
			this._mmDesktopClockControl1.CityLabelClicked += new PellaNex.CityLabelClickEventHandler(this._mmDesktopClockControl1_CityLabelClicked);
			this._mmDesktopClockControl2.CityLabelClicked += new PellaNex.CityLabelClickEventHandler(this._mmDesktopClockControl2_CityLabelClicked);
			this._mmDesktopClockControl3.CityLabelClicked += new PellaNex.CityLabelClickEventHandler(this._mmDesktopClockControl3_CityLabelClicked);
			this._mmDesktopClockControl4.CityLabelClicked += new PellaNex.CityLabelClickEventHandler(this._mmDesktopClockControl4_CityLabelClicked);
			// 
			// frmMain
			// 
			this.AutoScale = false;
			this.BackColor = System.Drawing.Color.FromArgb(204, 209, 215);
			this.ClientSize = new System.Drawing.Size(992, 686);
			this.Controls.Add(this.pnlRight);
			this.Controls.Add(this.splitterVertical);
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.splitterHorizontal);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.pnlToolBar);
			this.Controls.Add(this.statusBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Activated += new System.EventHandler(this.frmMain_Activated);
			// Mono reports activation only under a window manager that names the active window;
			// the first showing counts as an activation too.
			this.Shown += new System.EventHandler(this.frmMain_Activated);
			this.Closed += new System.EventHandler(this.frmMain_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmMain_HelpRequested);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMain_Paint);
			this.Resize += new System.EventHandler(this.frmMain_Resize);
			this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.dgItineraryItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgLists)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgExpenseItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTrips)).EndInit();
			this.pnlToolBar.ResumeLayout(false);
			this.pnlLeft.ResumeLayout(false);
			this.pnlRight.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
