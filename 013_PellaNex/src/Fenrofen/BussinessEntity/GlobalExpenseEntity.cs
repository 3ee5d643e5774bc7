/*
 * Keeps expense preferences shared across the whole process as static fields behind static get and
 * set properties. These cover home and mileage currency settings, which itinerary kinds to
 * auto-generate, the last values used for an expense item or daily budget, a base currency plus
 * five more currency slots, and names for a report. Every property writes straight through to its
 * field with no validation, so the last assignment wins for every reader. Unassigned values read
 * as null strings, 0 for numbers, false for flags and DateTime.MinValue for the rate update date.
 */
using System;

namespace Fenrofen.BussinessEntity
{
    /// <summary>
    /// Only static members, so there is one shared copy of every setting no matter how many
    /// instances exist.
    /// </summary>
    public class GlobalExpenseEntity
    {
        #region members
        /// <summary>
        /// Null until assigned; no check ties it to any list of currency codes.
        /// </summary>
        private static string _HomeCurrencyIsoCode;
        private static string _MileageReimbursmentCurrencyIsoCode;
        /// <summary>
        /// Held as int, so only whole numbers fit; C# has no implicit double-to-int conversion, so
        /// a fractional rate must be converted by the caller before assignment.
        /// </summary>
        private static int _MileageReimbursmentValue;
        private static bool _IncludeNonReimbursmentItems;
        private static bool _DisplayTripBudget;
        /// <summary>
        /// The report switch and the six per-kind switches after it are each false until set, and
        /// none changes another here.
        /// </summary>
        private static bool _AutoGenerateExpenseReport;
        private static bool _AutoGenerateHotels;
        private static bool _AutoGenerateFlights;
        private static bool _AutoGenerateCarRental;
        private static bool _AutoGenerateMeetings;
        private static bool _AutoGenerateCruise;
        private static bool _AutoGenerateTrains;
        /// <summary>
        /// Reads DateTime.MinValue until the first assignment.
        /// </summary>
        private static DateTime _CurrenciesRateLastUpdateDate;
        private static string _HomeCurrecyCountryCode;
        /// <summary>
        /// Values from the last expense item and daily budget; this class only stores them and
        /// never reads them back itself.
        /// </summary>
        private static string _LastExpenseItemCategory;
        private static string _LastExpenseItemSubCategory;
        private static string _LastExpenseItemCurrencyIsoCode;
        private static string _LastExpenseItemCurrencyCountryCode;
        /// <summary>
        /// Double, so an amount such as 12.5 is held as binary floating point and sums of such
        /// values may show small rounding differences.
        /// </summary>
        private static double _LastDailyBudgetAmount;
        private static string _LastDailyBudgetCurrencyIsoCode;

        /// <summary>
        /// A base slot plus five numbered slots, each with a matching country code and value below.
        /// The three sets live in separate fields and nothing here keeps a slot's code, country and
        /// value consistent, so a caller changing one sets the others.
        /// </summary>
        private static string _CurrencyIsoCodeBase;
        private static string _CurrencyIsoCode1;
        private static string _CurrencyIsoCode2;
        private static string _CurrencyIsoCode3;
        private static string _CurrencyIsoCode4;
        private static string _CurrencyIsoCode5;

        private static string _CurrencyCountryCodeBase;
        private static string _CurrencyCountryCode1;
        private static string _CurrencyCountryCode2;
        private static string _CurrencyCountryCode3;
        private static string _CurrencyCountryCode4;
        private static string _CurrencyCountryCode5;

        /// <summary>
        /// Start at 0.0; because these are doubles, dividing by one before it is set gives infinity
        /// or NaN rather than an exception.
        /// </summary>
        private static double _CurrencyValueBase;
        private static double _CurrencyValue1;
        private static double _CurrencyValue2;
        private static double _CurrencyValue3;
        private static double _CurrencyValue4;
        private static double _CurrencyValue5;

        /// <summary>
        /// Report name fields; their public properties carry a ForExcelReport suffix that these
        /// field names lack.
        /// </summary>
        private static string _EmployeeName;
        private static string _EmployeeTitle;
        private static string _CompanyName;
        private static string _DepartmentName;
        private static string _ManagerName;

