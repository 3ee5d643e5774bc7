/*
 * Holds one traveller's profile as a mutable record. It covers identity and contact details,
 * business and home addresses, passport data, and airline, hotel and car-rental preferences, all
 * kept in plain fields behind get/set properties that do no validation. Clone builds a new
 * instance by copying each profile property through its setter, and Compare checks two instances
 * field by field; both skip PrIsImported and PrOutlookKey. Ordering and display both go through
 * Fenrofen.General.GlobalFunctions.BuildName: CompareTo sorts by the built name, and ToString adds
 * the email address in parentheses when one is set. Instances share no state, and no call order is
 * required.
 */
using System;

namespace Fenrofen.BussinessEntity
{
	/// <summary>
	/// Implements the non-generic IComparable, so sorts that rely on it, such as Array.Sort on a
	/// Passenger array, order passengers by the name text BuildName produces rather than by
	/// PrPassengerId.
	/// </summary>
	public class Passenger : IComparable
	{
		/// <summary>
		/// The passenger's identifier, kept as a string. Compare checks it first. No setter or
		/// constructor here generates it or checks it for uniqueness.
		/// </summary>
		private string			_PassengerId;
		private string			_FirstName;
		private string			_LastName;
		/// <summary>
		/// Stored separately from the first, middle and last name fields. Nothing in this class
		/// keeps them in step, so changing PrFirstName leaves PrFullName as it was.
		/// </summary>
		private string			_FullName;
		private string			_Company;
		private string			_JobTitle;
		private string			_HomePhone;
		private string			_BusinessPhone;
		private string			_Mobile;
		private string			_EmailAddress;
		private string			_BusinessCountryName;
		private string			_BusinessState;
		private string			_BusinessCityName;
		private string			_BusinessAddress;
		private string			_BusinessZip;
		private string			_HomeCountryName;
		private string			_HomeState;
		private string			_HomeCityName;
		private string			_HomeAddress;
		private string			_HomeZip;
		private string			_PassportNumber;
		/// <summary>
		/// A value-type DateTime, so a profile that never set it holds DateTime.MinValue rather
		/// than null. Compare therefore treats two unset dates as equal.
		/// </summary>
		private DateTime		_PassportDateOfExpiration;
		private string			_PassportPlaceIssued;

		// Imported data
		private bool			_IsImported;
		/// <summary>
		/// Together with _IsImported, this field is left out of both Clone and Compare. A clone
		/// therefore starts with PrIsImported false and PrOutlookKey null, and two profiles that
		/// differ only in these fields compare as equal.
		/// </summary>
		private string			_OutlookKey;
		/// <summary>
		/// The only field with an initializer. A new Passenger reads PrMiddleName as "" while every
		/// other string property reads null, and Compare counts "" and null as different values.
		/// </summary>
		private string			_MiddleName = "";

		// Airline
		private bool			_AirlineTravelIsAisle;
		/// <summary>
		/// The seat flags here and the meal flags below are independent booleans. Nothing in this
		/// class keeps them mutually exclusive, so aisle and window may both be true, or all may be
		/// false.
		/// </summary>
		private bool			_AirlineTravelIsWindow;
		private bool			_AirlineTravelIsBulkhead;
		private bool			_AirlineTravelIsForward;
		private bool			_AirlineTravelIsCenter;
		private bool			_AirlineTravelIsRear;
		/// <summary>
		/// Free-text strings; the class puts no format, length or null rule on this field or on the
		/// carrier-named strings that follow.
		/// </summary>
		private string			_AirlineTravelPreAssignedOther;
		private bool			_AirlineTravelMealIsDiabetic;
		private bool			_AirlineTravelMealIsFruit;
		private bool			_AirlineTravelMealIsKosher;
		private bool			_AirlineTravelMealIsVegLactoOvo;
		private bool			_AirlineTravelMealIsSeafood;
		private bool			_AirlineTravelMealIsVegetarian;
		private string			_AirlineTravelFoodOther;
		private string			_AirlineTravelAmerican;
		private string			_AirlineTravelDelta;
		private string			_AirlineTravelTWA;
		private string			_AirlineTravelFlayerOther1;
		private string			_AirlineTravelContinental;
		private string			_AirlineTravelNorthwest;
		private string			_AirlineTravelUnited;
		private string			_AirlineTravelFlayerOther2;

