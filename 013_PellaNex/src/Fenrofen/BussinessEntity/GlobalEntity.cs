/*
 * Holds application-wide settings and session values as static fields, each behind a static
 * property that reads or writes that one field directly, with no checks or conversions. There are
 * no instances holding state, so a value set by one part of the program is what every later reader
 * in the process sees until it is set again. Fields with no initializer start at the language
 * defaults: null strings, zero numbers, false flags and DateTime.MinValue. Readers must handle
 * those values before anything has been assigned.
 */
using System;

namespace Fenrofen.BussinessEntity
{
    /// <summary>
    /// Only static members are declared, yet the class is not marked static, so instances can be
    /// created but carry no state of their own.
    /// </summary>
    public class GlobalEntity
    {
        /// <summary>
        /// Starts with a fixed non-empty text, so PrErrorMessage returns that text until a caller
        /// replaces it.
        /// </summary>
        private static string _ErrorMessage = "ERROR";
        /// <summary>
        /// Starts at 1 and is exposed only through the getter-only PrnKey; nothing in this class
        /// writes it afterwards, so it reads 1 for the life of the process.
        /// </summary>
        private static int _nKey = 1;
        /// <summary>
        /// Counters with no bounds checks; they start at 0 and change only when the matching
        /// property is assigned.
        /// </summary>
        private static int _NumOfEntersToApp;
        private static int _HowMuchDaysAppCanWork;
        /// <summary>
        /// Left null until set, so readers get null, not an empty string, before the first
        /// assignment.
        /// </summary>
        private static string _HomeCityId;
        private static string _HomeCountryCode;
        private static bool _IsSyncAlready;
        private static string _TemperatureScale;
        private static int _LeftPanelKind;
        /// <summary>
        /// Window state and pixel sizes; the setters take any int, including zero or negative
        /// values, so any range check belongs to the caller.
        /// </summary>
        private static bool _IsMaximized;
        private static int _FormWidthInPixels;
        private static int _FormHeightInPixels;
        private static int _WidthLeftPanelInPixels;
        private static string _LastOpenedTrip;
        private static string _LastOpenedExpense;
        /// <summary>
        /// Reads as DateTime.MinValue until a start date has been assigned.
        /// </summary>
        private static DateTime _ApplicationStartDate;
        private static int _OnlineUpdates;
        /// <summary>
        /// Proxy settings are kept as separate fields; nothing here requires Host and Port to be
        /// set when UseProxy is true, or UserName, Password and Domain when UseAutentication is
        /// true.
        /// </summary>
        private static bool _UseProxy;
        private static string _Host;
        private static int _Port;
        private static bool _UseAutentication;
        private static string _UserName;
        private static string _Password;
        private static string _Domain;
        private static string _CreatorId;
        /// <summary>
        /// The flags initialized to false here, _IsUpgrade and _IsShowBaloon, hold the same value a
        /// bool gets by default; _IsInTrial has no initializer and is false as well.
        /// </summary>
        private static bool _IsTeskBarShow = false; 
        private static bool _IsInTrial;
        private static bool _IsUpgrade = false;
        /// <summary>
        /// Account and activation strings are held as given and each starts null.
        /// </summary>
        private static string _ApplicationUserName;
        private static string _ApplicationPassword;
        private static string _ActivationCode;
        private static string _DeviceID;
        private static string _NotApprovedActivationCode;
        private static string _CurrentListView;
        private static string _CreatorName;
        private static string _CreatorEmail;
        private static bool _IsShowBaloon = false;

        #region properties

        /// <summary>
        /// Like every property below, a set replaces the shared value at once for all readers.
        /// </summary>
        public static bool PrIsShowBaloon
        {
            get
            {
                return GlobalEntity._IsShowBaloon;
            }
            set
            {
                GlobalEntity._IsShowBaloon = value;
            }
        }
        /// <summary>
        /// Has no setter, so outside code can read this value but cannot change it.
        /// </summary>
        public static int PrnKey
        {
            get { return GlobalEntity._nKey; }
           
        }
        public static int PrFormHeightInPixels
        {
            get
            {
                return GlobalEntity._FormHeightInPixels;
            }
            set
            {
                GlobalEntity._FormHeightInPixels = value;
            }
        }
        /// <summary>
        /// Assigning null replaces the initial text, after which readers get null.
        /// </summary>
        public static string PrErrorMessage
        {
            get
            {
                return GlobalEntity._ErrorMessage;
            }
            set
            {
                GlobalEntity._ErrorMessage = value;
            }
        }
        public static int PrFormWidthInPixels
        {
            get
            {
                return GlobalEntity._FormWidthInPixels;
            }

            set
            {
                GlobalEntity._FormWidthInPixels = value;
            }
        }
        public static int PrWidthLeftPanelInPixels
        {
            get
            {
                return GlobalEntity._WidthLeftPanelInPixels;
            }

            set
            {
                GlobalEntity._WidthLeftPanelInPixels = value;
            }

        }
        public static bool PrIsMaximized
        {
            get
            {
                return _IsMaximized;
            }

            set
            {
                _IsMaximized = value;
            }
        }
        /// <summary>
        /// The class never increments this itself; any counting is done by callers that read the
        /// value and assign the new one.
        /// </summary>
        public static int PrNumOfEntersToApp
        {
            get
            {
                return _NumOfEntersToApp;
            }

            set
            {
                _NumOfEntersToApp = value;
            }
        }