        /// <summary>
        /// Separate flag and amount with no link between them in this class; the amount starts at
        /// 0.0.
        /// </summary>
        private static bool _IncludeTripAllowance;
        private static double _AdvancedCashInHomeCurrency;
        #endregion
        #region properties
        /// <summary>
        /// Accepts any double, including negative values.
        /// </summary>
        public static double PrAdvancedCashInHomeCurrency
        {
            get { return GlobalExpenseEntity._AdvancedCashInHomeCurrency; }
            set { GlobalExpenseEntity._AdvancedCashInHomeCurrency = value; }
        }

        /// <summary>
        /// Country code for the base slot; writing it leaves PrCurrencyIsoCodeBase and
        /// PrCurrencyValueBase as they were.
        /// </summary>
        public static string PrCurrencyCountryCodeBase
        {
            get { return GlobalExpenseEntity._CurrencyCountryCodeBase; }
            set { GlobalExpenseEntity._CurrencyCountryCodeBase = value; }
        }

        /// <summary>
        /// Slots 1 to 5 repeat the base slot's pattern, each pair of accessors touching only its
        /// own field.
        /// </summary>
        public static string PrCurrencyCountryCode1
        {
            get { return GlobalExpenseEntity._CurrencyCountryCode1; }
            set { GlobalExpenseEntity._CurrencyCountryCode1 = value; }
        }

        public static string PrCurrencyCountryCode2
        {
            get { return GlobalExpenseEntity._CurrencyCountryCode2; }
            set { GlobalExpenseEntity._CurrencyCountryCode2 = value; }
        }

        public static string PrCurrencyCountryCode3
        {
            get { return GlobalExpenseEntity._CurrencyCountryCode3; }
            set { GlobalExpenseEntity._CurrencyCountryCode3 = value; }
        }

        public static string PrCurrencyCountryCode4
        {
            get { return GlobalExpenseEntity._CurrencyCountryCode4; }
            set { GlobalExpenseEntity._CurrencyCountryCode4 = value; }
        }

        public static string PrCurrencyCountryCode5
        {
            get { return GlobalExpenseEntity._CurrencyCountryCode5; }
            set { GlobalExpenseEntity._CurrencyCountryCode5 = value; }
        }

        /// <summary>
        /// ISO code of the base slot, kept apart from PrHomeCurrencyIsoCode, which has its own
        /// field.
        /// </summary>
        public static string PrCurrencyIsoCodeBase
        {
            get { return GlobalExpenseEntity._CurrencyIsoCodeBase; }
            set { GlobalExpenseEntity._CurrencyIsoCodeBase = value; }
        }

        public static string PrCurrencyIsoCode1
        {
            get { return GlobalExpenseEntity._CurrencyIsoCode1; }
            set { GlobalExpenseEntity._CurrencyIsoCode1 = value; }
        }

        public static string PrCurrencyIsoCode2
        {
            get { return GlobalExpenseEntity._CurrencyIsoCode2; }
            set { GlobalExpenseEntity._CurrencyIsoCode2 = value; }
        }

        public static string PrCurrencyIsoCode3
        {
            get { return GlobalExpenseEntity._CurrencyIsoCode3; }
            set { GlobalExpenseEntity._CurrencyIsoCode3 = value; }
        }

        public static string PrCurrencyIsoCode4
        {
            get { return GlobalExpenseEntity._CurrencyIsoCode4; }
            set { GlobalExpenseEntity._CurrencyIsoCode4 = value; }
        }

        public static string PrCurrencyIsoCode5
        {
            get { return GlobalExpenseEntity._CurrencyIsoCode5; }
            set { GlobalExpenseEntity._CurrencyIsoCode5 = value; }
        }

        /// <summary>
        /// Value of the base slot; it starts at 0.0 and the setter takes any double, including NaN.
        /// </summary>
        public static double PrCurrencyValueBase
        {
            get { return GlobalExpenseEntity._CurrencyValueBase; }
            set { GlobalExpenseEntity._CurrencyValueBase = value; }
        }

        /// <summary>
        /// Slot values 1 to 5 follow the same pattern as the base value.
        /// </summary>
        public static double PrCurrencyValue1
        {
            get { return GlobalExpenseEntity._CurrencyValue1; }
            set { GlobalExpenseEntity._CurrencyValue1 = value; }
        }

        public static double PrCurrencyValue2
        {
            get { return GlobalExpenseEntity._CurrencyValue2; }
            set { GlobalExpenseEntity._CurrencyValue2 = value; }
        }