		// Hotel
		private bool			_HotelIsKingBed;
		/// <summary>
		/// As with the airline block, the bed and smoking flags are separate booleans, so
		/// PrHotelIsSmoking and PrHotelIsNonSmoking can both be true or both be false.
		/// </summary>
		private bool			_HotelIsQueenBed;
		private bool			_HotelIsDoubleBed;
		private bool			_HotelIsNonSmoking;
		private bool			_HotelIsSmoking;
		private string			_HotelSpecialOther;
		private string			_HotelHilton;
		private string			_HotelHyatt;
		private string			_HotelRadisson;
		private string			_HotelSheraton;
		private string			_HotelHolidayInn;
		private string			_HotelMarriott;
		private string			_HotelRamada;
		private string			_HotelFrequentOther;

		// Car
		private bool			_CarIsLuxury;
		/// <summary>
		/// Car size flags, also independent booleans. All false is a valid state, and any number of
		/// them may be true at once.
		/// </summary>
		private bool			_CarIsFullSize;
		private bool			_CarIsMidSize;
		private bool			_CarIsCompact;
		private bool			_CarIsEconomy;
		private bool			_CarIsNonSmoking;
		private string			_CarSizeOther;
		private string			_CarAlamo;
		private string			_CarAvis;
		private string			_CarBudget;
		private string			_CarHertz;
		private string			_CarNational;
		private string			_CarFrequentOther1;
		private string			_CarFrequentOther2;
		private string			_CarFrequentOther3;

		/// <summary>
		/// Leaves every field at its default: strings null except _MiddleName, booleans false, and
		/// the passport date at DateTime.MinValue. Callers fill in the profile through the setters
		/// afterwards.
		/// </summary>
		public Passenger()
		{}

		/// <summary>
		/// Every Pr property is a plain pass-through to its field with no validation, trimming or
		/// change notification. Values therefore read back exactly as they were set, null included.
		/// </summary>
		public string PrPassengerId
		{
			get { return _PassengerId; }
			set { _PassengerId = value; }
		}
		public string PrFirstName
		{
			get { return _FirstName; }
			set { _FirstName = value; }
		}
		/// <summary>
		/// Reads "" on a fresh instance, unlike its sibling name properties, which read null until
		/// set.
		/// </summary>
		public string PrMiddleName
		{
			get { return _MiddleName; }
			set { _MiddleName = value; }
		}
		public string PrLastName
		{
			get { return _LastName; }
			set { _LastName = value; }
		}
		public string PrFullName
		{
			get { return _FullName; }
			set { _FullName = value; }
		}
		public string PrCompany
		{
			get { return _Company; }
			set { _Company = value; }
		}
		public string PrJobTitle
		{
			get { return _JobTitle; }
			set { _JobTitle = value; }
		}
		public string PrHomePhone
		{
			get { return _HomePhone; }
			set { _HomePhone = value; }
		}
		public string PrBusinessPhone
		{
			get { return _BusinessPhone; }
			set { _BusinessPhone = value; }
		}
		public string PrMobile
		{
			get { return _Mobile; }
			set { _Mobile = value; }
		}
		public string PrEmailAddress
		{
			get { return _EmailAddress; }
			set { _EmailAddress = value; }
		}
		public string PrBusinessCountryName
		{
			get { return _BusinessCountryName; }
			set { _BusinessCountryName = value; }
		}
		public string PrBusinessState
		{
			get { return _BusinessState; }
			set { _BusinessState = value; }
		}
		public string PrBusinessCityName
		{
			get { return _BusinessCityName; }
			set { _BusinessCityName = value; }
		}
		public string PrBusinessAddress
		{
			get { return _BusinessAddress; }
			set { _BusinessAddress = value; }
		}
		public string PrBusinessZip
		{
			get { return _BusinessZip; }
			set { _BusinessZip = value; }
		}
		public string PrHomeCountryName
		{
			get { return _HomeCountryName; }
			set { _HomeCountryName = value; }
		}
		public string PrHomeState
		{
			get { return _HomeState; }
			set { _HomeState = value; }
		}
		public string PrHomeCityName
		{
			get { return _HomeCityName; }
			set { _HomeCityName = value; }
		}
		public string PrHomeAddress
		{
			get { return _HomeAddress; }
			set { _HomeAddress = value; }
		}
		public string PrHomeZip
		{
			get { return _HomeZip; }
			set { _HomeZip = value; }
		}
		public string PrPassportNumber
		{
			get { return _PassportNumber; }
			set { _PassportNumber = value; }
		}
		/// <summary>
		/// An unset expiration reads as DateTime.MinValue; no value here marks a missing passport
		/// date.
		/// </summary>
		public DateTime PrPassportDateOfExpiration
		{
			get { return _PassportDateOfExpiration; }
			set { _PassportDateOfExpiration = value; }
		}
		public string PrPassportPlaceIssued
		{
			get { return _PassportPlaceIssued; }
			set { _PassportPlaceIssued = value; }
		}
		/// <summary>
		/// Exposed but ignored by Clone and Compare, so a copy made by Clone comes back with this
		/// flag false whatever the source held.
		/// </summary>
		public bool PrIsImported
		{
			get { return _IsImported; }
			set { _IsImported = value; }
		}
		public string PrOutlookKey
		{
			get { return _OutlookKey; }
			set { _OutlookKey = value; }
		}