        /// <summary>
        /// Accepts 0 or a negative number, since there is no lower bound check.
        /// </summary>
        public static int PrHowMuchDaysAppCanWork
        {
            get
            {
                return _HowMuchDaysAppCanWork;
            }

            set
            {
                _HowMuchDaysAppCanWork = value;

            }
        }
        public static string PrHomeCityId
        {
            get
            {
                return _HomeCityId;
            }

            set
            {
                _HomeCityId = value;

            }
        }
        public static string PrHomeCountryCode
        {
            get
            {
                return _HomeCountryCode;
            }

            set
            {
                _HomeCountryCode = value;

            }
        }
        public static bool PrIsSyncAlready
        {
            get
            {
                return _IsSyncAlready;
            }

            set
            {
                _IsSyncAlready = value;

            }
        }
        public static string PrTemperatureScale
        {
            get
            {
                return _TemperatureScale;
            }
            set
            {
                _TemperatureScale = value;
            }
        }
        public static int PrLeftPanelKind
        {
            get
            {
                return _LeftPanelKind;
            }
            set
            {
                _LeftPanelKind = value;
            }
        }
        public static string PrLastOpenedTrip
        {
            get
            {
                return GlobalEntity._LastOpenedTrip;
            }
            set
            {
                GlobalEntity._LastOpenedTrip = value;
            }
        }
        public static string PrLastOpenedExpense
        {
            get
            {
                return GlobalEntity._LastOpenedExpense;
            }
            set
            {
                GlobalEntity._LastOpenedExpense = value;
            }
        }
        /// <summary>
        /// Returns DateTime.MinValue if no date has been assigned.
        /// </summary>
        public static DateTime PrApplicationStartDate
        {
            get
            {
                return _ApplicationStartDate;
            }
            set
            {
                _ApplicationStartDate = value;
            }
        }
        public static int PrOnlineUpdates
        {
            get
            {
                return _OnlineUpdates;
            }
            set
            {
                _OnlineUpdates = value;
            }
        }
        public static bool PrUseProxy
        {
            get
            {
                return _UseProxy;
            }
            set
            {
                _UseProxy = value;
            }
        }
        public static string PrHost
        {
            get
            {
                return _Host;
            }
            set
            {
                _Host = value;
            }
        }
        /// <summary>
        /// Stored as any int; the setter does not restrict it to a port range.
        /// </summary>
        public static int PrPort
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }
        public static bool PrUseAutentication
        {
            get
            {
                return _UseAutentication;
            }
            set
            {
                _UseAutentication = value;
            }
        }
        public static string PrUserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }
        public static string PrPassword
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
            }
        }
        public static string PrDomain
        {
            get
            {
                return _Domain;
            }
            set
            {
                _Domain = value;
            }
        }
        public static string PrCreatorId
        {
            get
            {
                return _CreatorId;
            }
            set
            {
                _CreatorId = value;
            }
        }
        /// <summary>
        /// Independent of PrHowMuchDaysAppCanWork and PrApplicationStartDate; nothing here derives
        /// one from the others, so callers set each themselves.
        /// </summary>
        public static bool PrIsInTrial
        {
            get
            {
                return _IsInTrial;
            }
            set
            {
                _IsInTrial = value;
            }
        }
        public static bool PrIsTeskBarShow
        {
            get
            {
                return _IsTeskBarShow;
            }
            set
            {
                _IsTeskBarShow = value;
            }
        }
        public static bool PrIsUpgrade
        {
            get
            {
                return _IsUpgrade;
            }
            set
            {
                _IsUpgrade = value;
            }
        }
        /// <summary>
        /// The one-line accessors from here on behave the same as the longer ones above: a direct
        /// read and write of the static field.
        /// </summary>
        public static string PrApplicationUserName
        {
            get { return _ApplicationUserName; }
            set { _ApplicationUserName = value; }
        }
        public static string PrApplicationPassword
        {
            get { return _ApplicationPassword; }
            set { _ApplicationPassword = value; }
        }
        public static string PrActivationCode
        {
            get { return _ActivationCode; }
            set { _ActivationCode = value; }
        }
        public static string PrDeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }
        public static string PrNotApprovedActivationCode
        {
            get { return _NotApprovedActivationCode; }
            set { _NotApprovedActivationCode = value; }
        }
        /// <summary>
        /// Stored as a string with no check against any list of allowed views.
        /// </summary>
        public static string PrCurrentListView
        {
            get { return _CurrentListView; }
            set { _CurrentListView = value; }
        }
        public static string PrCreatorName
        {
            get { return _CreatorName; }
            set { _CreatorName = value; }
        }
        /// <summary>
        /// Null until assigned, like the other creator fields.
        /// </summary>
        public static string PrCreatorEmail
        {
            get { return _CreatorEmail; }
            set { _CreatorEmail = value; }
        }
        #endregion
    }
}