        public static double PrCurrencyValue3
        {
            get { return GlobalExpenseEntity._CurrencyValue3; }
            set { GlobalExpenseEntity._CurrencyValue3 = value; }
        }

        public static double PrCurrencyValue4
        {
            get { return GlobalExpenseEntity._CurrencyValue4; }
            set { GlobalExpenseEntity._CurrencyValue4 = value; }
        }

        public static double PrCurrencyValue5
        {
            get { return GlobalExpenseEntity._CurrencyValue5; }
            set { GlobalExpenseEntity._CurrencyValue5 = value; }
        }
        /// <summary>
        /// The last daily budget is split across this code and PrLastDailyBudgetAmount; setting one
        /// leaves the other unchanged.
        /// </summary>
        public static string PrLastDailyBudgetCurrencyIsoCode
        {
            get
            {
                return GlobalExpenseEntity._LastDailyBudgetCurrencyIsoCode;
            }
            set
            {
                GlobalExpenseEntity._LastDailyBudgetCurrencyIsoCode = value;
            }
        }
        public static double PrLastDailyBudgetAmount
        {
            get
            {
                return GlobalExpenseEntity._LastDailyBudgetAmount;
            }
            set
            {
                GlobalExpenseEntity._LastDailyBudgetAmount = value;
            }
        }
        /// <summary>
        /// Category and sub-category are independent fields; no check links a sub-category to the
        /// category stored here.
        /// </summary>
        public static string PrLastExpenseItemCategory
        {
            get
            {
                return GlobalExpenseEntity._LastExpenseItemCategory;
            }
            set
            {
                GlobalExpenseEntity._LastExpenseItemCategory = value;
            }
        }
        public static string PrLastExpenseItemSubCategory
        {
            get
            {
                return GlobalExpenseEntity._LastExpenseItemSubCategory;
            }
            set
            {
                GlobalExpenseEntity._LastExpenseItemSubCategory = value;
            }
        }
        /// <summary>
        /// ISO code and country code of the last item's currency are kept apart, like the numbered
        /// slots.
        /// </summary>
        public static string PrLastExpenseItemCurrencyIsoCode
        {
            get
            {
                return GlobalExpenseEntity._LastExpenseItemCurrencyIsoCode;
            }
            set
            {
                GlobalExpenseEntity._LastExpenseItemCurrencyIsoCode = value;
            }
        }
        public static string PrLastExpenseItemCurrencyCountryCode
        {
            get
            {
                return GlobalExpenseEntity._LastExpenseItemCurrencyCountryCode;
            }
            set
            {
                GlobalExpenseEntity._LastExpenseItemCurrencyCountryCode = value;
            }
        }
        /// <summary>
        /// Home currency country code, stored apart from PrHomeCurrencyIsoCode; setting one does
        /// not update the other.
        /// </summary>
        public static string PrHomeCurrecyCountryCode
        {
            get
            {
                return GlobalExpenseEntity._HomeCurrecyCountryCode;
            }
            set
            {
                GlobalExpenseEntity._HomeCurrecyCountryCode = value;
            }
        }