		// Airline
		public bool PrAirlineTravelMealIsVegLactoOvo
		{
			get { return _AirlineTravelMealIsVegLactoOvo; }
			set { _AirlineTravelMealIsVegLactoOvo = value; }
		}
		public bool PrAirlineTravelIsAisle
		{
			get { return _AirlineTravelIsAisle; }
			set { _AirlineTravelIsAisle = value; }
		}
		public bool PrAirlineTravelIsWindow
		{
			get { return _AirlineTravelIsWindow; }
			set { _AirlineTravelIsWindow = value; }
		}
		public bool PrAirlineTravelIsBulkhead
		{
			get { return _AirlineTravelIsBulkhead; }
			set { _AirlineTravelIsBulkhead = value; }
		}
		public bool PrAirlineTravelIsForward
		{
			get { return _AirlineTravelIsForward; }
			set { _AirlineTravelIsForward = value; }
		}
		public bool PrAirlineTravelIsCenter
		{
			get { return _AirlineTravelIsCenter; }
			set { _AirlineTravelIsCenter = value; }
		}
		public bool PrAirlineTravelIsRear
		{
			get { return _AirlineTravelIsRear; }
			set { _AirlineTravelIsRear = value; }
		}
		public string PrAirlineTravelPreAssignedOther
		{
			get { return _AirlineTravelPreAssignedOther; }
			set { _AirlineTravelPreAssignedOther = value; }
		}
		public bool PrAirlineTravelMealIsDiabetic
		{
			get { return _AirlineTravelMealIsDiabetic; }
			set { _AirlineTravelMealIsDiabetic = value; }
		}
		public bool PrAirlineTravelMealIsFruit
		{
			get { return _AirlineTravelMealIsFruit; }
			set { _AirlineTravelMealIsFruit = value; }
		}
		public bool PrAirlineTravelMealIsKosher
		{
			get { return _AirlineTravelMealIsKosher; }
			set { _AirlineTravelMealIsKosher = value; }
		}
		public bool PrAirlineTravelMealIsSeafood
		{
			get { return _AirlineTravelMealIsSeafood; }
			set { _AirlineTravelMealIsSeafood = value; }
		}
		public bool PrAirlineTravelMealIsVegetarian
		{
			get { return _AirlineTravelMealIsVegetarian; }
			set { _AirlineTravelMealIsVegetarian = value; }
		}
		public string PrAirlineTravelFoodOther
		{
			get { return _AirlineTravelFoodOther; }
			set { _AirlineTravelFoodOther = value; }
		}
		public string PrAirlineTravelAmerican
		{
			get { return _AirlineTravelAmerican; }
			set { _AirlineTravelAmerican = value; }
		}
		public string PrAirlineTravelDelta
		{
			get { return _AirlineTravelDelta; }
			set { _AirlineTravelDelta = value; }
		}
		public string PrAirlineTravelTWA
		{
			get { return _AirlineTravelTWA; }
			set { _AirlineTravelTWA = value; }
		}
		public string PrAirlineTravelFlayerOther1
		{
			get { return _AirlineTravelFlayerOther1; }
			set { _AirlineTravelFlayerOther1 = value; }
		}
		public string PrAirlineTravelContinental
		{
			get { return _AirlineTravelContinental; }
			set { _AirlineTravelContinental = value; }
		}
		public string PrAirlineTravelNorthwest
		{
			get { return _AirlineTravelNorthwest; }
			set { _AirlineTravelNorthwest = value; }
		}
		public string PrAirlineTravelUnited
		{
			get { return _AirlineTravelUnited; }
			set { _AirlineTravelUnited = value; }
		}
		public string PrAirlineTravelFlayerOther2
		{
			get { return _AirlineTravelFlayerOther2; }
			set { _AirlineTravelFlayerOther2 = value; }
		}

