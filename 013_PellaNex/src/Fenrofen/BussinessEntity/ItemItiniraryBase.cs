/*
 * Holds the fields every itinerary item shares: id, company, starting location, date range,
 * confirmation number, notes, alarm settings, last update time and currency. It fills them from
 * DataRow objects whose column names come from EItineraryBaseItemFields. Subclasses call the
 * protected Clone with a fresh instance of their own type to get the common fields copied, and the
 * protected Compare to check them before their own fields. The Load methods write separate fields,
 * so their order does not matter, and PrIsNote follows PrGeneralNotes whenever notes pass through
 * the property.
 */
using System;
using System.Data;
namespace Fenrofen.BussinessEntity
{
    public class ItemItiniraryBase
    {
        #region members

        private string _ItemId;
        private CompanyBase _Company;
        private Location _FromLocation;
        private DateTime _FromDate;
        private DateTime _ToDate;        
        private string _ConfirmationNumber;
        private string _GeneralNotes;
        /// <summary>
        /// Derived from the notes by the PrGeneralNotes setter, but PrIsNote can also set it on its
        /// own.
        /// </summary>
        private bool _IsNote;
        private bool _AlarmFlag;
        private int _AlarmWarningTime;
        private string _AlarmTimeUnit;
        private DateTime _LastUpdateDate;
        /// <summary>
        /// Kept as text; nothing here checks it against any currency list.
        /// </summary>
        private string _CurrencyId;
        #endregion
        #region constructors 
        /// <summary>
        /// Creates an empty Location and CompanyBase so callers and the Load methods can use them
        /// without null checks; dates start at DateTime.MinValue and strings at null.
        /// </summary>
        public ItemItiniraryBase()
        {
            this._FromLocation = new Location();
            this._Company = new CompanyBase();
        }
        /// <summary>
        /// An item holds no trip id, so inTripId is not stored.
        /// </summary>
        public ItemItiniraryBase(string inTripId, string inItemId, CompanyBase inCompany, Location inFromLocation, DateTime inFromDate, DateTime inToDate,
            string inConfirmationNumbar, string inGeneralNotes, bool inAlarmFlag, int inAlarmWarningTime, string inAlarmTimeUnit)
        {
            // Fields are written directly, not through the properties, so _IsNote stays false even
            // when notes are given, and _LastUpdateDate and _CurrencyId keep their defaults.
            this._ItemId = inItemId;
            this._Company = inCompany;
            this._FromLocation = inFromLocation;
            this._FromDate = inFromDate;
            this._ToDate = inToDate;
            this._ConfirmationNumber = inConfirmationNumbar;
            this._GeneralNotes = inGeneralNotes;
            this._AlarmFlag = inAlarmFlag;
            this._AlarmWarningTime = inAlarmWarningTime;
            this._AlarmTimeUnit = inAlarmTimeUnit;
        }
        #endregion