        /// <summary>
        /// A plain DateTime with no time zone handling; the Kind of the assigned value is kept as
        /// given.
        /// </summary>
        public static DateTime PrCurrenciesRateLastUpdateDate
        {
            get
            {
                return GlobalExpenseEntity._CurrenciesRateLastUpdateDate;
            }
            set
            {
                GlobalExpenseEntity._CurrenciesRateLastUpdateDate = value;
            }
        }
        public static string PrHomeCurrencyIsoCode
        {
            get
            {
                return GlobalExpenseEntity._HomeCurrencyIsoCode;
            }
            set
            {
                GlobalExpenseEntity._HomeCurrencyIsoCode = value;
            }
        }
        /// <summary>
        /// Independent of the home currency; nothing here falls back to PrHomeCurrencyIsoCode when
        /// this is null.
        /// </summary>
        public static string PrMileageReimbursmentCurrencyIsoCode
        {
            get
            {
                return GlobalExpenseEntity._MileageReimbursmentCurrencyIsoCode;
            }
            set
            {
                GlobalExpenseEntity._MileageReimbursmentCurrencyIsoCode = value;
            }
        }
        /// <summary>
        /// Returns 0 until set.
        /// </summary>
        public static int PrMileageReimbursmentValue
        {
            get
            {
                return GlobalExpenseEntity._MileageReimbursmentValue;
            }
            set
            {
                GlobalExpenseEntity._MileageReimbursmentValue = value;
            }
        }
        /// <summary>
        /// Stored flag only; this class never uses it to filter anything.
        /// </summary>
        public static bool PrIncludeNonReimbursmentItems
        {
            get
            {
                return GlobalExpenseEntity._IncludeNonReimbursmentItems;
            }
            set
            {
                GlobalExpenseEntity._IncludeNonReimbursmentItems = value;
            }
        }
        public static bool PrDisplayTripBudget
        {
            get
            {
                return GlobalExpenseEntity._DisplayTripBudget;
            }
            set
            {
                GlobalExpenseEntity._DisplayTripBudget = value;
            }
        }
        /// <summary>
        /// Separate from the per-kind switches that follow; turning it off does not turn them off.
        /// </summary>
        public static bool PrAutoGenerateExpenseReport
        {
            get
            {
                return GlobalExpenseEntity._AutoGenerateExpenseReport;
            }
            set
            {
                GlobalExpenseEntity._AutoGenerateExpenseReport = value;
            }
        }
        /// <summary>
        /// Each per-kind switch from here on reads and writes only its own flag.
        /// </summary>
        public static bool PrAutoGenerateHotels
        {
            get
            {
                return GlobalExpenseEntity._AutoGenerateHotels;
            }
            set
            {
                GlobalExpenseEntity._AutoGenerateHotels = value;
            }
        }
        public static bool PrAutoGenerateFlights
        {
            get
            {
                return GlobalExpenseEntity._AutoGenerateFlights;
            }
            set
            {
                GlobalExpenseEntity._AutoGenerateFlights = value;
            }
        }
        public static bool PrAutoGenerateCarRental
        {
            get
            {
                return GlobalExpenseEntity._AutoGenerateCarRental;
            }
            set
            {
                GlobalExpenseEntity._AutoGenerateCarRental = value;
            }
        }
        public static bool PrAutoGenerateMeetings
        {
            get
            {
                return GlobalExpenseEntity._AutoGenerateMeetings;
            }
            set
            {
                GlobalExpenseEntity._AutoGenerateMeetings = value;
            }
        }
        public static bool PrAutoGenerateCruise
        {
            get
            {
                return GlobalExpenseEntity._AutoGenerateCruise;
            }
            set
            {
                GlobalExpenseEntity._AutoGenerateCruise = value;
            }
        }
        public static bool PrAutoGenerateTrains
        {
            get
            {
                return GlobalExpenseEntity._AutoGenerateTrains;
            }
            set
            {
                GlobalExpenseEntity._AutoGenerateTrains = value;
            }
        }
        /// <summary>
        /// Backed by _EmployeeName; the ForExcelReport suffix appears only in the property name.
        /// </summary>
        public static string PrEmployeeNameForExcelReport
        {
            get
            {
                return GlobalExpenseEntity._EmployeeName;
            }
            set
            {
                GlobalExpenseEntity._EmployeeName = value;
            }
        }
        public static string PrEmployeeTitleForExcelReport
        {
            get
            {
                return GlobalExpenseEntity._EmployeeTitle;
            }
            set
            {
                GlobalExpenseEntity._EmployeeTitle = value;
            }
        }
        public static string PrCompanyNameForExcelReport
        {
            get
            {
                return GlobalExpenseEntity._CompanyName;
            }
            set
            {
                GlobalExpenseEntity._CompanyName = value;
            }
        }
        /// <summary>
        /// Same mapping as the neighbouring report properties: the property name adds
        /// ForExcelReport and the field is named without it.
        /// </summary>
        public static string PrDepartmentNameForExcelReport
        {
            get
            {
                return GlobalExpenseEntity._DepartmentName;
            }
            set
            {
                GlobalExpenseEntity._DepartmentName = value;
            }
        }
        public static string PrManagerNameForExcelReport
        {
            get
            {
                return GlobalExpenseEntity._ManagerName;
            }
            set
            {
                GlobalExpenseEntity._ManagerName = value;
            }
        }
        /// <summary>
        /// False until assigned.
        /// </summary>
        public static bool PrIncludeTripAllowance
        {
            get
            {
                return GlobalExpenseEntity._IncludeTripAllowance;
            }
            set
            {
                GlobalExpenseEntity._IncludeTripAllowance = value;
            }
        }
        #endregion
    }
}