		// Hotel
		public bool PrHotelIsKingBed
		{
			get { return _HotelIsKingBed; }
			set { _HotelIsKingBed = value; }
		}
		public bool PrHotelIsQueenBed
		{
			get { return _HotelIsQueenBed; }
			set { _HotelIsQueenBed = value; }
		}
		public bool PrHotelIsDoubleBed
		{
			get { return _HotelIsDoubleBed; }
			set { _HotelIsDoubleBed = value; }
		}
		public bool PrHotelIsNonSmoking
		{
			get { return _HotelIsNonSmoking; }
			set { _HotelIsNonSmoking = value; }
		}
		public bool PrHotelIsSmoking
		{
			get { return _HotelIsSmoking; }
			set { _HotelIsSmoking = value; }
		}
		public string PrHotelSpecialOther
		{
			get { return _HotelSpecialOther; }
			set { _HotelSpecialOther = value; }
		}
		public string PrHotelHilton
		{
			get { return _HotelHilton; }
			set { _HotelHilton = value; }
		}
		public string PrHotelHyatt
		{
			get { return _HotelHyatt; }
			set { _HotelHyatt = value; }
		}
		public string PrHotelRadisson
		{
			get { return _HotelRadisson; }
			set { _HotelRadisson = value; }
		}
		public string PrHotelSheraton
		{
			get { return _HotelSheraton; }
			set { _HotelSheraton = value; }
		}
		public string PrHotelHolidayInn
		{
			get { return _HotelHolidayInn; }
			set { _HotelHolidayInn = value; }
		}
		public string PrHotelMarriott
		{
			get { return _HotelMarriott; }
			set { _HotelMarriott = value; }
		}
		public string PrHotelRamada
		{
			get { return _HotelRamada; }
			set { _HotelRamada = value; }
		}
		public string PrHotelFrequentOther
		{
			get { return _HotelFrequentOther; }
			set { _HotelFrequentOther = value; }
		}

		// Car		
		public bool PrCarIsLuxury
		{
			get { return _CarIsLuxury; }
			set { _CarIsLuxury = value; }
		}
		public bool PrCarIsFullSize
		{
			get { return _CarIsFullSize; }
			set { _CarIsFullSize = value; }
		}
		public bool PrCarIsMidSize
		{
			get { return _CarIsMidSize; }
			set { _CarIsMidSize = value; }
		}
		public bool PrCarIsCompact
		{
			get { return _CarIsCompact; }
			set { _CarIsCompact = value; }
		}
		public bool PrCarIsEconomy
		{
			get { return _CarIsEconomy; }
			set { _CarIsEconomy = value; }
		}
		public bool PrCarIsNonSmoking
		{
			get { return _CarIsNonSmoking; }
			set { _CarIsNonSmoking = value; }
		}
		public string PrCarSizeOther
		{
			get { return _CarSizeOther; }
			set { _CarSizeOther = value; }
		}
		public string PrCarAlamo
		{
			get { return _CarAlamo; }
			set { _CarAlamo = value; }
		}
		public string PrCarAvis
		{
			get { return _CarAvis; }
			set { _CarAvis = value; }
		}
		public string PrCarBudget
		{
			get { return _CarBudget; }
			set { _CarBudget = value; }
		}
		public string PrCarHertz
		{
			get { return _CarHertz; }
			set { _CarHertz = value; }
		}
		public string PrCarNational
		{
			get { return _CarNational; }
			set { _CarNational = value; }
		}
		public string PrCarFrequentOther1
		{
			get { return _CarFrequentOther1; }
			set { _CarFrequentOther1 = value; }
		}
		public string PrCarFrequentOther2
		{
			get { return _CarFrequentOther2; }
			set { _CarFrequentOther2 = value; }
		}
		public string PrCarFrequentOther3
		{
			get { return _CarFrequentOther3; }
			set { _CarFrequentOther3 = value; }
		}