        #region properties
        public string PrItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                this._ItemId = value;
            }
        }
        public CompanyBase PrCompany
        {
            get
            {
                return this._Company;
            }
            set
            {
                this._Company = value;
            }
        }
        public Location PrFromLocation
        {
            get
            {
                return this._FromLocation;
            }
            set
            {
                this._FromLocation = value;
            }
        }
        public DateTime PrFromDate
        {
            get
            {
                return this._FromDate;
            }
            set
            {
                this._FromDate = value;
            }
        }
        public DateTime PrToDate
        {
            get
            {
                return this._ToDate;
            }
            set
            {
                this._ToDate = value;
            }
        }
        
        public string PrConfirmationNumber
        {
            get
            {
                return this._ConfirmationNumber;
            }
            set
            {
                this._ConfirmationNumber = value;
            }
        }
        public string PrGeneralNotes
        {
            get
            {
                return this._GeneralNotes;
            }
            set
            {
                this._GeneralNotes = value;
                // Any non-null, non-empty text sets the flag: an empty string or null gives false,
                // while a single space, of length 1, gives true.
                if (this._GeneralNotes != null && this._GeneralNotes.Length > 0)
                {
                    this.PrIsNote = true;
                }
                else
                {
                    this.PrIsNote = false;
                }
            }
        }
        public bool PrIsNote
        {
            get
            {
                return this._IsNote;
            }
            set
            {
                this._IsNote = value;
            }
        }
        public bool PrAlarmFlag
        {
            get
            {
                return this._AlarmFlag;
            }
            set
            {
                this._AlarmFlag = value;
            }
        }
        public int PrAlarmWarningTime
        {
            get
            {
                return this._AlarmWarningTime;
            }
            set
            {
                this._AlarmWarningTime = value;
            }
        }
        public string PrAlarmTimeUnit
        {
            get
            {
                return this._AlarmTimeUnit;
            }
            set
            {
                this._AlarmTimeUnit = value;
            }
        }
        public DateTime PrLastUpdateDate
        {
            get
            {
                return this._LastUpdateDate;
            }
            set
            {
                this._LastUpdateDate = value;
            }
        }
        public string PrCurrencyId
        {
            get
            {
                return this._CurrencyId;
            }
            set
            {
                this._CurrencyId = value;
            }
        }
	    #endregion
        #region methods
        /// <summary>
        /// Copies the common fields into the object passed in and returns that same object, so a
        /// subclass passes a new instance of its own type and casts the result back.
        /// </summary>
        protected ItemItiniraryBase Clone(ItemItiniraryBase clone)
        {            
            clone.PrItemId = this.PrItemId;            
            clone.PrFromDate = this.PrFromDate;
            clone.PrToDate = this.PrToDate;            
            clone.PrConfirmationNumber = this.PrConfirmationNumber;
            // Setting the notes recomputes PrIsNote, so the next line must come after it to
            // restore the source's own flag in case that was set apart from the notes.
            clone.PrGeneralNotes = this.PrGeneralNotes;
            clone.PrIsNote= this.PrIsNote;
            clone.PrAlarmFlag = this.PrAlarmFlag;
            clone.PrAlarmWarningTime = this.PrAlarmWarningTime;
            clone.PrAlarmTimeUnit = this.PrAlarmTimeUnit;
            clone.PrLastUpdateDate = this.PrLastUpdateDate;
            clone.PrCurrencyId =this.PrCurrencyId;
            // A null company stays null in the copy; otherwise a new CompanyBase is passed to the
            // company's Clone as the target, and the result becomes the copy's company.
            if (this.PrCompany != null)
            {
                Type type = this.PrCompany.GetType();
                type.ToString();
                CompanyBase ci = new CompanyBase();
                CompanyBase c = this.PrCompany.Clone(ci);
                clone.PrCompany = c;
            }
            else
            {
                clone.PrCompany = null;
            }
           
            // The starting location follows the same rule: null stays null, otherwise
            // Location.Clone supplies a separate object.
            Location li = null;

            if (this.PrFromLocation != null)
            {
                li = this.PrFromLocation.Clone();
                
            }
            clone.PrFromLocation = li;
            return clone;
        }

        /// <summary>
        /// Returns false at the first field that differs and true only if all match. The company
        /// and location checks come last and call Compare on inEntity1's own objects, so
        /// inEntity1.PrCompany and inEntity1.PrFromLocation must be non-null.
        /// </summary>
        protected bool Compare(ItemItiniraryBase inEntity1, ItemItiniraryBase inEntity2)
        {
            if (inEntity1.PrItemId != inEntity2.PrItemId)
            {
                return false;
            }
            // Dates are compared as text down to the minute, so 10:15:07 and 10:15:59 on the same
            // day count as equal; PrLastUpdateDate below is compared exactly, tick by tick.
            if (inEntity1.PrFromDate.ToString("dd/MM/yyyy HH:mm") != inEntity2.PrFromDate.ToString("dd/MM/yyyy HH:mm"))
            {
                return false;
            }
            if (inEntity1.PrToDate.ToString("dd/MM/yyyy HH:mm") != inEntity2.PrToDate.ToString("dd/MM/yyyy HH:mm"))
            {
                return false;
            }
            // String != compares contents, so null and an empty string count as different.
            if (inEntity1.PrConfirmationNumber != inEntity2.PrConfirmationNumber)
            {
                return false;
            }
            if (inEntity1.PrGeneralNotes!= inEntity2.PrGeneralNotes)
            {
                return false;
            }
            if (inEntity1.PrIsNote!= inEntity2.PrIsNote)
            {
                return false;
            }
            if (inEntity1.PrAlarmFlag != inEntity2.PrAlarmFlag)
            {
                return false;
            }
            if (inEntity1.PrAlarmWarningTime != inEntity2.PrAlarmWarningTime)
            {
                return false;
            }
            if (inEntity1.PrAlarmTimeUnit != inEntity2.PrAlarmTimeUnit)
            {
                return false;
            }
            if (inEntity1.PrLastUpdateDate != inEntity2.PrLastUpdateDate)
            {
                return false;
            }
            if (inEntity1.PrCurrencyId != inEntity2.PrCurrencyId)
            {
                return false;
            }

            // The company check goes before the location check, so a company mismatch returns
            // without touching the locations.
            if (!inEntity1.PrCompany.Compare(inEntity1.PrCompany, inEntity2.PrCompany))
            {
                return false;
            }
            if (!inEntity1.PrFromLocation.Compare(inEntity1.PrFromLocation, inEntity2.PrFromLocation))
            {
                return false;
            }
            return true;

        }
        
        
        /// <summary>
        /// Replaces the company with a new CompanyBase filled from columns named after
        /// EItineraryBaseItemFields members. A missing column makes the DataRow indexer throw, and
        /// a DBNull cell becomes an empty string through ToString.
        /// </summary>
        public void LoadCompany(DataRow inCompanyDataRow)
        {
            this._Company= new CompanyBase();
            this._Company.PrId = inCompanyDataRow[EItineraryBaseItemFields.CompanyId.ToString()].ToString();
            this._Company.PrName = inCompanyDataRow[EItineraryBaseItemFields.CompanyName.ToString()].ToString();
            this._Company.PrCode = inCompanyDataRow[EItineraryBaseItemFields.CompanyCode.ToString()].ToString();
            this._Company.PrUrl = inCompanyDataRow[EItineraryBaseItemFields.CompanyUrl.ToString()].ToString();
            this._Company.PrEmail1 = inCompanyDataRow[EItineraryBaseItemFields.CompanyEmail1.ToString()].ToString();
            this._Company.PrEmail2 = inCompanyDataRow[EItineraryBaseItemFields.CompanyEmail2.ToString()].ToString();
            this._Company.PrTel1 = inCompanyDataRow[EItineraryBaseItemFields.CompanyTel1.ToString()].ToString();
            this._Company.PrTel2 = inCompanyDataRow[EItineraryBaseItemFields.CompanyTel2.ToString()].ToString();
            this._Company.PrFax = inCompanyDataRow[EItineraryBaseItemFields.CompanyFax.ToString()].ToString();

        }

        /// <summary>
        /// Always starts from a new Location, so parts whose rows are null end up empty rather than
        /// keeping values from an earlier load.
        /// </summary>
        public void LoadFromLocation(DataRow inCountryDataRow, DataRow inCityDataRow, DataRow inAddressZipDataRow,string inAddressFieldName,string inZipFieldName)
        {
            this._FromLocation = new Location();
            LoadLocation(inCountryDataRow, this._FromLocation, inCityDataRow, inAddressZipDataRow, inAddressFieldName, inZipFieldName);
        }

        /// <summary>
        /// Fills the given Location from up to three rows. A null row is skipped and leaves those
        /// properties as they were, and a null field name falls back to the Address or Zip column
        /// name.
        /// </summary>
        public void LoadLocation(DataRow inCountryDataRow, Location ioLocation, DataRow inCityDataRow, DataRow inAddressZipDataRow, string inAddressFieldName, string inZipFieldName)
        {
            string addressFieldName = inAddressFieldName;
            string zipFieldName = inZipFieldName;
            if (addressFieldName == null)
            {
                addressFieldName = EItineraryBaseItemFields.Address.ToString();
            }
            if (zipFieldName == null)
            {
                zipFieldName = EItineraryBaseItemFields.Zip.ToString();
            }  
            if (inCountryDataRow != null)
            {
                ioLocation.PrCountryName = inCountryDataRow[EItineraryBaseItemFields.CountryName.ToString()].ToString();
                ioLocation.PrCountryCode = inCountryDataRow[EItineraryBaseItemFields.CountryCode.ToString()].ToString();
            }
            if (inCityDataRow != null)
            {
                ioLocation.PrCityName = inCityDataRow[EItineraryBaseItemFields.CityName.ToString()].ToString();
                ioLocation.PrCityId = inCityDataRow[EItineraryBaseItemFields.CityId.ToString()].ToString();
                ioLocation.PrState = inCityDataRow[EItineraryBaseItemFields.State.ToString()].ToString();
            }
            // Address and zip are read from the same row, so that row must carry both columns.
            if (inAddressZipDataRow != null)
            {
                ioLocation.PrAddress = inAddressZipDataRow[addressFieldName].ToString();
                ioLocation.PrZip = inAddressZipDataRow[zipFieldName].ToString();
            }
        }

        /// <summary>
        /// An empty cell, including DBNull since its ToString is empty, sets the date to
        /// DateTime.Now rather than leaving it unset; any other value goes to Convert.ToDateTime,
        /// which throws if the value cannot be read as a date.
        /// </summary>
        public void LoadFromToDates(DataRow inDataRow)
        {
            if (inDataRow[EItineraryBaseItemFields.FromDateTime.ToString()].ToString() != "")
            {
                this.PrFromDate = Convert.ToDateTime(inDataRow[EItineraryBaseItemFields.FromDateTime.ToString()]);
            }
            else
            {
                this.PrFromDate = DateTime.Now;
            }
            if (inDataRow[EItineraryBaseItemFields.ToDateTime.ToString()].ToString() != "")
            {
                this.PrToDate = Convert.ToDateTime(inDataRow[EItineraryBaseItemFields.ToDateTime.ToString()]);
            }
            else
            {
                this.PrToDate = DateTime.Now;
            }

        }
        /// <summary>
        /// Notes pass through PrGeneralNotes so PrIsNote is updated too; a DBNull notes cell yields
        /// an empty string and clears the flag.
        /// </summary>
        public void LoadGeneralInfo(DataRow inDataRow)
        {
            this.PrCurrencyId = inDataRow[EItineraryBaseItemFields.Currency.ToString()].ToString();
            this.PrGeneralNotes = inDataRow[EItineraryBaseItemFields.GeneralNotes.ToString()].ToString();
            this.PrItemId = inDataRow[EItineraryBaseItemFields.ItemId.ToString()].ToString();
            this.PrConfirmationNumber = inDataRow[EItineraryBaseItemFields.ConfirmationNumber.ToString()].ToString();
        }
        /// <summary>
        /// AlarmFlag and AlarmWarningTime are converted from the raw cell value, so a DBNull in
        /// either makes Convert throw rather than give a default.
        /// </summary>
        public void LoadAlarmData(DataRow inDataRow)
        {
            this.PrAlarmFlag = Convert.ToBoolean(inDataRow[EItineraryBaseItemFields.AlarmFlag.ToString()]);
            this.PrAlarmWarningTime = Convert.ToInt32(inDataRow[EItineraryBaseItemFields.AlarmWarningTime.ToString()]);
            this.PrAlarmTimeUnit = inDataRow[EItineraryBaseItemFields.AlarmTimeUnit.ToString()].ToString();
            // Unlike the from and to dates, an empty last update cell leaves PrLastUpdateDate
            // unchanged instead of setting the current time.
            if (inDataRow[EItineraryBaseItemFields.LastUpdateDate.ToString()].ToString() != "")
            {
                this.PrLastUpdateDate = (Convert.ToDateTime(inDataRow[EItineraryBaseItemFields.LastUpdateDate.ToString()]));
            }
        }
        #endregion
	    
    }
}