		/// <summary>
		/// Builds a separate copy by assigning each property through its setter. Strings are
		/// immutable, and DateTime and bool are values, so the copy shares nothing mutable with the
		/// source, and later edits to either leave the other as it is. PrIsImported and
		/// PrOutlookKey are not assigned, so the copy keeps the constructor defaults for them.
		/// </summary>
		public Passenger Clone()
		{
			Passenger	lPassenger = new Passenger();

			lPassenger.PrPassengerId					= this.PrPassengerId;
			lPassenger.PrFirstName						= this.PrFirstName;
			// Copies the source value as it is, so a null middle name on the source replaces the
			// "" default the new instance started with.
			lPassenger.PrMiddleName						= this.PrMiddleName;
			lPassenger.PrLastName						= this.PrLastName;
			lPassenger.PrFullName						= this.PrFullName;
			lPassenger.PrCompany						= this.PrCompany;
			lPassenger.PrJobTitle						= this.PrJobTitle;
			lPassenger.PrHomePhone						= this.PrHomePhone;
			lPassenger.PrBusinessPhone					= this.PrBusinessPhone;
			lPassenger.PrMobile							= this.PrMobile;
			lPassenger.PrEmailAddress					= this.PrEmailAddress;
			lPassenger.PrPassportNumber					= this.PrPassportNumber;
			// DateTime is a struct, so the copy gets the same ticks and Kind with no shared
			// reference.
			lPassenger.PrPassportDateOfExpiration		= this.PrPassportDateOfExpiration;
			lPassenger.PrPassportPlaceIssued			= this.PrPassportPlaceIssued;
			lPassenger.PrBusinessCountryName			= this.PrBusinessCountryName;
			lPassenger.PrBusinessState					= this.PrBusinessState;
			lPassenger.PrBusinessCityName				= this.PrBusinessCityName;
			lPassenger.PrBusinessAddress				= this.PrBusinessAddress;
			lPassenger.PrBusinessZip					= this.PrBusinessZip;
			lPassenger.PrHomeCountryName				= this.PrHomeCountryName;
			lPassenger.PrHomeState						= this.PrHomeState;
			lPassenger.PrHomeCityName					= this.PrHomeCityName;
			lPassenger.PrHomeAddress					= this.PrHomeAddress;
			lPassenger.PrHomeZip						= this.PrHomeZip;

			// The assignments follow the field groups. Each setter only stores its value, so the
			// order of these lines has no effect on the result.
			lPassenger.PrAirlineTravelIsAisle					= this.PrAirlineTravelIsAisle;
			lPassenger.PrAirlineTravelIsWindow					= this.PrAirlineTravelIsWindow;
			lPassenger.PrAirlineTravelIsBulkhead				= this.PrAirlineTravelIsBulkhead;
			lPassenger.PrAirlineTravelIsForward					= this.PrAirlineTravelIsForward;
			lPassenger.PrAirlineTravelIsCenter					= this.PrAirlineTravelIsCenter;
			lPassenger.PrAirlineTravelIsRear					= this.PrAirlineTravelIsRear;
			lPassenger.PrAirlineTravelPreAssignedOther			= this.PrAirlineTravelPreAssignedOther;
			lPassenger.PrAirlineTravelMealIsDiabetic			= this.PrAirlineTravelMealIsDiabetic;
			lPassenger.PrAirlineTravelMealIsFruit				= this.PrAirlineTravelMealIsFruit;
			lPassenger.PrAirlineTravelMealIsKosher				= this.PrAirlineTravelMealIsKosher;
			lPassenger.PrAirlineTravelMealIsVegLactoOvo			= this.PrAirlineTravelMealIsVegLactoOvo;
			lPassenger.PrAirlineTravelMealIsSeafood				= this.PrAirlineTravelMealIsSeafood;
			lPassenger.PrAirlineTravelMealIsVegetarian			= this.PrAirlineTravelMealIsVegetarian;
			lPassenger.PrAirlineTravelFoodOther					= this.PrAirlineTravelFoodOther;
			lPassenger.PrAirlineTravelAmerican					= this.PrAirlineTravelAmerican;
			lPassenger.PrAirlineTravelDelta						= this.PrAirlineTravelDelta;
			lPassenger.PrAirlineTravelTWA						= this.PrAirlineTravelTWA;
			lPassenger.PrAirlineTravelFlayerOther1				= this.PrAirlineTravelFlayerOther1;
			lPassenger.PrAirlineTravelContinental				= this.PrAirlineTravelContinental;
			lPassenger.PrAirlineTravelNorthwest					= this.PrAirlineTravelNorthwest;
			lPassenger.PrAirlineTravelUnited					= this.PrAirlineTravelUnited;
			lPassenger.PrAirlineTravelFlayerOther2				= this.PrAirlineTravelFlayerOther2;

			lPassenger.PrHotelIsKingBed							= this.PrHotelIsKingBed;
			lPassenger.PrHotelIsQueenBed						= this.PrHotelIsQueenBed;
			lPassenger.PrHotelIsDoubleBed						= this.PrHotelIsDoubleBed;
			lPassenger.PrHotelIsNonSmoking						= this.PrHotelIsNonSmoking;
			lPassenger.PrHotelIsSmoking							= this.PrHotelIsSmoking;
			lPassenger.PrHotelSpecialOther						= this.PrHotelSpecialOther;
			lPassenger.PrHotelHilton							= this.PrHotelHilton;
			lPassenger.PrHotelHyatt								= this.PrHotelHyatt;
			lPassenger.PrHotelRadisson							= this.PrHotelRadisson;
			lPassenger.PrHotelSheraton							= this.PrHotelSheraton;
			lPassenger.PrHotelHolidayInn						= this.PrHotelHolidayInn;
			lPassenger.PrHotelMarriott							= this.PrHotelMarriott;
			lPassenger.PrHotelRamada							= this.PrHotelRamada;
			lPassenger.PrHotelFrequentOther						= this.PrHotelFrequentOther;

			lPassenger.PrCarIsLuxury							= this.PrCarIsLuxury;
			lPassenger.PrCarIsFullSize							= this.PrCarIsFullSize;
			lPassenger.PrCarIsMidSize							= this.PrCarIsMidSize;
			lPassenger.PrCarIsCompact							= this.PrCarIsCompact;
			lPassenger.PrCarIsEconomy							= this.PrCarIsEconomy;
			lPassenger.PrCarIsNonSmoking						= this.PrCarIsNonSmoking;
			lPassenger.PrCarSizeOther							= this.PrCarSizeOther;
			lPassenger.PrCarAlamo								= this.PrCarAlamo;
			lPassenger.PrCarAvis								= this.PrCarAvis;
			lPassenger.PrCarBudget								= this.PrCarBudget;
			lPassenger.PrCarHertz								= this.PrCarHertz;
			lPassenger.PrCarNational							= this.PrCarNational;
			lPassenger.PrCarFrequentOther1						= this.PrCarFrequentOther1;
			lPassenger.PrCarFrequentOther2						= this.PrCarFrequentOther2;
			lPassenger.PrCarFrequentOther3						= this.PrCarFrequentOther3;
			// Every field that Compare checks is assigned above, so Compare(source, clone) returns
			// true for any source.
			return lPassenger;
		}

		/// <summary>
		/// Compares the two arguments with each other and never reads this instance, so any
		/// Passenger can serve as the receiver. It returns false at the first differing field, in
		/// the order listed. PrIsImported and PrOutlookKey are not compared,
		/// so profiles that differ only in those count as equal. Either argument being null throws
		/// NullReferenceException on the first check.
		/// </summary>
		public bool Compare(Passenger inPassenger1, Passenger inPassenger2)
		{
			// String != is value equality, ordinal and case-sensitive: "Smith" and "smith" differ,
			// and null differs from "". A profile whose middle name was set to null therefore does
			// not match a fresh one that still holds "".
			if (inPassenger1.PrPassengerId != inPassenger2.PrPassengerId) return false;
			if (inPassenger1.PrFirstName != inPassenger2.PrFirstName) return false;
			if (inPassenger1.PrMiddleName != inPassenger2.PrMiddleName) return false;
			if (inPassenger1.PrLastName != inPassenger2.PrLastName) return false;
			if (inPassenger1.PrFullName != inPassenger2.PrFullName) return false;
			if (inPassenger1.PrCompany != inPassenger2.PrCompany) return false;
			if (inPassenger1.PrJobTitle != inPassenger2.PrJobTitle) return false;
			if (inPassenger1.PrHomePhone != inPassenger2.PrHomePhone) return false;
			if (inPassenger1.PrBusinessPhone != inPassenger2.PrBusinessPhone) return false;
			if (inPassenger1.PrMobile != inPassenger2.PrMobile) return false;
			if (inPassenger1.PrEmailAddress != inPassenger2.PrEmailAddress) return false;
			if (inPassenger1.PrPassportNumber != inPassenger2.PrPassportNumber) return false;
			// DateTime != compares ticks only, so two values at the same tick count as equal even
			// when their Kind differs.
			if (inPassenger1.PrPassportDateOfExpiration != inPassenger2.PrPassportDateOfExpiration) return false;
			if (inPassenger1.PrPassportPlaceIssued != inPassenger2.PrPassportPlaceIssued) return false;
			if (inPassenger1.PrBusinessCountryName != inPassenger2.PrBusinessCountryName) return false;
			if (inPassenger1.PrBusinessState != inPassenger2.PrBusinessState) return false;
			if (inPassenger1.PrBusinessCityName != inPassenger2.PrBusinessCityName) return false;
			if (inPassenger1.PrBusinessAddress != inPassenger2.PrBusinessAddress) return false;
			if (inPassenger1.PrBusinessZip != inPassenger2.PrBusinessZip) return false;
			if (inPassenger1.PrHomeCountryName != inPassenger2.PrHomeCountryName) return false;
			if (inPassenger1.PrHomeState != inPassenger2.PrHomeState) return false;
			if (inPassenger1.PrHomeCityName != inPassenger2.PrHomeCityName) return false;
			if (inPassenger1.PrHomeAddress != inPassenger2.PrHomeAddress) return false;
			if (inPassenger1.PrHomeZip != inPassenger2.PrHomeZip) return false;

			// Each boolean is compared on its own, so a profile with aisle and window both set
			// does not match one with aisle alone.
			if (inPassenger1.PrAirlineTravelIsAisle != inPassenger2.PrAirlineTravelIsAisle) return false;
			if (inPassenger1.PrAirlineTravelIsWindow != inPassenger2.PrAirlineTravelIsWindow) return false;
			if (inPassenger1.PrAirlineTravelIsBulkhead != inPassenger2.PrAirlineTravelIsBulkhead) return false;
			if (inPassenger1.PrAirlineTravelIsForward != inPassenger2.PrAirlineTravelIsForward) return false;
			if (inPassenger1.PrAirlineTravelIsCenter != inPassenger2.PrAirlineTravelIsCenter) return false;
			if (inPassenger1.PrAirlineTravelIsRear != inPassenger2.PrAirlineTravelIsRear) return false;
			if (inPassenger1.PrAirlineTravelPreAssignedOther != inPassenger2.PrAirlineTravelPreAssignedOther) return false;
			if (inPassenger1.PrAirlineTravelMealIsDiabetic != inPassenger2.PrAirlineTravelMealIsDiabetic) return false;
			if (inPassenger1.PrAirlineTravelMealIsFruit != inPassenger2.PrAirlineTravelMealIsFruit) return false;
			if (inPassenger1.PrAirlineTravelMealIsKosher != inPassenger2.PrAirlineTravelMealIsKosher) return false;
			if (inPassenger1.PrAirlineTravelMealIsVegLactoOvo != inPassenger2.PrAirlineTravelMealIsVegLactoOvo) return false;
			if (inPassenger1.PrAirlineTravelMealIsSeafood != inPassenger2.PrAirlineTravelMealIsSeafood) return false;
			if (inPassenger1.PrAirlineTravelMealIsVegetarian != inPassenger2.PrAirlineTravelMealIsVegetarian) return false;
			if (inPassenger1.PrAirlineTravelFoodOther != inPassenger2.PrAirlineTravelFoodOther) return false;
			if (inPassenger1.PrAirlineTravelAmerican != inPassenger2.PrAirlineTravelAmerican) return false;
			if (inPassenger1.PrAirlineTravelDelta != inPassenger2.PrAirlineTravelDelta) return false;
			if (inPassenger1.PrAirlineTravelTWA != inPassenger2.PrAirlineTravelTWA) return false;
			if (inPassenger1.PrAirlineTravelFlayerOther1 != inPassenger2.PrAirlineTravelFlayerOther1) return false;
			if (inPassenger1.PrAirlineTravelContinental != inPassenger2.PrAirlineTravelContinental) return false;
			if (inPassenger1.PrAirlineTravelNorthwest != inPassenger2.PrAirlineTravelNorthwest) return false;
			if (inPassenger1.PrAirlineTravelUnited != inPassenger2.PrAirlineTravelUnited) return false;
			if (inPassenger1.PrAirlineTravelFlayerOther2 != inPassenger2.PrAirlineTravelFlayerOther2) return false;

			if (inPassenger1.PrHotelIsKingBed != inPassenger2.PrHotelIsKingBed) return false;
			if (inPassenger1.PrHotelIsQueenBed != inPassenger2.PrHotelIsQueenBed) return false;
			if (inPassenger1.PrHotelIsDoubleBed != inPassenger2.PrHotelIsDoubleBed) return false;
			if (inPassenger1.PrHotelIsNonSmoking != inPassenger2.PrHotelIsNonSmoking) return false;
			if (inPassenger1.PrHotelIsSmoking != inPassenger2.PrHotelIsSmoking) return false;
			if (inPassenger1.PrHotelSpecialOther != inPassenger2.PrHotelSpecialOther) return false;
			if (inPassenger1.PrHotelHilton != inPassenger2.PrHotelHilton) return false;
			if (inPassenger1.PrHotelHyatt != inPassenger2.PrHotelHyatt) return false;
			if (inPassenger1.PrHotelRadisson != inPassenger2.PrHotelRadisson) return false;
			if (inPassenger1.PrHotelSheraton != inPassenger2.PrHotelSheraton) return false;
			if (inPassenger1.PrHotelHolidayInn != inPassenger2.PrHotelHolidayInn) return false;
			if (inPassenger1.PrHotelMarriott != inPassenger2.PrHotelMarriott) return false;
			if (inPassenger1.PrHotelRamada != inPassenger2.PrHotelRamada) return false;
			if (inPassenger1.PrHotelFrequentOther != inPassenger2.PrHotelFrequentOther) return false;

			if (inPassenger1.PrCarIsLuxury != inPassenger2.PrCarIsLuxury) return false;
			if (inPassenger1.PrCarIsFullSize != inPassenger2.PrCarIsFullSize) return false;
			if (inPassenger1.PrCarIsMidSize != inPassenger2.PrCarIsMidSize) return false;
			if (inPassenger1.PrCarIsCompact != inPassenger2.PrCarIsCompact) return false;
			if (inPassenger1.PrCarIsEconomy != inPassenger2.PrCarIsEconomy) return false;
			if (inPassenger1.PrCarIsNonSmoking != inPassenger2.PrCarIsNonSmoking) return false;
			if (inPassenger1.PrCarSizeOther != inPassenger2.PrCarSizeOther) return false;
			if (inPassenger1.PrCarAlamo != inPassenger2.PrCarAlamo) return false;
			if (inPassenger1.PrCarAvis != inPassenger2.PrCarAvis) return false;
			if (inPassenger1.PrCarBudget != inPassenger2.PrCarBudget) return false;
			if (inPassenger1.PrCarHertz != inPassenger2.PrCarHertz) return false;
			if (inPassenger1.PrCarNational != inPassenger2.PrCarNational) return false;
			if (inPassenger1.PrCarFrequentOther1 != inPassenger2.PrCarFrequentOther1) return false;
			if (inPassenger1.PrCarFrequentOther2 != inPassenger2.PrCarFrequentOther2) return false;
			if (inPassenger1.PrCarFrequentOther3 != inPassenger2.PrCarFrequentOther3) return false;

			// Reached only when all 75 compared fields match: 24 personal and passport fields, 22
			// airline, 14 hotel and 15 car.
			return true;
		}

		/// <summary>
		/// Orders two passengers by the text BuildName produces for each. string.CompareTo compares
		/// using the current culture's rules, so the order can change with culture settings. Two
		/// passengers whose built names are equal compare as 0, whatever their ids. An argument
		/// that is not a Passenger makes the cast throw InvalidCastException.
		/// </summary>
		public int CompareTo(object obj)
		{
			Passenger		lCompare = (Passenger) obj;
			// BuildName runs twice per call, once for each side, and nothing caches the built
			// names between calls.
			string			lSource	= Fenrofen.General.GlobalFunctions.BuildName(this);
			string			lTarget = Fenrofen.General.GlobalFunctions.BuildName(lCompare);

			// A negative result puts this passenger first. For example, built names "Adams" and
			// "Baker" give a negative value when this is Adams and a positive one when this is
			// Baker.
			return lSource.CompareTo(lTarget);
		}

		/// <summary>
		/// Returns the BuildName text and, when an email is set, appends it in parentheses. With
		/// built name N and email E the result is "N (E)"; with a null or empty email it is just N.
		/// </summary>
		public override string ToString()
		{
			string	lPersonalDescription = Fenrofen.General.GlobalFunctions.BuildName(this);

			// The null test comes first, so Length is never read on a null address. An empty
			// address is skipped just like null, which avoids an empty "()" suffix.
			if (this.PrEmailAddress != null && this.PrEmailAddress.Length > 0) 
			{
			lPersonalDescription += " (" + this.PrEmailAddress + ")";
			}

			return lPersonalDescription;
		}
	}
}
