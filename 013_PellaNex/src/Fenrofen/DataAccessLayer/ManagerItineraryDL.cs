/*
 * Stores travel trips in two places and keeps them in step: each trip's full content lives in an
 * XML file read and written through the typed Itinerary DataSet, and a Trips table row holds that
 * file's path along with sync, soft-delete and expense data. UpdateTrip builds a fresh Itinerary
 * from a Trip's passengers, creator and items through the UpdateItem*, UpdatePassenger and
 * UpdateCreator writers, then upserts the Trips row and writes the file. GetTrip and GetTripByPath
 * go the other way: they read the file through ReadTripAndFixDateFormat, which strips time-zone
 * offsets from start and end dates, and rebuild items through the Add*ItemsToArrayList readers and
 * LoadBaseItineraryItem. UpdateTripInDBOnly, AddOpenedTrip, UpdateTripIdInDB and DeleteTrip
 * maintain the Trips row without touching the file, while the remaining methods run direct SQL
 * against lookup tables and a Passengers table. All database calls go through the one data-access
 * object created in the constructor.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;
using Fenrofen.BussinessEntity;
using Fenrofen.DAL;
using Fenrofen.General;
using PellaNex.General;
using PellaNex.Fenrofen.BussinessEntity.XMLSchema;

namespace Fenrofen.DataAccessLayer
{
	/// <summary>
	/// Data access for trips, itinerary items, locations and passengers.
	/// </summary>
	public class ManagerItineraryDL
	{
        /// <summary>
        /// Names of the two person tables inside an Itinerary file. The writers link every Creator
        /// and Passenger row to the single Trip row, and the readers walk these tables by name
        /// rather than through the trip's relations.
        /// </summary>
        static private string kTableNameCreator = "Creator";
        static private string kTableNamePassenger = "Passenger";

        /// <summary>
        /// Names of the per-type item tables in the Itinerary DataSet. Each Add*ItemsToArrayList
        /// reader loops over one of these tables by row index, and LoadBaseItineraryItem receives
        /// the same name so it can find the row again.
        /// </summary>
        static private string kTableItemNameHotel = "HotelItem";
        static private string kTableItemNameMeeting = "MeetingItem";
        static private string kTableItemNameCarRentItem = "CarRentItem";
        static private string kTableItemNameCruiseItem = "CruiseItem";
        static private string kTableItemNameTrainItem = "TrainItem";
        static private string kTableItemNameFlightItem = "FlightItem";

        /// <summary>
        /// These are relation names, not table names. FirstChildRow hands them to
        /// DataRow.GetChildRows, so a flight row yields only its own company, origin, destination
        /// and airport rows; a name that does not match the schema's relation breaks every flight
        /// load.
        /// </summary>
        static private string kTableFlightChildRelationCompany = "FlightItem_FlightCompany";
        static private string kTableFlightChildRelationFromCountry = "FlightItem_FlightFromCountry";
        static private string kTableFlightChildRelationFromCity = "FlightItem_FlightFromCity";
        static private string kTableFlightChildRelationToCountry = "FlightItem_FlightToCountry";
        static private string kTableFlightChildRelationToCity = "FlightItem_FlightToCity";
        static private string kTableFlightChildRelationDepartureAirport = "FlightItem_DepartureAirport";
        static private string kTableFlightChildRelationArrivalAirport = "FlightItem_ArrivalAirport";

        /// <summary>
        /// Column names on the FlightItem row itself, not tables. They are passed to the item's
        /// location loaders as the field names for street address and postal code, once for the
        /// origin and once for the destination.
        /// </summary>
        static private string kTableFlightFromAddress = "FromAddress";
        static private string kTableFlightFromZip = "FromZip";
        static private string kTableFlightToAddress = "ToAddress";
        static private string kTableFlightToZip = "ToZip";

        /// <summary>
        /// A hotel has a single location, so its relations carry no From/To split and its address
        /// and zip columns are plain Address and Zip.
        /// </summary>
        static private string kTableHotelChildRelationCompany = "HotelItem_HotelCompany";
        static private string kTableHotelChildRelationCountry = "HotelItem_HotelCountry";
        static private string kTableHotelChildRelationCity = "HotelItem_HotelCity";
        static private string kTableHotelAddress = "Address";
        static private string kTableHotelZip = "Zip";

        /// <summary>
        /// Meetings also have one location, and they have no company relation at all, which is why
        /// the meeting reader passes an empty string where the other readers pass a company
        /// relation.
        /// </summary>
        static private string kTableMeetingChildRelationCountry = "MeetingItem_MeetingCountry";
        static private string kTableMeetingChildRelationCity = "MeetingItem_MeetingCity";
        static private string kTableMeetingAddress = "Address";
        static private string kTableMeetingZip = "Zip";

        /// <summary>
        /// Car rental relations come in From and To pairs: LoadBaseItineraryItem reads the From
        /// pair into the origin, and the rental reader reads the To pair into PrToLocation itself.
        /// </summary>
        static private string kTableCarRentChildRelationCompany = "CarRentItem_CarRentCompany";
        static private string kTableCarRentChildRelationFromCountry = "CarRentItem_CarRentFromCountry";
        static private string kTableCarRentChildRelationFromCity = "CarRentItem_CarRentFromCity";
        static private string kTableCarRentChildRelationToCountry = "CarRentItem_CarRentToCountry";
        static private string kTableCarRentChildRelationToCity = "CarRentItem_CarRentToCity";
        /// <summary>
        /// Same column texts as the flight constants; the rental, train, cruise and flight item
        /// tables all use FromAddress, FromZip, ToAddress and ToZip.
        /// </summary>
        static private string kTableCarRentFromAddress = "FromAddress";
        static private string kTableCarRentFromZip = "FromZip";
        static private string kTableCarRentToAddress = "ToAddress";
        static private string kTableCarRentToZip = "ToZip";

        /// <summary>
        /// Train relations, split into origin and destination pairs the same way as car rentals.
        /// </summary>
        static private string kTableTrainChildRelationCompany = "TrainItem_TrainCompany";
        static private string kTableTrainChildRelationFromCountry = "TrainItem_TrainFromCountry";
        static private string kTableTrainChildRelationFromCity = "TrainItem_TrainFromCity";
        static private string kTableTrainChildRelationToCountry = "TrainItem_TrainToCountry";
        static private string kTableTrainChildRelationToCity = "TrainItem_TrainToCity";
        static private string kTableTrainFromAddress = "FromAddress";
        static private string kTableTrainFromZip = "FromZip";
        static private string kTableTrainToAddress = "ToAddress";
        static private string kTableTrainToZip = "ToZip";

        /// <summary>
        /// Cruise relations, with the same origin and destination split as trains and car rentals.
        /// </summary>
        static private string kTableCruiseChildRelationCompany = "CruiseItem_CruiseCompany";
        static private string kTableCruiseChildRelationFromCountry = "CruiseItem_CruiseFromCountry";
        static private string kTableCruiseChildRelationFromCity = "CruiseItem_CruiseFromCity";
        static private string kTableCruiseChildRelationToCountry = "CruiseItem_CruiseToCountry";
        static private string kTableCruiseChildRelationToCity = "CruiseItem_CruiseToCity";
        static private string kTableCruiseFromAddress = "FromAddress";
        static private string kTableCruiseFromZip = "FromZip";
        static private string kTableCruiseToAddress = "ToAddress";
        static private string kTableCruiseToZip = "ToZip";

        /// <summary>
        /// Columns of the Trip row at the top of each itinerary file. Every reader takes Rows[0] of
        /// the Trip table, so only the first trip row of a file is ever read.
        /// </summary>
        static private string kTableTripId = "TripId";
        static private string kTableTripName = "TripName";
        static private string kTableTripLastUpdateDate = "TripLastUpdateDate";
        static private string kTableTripVersionNumber = "VersionNumber";

        #region Constructor

        /// <summary>
        /// The data-access object built in the constructor. Every SQL statement in this class goes
        /// through it, and its connection string is fixed at construction.
        /// </summary>
        private DALAbstract _oDAL = null;
        private string _ConnectionString = string.Empty;
        /// <summary>
        /// Holds the list last built by GetTrips; nothing else in the class reads it.
        /// </summary>
        private ArrayList _TripsArray = new ArrayList ();
        
        /// <summary>
        /// Initialize Connection Parameters
        /// </summary>
        public ManagerItineraryDL ()
        {
            // The connection string is copied from the global once, so a later change to
            // GlobalFunctions.gConnectionString does not reach an instance that already exists; a
            // new instance picks it up.
            _ConnectionString = GlobalFunctions.gConnectionString;
            // The OLE DB implementation is chosen here. The SQL text built below uses bare true
            // and false literals, LCase and bracketed column names, so it is tied to the dialect
            // of the database behind that provider.
            _oDAL = DALFactory.GetDataLayer (DALType.OleDbType);
            _oDAL.ConnectionString = _ConnectionString;

            rm = GlobalFunctions.GetResourceFile();
        }
        #endregion End Constructor

        /// <summary>
        /// Doubles every apostrophe so a value can sit inside a single-quoted SQL literal: it's
        /// becomes it''s. A null input returns null, and because string concatenation treats null
        /// as empty, a null id ends up as '' in the query text.
        /// </summary>
        private static string EscapeSqlValue(string inValue)
        {
            if (inValue == null)
            {
                return null;
            }
            return inValue.Replace("'", "''");
        }

        #region Itinerary - Trips
        /// <summary>
        /// Returns the stored file path for a trip id, or null when no Trips row has that id. The
        /// isDelete flag is not tested, so a soft-deleted trip still returns its path.
        /// </summary>
        public string GetPath(string inTripId)
        {
            string path = null;
            try
            {
                // A null result is read as "no row"; the path is converted to text only when one
                // came back.
                object pathObj = _oDAL.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId='"+EscapeSqlValue(inTripId)+"'");
                if (pathObj != null)
                {
                    path = pathObj.ToString ();
                }
            }
            catch
            {
                throw;
            }
            return path;
        }

        /// <summary>
        /// Saves a trip when it has changed or when inForceUpdate is set, and otherwise does
        /// nothing, not even the path update. The whole itinerary is rebuilt from the Trip object
        /// into a new Itinerary DataSet, the Trips row is updated or inserted, and the DataSet is
        /// then written as XML to inPath, replacing the file's previous contents. inPath must not
        /// be null, because the update path quotes it with Replace.
        /// </summary>
        public void UpdateTrip(Trip inTrip, string inPath, bool inForceUpdate)
        {
            try
            {
                // inForceUpdate rewrites an unchanged trip, and it also stops the old file from
                // being deleted on a rename, as tested further down.
                if (inTrip.PrIsChanged || inForceUpdate)
                {
                    // A fresh, empty DataSet is built on each call, so the file ends up holding
                    // exactly what the Trip object holds now; rows present only in the old file
                    // are not carried over.
                    Itinerary itinerary = new Itinerary();
                    // The Trip row is the root of the file. Each writer below links its own row to
                    // it through the typed TripRow property, so this row must exist before any of
                    // them run.
                    Itinerary.TripRow tr = itinerary.Trip.NewTripRow();
                    
                    // Add trip main record
                    tr.TripId = inTrip.PrTripId;
                    tr.TripName = inTrip.PrTripName;
                    // Stored in UTC. GetTrip, GetTripByPath and GetTrips turn it back into local
                    // time with GlobalFunctions.GetLocalTimeFromUtcTime, so the value shown after
                    // a reload is the local time of this save.
                    tr.TripLastUpdateDate = DateTime.UtcNow;
                    // Written as the full decimal text, while GetTripByPath and GetTrips parse
                    // back only its first character.
                    tr.VersionNumber = inTrip.PrVersionNumber.ToString();
                    // AddTripRow puts the root row into the DataSet before any child writer runs.
                    itinerary.Trip.AddTripRow(tr);
                    
                    // Add passengers
                    for (int i = 0; i < inTrip.PrPassengersArray.Count; i++)
                    {
                        // The passengers list must hold only Passenger objects. Otherwise the cast
                        // throws, and nothing is saved because the DataSet is written only at the
                        // end.
                        Passenger p = (Passenger)inTrip.PrPassengersArray[i];
                        // Each passenger becomes one Passenger row under the trip, holding contact
                        // fields only; travel preferences live in the Passengers table and are not
                        // copied into the file.
                        UpdatePassenger(tr, itinerary, p);
                    }

                    // Add Creator
                    if (inTrip.PrCreator != null)
                    {
                        Passenger c = inTrip.PrCreator;
                        // Without a creator no Creator row is written, and AddCreator later
                        // returns an empty Passenger for that file.
                        UpdateCreator(tr, itinerary, c);
                    }
        
                    // Add itinerary items
                    if (inTrip.PrArrItems.Count > 0)
                    {
                        for (int i = 0; i < inTrip.PrArrItems.Count; i++)
                        {
                            // Dispatch is on the exact runtime type name. A subclass of any of
                            // these item types, or any other object, therefore falls to the
                            // default branch and is left out of the file without an error.
                            switch (inTrip.PrArrItems[i].GetType().ToString())
                            {
                                case "Fenrofen.BussinessEntity.ItemHotel":
                                    ItemHotel i_h = (ItemHotel)inTrip.PrArrItems[i];
                                    UpdateItemHotel(tr, itinerary, i_h);			
                                    break;
                                case "Fenrofen.BussinessEntity.ItemMeeting":
                                    ItemMeeting i_m = (ItemMeeting)inTrip.PrArrItems[i];
                                    UpdateItemMeeting (tr, itinerary, i_m);			
                                    break;
                                case "Fenrofen.BussinessEntity.ItemCarRental":
                                    ItemCarRental i_car_rent = (ItemCarRental)inTrip.PrArrItems[i];
                                    UpdateItemCarRental (tr, itinerary, i_car_rent);			
                                    break;
                                case "Fenrofen.BussinessEntity.ItemTrain":
                                    ItemTrain i_train = (ItemTrain)inTrip.PrArrItems[i];
                                    UpdateItemTrain (tr, itinerary, i_train);
                                    break;
                                case "Fenrofen.BussinessEntity.ItemCruise":
                                    ItemCruise i_cruise = (ItemCruise)inTrip.PrArrItems[i];
                                    UpdateItemCruise (tr, itinerary, i_cruise);					
                                    break;
                                case "Fenrofen.BussinessEntity.ItemFlight":
                                    ItemFlight i_f = (ItemFlight)inTrip.PrArrItems[i];
                                    UpdateItemFlight (tr, itinerary, i_f);					
                                    break;
                                default:
                                    break;								
                            }
                        }
                    }
                    // These three values feed only the INSERT below; when the Trips row already
                    // exists, this method leaves its LastCountryCode, LastCityId and LastDateTime
                    // unchanged.
                    string lcCountryCode = null;
                    string lcCityId = null;
                    // The value saved is the later of the current local time and the trip's own
                    // time. For example, a PrLastDateTime of yesterday saves now, while one set
                    // for next week is kept.
                    DateTime ldLastDateTime = System.DateTime.Now;
                    if (inTrip.PrLastCountryCode != null)
                    {
                        lcCountryCode = inTrip.PrLastCountryCode;			
                    }
                    if (inTrip.PrLastCityId != null)
                    {
                        lcCityId = inTrip.PrLastCityId;			
                    }
                    if (inTrip.PrLastDateTime > ldLastDateTime)
                    {
                        ldLastDateTime = inTrip.PrLastDateTime;			
                    }
                    
                    string oldTripPath = null;
                    // This lookup decides which statement runs: an existing row is updated in
                    // place, even a soft-deleted one, and a missing id leads to an insert.
                    object SelectTripObject = _oDAL.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId = '" + EscapeSqlValue(inTrip.PrTripId) + "' ");
                    if (SelectTripObject != null)
                    {
                        // When the trip was renamed and this is not a forced save, the file at the
                        // old stored path is deleted only after the new file has been written, and
                        // only when it is a different path.
                        if (inTrip.PrNameChanged && !inForceUpdate)
                        {
                            string filename = SelectTripObject.ToString();
                            // The old path is only remembered here. If WriteXml throws below, the
                            // exception leaves before the delete and the old file survives.
                            oldTripPath = filename;
                        }
                        // Updates path, sync flag and expense id, and clears isDelete, which
                        // brings back a trip removed by DeleteTrip. The bool is concatenated as
                        // its .NET text, True or False, and a null expense id is stored as an
                        // empty string.
                        _oDAL.ExecuteSQL("UPDATE Trips SET " +
                            "Path = '" + inPath.Replace("'", "''") + "', " +
                            "isDelete = false, " +
                            "isSync = " + inTrip.PrIsSync + "," +
                            "ExpenseId = '"+EscapeSqlValue(inTrip.PrExpenseReportID)+"' " +
                            "WHERE TripId = '" + EscapeSqlValue(inTrip.PrTripId) + "'");
                    }
                    else
                    {
                        // Positional insert with no column list. The values go in as trip id, sync
                        // flag, path, false, country code, city id, last date and expense id, and
                        // they must line up with the Trips table's column order. The date is
                        // DateTime.ToString text in the current culture, and a null country or
                        // city becomes an empty string.
                        _oDAL.ExecuteSQL("INSERT INTO Trips VALUES(" +
                            "'" + EscapeSqlValue(inTrip.PrTripId) + "', " +
                            inTrip.PrIsSync + ", " +
                            "'" + GlobalFunctions.GetSafeSQLString(inPath) + "', " +
                            "false, " +
                            "'" + EscapeSqlValue(lcCountryCode) + "', " +
                            "'" + EscapeSqlValue(lcCityId) + "', " +
                            "'"+ldLastDateTime+"', "+
                            "'"+EscapeSqlValue(inTrip.PrExpenseReportID)+"')");
                    }

                    // The XML file is written only when GlobalEntity.PrNumOfEntersToApp is above
                    // zero. At zero the Trips row is still saved and PrTripPath is still set, but
                    // no file is written and no old file is removed.
                    if(GlobalEntity.PrNumOfEntersToApp > 0)
                    {
                        itinerary.WriteXml(inPath);
                        // The path comparison ignores case, so a rename whose new path differs
                        // from the old one only in letter case does not delete the file that was
                        // just written.
                        if (oldTripPath != null && string.Compare(oldTripPath, inPath, true) != 0)
                        {
                            // File.Delete raises no error when that file is already gone.
                            File.Delete(oldTripPath);
                        }
                    }
                    // Set only after all database and file work; an exception anywhere above
                    // leaves the trip's previous path in place.
                    inTrip.PrTripPath = inPath;
                }
            }
            catch(UnauthorizedAccessException ex)
            {
                throw ex;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Upserts the Trips row without writing the XML file. On update, isDelete is cleared and
        /// ExpenseId is overwritten only when the trip carries a non-empty one, so an empty value
        /// keeps whatever is stored. On insert, only TripId, Path, isSync, LastDateTime and
        /// ExpenseId are given.
        /// </summary>
        public void UpdateTripInDBOnly(Trip inTrip, string inPath)
        {
            try
            {
                // Only whether a row exists matters here; the isDelete value that comes back is
                // not examined.
                object SelectTripObject = _oDAL.ExecuteScalarSQL("SELECT isDelete FROM Trips WHERE TripId = '" + EscapeSqlValue(inTrip.PrTripId) + "'");
                if (SelectTripObject != null)
                {
                    // An expense id of null or "" falls to the second statement, which leaves the
                    // stored ExpenseId untouched.
                    if (inTrip.PrExpenseReportID != null && inTrip.PrExpenseReportID != "")
                    {
                        _oDAL.ExecuteSQL("UPDATE Trips SET " +
                            "Path = '" + inPath.Replace("'", "''") + "', isDelete = false, " +
                            "isSync = " + inTrip.PrIsSync + ",ExpenseId = '"+EscapeSqlValue(inTrip.PrExpenseReportID)+"' " + 
                            "WHERE TripId = '" + EscapeSqlValue(inTrip.PrTripId) + "'");
                    }
                    else
                    {
                        _oDAL.ExecuteSQL("UPDATE Trips SET " +
                            "Path = '" + inPath.Replace("'", "''") + "', isDelete = false, " +
                            "isSync = " + inTrip.PrIsSync + " " +
                            "WHERE TripId = '" + EscapeSqlValue(inTrip.PrTripId) + "'");
                    }

                    // The trip becomes the last opened trip only on this update path; a fresh
                    // insert leaves GlobalEntity.PrLastOpenedTrip as it was.
                    GlobalEntity.PrLastOpenedTrip = inTrip.PrTripId;
                }
                else
                {
                    // PrLastUpdateDate, which the readers hold in local time, is written into
                    // LastDateTime as culture-formatted text. GetTrip later raises any stored
                    // value that has already passed to the current time.
                    _oDAL.ExecuteSQL("INSERT INTO Trips(TripId, Path, isSync, LastDateTime,ExpenseId) " +
                        "VALUES ('" + EscapeSqlValue(inTrip.PrTripId) + "', '" + inPath.Replace("'", "''") + "', " + inTrip.PrIsSync + ", '" + inTrip.PrLastUpdateDate + "', '"+EscapeSqlValue(inTrip.PrExpenseReportID)+"')");
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Renames a trip's key in the Trips table only. The TripId stored inside its XML file is
        /// not changed, so GetTrip keeps returning the file's id until the file is saved again. An
        /// old id with no row changes nothing.
        /// </summary>
        public void UpdateTripIdInDB(string inOldId, string inNewId)
        {
            try
            {
                string strCmd = "UPDATE Trips SET TripId = '" + EscapeSqlValue(inNewId) + "' "+
                    "WHERE TripId = '" + EscapeSqlValue(inOldId) + "'";
                _oDAL.ExecuteSQL(strCmd);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Soft delete: the Trips row and the XML file both stay, and isDelete is set so GetTrips
        /// leaves the trip out. UpdateTrip, UpdateTripInDBOnly and AddOpenedTrip clear the flag
        /// again when the same id is saved or opened.
        /// </summary>
        public void DeleteTrip (Trip inTrip)
        {
            try
            {
                // The pre-check limits the update to a row that exists and is not already marked
                // deleted; for an unknown or already deleted id, no statement runs.
                object SelectTripObject = _oDAL.ExecuteScalarSQL("SELECT Path FROM Trips WHERE TripId='"+EscapeSqlValue(inTrip.PrTripId)+"' AND isDelete = false");
                if (SelectTripObject != null)
                {
                    _oDAL.ExecuteSQL("UPDATE Trips SET isDelete='1' WHERE TripId='"+EscapeSqlValue(inTrip.PrTripId)+"'");
                }
            }
            catch
            {
                throw;
            }
        }


        #region Retrieve objects from XML
        /// <summary>
        /// Appends one Passenger per row of the itinerary's Passenger table, in file order, to the
        /// caller's list, which is not cleared first. Only the contact fields that UpdatePassenger
        /// writes are filled. Every value goes through ToString, so a missing cell comes back as an
        /// empty string rather than null.
        /// </summary>
        protected void AddPassengersToArrayList (Itinerary inItinerary, ArrayList ioPassengersArray)
        {
            for (int i = 0; i < inItinerary.Tables[kTableNamePassenger].Rows.Count; i++)
            {
                Passenger passenger = new Passenger();

                passenger.PrPassengerId = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.PassengerId.ToString()].ToString();
                passenger.PrFirstName = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.FirstName.ToString()].ToString();
                passenger.PrMiddleName = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.MiddleName.ToString()].ToString();
                passenger.PrLastName = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.LastName.ToString()].ToString();
                passenger.PrCompany = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.Company.ToString()].ToString();
                passenger.PrJobTitle = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.JobTitle.ToString()].ToString();
                passenger.PrHomePhone = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.HomePhone.ToString()].ToString();
                passenger.PrBusinessPhone = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.BusinessPhone.ToString()].ToString();
                passenger.PrMobile = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.Mobile.ToString()].ToString();
                passenger.PrEmailAddress = inItinerary.Tables[kTableNamePassenger].Rows[i][EItineraryPassenegrFields.EmailAddress.ToString()].ToString();

                ioPassengersArray.Add (passenger);
            }
        }
        /// <summary>
        /// Builds the creator from the first Creator row only. With no such row the result is a
        /// new, empty Passenger rather than null, so GetTrip and GetTripByPath always set a creator
        /// object.
        /// </summary>
        protected Passenger AddCreator (Itinerary inItinerary)
        {
            Passenger c = new Passenger();

            // The count test keeps a file without a Creator row from throwing here.
            if (inItinerary.Tables[kTableNameCreator].Rows.Count > 0)
            {
                c.PrPassengerId = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.PassengerId.ToString()].ToString();
                c.PrFirstName = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.FirstName.ToString()].ToString();
                c.PrMiddleName = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.MiddleName.ToString()].ToString();
                c.PrLastName = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.LastName.ToString()].ToString();
                c.PrCompany = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.Company.ToString()].ToString();
                c.PrJobTitle = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.JobTitle.ToString()].ToString();
                c.PrHomePhone = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.HomePhone.ToString()].ToString();
                c.PrBusinessPhone = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.BusinessPhone.ToString()].ToString();
                c.PrMobile = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.Mobile.ToString()].ToString();
                c.PrEmailAddress = inItinerary.Tables[kTableNameCreator].Rows[0][EItineraryPassenegrFields.EmailAddress.ToString()].ToString();               
            }
            return c;
        }
        /// <summary>
        /// Reads hotel rows in file order and appends one ItemHotel per row. Shared fields come
        /// from LoadBaseItineraryItem using the hotel's single location; classification and daily
        /// rate are then read from the row itself.
        /// </summary>
        protected void AddHotelItemsToArrayList (Itinerary inItinerary, ArrayList ioArrayList)
        {
            int rowNumber = 0;
            for (rowNumber = 0; rowNumber < inItinerary.Tables[kTableItemNameHotel].Rows.Count; rowNumber++)
            {
                ItemHotel item_hotel = new ItemHotel();
                CompanyBase company = new CompanyBase();
                Location location = new Location();

                // Passes the hotel's company, country and city relations, plus the plain Address
                // and Zip columns, since a hotel has no destination.
                LoadBaseItineraryItem(inItinerary, item_hotel, 
                    kTableItemNameHotel, rowNumber,
                    kTableHotelChildRelationCompany, kTableHotelChildRelationCountry, kTableHotelChildRelationCity,
                    kTableHotelAddress, kTableHotelZip);
                item_hotel.PrClassification = inItinerary.Tables[kTableItemNameHotel].Rows[rowNumber][EItineraryHotelItemFields.Classification.ToString()].ToString();
                item_hotel.PrRatePerDay = Convert.ToDouble(inItinerary.Tables[kTableItemNameHotel].Rows[rowNumber][EItineraryHotelItemFields.RatePerDay.ToString()]);

                ioArrayList.Add (item_hotel);
            }
        }
        /// <summary>
        /// Reads meeting rows. The empty string in place of a company relation makes
        /// LoadBaseItineraryItem skip the company step, as meetings have no company table.
        /// </summary>
        protected void AddMeetingItemsToArrayList (Itinerary inItinerary, ArrayList ioArrayList)
        {
            int rowNumber = 0;
            for (rowNumber = 0; rowNumber < inItinerary.Tables[kTableItemNameMeeting].Rows.Count; rowNumber++)
            {
                ItemMeeting item_meeting = new ItemMeeting();

                LoadBaseItineraryItem(inItinerary, item_meeting, 
                    kTableItemNameMeeting, rowNumber,
                    "", kTableMeetingChildRelationCountry, kTableMeetingChildRelationCity,
                    kTableMeetingAddress, kTableMeetingZip);
                // AllDayEvent must hold a value that Convert.ToBoolean accepts; an empty cell
                // throws and ends the load.
                item_meeting.PrAllDayEvent = Convert.ToBoolean(inItinerary.Tables[kTableItemNameMeeting].Rows[rowNumber][EItineraryMeetingItemFields.AllDayEvent.ToString()]);
                item_meeting.PrSubject = inItinerary.Tables[kTableItemNameMeeting].Rows[rowNumber][EItineraryMeetingItemFields.Subject.ToString()].ToString();

                ioArrayList.Add (item_meeting);
            }
        }
        /// <summary>
        /// Reads car rental rows. The origin is loaded through LoadBaseItineraryItem with the From
        /// relations and columns; the destination is then loaded into the item's existing
        /// PrToLocation from the To relations and columns.
        /// </summary>
        protected void AddCarRentItemsToArrayList (Itinerary inItinerary, ArrayList ioArrayList)
        {
            int rowNumber = 0;
            for (rowNumber = 0; rowNumber < inItinerary.Tables[kTableItemNameCarRentItem].Rows.Count; rowNumber++)
            {
                ItemCarRental item_car_rent = new ItemCarRental();
 
                LoadBaseItineraryItem(inItinerary, item_car_rent, 
                    kTableItemNameCarRentItem, rowNumber,
                    kTableCarRentChildRelationCompany, kTableCarRentChildRelationFromCountry, kTableCarRentChildRelationFromCity,
                    kTableCarRentFromAddress, kTableCarRentFromZip);

                // The destination location lives in separate ToCountry and ToCity child tables.
                // Like the origin, it is taken from the item's own child rows, and it is null when
                // the item has none.
                DataRow toCountryRow = null;
                DataRow toCityRow = null;
                DataRow carRentRow = null;

                toCountryRow = FirstChildRow(inItinerary.Tables[kTableItemNameCarRentItem].Rows[rowNumber], kTableCarRentChildRelationToCountry);
                toCityRow = FirstChildRow(inItinerary.Tables[kTableItemNameCarRentItem].Rows[rowNumber], kTableCarRentChildRelationToCity);
                if (inItinerary.Tables[kTableItemNameCarRentItem].Rows.Count > rowNumber)
                {
                    carRentRow = inItinerary.Tables[kTableItemNameCarRentItem].Rows[rowNumber];
                }
                // LoadLocation gets the destination country and city rows, the location object to
                // fill, the rental row itself, and the To column names for address and zip.
                item_car_rent.LoadLocation(toCountryRow, item_car_rent.PrToLocation, toCityRow, carRentRow,
                    kTableCarRentToAddress, kTableCarRentToZip);
                
                item_car_rent.PrClassification = inItinerary.Tables[kTableItemNameCarRentItem].Rows[rowNumber][EItineraryCarRentItemFields.Classification.ToString()].ToString();
                item_car_rent.PrRatePerDay = Convert.ToDouble(inItinerary.Tables[kTableItemNameCarRentItem].Rows[rowNumber][EItineraryCarRentItemFields.RatePerDay.ToString()]);
                
                ioArrayList.Add (item_car_rent);
            }
        }
        /// <summary>
        /// Reads train rows the same way as car rentals: the origin through LoadBaseItineraryItem,
        /// the destination from the To relations into PrToLocation, then train number,
        /// classification and pier from the row.
        /// </summary>
        protected void AddTrainItemsToArrayList (Itinerary inItinerary, ArrayList ioArrayList)
        {
            int rowNumber = 0;
            for (rowNumber = 0; rowNumber < inItinerary.Tables[kTableItemNameTrainItem].Rows.Count; rowNumber++)
            {
                ItemTrain item_train = new ItemTrain();
 
                LoadBaseItineraryItem(inItinerary, item_train, 
                    kTableItemNameTrainItem, rowNumber,
                    kTableTrainChildRelationCompany, kTableTrainChildRelationFromCountry, kTableTrainChildRelationFromCity,
                    kTableTrainFromAddress, kTableTrainFromZip);
                
                DataRow toCountryRow = null;
                DataRow toCityRow = null;
                DataRow trainRow = null;

                // Destination rows come from this train row's own ToCountry and ToCity children;
                // either may be null when the file has none.
                toCountryRow = FirstChildRow(inItinerary.Tables[kTableItemNameTrainItem].Rows[rowNumber], kTableTrainChildRelationToCountry);
                toCityRow = FirstChildRow(inItinerary.Tables[kTableItemNameTrainItem].Rows[rowNumber], kTableTrainChildRelationToCity);
                if (inItinerary.Tables[kTableItemNameTrainItem].Rows.Count > rowNumber)
                {
                    trainRow = inItinerary.Tables[kTableItemNameTrainItem].Rows[rowNumber];
                }
                item_train.LoadLocation(toCountryRow, item_train.PrToLocation, toCityRow, trainRow,
                    kTableTrainToAddress, kTableTrainToZip);

                // Plain text fields; a missing cell becomes an empty string through ToString.
                item_train.PrTrainNumber = inItinerary.Tables[kTableItemNameTrainItem].Rows[rowNumber][EItineraryTrainItemFields.TrainNumber.ToString()].ToString();
                item_train.PrClassification = inItinerary.Tables[kTableItemNameTrainItem].Rows[rowNumber][EItineraryTrainItemFields.Classification.ToString()].ToString();
                item_train.PrPier = inItinerary.Tables[kTableItemNameTrainItem].Rows[rowNumber][EItineraryTrainItemFields.Pier.ToString()].ToString();
                
                ioArrayList.Add (item_train);
            }
        }
        /// <summary>
        /// Reads cruise rows with the same origin and destination split as trains, then ship name,
        /// classification and pier from the row.
        /// </summary>
        protected void AddCruiseItemsToArrayList (Itinerary inItinerary, ArrayList ioArrayList)
        {
            int rowNumber = 0;
            for (rowNumber = 0; rowNumber < inItinerary.Tables[kTableItemNameCruiseItem].Rows.Count; rowNumber++)
            {
                ItemCruise item_cruise = new ItemCruise();

                LoadBaseItineraryItem(inItinerary, item_cruise, 
                    kTableItemNameCruiseItem, rowNumber,
                    kTableCruiseChildRelationCompany, kTableCruiseChildRelationFromCountry, kTableCruiseChildRelationFromCity,
                    kTableCruiseFromAddress, kTableCruiseFromZip);

                DataRow toCountryRow = null;
                DataRow toCityRow = null;
                DataRow cruiseRow = null;

                toCountryRow = FirstChildRow(inItinerary.Tables[kTableItemNameCruiseItem].Rows[rowNumber], kTableCruiseChildRelationToCountry);
                toCityRow = FirstChildRow(inItinerary.Tables[kTableItemNameCruiseItem].Rows[rowNumber], kTableCruiseChildRelationToCity);
                if (inItinerary.Tables[kTableItemNameCruiseItem].Rows.Count > rowNumber)
                {
                    cruiseRow = inItinerary.Tables[kTableItemNameCruiseItem].Rows[rowNumber];
                }
                // The destination goes into the cruise's existing PrToLocation, read from the To
                // relations and the ToAddress and ToZip columns.
                item_cruise.LoadLocation(toCountryRow, item_cruise.PrToLocation, toCityRow, cruiseRow,
                    kTableCruiseToAddress, kTableCruiseToZip);

                item_cruise.PrShipName = inItinerary.Tables[kTableItemNameCruiseItem].Rows[rowNumber][EItineraryCruiseItemFields.ShipName.ToString()].ToString();
                item_cruise.PrClassification = inItinerary.Tables[kTableItemNameCruiseItem].Rows[rowNumber][EItineraryCruiseItemFields.Classification.ToString()].ToString();
                item_cruise.PrPier = inItinerary.Tables[kTableItemNameCruiseItem].Rows[rowNumber][EItineraryCruiseItemFields.Pier.ToString()].ToString();
                
                ioArrayList.Add (item_cruise);
            }
        }
        /// <summary>
        /// Reads flight rows. Beyond the shared fields and the destination, it loads departure and
        /// arrival airports from their own relations, copies the text fields, and parses duration,
        /// stops and four optional timestamps, each skipped when its cell is empty.
        /// </summary>
        protected void AddFlightItemsToArrayList (Itinerary inItinerary, ArrayList ioArrayList)
        {
            for (int rowNumber = 0; rowNumber < inItinerary.Tables[kTableItemNameFlightItem].Rows.Count; rowNumber++)
            {
                ItemFlight item_flight = new ItemFlight();
                
                LoadBaseItineraryItem(inItinerary, item_flight, 
                    kTableItemNameFlightItem, rowNumber,
                    kTableFlightChildRelationCompany, kTableFlightChildRelationFromCountry, kTableFlightChildRelationFromCity,
                    kTableFlightFromAddress, kTableFlightFromZip);

                DataRow toCountry = null;
                DataRow toCity = null;
                DataRow departureAirport = null;
                DataRow arrivalAirport = null;
                DataRow flight = null;

                // Destination rows come from this flight's own ToCountry and ToCity children.
                toCountry = FirstChildRow(inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber], kTableFlightChildRelationToCountry);
                toCity = FirstChildRow(inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber], kTableFlightChildRelationToCity);
                // Airports have their own relations; a flight written by UpdateItemFlight always
                // has one departure row and one arrival row.
                departureAirport = FirstChildRow(inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber], kTableFlightChildRelationDepartureAirport);
                arrivalAirport = FirstChildRow(inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber], kTableFlightChildRelationArrivalAirport);
                if (inItinerary.Tables[kTableItemNameFlightItem].Rows.Count > rowNumber)
                {
                    flight = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber];
                }
                // The flight row is passed as the root row so LoadLocation can read the ToAddress
                // and ToZip columns from it.
                item_flight.LoadLocation(toCountry, item_flight.PrToLocation, toCity, flight,
                    kTableFlightToAddress, kTableFlightToZip);

                // Each airport is loaded into the item's existing airport object from its child
                // row, and the flight row is passed as well.
                item_flight.LoadAirport(departureAirport, item_flight.PrDepartureAirport, flight);
                item_flight.LoadAirport(arrivalAirport, item_flight.PrArrivalAirport, flight);
              
                // Text fields go through ToString, so cells left empty by UpdateItemFlight for
                // null values come back as empty strings, not null.
                item_flight.PrFlightNumber = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.FlightNumber.ToString()].ToString();
                item_flight.PrSeat = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.Seat.ToString()].ToString();
                item_flight.PrClass = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.Class.ToString()].ToString();
                item_flight.PrETicket = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.ETicket.ToString()].ToString();

                item_flight.PrDepartureTerminal = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.DepartureTerminal.ToString()].ToString();
                item_flight.PrDepartureGate = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.DepartureGate.ToString()].ToString();
                item_flight.PrArrivalTerminal = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.ArrivalTerminal.ToString()].ToString();
                item_flight.PrArrivalGate = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.ArrivalGate.ToString()].ToString();
                item_flight.PrOperatingCarrier = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.OperatingCarrier.ToString()].ToString();
                item_flight.PrOperatingCarrierCode = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.OperatingCarrierCode.ToString()].ToString();
                item_flight.PrEquipment = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.Equipment.ToString()].ToString();

                // Duration is parsed only when the cell has text. GetFlightTotalDuration returns
                // minutes, and any exception from it is swallowed, leaving the item's default
                // duration.
                if (inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.TotalDuration.ToString()].ToString().Length > 0)
                {
                    try
                    {
                        item_flight.PrTotalDuration = GetFlightTotalDuration(inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.TotalDuration.ToString()].ToString());
                    }
                    catch {/*Nothing done*/}
                }
                // Stops is parsed only when non-empty, but it has no try block, so a non-numeric
                // value throws and ends the whole load.
                if (inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.Stops.ToString()].ToString().Length > 0)
                {
                    item_flight.PrStops = Convert.ToInt32(inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.Stops.ToString()]);
                }
                // Each timestamp has its own try block, so one unparsable value is skipped without
                // losing the others. An empty cell, which UpdateItemFlight leaves when the time
                // was unset, is skipped before any parsing.
                try
                {
                    if (inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.DepartureDateTimeEstimated.ToString()].ToString().Length > 0)
                    {
                        item_flight.PrDepartureDateTimeEstimated = Convert.ToDateTime(inItinerary.Tables[kTableItemNameFlightItem].Rows [rowNumber] [EItineraryFlightItemFields.DepartureDateTimeEstimated.ToString()]);
                    }
                }
                catch{}
                try
                {
                    if (inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.DepartureDateTimeActual.ToString()].ToString().Length > 0)
                    {
                        item_flight.PrDepartureDateTimeActual = Convert.ToDateTime(inItinerary.Tables [kTableItemNameFlightItem].Rows [rowNumber] [EItineraryFlightItemFields.DepartureDateTimeActual.ToString()]);
                    }
                }
                catch{}
                try
                {
                    if (inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.ArrivalDateTimeEstimated.ToString()].ToString().Length > 0)
                    {
                        item_flight.PrArrivalDateTimeEstimated = Convert.ToDateTime(inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.ArrivalDateTimeEstimated.ToString()]);
                    }
                }
                catch{}
                try
                {
                    if (inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.ArrivalDateTimeActual.ToString()].ToString().Length > 0)
                    {
                        item_flight.PrArrivalDateTimeActual = Convert.ToDateTime(inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.ArrivalDateTimeActual.ToString()]);
                    }
                }
                catch{}
                // Status and baggage are plain text read as written; absent cells give empty
                // strings.
                item_flight.PrDepartureStatus = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.DepartureStatus.ToString()].ToString();
                item_flight.PrArrivalStatus = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.ArrivalStatus.ToString()].ToString();
                item_flight.PrBaggage = inItinerary.Tables[kTableItemNameFlightItem].Rows[rowNumber][EItineraryFlightItemFields.Baggage.ToString()].ToString();

                ioArrayList.Add (item_flight);
            }
        }

        /// <summary>
        /// Converts a duration text to whole minutes. Text with a colon is parsed as a time of day:
        /// 2:35 gives 2*60+35 = 155, seconds are dropped so 1:02:30 gives 62, and text that
        /// DateTime rejects, such as 25:10, gives 0. Text without a colon must be an integer count
        /// such as 155, the form UpdateItemFlight writes; anything else makes Convert.ToInt32 throw
        /// to the caller.
        /// </summary>
        protected int GetFlightTotalDuration(string inDurtionString)
        {
            if (inDurtionString.IndexOf(":") > -1)
            {
                DateTime converted;
                try
                {
                    converted = Convert.ToDateTime(inDurtionString);
                }
                catch
                {
                    return 0;
                }
                // Only the hour and minute parts of the parsed value are used; the date part,
                // filled in from the current day, plays no role.
                int hoursToMinutes = converted.Hour * 60;
                int minutes = converted.Minute;
                return hoursToMinutes + minutes;
            }
            else
            {
                // The number is taken as it stands, with no range check.
                return Convert.ToInt32(inDurtionString);	
            }
        }

        /// <summary>
        /// The first of the item row's child rows in the named relation, or null when it has none.
        /// </summary>
        protected static DataRow FirstChildRow(DataRow inItemRow, string inRelationName)
        {
            DataRow[] rows = inItemRow.GetChildRows(inRelationName);
            // GetChildRows returns an empty array, not null, for a row with no children in that
            // relation, hence the length test. Any children beyond the first are ignored.
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Fills the parts shared by every item type, reading from the item table and its child
        /// tables. Child rows are found through the item row's own relations, so each item gets
        /// only the child rows that belong to it. An empty company relation name skips
        /// loading the company.
        /// </summary>
        protected virtual void LoadBaseItineraryItem (Itinerary inItinerary, ItemItiniraryBase ioItemBase, 
            string inTableItemName, int inRowNumber,
            string inTableChildRelationCompany, string inTableChildRelationCountry, string inTableChildRelationCity,
            string inAddressFieldName, string inZipFieldName)
        {
            // The company row is taken from the item's own child rows. An item without a company
            // row leaves the company unloaded.
            if (inTableChildRelationCompany.Length > 0)
            {
                DataRow companyRow = FirstChildRow(inItinerary.Tables[inTableItemName].Rows[inRowNumber], inTableChildRelationCompany);
                if (companyRow != null)
                {
                    // LoadCompany receives the item's first company child row; any further company
                    // rows for the same item are not read.
                    ioItemBase.LoadCompany(companyRow);
                }
            }

            DataRow CountryRow = null;
            DataRow CityRow = null;
            DataRow RootTableRow = null;

            // Country and city are taken from the item's own child rows, and the root row only
            // when it exists at that index. A missing row is passed on as null, and the item's
            // loaders receive that null in its place.
            CountryRow = FirstChildRow(inItinerary.Tables[inTableItemName].Rows[inRowNumber], inTableChildRelationCountry);
            CityRow = FirstChildRow(inItinerary.Tables[inTableItemName].Rows[inRowNumber], inTableChildRelationCity);
            if (inItinerary.Tables[inTableItemName].Rows.Count > inRowNumber)
            {
                RootTableRow = inItinerary.Tables[inTableItemName].Rows[inRowNumber];
            }
            // The origin is the location loaded here; readers for item types with a destination
            // load it separately afterwards into PrToLocation.
            ioItemBase.LoadFromLocation (CountryRow, 
                CityRow, 
                RootTableRow, 
                inAddressFieldName, inZipFieldName);

            // Dates, general info and alarm data are read from the item row itself, by loaders on
            // the item, after the company and the location.
            ioItemBase.LoadFromToDates (inItinerary.Tables[inTableItemName].Rows[inRowNumber]);
            ioItemBase.LoadGeneralInfo (inItinerary.Tables[inTableItemName].Rows[inRowNumber]);
            ioItemBase.LoadAlarmData (inItinerary.Tables[inTableItemName].Rows[inRowNumber]);
        }
        #endregion

        /// <summary>
        /// Loads a trip by id. The Trips row supplies path, sync flag, last location and date, and
        /// expense id; the XML file at that path supplies id, name, update date, creator,
        /// passengers and items. With no Trips row the result is a new, empty Trip rather than
        /// null. A file that can't be read or holds no Trip row ends in an exception, which is
        /// rethrown.
        /// </summary>
        public Trip GetTrip(string inTripId)
        {
            Itinerary itinerary;
            Trip trip = new Trip();

            try
            {
                // The isDelete flag is not filtered, so a soft-deleted trip still loads by id.
                DataSet TripsDS = _oDAL.ExecSQLReturnDS("SELECT Path,isSync,LastCountryCode,LastCityId,LastDateTime,ExpenseId FROM Trips " +
                    "WHERE TripId='" + EscapeSqlValue(inTripId) + "'");
                // Only the first matching Trips row is used.
                if ( TripsDS.Tables[0].Rows.Count > 0)
                {
                    itinerary = ReadTripAndFixDateFormat ( TripsDS.Tables[0].Rows[0][ETableTripColumns.Path.ToString()].ToString());
                    trip.PrTripPath = TripsDS.Tables[0].Rows[0][ETableTripColumns.Path.ToString()].ToString();
                    // Id and name come from the file, not the database, so after UpdateTripIdInDB
                    // the returned id can differ from inTripId until the trip is saved again.
                    trip.PrTripId = itinerary.Trip.Rows[0][kTableTripId].ToString();
                    trip.PrTripName = itinerary.Trip.Rows[0][kTableTripName].ToString();
                    
                    trip.PrCreator = AddCreator(itinerary);

                    // Last country and city are read as text, so a null cell becomes an empty
                    // string.
                    trip.PrLastCountryCode = TripsDS.Tables[0].Rows[0][ETableTripColumns.LastCountryCode.ToString()].ToString();
                    trip.PrLastCityId = TripsDS.Tables[0].Rows[0][ETableTripColumns.LastCityId.ToString()].ToString();
                    // LastDateTime must hold a value, or Convert.ToDateTime throws. The result is
                    // then raised to the current time when the stored moment has passed, so it is
                    // never earlier than the call.
                    trip.PrLastDateTime = Convert.ToDateTime(TripsDS.Tables[0].Rows[0][ETableTripColumns.LastDateTime.ToString()]);
                    if (DateTime.Now > trip.PrLastDateTime)
                    {
                        trip.PrLastDateTime = DateTime.Now;			
                    }
                    // The file keeps this time in UTC, as UpdateTrip writes it; the trip carries
                    // it in local time.
                    DateTime utcTime = Convert.ToDateTime (itinerary.Trip.Rows[0][kTableTripLastUpdateDate]);
                    trip.PrLastUpdateDate = GlobalFunctions.GetLocalTimeFromUtcTime (utcTime);
                    // isSync must hold a boolean value; a null cell makes Convert.ToBoolean throw.
                    trip.PrIsSync = Convert.ToBoolean(TripsDS.Tables[0].Rows[0][ETableTripColumns.isSync.ToString()]);
                    // ExpenseId comes back as an empty string when the cell is null.
                    trip.PrExpenseReportID = TripsDS.Tables[0].Rows[0][ETableTripColumns.ExpenseId.ToString()].ToString();
                    
                    ArrayList passengersArray = new ArrayList();
                    // Passengers come from the file, not from the Passengers table, so they hold
                    // only contact fields.
                    AddPassengersToArrayList(itinerary, passengersArray);
                    trip.PrPassengersArray = passengersArray;
                    
                    // Items are grouped by type in this fixed order, hotels first and flights
                    // last, so the order of the Trip's item list is not kept across a save and
                    // load.
                    ArrayList itineraryArray = new ArrayList();
                    AddHotelItemsToArrayList (itinerary, itineraryArray); 
                    AddMeetingItemsToArrayList (itinerary, itineraryArray); 
                    AddCarRentItemsToArrayList (itinerary, itineraryArray); 
                    AddTrainItemsToArrayList (itinerary, itineraryArray); 
                    AddCruiseItemsToArrayList (itinerary, itineraryArray); 
                    AddFlightItemsToArrayList (itinerary, itineraryArray);
                    trip.PrArrItems = itineraryArray;
                }
            }
            catch
            {
                throw;
            }
             
            return trip;
        }

        /// <summary>
        /// Records a trip opened from a file: an existing row gets the new path and sync flag and
        /// loses its deleted mark, and a missing one is inserted. Unlike UpdateTripInDBOnly, the
        /// update never touches ExpenseId, and the trip becomes the last opened trip in both cases.
        /// inPath must not be null, as it is quoted with Replace.
        /// </summary>
        public void AddOpenedTrip(string inPath, Trip inTrip)
        {
            try
            {
                object SelectTripObject = _oDAL.ExecuteScalarSQL("SELECT isDelete FROM Trips WHERE TripId = '" + EscapeSqlValue(inTrip.PrTripId) + "'");
                if (SelectTripObject != null)
                {
                    _oDAL.ExecuteSQL("UPDATE Trips SET " +
                        "Path = '" + inPath.Replace("'", "''") + "', isDelete = false, " +
                        "isSync = " + inTrip.PrIsSync + " " +
                        "WHERE TripId = '" + EscapeSqlValue(inTrip.PrTripId) + "'");

                }
                else
                {
                    // The insert names its columns, so columns not listed, such as isDelete and
                    // the last country and city, are left to the table.
                    _oDAL.ExecuteSQL("INSERT INTO Trips(TripId, Path, isSync, LastDateTime,ExpenseId) " +
						"VALUES ('" + EscapeSqlValue(inTrip.PrTripId) + "', '" + inPath.Replace("'", "''") + "', " + inTrip.PrIsSync + ", '"+inTrip.PrLastUpdateDate+"', '"+EscapeSqlValue(inTrip.PrExpenseReportID)+"')");
                }

                GlobalEntity.PrLastOpenedTrip = inTrip.PrTripId;

            }
            catch
            {
                throw;
            }            
        }

        /// <summary>
        /// Returns the text of the first capture group followed by suffix, or an empty string when
        /// the pattern does not match the line. Only the first match in the line is used.
        /// </summary>
        private string FixLineWithRegex(string pattern, string currentLine, string suffix)
        {
            string newLine = "";

            Regex regex = new Regex(pattern);
            Match match = regex.Match(currentLine);
            GroupCollection groups = match.Groups;
            if (groups.Count > 1)
            {
                System.Text.RegularExpressions.CaptureCollection captures = groups[1].Captures;
                if (captures.Count > 0)
                {
                    newLine = captures[0].Value + suffix;
                }
            }
            return newLine;
        }
        
        /// <summary>
        /// Rewrites start and end date elements line by line so they lose their time-zone offset
        /// before the DataSet parses them. For a line holding
        /// &lt;FromDateTime&gt;YYYY-MM-DDThh:mm:ss.fffffff+02:00&lt;/FromDateTime&gt;, the first
        /// pattern keeps everything up to the last plus sign, giving
        /// &lt;FromDateTime&gt;YYYY-MM-DDThh:mm:ss.fffffff &lt;/FromDateTime&gt;. With a -05:00
        /// offset a later pattern applies instead and also drops the fraction, giving
        /// &lt;FromDateTime&gt;YYYY-MM-DDThh:mm:ss &lt;/FromDateTime&gt;.
        /// </summary>
        private string FixXmlDates(string inXmlString)
        {
            string newXmlString = "";

            // Splitting only on '\n' means each pattern sees one physical line, so a date element
            // broken across lines is not rewritten.
            string[] lines = inXmlString.Split('\n');
            foreach (string line in lines)
            {
                string newLine = line;
                string pattern;
                string res;

                // The greedy .* makes group 1 run to the last plus sign on the line, so for a
                // value ending in +02:00 everything from the plus sign on, closing tag included,
                // is replaced by the suffix.
                pattern = "(<FromDateTime>.*)(\\+)";
                res = FixLineWithRegex(pattern, line, " </FromDateTime>");
                if (res != "")
                {
                    newLine = res;
                }

                // Same rewrite for end times. It is tried on the original line, not on the result
                // of the previous pattern, so a later match replaces an earlier one.
                pattern = "(<ToDateTime>.*)(\\+)";
                res = FixLineWithRegex(pattern, line, " </ToDateTime>");
                if (res != "")
                {
                    newLine = res;
                }

                // This form needs a dot somewhere before a later minus sign, so it catches values
                // with fractional seconds and a negative offset. A value such as hh:mm:ss-05:00
                // with no fraction matches no pattern and passes through unchanged.
                pattern = "(<ToDateTime>.*)\\..*(\\-)";
                res = FixLineWithRegex(pattern, line, " </ToDateTime>");
                if (res != "")
                {
                    newLine = res;
                }

                // This is the last pattern tried, so when it matches it overrides any earlier
                // result for the line.
                pattern = "(<FromDateTime>.*)\\..*(\\-)";
                res = FixLineWithRegex(pattern, line, " </FromDateTime>");
                if (res != "")
                {
                    newLine = res;
                }

                // Lines are joined without the '\n' they were split on, so the result is one long
                // line. Any '\r' stays, and a rewritten line also loses its leading indentation
                // because the captured text starts at the tag.
                newXmlString += newLine;
            }

            return newXmlString;
        }   

        /// <summary>
        /// Reads the whole file as text, removes offsets from start and end dates with FixXmlDates,
        /// and parses the result into a new Itinerary from memory. A read failure is swallowed, so
        /// parsing then works on whatever text was read, possibly none. The file is opened
        /// read-only and is not changed.
        /// </summary>
        public Itinerary ReadTripAndFixDateFormat (string inPath)
        {
            string xmlStr = "";
            FileStream fs = null;
            StreamReader sr = null;
            try
            {
                // A missing file or denied access throws here, and the empty catch below swallows
                // it.
                fs = new FileStream(inPath, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
                xmlStr = sr.ReadToEnd();
            }
            catch(Exception)
            {

            }
            finally
            {
                // Reader and stream are closed in the finally block whether or not the read
                // succeeded; closing the stream a second time after the reader has closed it
                // raises no error.
                if (sr != null)
                {
                    sr.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }

            Itinerary itinerary = new Itinerary ();

            string newXmlString = FixXmlDates(xmlStr);
            // The cleaned text is turned back into UTF-8 bytes so ReadXml can take it as a stream.
            byte[] temp = System.Text.Encoding.UTF8.GetBytes(newXmlString);
            MemoryStream memStream = new MemoryStream(temp);
            // ReadXml fills the typed tables and relations from the cleaned text; the file on disk
            // is left as it was.
            itinerary.ReadXml(memStream);

            return itinerary;
        }

        /// <summary>
        /// Loads a trip straight from an XML file without consulting the Trips table: PrIsSync is
        /// forced to true, and no last location, last date or expense id is set. A file whose Trip
        /// row has an empty TripId gets one generated and saved back into it.
        /// </summary>
        public Trip GetTripByPath(string inPath)
        {
            Trip trip = new Trip();
            
            try
            {
                Itinerary itinerary = ReadTripAndFixDateFormat(inPath);
                
                trip.PrTripPath = inPath;
                // Name and update date come from the first Trip row; a file without one throws
                // here, and the exception is rethrown.
                trip.PrTripName = itinerary.Trip.Rows[0][kTableTripName].ToString();
                
                DateTime utcTime = Convert.ToDateTime (itinerary.Trip.Rows[0][kTableTripLastUpdateDate]);
                trip.PrLastUpdateDate = GlobalFunctions.GetLocalTimeFromUtcTime (utcTime);
                if (itinerary.Trip.Rows[0][kTableTripVersionNumber].ToString().Length > 0)
                {
                    try
                    {
                        // Only the first character of the stored version is parsed: 3 gives 3, 12
                        // gives 1, and a first character that is not a digit leaves the trip's
                        // default.
                        trip.PrVersionNumber = Convert.ToInt32 ( itinerary.Trip.Rows[0][kTableTripVersionNumber].ToString().Substring (0, 1) );
                    }
                    catch {}
                }
                trip.PrCreator = AddCreator(itinerary);
                
                // Set to true without consulting any stored value.
                trip.PrIsSync = true;

                // A file with no TripId gets a key derived from the current time down to ticks, as
                // a new trip's is. The key is then written back into the same file, so
                // later loads read the stored value instead of deriving it again.
                if (itinerary.Trip.Rows[0][kTableTripId].ToString() == "")
                {
                    trip.PrTripId = GlobalFunctions.CalculateDatabaseKey(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fffffff"));
                    itinerary.Trip.Rows[0][kTableTripId] = trip.PrTripId;
                    // The file is rewritten from the parsed DataSet, so it is saved from the
                    // date-adjusted data produced by ReadTripAndFixDateFormat rather than from its
                    // original text.
                    itinerary.WriteXml(inPath);
                }
                else
                {
                    trip.PrTripId = itinerary.Trip.Rows[0][kTableTripId].ToString();
                }

                ArrayList passengersArray = new ArrayList();
                AddPassengersToArrayList(itinerary, passengersArray);
                trip.PrPassengersArray = passengersArray;
                
                ArrayList itineraryArray = new ArrayList();
                AddHotelItemsToArrayList (itinerary, itineraryArray); 
                AddMeetingItemsToArrayList (itinerary, itineraryArray); 
                AddCarRentItemsToArrayList (itinerary, itineraryArray); 
                AddTrainItemsToArrayList (itinerary, itineraryArray); 
                AddCruiseItemsToArrayList (itinerary, itineraryArray); 
                AddFlightItemsToArrayList (itinerary, itineraryArray); 
                trip.PrArrItems = itineraryArray;
            }
            catch
            {
                throw;
            }

            return trip;
        }

        /// <summary>
        /// Lists every trip whose Trips row is not soft-deleted, taking id, name, update date and
        /// version from its XML file, and path and sync flag from the row. Unlike GetTrip, this
        /// reads the file directly with ReadXml, without the FixXmlDates adjustment, and loads no
        /// passengers or items.
        /// </summary>
        public ArrayList GetTrips()
        {
            try
            {                
                _TripsArray = new ArrayList ();
                IDataReader TripsOpenedDR = _oDAL.ExecSQLReturnDR("SELECT TripId,Path,isSync FROM Trips WHERE isDelete=false");
                while ( TripsOpenedDR.Read() )
                {
					Itinerary itinerary = new Itinerary();
                    try
                    {
                        // Any failure to read or parse the file, not only a missing one, skips the
                        // row without a message.
                        itinerary.ReadXml(TripsOpenedDR[ETableTripColumns.Path.ToString()].ToString());
                    }
                    catch
                    {
                        continue; // File not found
                    }
                    Trip trip = new Trip();
                    // A file that parses but holds no Trip row throws here, outside the inner try,
                    // and ends the whole listing.
                    trip.PrTripId = itinerary.Trip.Rows[0][kTableTripId].ToString();
                    trip.PrTripName = itinerary.Trip.Rows[0][kTableTripName].ToString();
                    trip.PrTripPath = TripsOpenedDR[ETableTripColumns.Path.ToString()].ToString();
                    // isSync must hold a value, or Convert.ToBoolean throws and ends the listing.
                    trip.PrIsSync = Convert.ToBoolean(TripsOpenedDR[ETableTripColumns.isSync.ToString()]);

                    DateTime utcTime = Convert.ToDateTime (itinerary.Trip.Rows[0][kTableTripLastUpdateDate]);
                    trip.PrLastUpdateDate = GlobalFunctions.GetLocalTimeFromUtcTime (utcTime);
                    if (itinerary.Trip.Rows[0][kTableTripVersionNumber].ToString().Length > 0)
                    {
                        try
                        {
                            // Same first-character parse as in GetTripByPath.
                            trip.PrVersionNumber = Convert.ToInt32 ( itinerary.Trip.Rows[0][kTableTripVersionNumber].ToString().Substring (0, 1) );
                        }
                        catch {}
                    }
                    // Results collect in the instance field _TripsArray, which is replaced with a
                    // new list at the start of each call.
                    _TripsArray.Add (trip);
				}
            }
            catch
            {
                throw;
            }
            return _TripsArray;
        }
        #endregion

        #region Address - Countries, Steats, Cities
        /// <summary>
        /// Returns all countries sorted by name, with one extra row of empty code and name. The
        /// blank row is appended after the query, so it sits last in the table rather than among
        /// the sorted names.
        /// </summary>
        public DataSet GetCountries ()
        {
            try
            {
                DataSet Countries = _oDAL.ExecSQLReturnDS("SELECT CountryCode,CountryName FROM Countries ORDER BY CountryName");
                DataRow blank = Countries.Tables[0].NewRow();
                blank[0] = "";
                blank[1] = "";
                Countries.Tables[0].Rows.Add(blank);

                return Countries;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Only cities whose ActivityCode is true are listed. InsertCity always sets it, so cities
        /// added there show up here. A blank row is appended last, as with countries.
        /// </summary>
        public DataSet GetCitiesForCountry (string inCountryCode)
        {
            try
            {
                DataSet Cities = _oDAL.ExecSQLReturnDS("SELECT CityId,CityName FROM Cities WHERE CountryCode='"+EscapeSqlValue(inCountryCode)+"' AND ActivityCode=true ORDER BY CityName");

                DataRow blank = Cities.Tables[0].NewRow();
                blank[0] = "";
                blank[1] = "";
                Cities.Tables[0].Rows.Add(blank);

                return Cities;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the airport's country code and city id, with one blank row appended whose
        /// CountryCode is empty and whose CityId is left null. An unknown airport id yields only
        /// the blank row, so Rows[0] is never missing.
        /// </summary>
        public DataSet GetCountryAndCityForAirport (string inAirportId)
        {
            try
            {
                DataSet CountryAndCity = _oDAL.ExecSQLReturnDS("SELECT CountryCode, CityId FROM Airports WHERE AirportId ='"+EscapeSqlValue(inAirportId)+"'");
				DataRow blank = CountryAndCity.Tables[0].NewRow();
                blank[0] = "";				
                CountryAndCity.Tables[0].Rows.Add(blank);

                return CountryAndCity;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the reader as the data layer gives it, before its first row; the caller must
        /// call Read and is left holding the reader. The code is quoted with
        /// GlobalFunctions.GetSafeSQLString rather than EscapeSqlValue.
        /// </summary>
        public IDataReader GetAirportDetailsByCode (string inAirportCode)
        {
            try
            {
                IDataReader Airport = _oDAL.ExecSQLReturnDR(
                    "SELECT * FROM Airports WHERE AirportCode = '" + GlobalFunctions.GetSafeSQLString (inAirportCode) + "' ");
                return Airport;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up a city by id and returns the reader before its first row; an unknown id gives a
        /// reader with no rows.
        /// </summary>
        public IDataReader GetCityById (string inCityId)
        {
            try
            {
                IDataReader City = _oDAL.ExecSQLReturnDR(
                    "SELECT * FROM Cities WHERE CityId = '" + EscapeSqlValue(inCityId) + "' ");
                return City;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern for one country by its code.
        /// </summary>
        public IDataReader GetCountryByCode (string inCountryCode)
        {
            try
            {
                IDataReader Country = _oDAL.ExecSQLReturnDR("SELECT * FROM Countries WHERE CountryCode = '" + EscapeSqlValue(inCountryCode) + "'");
                return Country;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Matches the city name without regard to letter case: the column is lowered with LCase in
        /// SQL and the argument with ToLower in .NET. The country code is compared as given, and a
        /// null city name throws before any query runs.
        /// </summary>
        public IDataReader GetCityByNameAndCountryCode (string inCityName, string inCountryCode)
        {
            try
            {
                IDataReader City;
                City = _oDAL.ExecSQLReturnDR(
                    "SELECT * FROM Cities WHERE LCase(CityName) = '" + GlobalFunctions.GetSafeSQLString (inCityName.ToLower()) + "' AND CountryCode = '" + EscapeSqlValue(inCountryCode) + "'");
                return City;
            }
            catch
            {
                throw;
            }
        }
		
        #endregion

        #region Itinerary - Airport Codes
        /// <summary>
        /// Airports in a country, sorted by name, with a blank id and name row appended after the
        /// sorted rows.
        /// </summary>
        public DataSet GetAirportsForCountry (string inCountryCode)
        {
            try
            {
                DataSet Airports = _oDAL.ExecSQLReturnDS("SELECT AirportId,AirportName FROM Airports WHERE CountryCode='"+EscapeSqlValue(inCountryCode)+"' ORDER BY AirportName");

                DataRow blank = Airports.Tables[0].NewRow();
                blank[0] = "";
                blank[1] = "";
                Airports.Tables[0].Rows.Add(blank);

                return Airports;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same list, filtered by city id instead of country code.
        /// </summary>
        public DataSet GetAirportsForCity (string inCityId)
        {
            try
            {
                DataSet Airports = _oDAL.ExecSQLReturnDS("SELECT AirportId,AirportName FROM Airports WHERE CityId='"+EscapeSqlValue(inCityId)+"' ORDER BY AirportName");

                DataRow blank = Airports.Tables[0].NewRow();
                blank[0] = "";
                blank[1] = "";
                Airports.Tables[0].Rows.Add(blank);

                return Airports;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Id and code of every airport, sorted by code, with the blank row last as in the other
        /// lists.
        /// </summary>
        public DataSet GetAirportCodes()
        {
            try
            {
                DataSet Airports = _oDAL.ExecSQLReturnDS("SELECT AirportId, AirportCode FROM Airports ORDER BY AirportCode");
                
                DataRow blank = Airports.Tables[0].NewRow();
                blank[0] = "";
                blank[1] = "";
                Airports.Tables[0].Rows.Add(blank);
                
                return Airports;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts an airport unless one with the same id exists. It returns true when a row was
        /// inserted and false when the id was already present; database errors are rethrown. City
        /// and country come from inLocation, not from the airport object.
        /// </summary>
        public bool InsertAirport (Airport inAirport, Location inLocation)
        {
            bool rv = false;
            try
            {
                rv = true;
                string selectStr = "SELECT AirportId FROM Airports WHERE ((([Airports].[AirportId])='"+EscapeSqlValue(inAirport.PrAirportId)+"'));";
                // No blank row is requested, so any row at all means the id is taken.
                DataSet ds = GetSelectQueryResult(selectStr, false, 1 );
                // An empty table simply leaves rv true and lets the insert go ahead.
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                {
                    rv = false;
                }
                if (rv)
                {
                    string sqlStmt = "INSERT INTO Airports (AirportId, AirportName, AirportCode, CityId, CountryCode) VALUES ('"
                        +EscapeSqlValue(inAirport.PrAirportId)+"', '"
                        +GlobalFunctions.GetSafeSQLString(inAirport.PrAirportName)+"', '"
                        +GlobalFunctions.GetSafeSQLString(inAirport.PrAirportCode)+"', '"
                        +EscapeSqlValue(inLocation.PrCityId)+"', '"
                        +EscapeSqlValue(inLocation.PrCountryCode)+"')";

                    _oDAL.ExecuteSQL(sqlStmt);
                }
            }
            catch
            {
                throw;
            }
            return rv;
        }
        #endregion

        #region Itinerary - Airline Codes
        public DataSet GetAirlines()
        {
			try
			{
                // Three columns are selected, so three cells of the appended blank row are set to
                // empty strings.
                return GetSelectQueryResult("SELECT AirlineId, AirlineName, AirlineCode FROM Airlines ORDER BY AirlineName", true, 3);
            }
			catch
			{
				throw;
			}
        }
        public DataSet GetAirlineCodes()
        {
            try
            {
                // Same columns as GetAirlines, ordered by code instead of name.
                return GetSelectQueryResult("SELECT AirlineId, AirlineName, AirlineCode FROM Airlines ORDER BY AirlineCode", true, 3);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Other
        public DataSet GetHotels()
        {
            try
            {
                // The columns here are name then id, the reverse of the other company lists, so
                // positional access sees the name first.
                return GetSelectQueryResult("SELECT HotelName, HotelId FROM Hotels ORDER BY HotelName", true, 2);
            }
            catch
            {
                throw;
            }
        }
        public DataSet GetCarRentalCompanies()
        {
            try
            {
                // Car rental companies, with a blank row last; the train and cruise lists below
                // follow the same id-then-name layout.
                return GetSelectQueryResult("SELECT CarRentId, CarRentName FROM CarRents ORDER BY CarRentName", true, 2);
            }
            catch
            {
                throw;
            }
        }
        public DataSet GetTrainCompanies()
        {
            try
            {
                return GetSelectQueryResult("SELECT TrainId, TrainName FROM Trains ORDER BY TrainName", true, 2);
            }
            catch
            {
                throw;
            }
        }
        public DataSet GetCruiseCompanies()
        {
            try
            {
                return GetSelectQueryResult("SELECT CruiseId, CruiseName FROM Cruises ORDER BY CruiseName", true, 2);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Runs a query and, when asked, appends one row whose first inNumberOfColumns cells are
        /// empty strings. The count must not exceed the number of selected columns, or blank[i]
        /// throws; a smaller count leaves the remaining cells null. Without the flag, the DataSet
        /// comes back exactly as the data layer returned it.
        /// </summary>
        protected DataSet GetSelectQueryResult (string inQuery, bool inAddEmptyRow, int inNumberOfColumns)
        {
            try
            {
                DataSet ds = _oDAL.ExecSQLReturnDS(inQuery);
                if (inAddEmptyRow)
                {
                    DataRow blank = ds.Tables[0].NewRow();
                    for (int i = 0; i < inNumberOfColumns; i++)
                    {
                        blank[i] = "";
                    }
                    ds.Tables[0].Rows.Add(blank);
                }
                return ds;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Update trip items

        /// <summary>
        /// Adds a HotelItem row under the trip row, then a company row and, when a location is set,
        /// a country row and possibly a city row, each linked to the hotel row through its typed
        /// parent property. The item row is added before its children so their parent key already
        /// exists.
        /// </summary>
        protected void UpdateItemHotel (Itinerary.TripRow inTripRow, Itinerary inItinerary, ItemHotel inItemHotel)
        {
            Itinerary.HotelItemRow hi = inItinerary.HotelItem.NewHotelItemRow();
            hi.ItemId = inItemHotel.PrItemId;
            hi.FromDateTime = inItemHotel.PrFromDate;
            hi.ToDateTime = inItemHotel.PrToDate;
            hi.Classification = inItemHotel.PrClassification;
            hi.RatePerDay = inItemHotel.PrRatePerDay;
            hi.ConfirmationNumber = inItemHotel.PrConfirmationNumber;
            hi.Currency = inItemHotel.PrCurrencyId;
            hi.GeneralNotes = inItemHotel.PrGeneralNotes;
            hi.AlarmFlag = inItemHotel.PrAlarmFlag;
            hi.AlarmWarningTime = inItemHotel.PrAlarmWarningTime;
            hi.AlarmTimeUnit = inItemHotel.PrAlarmTimeUnit;
            hi.LastUpdateDate = inItemHotel.PrLastUpdateDate;
            // With no location, the Address and Zip cells stay unset, and the location block below
            // writes no country or city rows either.
            if (inItemHotel.PrFromLocation != null)
            {
                hi.Address = inItemHotel.PrFromLocation.PrAddress;
                hi.Zip = inItemHotel.PrFromLocation.PrZip;
            }
            hi.TripRow = inTripRow;
            inItinerary.HotelItem.AddHotelItemRow (hi);

            if (inItemHotel.PrCompany != null)
            {
                // Hotel company rows keep id, name, URL, two e-mails, two phones and fax. Car
                // rental, train and cruise company rows keep only the name, and flight company
                // rows keep id, code and name.
                Itinerary.HotelCompanyRow hco = inItinerary.HotelCompany.NewHotelCompanyRow();
                hco.CompanyId = inItemHotel.PrCompany.PrId;
                hco.CompanyName = inItemHotel.PrCompany.PrName;
                hco.CompanyUrl = inItemHotel.PrCompany.PrUrl;
                hco.CompanyEmail1 = inItemHotel.PrCompany.PrEmail1;
                hco.CompanyEmail2 = inItemHotel.PrCompany.PrEmail2;
                hco.CompanyTel1 = inItemHotel.PrCompany.PrTel1;
                hco.CompanyTel2 = inItemHotel.PrCompany.PrTel2;
                hco.CompanyFax = inItemHotel.PrCompany.PrFax;
                // Linking to hi ties the company to this hotel; the reader finds it again through
                // the hotel's company relation.
                hco.HotelItemRow = hi;
                inItinerary.HotelCompany.AddHotelCompanyRow (hco);
            }
            // A country row is written for any non-null location, but a city row only when CityId
            // is set. The loaders find child rows through the item's relations, so a missing city
            // only leaves that hotel without one.
            if (inItemHotel.PrFromLocation != null)
            {
                Itinerary.HotelCountryRow hco = inItinerary.HotelCountry.NewHotelCountryRow();
                hco.CountryCode = inItemHotel.PrFromLocation.PrCountryCode;
                hco.CountryName = inItemHotel.PrFromLocation.PrCountryName;
                hco.HotelItemRow = hi;
                inItinerary.HotelCountry.AddHotelCountryRow(hco);

                if (inItemHotel.PrFromLocation.PrCityId != null)
                {
                    Itinerary.HotelCityRow hcy = inItinerary.HotelCity.NewHotelCityRow();
                    hcy.CityId = inItemHotel.PrFromLocation.PrCityId;
                    hcy.CityName = inItemHotel.PrFromLocation.PrCityName;
                    hcy.State = inItemHotel.PrFromLocation.PrState;
                    hcy.HotelItemRow = hi;
                    inItinerary.HotelCity.AddHotelCityRow(hcy);
                }
            }
        }
        /// <summary>
        /// Same shape as UpdateItemHotel but without company, classification, rate or confirmation
        /// number, and with subject and the all-day flag added. The absence of a company row here
        /// matches the empty company relation passed by the meeting reader.
        /// </summary>
        protected void UpdateItemMeeting (Itinerary.TripRow inTripRow, Itinerary inItinerary, ItemMeeting inItemMeeting)
        {
            Itinerary.MeetingItemRow mi = inItinerary.MeetingItem.NewMeetingItemRow();
            mi.ItemId = inItemMeeting.PrItemId;
            mi.FromDateTime = inItemMeeting.PrFromDate;
            mi.ToDateTime = inItemMeeting.PrToDate;
            
            mi.Currency = inItemMeeting.PrCurrencyId;
            mi.GeneralNotes = inItemMeeting.PrGeneralNotes;
            mi.AlarmFlag = inItemMeeting.PrAlarmFlag;
            mi.AlarmWarningTime = inItemMeeting.PrAlarmWarningTime;
            mi.AlarmTimeUnit = inItemMeeting.PrAlarmTimeUnit;
            mi.LastUpdateDate = inItemMeeting.PrLastUpdateDate;
            mi.Subject = inItemMeeting.PrSubject;
            mi.AllDayEvent = inItemMeeting.PrAllDayEvent;
            if (inItemMeeting.PrFromLocation != null)
            {
                mi.Address = inItemMeeting.PrFromLocation.PrAddress;
                mi.Zip = inItemMeeting.PrFromLocation.PrZip;
            }
            mi.TripRow = inTripRow;
            inItinerary.MeetingItem.AddMeetingItemRow (mi);

            if (inItemMeeting.PrFromLocation != null)
            {
                Itinerary.MeetingCountryRow mco = inItinerary.MeetingCountry.NewMeetingCountryRow();
                mco.CountryCode = inItemMeeting.PrFromLocation.PrCountryCode;
                mco.CountryName = inItemMeeting.PrFromLocation.PrCountryName;
                mco.MeetingItemRow = mi;
                inItinerary.MeetingCountry.AddMeetingCountryRow(mco);

                // A city row is written only when the location has a CityId, as for hotels.
                if (inItemMeeting.PrFromLocation.PrCityId != null)
                {
                    Itinerary.MeetingCityRow mcy = inItinerary.MeetingCity.NewMeetingCityRow();
                    mcy.CityId = inItemMeeting.PrFromLocation.PrCityId;
                    mcy.CityName = inItemMeeting.PrFromLocation.PrCityName;
                    mcy.State = inItemMeeting.PrFromLocation.PrState;
                    mcy.MeetingItemRow = mi;
                    inItinerary.MeetingCity.AddMeetingCityRow(mcy);
                }
            }
        }
        /// <summary>
        /// Writes a rental row with separate From and To address columns, then a name-only company
        /// row, then country and city rows for each location that is set. Origin and destination
        /// are independent, and either may be null.
        /// </summary>
        protected void UpdateItemCarRental (Itinerary.TripRow inTripRow, Itinerary inItinerary, ItemCarRental inItemCarRent)
        {
            Itinerary.CarRentItemRow cri = inItinerary.CarRentItem.NewCarRentItemRow();
            cri.ItemId = inItemCarRent.PrItemId;
            cri.FromDateTime = inItemCarRent.PrFromDate;
            cri.ToDateTime = inItemCarRent.PrToDate;
            cri.RatePerDay = inItemCarRent.PrRatePerDay;
            cri.ConfirmationNumber = inItemCarRent.PrConfirmationNumber;
            cri.Currency = inItemCarRent.PrCurrencyId;
            cri.GeneralNotes = inItemCarRent.PrGeneralNotes;
            cri.AlarmFlag = inItemCarRent.PrAlarmFlag;
            cri.AlarmWarningTime = inItemCarRent.PrAlarmWarningTime;
            cri.AlarmTimeUnit = inItemCarRent.PrAlarmTimeUnit;
            cri.LastUpdateDate = inItemCarRent.PrLastUpdateDate;
            if (inItemCarRent.PrFromLocation != null)
            {
                cri.FromAddress = inItemCarRent.PrFromLocation.PrAddress;
                cri.FromZip = inItemCarRent.PrFromLocation.PrZip;
            }
            if (inItemCarRent.PrToLocation != null)
            {
                cri.ToAddress = inItemCarRent.PrToLocation.PrAddress;
                cri.ToZip = inItemCarRent.PrToLocation.PrZip;
            }
            cri.TripRow = inTripRow;
            inItinerary.CarRentItem.AddCarRentItemRow (cri);

            if (inItemCarRent.PrCompany != null)
            {
                // Only the company name is kept for rentals; id and contact details are not
                // written.
                Itinerary.CarRentCompanyRow cco = inItinerary.CarRentCompany.NewCarRentCompanyRow();
                cco.CompanyName = inItemCarRent.PrCompany.PrName;
                cco.CarRentItemRow = cri;
                inItinerary.CarRentCompany.AddCarRentCompanyRow(cco);
            }
            if (inItemCarRent.PrFromLocation != null)
            {
                // Origin rows use the From relations, which LoadBaseItineraryItem reads back.
                Itinerary.CarRentFromCountryRow cfco = inItinerary.CarRentFromCountry.NewCarRentFromCountryRow();
                cfco.CountryCode = inItemCarRent.PrFromLocation.PrCountryCode;
                cfco.CountryName = inItemCarRent.PrFromLocation.PrCountryName;
                cfco.CarRentItemRow = cri;
                inItinerary.CarRentFromCountry.AddCarRentFromCountryRow(cfco);

                if (inItemCarRent.PrFromLocation.PrCityId != null)
                {
                    Itinerary.CarRentFromCityRow cfcy = inItinerary.CarRentFromCity.NewCarRentFromCityRow();
                    cfcy.CityId = inItemCarRent.PrFromLocation.PrCityId;
                    cfcy.CityName = inItemCarRent.PrFromLocation.PrCityName;
                    cfcy.State = inItemCarRent.PrFromLocation.PrState;
                    cfcy.CarRentItemRow = cri;
                    inItinerary.CarRentFromCity.AddCarRentFromCityRow(cfcy);
                }
            }
            // Destination rows use the To relations, which AddCarRentItemsToArrayList reads back
            // into PrToLocation.
            if (inItemCarRent.PrToLocation != null)
            {
                Itinerary.CarRentToCountryRow ctco = inItinerary.CarRentToCountry.NewCarRentToCountryRow();
                ctco.CountryCode = inItemCarRent.PrToLocation.PrCountryCode;
                ctco.CountryName = inItemCarRent.PrToLocation.PrCountryName;
                ctco.CarRentItemRow = cri;
                inItinerary.CarRentToCountry.AddCarRentToCountryRow(ctco);

                if (inItemCarRent.PrToLocation.PrCityId != null)
                {
                    Itinerary.CarRentToCityRow ctcy = inItinerary.CarRentToCity.NewCarRentToCityRow();
                    ctcy.CityId = inItemCarRent.PrToLocation.PrCityId;
                    ctcy.CityName = inItemCarRent.PrToLocation.PrCityName;
                    ctcy.State = inItemCarRent.PrToLocation.PrState;
                    ctcy.CarRentItemRow = cri;
                    inItinerary.CarRentToCity.AddCarRentToCityRow(ctcy);
                }
            }
        }
        /// <summary>
        /// Same layout as the car rental writer, with train number and pier on the item row and no
        /// rate or confirmation number.
        /// </summary>
        protected void UpdateItemTrain (Itinerary.TripRow inTripRow, Itinerary inItinerary, ItemTrain inItemTrain)
        {
            Itinerary.TrainItemRow ti = inItinerary.TrainItem.NewTrainItemRow();
            ti.ItemId = inItemTrain.PrItemId;
            ti.FromDateTime = inItemTrain.PrFromDate;
            ti.ToDateTime = inItemTrain.PrToDate;
            ti.TrainNumber = inItemTrain.PrTrainNumber;
            ti.Pier = inItemTrain.PrPier;
            ti.Currency = inItemTrain.PrCurrencyId;
            ti.GeneralNotes = inItemTrain.PrGeneralNotes;
            ti.AlarmFlag = inItemTrain.PrAlarmFlag;
            ti.AlarmWarningTime = inItemTrain.PrAlarmWarningTime;
            ti.AlarmTimeUnit = inItemTrain.PrAlarmTimeUnit;
            ti.LastUpdateDate = inItemTrain.PrLastUpdateDate;
            if (inItemTrain.PrFromLocation != null)
            {
                ti.FromAddress = inItemTrain.PrFromLocation.PrAddress;
                ti.FromZip = inItemTrain.PrFromLocation.PrZip;
            }
            if (inItemTrain.PrToLocation != null)
            {
                ti.ToAddress = inItemTrain.PrToLocation.PrAddress;
                ti.ToZip = inItemTrain.PrToLocation.PrZip;
            }
            ti.TripRow = inTripRow;
            inItinerary.TrainItem.AddTrainItemRow (ti);

            if (inItemTrain.PrCompany != null)
            {
                Itinerary.TrainCompanyRow tco = inItinerary.TrainCompany.NewTrainCompanyRow();
                tco.CompanyName = inItemTrain.PrCompany.PrName;
                tco.TrainItemRow = ti;
                inItinerary.TrainCompany.AddTrainCompanyRow(tco);
            }
            if (inItemTrain.PrFromLocation != null)
            {
                Itinerary.TrainFromCountryRow tfco = inItinerary.TrainFromCountry.NewTrainFromCountryRow();
                tfco.CountryCode = inItemTrain.PrFromLocation.PrCountryCode;
                tfco.CountryName = inItemTrain.PrFromLocation.PrCountryName;
                tfco.TrainItemRow = ti;
                inItinerary.TrainFromCountry.AddTrainFromCountryRow(tfco);

                if (inItemTrain.PrFromLocation.PrCityId != null)
                {
                    Itinerary.TrainFromCityRow tfcy = inItinerary.TrainFromCity.NewTrainFromCityRow();
                    tfcy.CityId = inItemTrain.PrFromLocation.PrCityId;
                    tfcy.CityName = inItemTrain.PrFromLocation.PrCityName;
                    tfcy.State = inItemTrain.PrFromLocation.PrState;
                    tfcy.TrainItemRow = ti;
                    inItinerary.TrainFromCity.AddTrainFromCityRow(tfcy);
                }
            }
            // Destination rows use the To relations, read back into PrToLocation by
            // AddTrainItemsToArrayList.
            if (inItemTrain.PrToLocation != null)
            {
                Itinerary.TrainToCountryRow tco = inItinerary.TrainToCountry.NewTrainToCountryRow();
                tco.CountryCode = inItemTrain.PrToLocation.PrCountryCode;
                tco.CountryName = inItemTrain.PrToLocation.PrCountryName;
                tco.TrainItemRow = ti;
                inItinerary.TrainToCountry.AddTrainToCountryRow(tco);

                if (inItemTrain.PrToLocation.PrCityId != null)
                {
                    Itinerary.TrainToCityRow tcy = inItinerary.TrainToCity.NewTrainToCityRow();
                    tcy.CityId = inItemTrain.PrToLocation.PrCityId;
                    tcy.CityName = inItemTrain.PrToLocation.PrCityName;
                    tcy.State = inItemTrain.PrToLocation.PrState;
                    tcy.TrainItemRow = ti;
                    inItinerary.TrainToCity.AddTrainToCityRow(tcy);
                }
            }
        }
        /// <summary>
        /// Same layout as the train writer, with ship name in place of train number.
        /// </summary>
        protected void UpdateItemCruise (Itinerary.TripRow inTripRow, Itinerary inItinerary, ItemCruise inItemCruise)
        {
            Itinerary.CruiseItemRow ci = inItinerary.CruiseItem.NewCruiseItemRow();
            ci.ItemId = inItemCruise.PrItemId;
            ci.FromDateTime = inItemCruise.PrFromDate;
            ci.ToDateTime = inItemCruise.PrToDate;
            ci.ShipName = inItemCruise.PrShipName;
            ci.Pier = inItemCruise.PrPier;
            ci.Currency = inItemCruise.PrCurrencyId;
            ci.GeneralNotes = inItemCruise.PrGeneralNotes;
            ci.AlarmFlag = inItemCruise.PrAlarmFlag;
            ci.AlarmWarningTime = inItemCruise.PrAlarmWarningTime;
            ci.AlarmTimeUnit = inItemCruise.PrAlarmTimeUnit;
            ci.LastUpdateDate = inItemCruise.PrLastUpdateDate;
            if (inItemCruise.PrFromLocation != null)
            {
                ci.FromAddress = inItemCruise.PrFromLocation.PrAddress;
                ci.FromZip = inItemCruise.PrFromLocation.PrZip;
            }
            if (inItemCruise.PrToLocation != null)
            {
                ci.ToAddress = inItemCruise.PrToLocation.PrAddress;
                ci.ToZip = inItemCruise.PrToLocation.PrZip;
            }
            ci.TripRow = inTripRow;
            inItinerary.CruiseItem.AddCruiseItemRow (ci);

            if (inItemCruise.PrCompany != null)
            {
                Itinerary.CruiseCompanyRow cco = inItinerary.CruiseCompany.NewCruiseCompanyRow();
                cco.CompanyName = inItemCruise.PrCompany.PrName;
                cco.CruiseItemRow = ci;
                inItinerary.CruiseCompany.AddCruiseCompanyRow(cco);
            }
            if (inItemCruise.PrFromLocation != null)
            {
                Itinerary.CruiseFromCountryRow cfco = inItinerary.CruiseFromCountry.NewCruiseFromCountryRow();
                cfco.CountryCode = inItemCruise.PrFromLocation.PrCountryCode;
                cfco.CountryName = inItemCruise.PrFromLocation.PrCountryName;
                cfco.CruiseItemRow = ci;
                inItinerary.CruiseFromCountry.AddCruiseFromCountryRow(cfco);

                if (inItemCruise.PrFromLocation.PrCityId != null)
                {
                    Itinerary.CruiseFromCityRow cfcy = inItinerary.CruiseFromCity.NewCruiseFromCityRow();
                    cfcy.CityId = inItemCruise.PrFromLocation.PrCityId;
                    cfcy.CityName = inItemCruise.PrFromLocation.PrCityName;
                    cfcy.State = inItemCruise.PrFromLocation.PrState;
                    cfcy.CruiseItemRow = ci;
                    inItinerary.CruiseFromCity.AddCruiseFromCityRow(cfcy);
                }
            }
            // Destination rows use the To relations, read back into PrToLocation by
            // AddCruiseItemsToArrayList.
            if (inItemCruise.PrToLocation != null)
            {
                Itinerary.CruiseToCountryRow ctco = inItinerary.CruiseToCountry.NewCruiseToCountryRow();
                ctco.CountryCode = inItemCruise.PrToLocation.PrCountryCode;
                ctco.CountryName = inItemCruise.PrToLocation.PrCountryName;
                ctco.CruiseItemRow = ci;
                inItinerary.CruiseToCountry.AddCruiseToCountryRow(ctco);

                if (inItemCruise.PrToLocation.PrCityId != null)
                {
                    Itinerary.CruiseToCityRow ctcy = inItinerary.CruiseToCity.NewCruiseToCityRow();
                    ctcy.CityId = inItemCruise.PrToLocation.PrCityId;
                    ctcy.CityName = inItemCruise.PrToLocation.PrCityName;
                    ctcy.State = inItemCruise.PrToLocation.PrState;
                    ctcy.CruiseItemRow = ci;
                    inItinerary.CruiseToCity.AddCruiseToCityRow(ctcy);
                }
            }
        }
        /// <summary>
        /// Writes a flight row and its children. Optional text fields are copied only when
        /// non-null, and the four timestamps only when they differ from an unset DateTime, so unset
        /// values leave empty cells that the flight reader skips. Unlike the other writers, this
        /// one uses origin, destination and both airports without null checks, so all four must be
        /// set.
        /// </summary>
        protected void UpdateItemFlight (Itinerary.TripRow inTripRow, Itinerary inItinerary, ItemFlight inItemFlight)
        {
            Itinerary.FlightItemRow fi = inItinerary.FlightItem.NewFlightItemRow();
            fi.ItemId = inItemFlight.PrItemId;
            fi.FromDateTime = inItemFlight.PrFromDate;
            fi.ToDateTime = inItemFlight.PrToDate;
            fi.FlightNumber = inItemFlight.PrFlightNumber;
            fi.Seat = inItemFlight.PrSeat;
            fi.Class = inItemFlight.PrClass;
            fi.ETicket = inItemFlight.PrETicket;
            // Copied only when present; a null confirmation number leaves the cell empty.
            if (inItemFlight.PrConfirmationNumber != null)
            {
                fi.ConfirmationNumber = inItemFlight.PrConfirmationNumber;
            }
            // Notes are stored only when PrIsNote is set; otherwise the cell stays empty and the
            // reader gets an empty string.
            if (inItemFlight.PrIsNote)
            {
                fi.GeneralNotes = inItemFlight.PrGeneralNotes;
            }
            fi.AlarmFlag = inItemFlight.PrAlarmFlag;
            fi.AlarmWarningTime = inItemFlight.PrAlarmWarningTime;
            fi.AlarmTimeUnit = inItemFlight.PrAlarmTimeUnit;
            fi.LastUpdateDate = inItemFlight.PrLastUpdateDate;
            // Saved as a plain minute count such as 155, which GetFlightTotalDuration reads back
            // through its no-colon branch.
            fi.TotalDuration = inItemFlight.PrTotalDuration.ToString();
            
            // Each optional text field below is copied only when non-null, leaving an empty cell
            // otherwise.
            if (inItemFlight.PrOperatingCarrier != null)
            {
                fi.OperatingCarrier = inItemFlight.PrOperatingCarrier;
            }
            if (inItemFlight.PrOperatingCarrierCode != null)
            {
                fi.OperatingCarrierCode = inItemFlight.PrOperatingCarrierCode;
            }
            if (inItemFlight.PrEquipment != null)
            {
                fi.Equipment = inItemFlight.PrEquipment;
            }
            if (inItemFlight.PrDepartureTerminal != null)
            {
                fi.DepartureTerminal = inItemFlight.PrDepartureTerminal;
            }
            if (inItemFlight.PrDepartureGate != null)
            {
                fi.DepartureGate = inItemFlight.PrDepartureGate;
            }
            if (inItemFlight.PrDepartureStatus != null)
            {
                fi.DepartureStatus = inItemFlight.PrDepartureStatus;
            }
            // Convert.ToDateTime("1/1/0001") is the first day of year 1, the value of an unset
            // DateTime, whichever of day or month comes first in the culture.
            if (inItemFlight.PrDepartureDateTimeEstimated != Convert.ToDateTime("1/1/0001"))
            {
                fi.DepartureDateTimeEstimated = inItemFlight.PrDepartureDateTimeEstimated;
            }
            if (inItemFlight.PrDepartureDateTimeActual != Convert.ToDateTime("1/1/0001"))
            {
                fi.DepartureDateTimeActual = inItemFlight.PrDepartureDateTimeActual;
            }
            if (inItemFlight.PrArrivalTerminal != null)
            {
                fi.ArrivalTerminal = inItemFlight.PrArrivalTerminal;
            }
            if (inItemFlight.PrArrivalGate != null)
            {
                fi.ArrivalGate = inItemFlight.PrArrivalGate;
            }
            if (inItemFlight.PrArrivalStatus != null)
            {
                fi.ArrivalStatus = inItemFlight.PrArrivalStatus;
            }
            if (inItemFlight.PrArrivalDateTimeEstimated != Convert.ToDateTime("1/1/0001"))
            {
                fi.ArrivalDateTimeEstimated = inItemFlight.PrArrivalDateTimeEstimated;
            }
            if (inItemFlight.PrArrivalDateTimeActual != Convert.ToDateTime("1/1/0001"))
            {
                fi.ArrivalDateTimeActual = inItemFlight.PrArrivalDateTimeActual;
            }
            if (inItemFlight.PrBaggage != null)
            {
                fi.Baggage = inItemFlight.PrBaggage;
            }
            // Stops is always written, so an unset count is saved as its default value rather than
            // left empty.
            fi.Stops = inItemFlight.PrStops;

            fi.TripRow = inTripRow;
            // The flight row must be in its table before the company, location and airport rows
            // that point at it are added.
            inItinerary.FlightItem.AddFlightItemRow (fi);

            if (inItemFlight.PrCompany != null)
            {
                // Flight company rows keep id, code and name.
                Itinerary.FlightCompanyRow fco = inItinerary.FlightCompany.NewFlightCompanyRow();
                fco.CompanyId = inItemFlight.PrCompany.PrId;
                fco.CompanyCode = inItemFlight.PrCompany.PrCode;
                fco.CompanyName = inItemFlight.PrCompany.PrName;
                fco.FlightItemRow = fi;
                inItinerary.FlightCompany.AddFlightCompanyRow(fco);
            }

            // Country rows for both ends are written whatever they contain, but each city row is
            // written only when its CityId is set.
            Itinerary.FlightFromCountryRow ffco = inItinerary.FlightFromCountry.NewFlightFromCountryRow();
            ffco.CountryCode = inItemFlight.PrFromLocation.PrCountryCode;
            ffco.CountryName = inItemFlight.PrFromLocation.PrCountryName;
            ffco.FlightItemRow = fi;
            inItinerary.FlightFromCountry.AddFlightFromCountryRow(ffco);

            if (inItemFlight.PrFromLocation.PrCityId != null)
            {
                Itinerary.FlightFromCityRow ffcy = inItinerary.FlightFromCity.NewFlightFromCityRow();
                ffcy.CityId = inItemFlight.PrFromLocation.PrCityId;
                ffcy.CityName = inItemFlight.PrFromLocation.PrCityName;
                ffcy.State = inItemFlight.PrFromLocation.PrState;
                ffcy.FlightItemRow = fi;
                inItinerary.FlightFromCity.AddFlightFromCityRow(ffcy);
            }

            // PrToLocation must not be null: it is read here without a check.
            Itinerary.FlightToCountryRow ftco = inItinerary.FlightToCountry.NewFlightToCountryRow();
            ftco.CountryCode = inItemFlight.PrToLocation.PrCountryCode;
            ftco.CountryName = inItemFlight.PrToLocation.PrCountryName;
            ftco.FlightItemRow = fi;
            inItinerary.FlightToCountry.AddFlightToCountryRow(ftco);

            if (inItemFlight.PrToLocation.PrCityId != null)
            {
                Itinerary.FlightToCityRow ftcy = inItinerary.FlightToCity.NewFlightToCityRow();
                ftcy.CityId = inItemFlight.PrToLocation.PrCityId;
                ftcy.CityName = inItemFlight.PrToLocation.PrCityName;
                ftcy.State = inItemFlight.PrToLocation.PrState;
                ftcy.FlightItemRow = fi;
                inItinerary.FlightToCity.AddFlightToCityRow(ftcy);
            }

            // Both airports are always written. The code is copied only when present, while id and
            // name are copied as they are.
            Itinerary.DepartureAirportRow dr = inItinerary.DepartureAirport.NewDepartureAirportRow();
            dr.AirportId = inItemFlight.PrDepartureAirport.PrAirportId;
            dr.AirportName = inItemFlight.PrDepartureAirport.PrAirportName;
            if (inItemFlight.PrDepartureAirport.PrAirportCode != null)
            {
                dr.AirportCode = inItemFlight.PrDepartureAirport.PrAirportCode;
            }
            dr.FlightItemRow = fi;
            inItinerary.DepartureAirport.AddDepartureAirportRow(dr);

            // PrArrivalAirport must not be null either; like the departure airport, it is
            // dereferenced directly.
            Itinerary.ArrivalAirportRow por = inItinerary.ArrivalAirport.NewArrivalAirportRow();
            por.AirportId = inItemFlight.PrArrivalAirport.PrAirportId;
            por.AirportName = inItemFlight.PrArrivalAirport.PrAirportName;
            if (inItemFlight.PrArrivalAirport.PrAirportCode != null)
            {
                por.AirportCode = inItemFlight.PrArrivalAirport.PrAirportCode;
            }
            por.FlightItemRow = fi;
            inItinerary.ArrivalAirport.AddArrivalAirportRow(por);
        }
        #endregion

        /// <summary>
        /// Returns the Hours table's hour labels in one of four formats chosen from the two flags,
        /// with the chosen column renamed to Hours so callers read the same column name in every
        /// case. For example, is24Hours false with isLeading0 true selects the Hours12L0 column.
        /// </summary>
        public DataSet GetHours (bool is24Hours, bool isLeading0)
        {
            try
            {
                string SQLStmt;
                string hoursColumn;
                if (is24Hours == true && isLeading0 == true)
                {
                    hoursColumn = ETableHoursColumns.Hours24L0.ToString();
                }
                else if (is24Hours == true && isLeading0 == false)
                {
                    hoursColumn = ETableHoursColumns.Hours24NoL0.ToString();
                }
                else if (is24Hours == false && isLeading0 == true)
                {
                    hoursColumn = ETableHoursColumns.Hours12L0.ToString();
                }
                else
                {
                    hoursColumn = ETableHoursColumns.Hours12NoL0.ToString();
                }

                // The column name comes from an enum, not from the caller, so only the four known
                // columns can be selected.
                SQLStmt = "SELECT "+hoursColumn+" AS Hours FROM Hours";
                DataSet dsHours = _oDAL.ExecSQLReturnDS(SQLStmt);
                return dsHours;
            }
            catch
            {
                throw;
            }
        }

        public void InsertItem(ItemItiniraryBase inItem_itinirary_base)
        {
            
        }
        public void UpdateItem(ItemItiniraryBase inItem_itinirary_base)
        {
            
        }
        public void DeleteItem(ItemItiniraryBase inItem_itinirary_base)
        {
            
        }
        public void GetItem()
        {
            
        }
        /// <summary>
        /// Adds a city unless its id already exists, marking it active with ActivityCode true and
        /// storing 'XX' as its State. An existing id is left untouched and no error is raised, so a
        /// second call with the same id changes nothing.
        /// </summary>
        public void InsertCity (string inCityId, string inCityName, string inCountryCode)
        {
            try
            {
                bool rv = true;
                string selectStr = "SELECT CityId FROM Cities WHERE ((([Cities].[CityId])='" + EscapeSqlValue(inCityId) + "'));";
                // Same existence test as InsertAirport, with no blank row requested.
                DataSet ds = GetSelectQueryResult(selectStr, false, 1);
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                {
                    rv = false;
                }
                if (rv)
                {
                    // ActivityCode is set to true so GetCitiesForCountry, which filters on it,
                    // lists the new city.
                    string sqlStmt = 
                        "INSERT INTO Cities( CityId, CityName, CountryCode, ActivityCode, State ) VALUES ( '" +
                        EscapeSqlValue(inCityId) + "', '" + 
                        GlobalFunctions.GetSafeSQLString(inCityName) + "', '" +
                        EscapeSqlValue(inCountryCode) + "', true, 'XX' )";
                    _oDAL.ExecuteSQL(sqlStmt);
                }
            }
            catch
            {
                throw;
            }
        }

        #region Passenger methods

        /// <summary>
        /// Reads from DB the passengers recordset and converts it into a Arraylist of passengers.
        /// </summary>
        /// <returns>Arraylist including all the passasengers</returns>
        public ArrayList GetPassengers()
        {
            // Every row of Passengers becomes a full Passenger, including the preference and
            // loyalty fields that itinerary files don't carry.
            ArrayList passengersList = new ArrayList();
            try
            {
                string cmdStr = "SELECT * FROM Passengers";
                IDataReader passengersDR = _oDAL.ExecSQLReturnDR(cmdStr);
                while (passengersDR.Read())
                {
                    Passenger passenger = new Passenger();
                    passenger.PrPassengerId = passengersDR[ETablePassengerColumns.PassengerId.ToString()].ToString();  
                    passenger.PrFirstName = passengersDR[ETablePassengerColumns.FirstName.ToString()].ToString();   
                    passenger.PrMiddleName = passengersDR[ETablePassengerColumns.MiddleName.ToString()].ToString();
                    passenger.PrLastName = passengersDR[ETablePassengerColumns.LastName.ToString()].ToString();
                    passenger.PrCompany = passengersDR[ETablePassengerColumns.Company.ToString()].ToString();
                    passenger.PrJobTitle = passengersDR[ETablePassengerColumns.JobTitle.ToString()].ToString();
                    passenger.PrHomePhone = passengersDR[ETablePassengerColumns.HomePhone.ToString()].ToString();
                    passenger.PrBusinessPhone = passengersDR[ETablePassengerColumns.BusinessPhone.ToString()].ToString();
                    passenger.PrMobile = passengersDR[ETablePassengerColumns.Mobile.ToString()].ToString();
                    passenger.PrEmailAddress = passengersDR[ETablePassengerColumns.EmailAddress.ToString()].ToString();

                    passenger.PrBusinessCountryName = passengersDR[ETablePassengerColumns.BusinessCountryName.ToString()].ToString();
                    passenger.PrBusinessState = passengersDR[ETablePassengerColumns.BusinessState.ToString()].ToString();
                    passenger.PrBusinessCityName = passengersDR[ETablePassengerColumns.BusinessCityName.ToString()].ToString();
                    passenger.PrBusinessAddress = passengersDR[ETablePassengerColumns.BusinessAddress.ToString()].ToString();
                    passenger.PrBusinessZip = passengersDR[ETablePassengerColumns.BusinessZip.ToString()].ToString();
                    passenger.PrHomeCountryName = passengersDR[ETablePassengerColumns.HomeCountryName.ToString()].ToString();
                    passenger.PrHomeState = passengersDR[ETablePassengerColumns.HomeState.ToString()].ToString();
                    passenger.PrHomeCityName = passengersDR[ETablePassengerColumns.HomeCityName.ToString()].ToString();
                    passenger.PrHomeAddress = passengersDR[ETablePassengerColumns.HomeAddress.ToString()].ToString();
                    passenger.PrHomeZip = passengersDR[ETablePassengerColumns.HomeZip.ToString()].ToString();

                    passenger.PrPassportNumber = passengersDR[ETablePassengerColumns.PassportNumber.ToString()].ToString();
                    passenger.PrPassportPlaceIssued = passengersDR[ETablePassengerColumns.PassportPlaceIssued.ToString()].ToString();
                    passenger.PrOutlookKey = passengersDR[ETablePassengerColumns.OutlookKey.ToString()].ToString();
                    // Add redemption information to the object
                    passenger.PrAirlineTravelIsAisle = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsAisle.ToString()]);
                    // Each flag column must hold a value: Convert.ToBoolean throws on a null cell,
                    // and the exception ends the whole listing rather than skipping one passenger.
                    passenger.PrAirlineTravelIsWindow = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsWindow.ToString()]);
                    passenger.PrAirlineTravelIsBulkhead = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsBulkhead.ToString()]);
                    passenger.PrAirlineTravelIsForward = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsForward.ToString()]);
                    passenger.PrAirlineTravelIsCenter = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsCenter.ToString()]);
                    passenger.PrAirlineTravelIsRear = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsRear.ToString()]);
                    passenger.PrAirlineTravelPreAssignedOther = passengersDR[ETablePassengerColumns.AirlineTravelPreAssignedOther.ToString()].ToString();
                    passenger.PrAirlineTravelMealIsDiabetic = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsDiabetic.ToString()]);
                    passenger.PrAirlineTravelMealIsFruit = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsFruit.ToString()]);
                    passenger.PrAirlineTravelMealIsKosher = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsKosher.ToString()]);
                    passenger.PrAirlineTravelMealIsVegLactoOvo = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsVegLactoOvo.ToString()]);
                    passenger.PrAirlineTravelMealIsSeafood = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsSeafood.ToString()]);
                    passenger.PrAirlineTravelMealIsVegetarian = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsVegetarian.ToString()]);
                    passenger.PrAirlineTravelFoodOther = passengersDR[ETablePassengerColumns.AirlineTravelFoodOther.ToString()].ToString();
                    passenger.PrAirlineTravelAmerican = passengersDR[ETablePassengerColumns.AirlineTravelAmerican.ToString()].ToString();
                    passenger.PrAirlineTravelDelta = passengersDR[ETablePassengerColumns.AirlineTravelDelta.ToString()].ToString();
                    passenger.PrAirlineTravelTWA = passengersDR[ETablePassengerColumns.AirlineTravelTWA.ToString()].ToString();
                    passenger.PrAirlineTravelFlayerOther1 = passengersDR[ETablePassengerColumns.AirlineTravelFlayerOther1.ToString()].ToString();
                    passenger.PrAirlineTravelContinental = passengersDR[ETablePassengerColumns.AirlineTravelContinental.ToString()].ToString();
                    passenger.PrAirlineTravelNorthwest = passengersDR[ETablePassengerColumns.AirlineTravelNorthwest.ToString()].ToString();
                    passenger.PrAirlineTravelUnited = passengersDR[ETablePassengerColumns.AirlineTravelUnited.ToString()].ToString();
                    passenger.PrAirlineTravelFlayerOther2 = passengersDR[ETablePassengerColumns.AirlineTravelFlayerOther2.ToString()].ToString();
                    passenger.PrHotelIsKingBed = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsKingBed.ToString()]);
                    passenger.PrHotelIsQueenBed = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsQueenBed.ToString()]);
                    passenger.PrHotelIsDoubleBed = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsDoubleBed.ToString()]);
                    passenger.PrHotelIsNonSmoking = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsNonSmoking.ToString()]);
                    passenger.PrHotelIsSmoking = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsSmoking.ToString()]);
                    passenger.PrHotelSpecialOther = passengersDR[ETablePassengerColumns.HotelSpecialOther.ToString()].ToString();
                    passenger.PrHotelHilton = passengersDR[ETablePassengerColumns.HotelHilton.ToString()].ToString();
                    passenger.PrHotelHyatt = passengersDR[ETablePassengerColumns.HotelHyatt.ToString()].ToString();
                    passenger.PrHotelRadisson = passengersDR[ETablePassengerColumns.HotelRadisson.ToString()].ToString();
                    passenger.PrHotelSheraton = passengersDR[ETablePassengerColumns.HotelSheraton.ToString()].ToString();
                    passenger.PrHotelHolidayInn = passengersDR[ETablePassengerColumns.HotelHolidayInn.ToString()].ToString();
                    passenger.PrHotelMarriott = passengersDR[ETablePassengerColumns.HotelMarriott.ToString()].ToString();
                    passenger.PrHotelRamada = passengersDR[ETablePassengerColumns.HotelRamada.ToString()].ToString();
                    passenger.PrHotelFrequentOther = passengersDR[ETablePassengerColumns.HotelFrequentOther.ToString()].ToString();
                    passenger.PrCarIsLuxury = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsLuxury.ToString()]);
                    passenger.PrCarIsFullSize = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsFullSize.ToString()]);
                    passenger.PrCarIsMidSize = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsMidSize.ToString()]);
                    passenger.PrCarIsCompact = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsCompact.ToString()]);
                    passenger.PrCarIsEconomy = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsEconomy.ToString()]);
                    passenger.PrCarIsNonSmoking = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsNonSmoking.ToString()]);
                    passenger.PrCarSizeOther = passengersDR[ETablePassengerColumns.CarSizeOther.ToString()].ToString();
                    passenger.PrCarAlamo = passengersDR[ETablePassengerColumns.CarAlamo.ToString()].ToString();
                    passenger.PrCarAvis = passengersDR[ETablePassengerColumns.CarAvis.ToString()].ToString();
                    passenger.PrCarBudget = passengersDR[ETablePassengerColumns.CarBudget.ToString()].ToString();
                    passenger.PrCarHertz = passengersDR[ETablePassengerColumns.CarHertz.ToString()].ToString();
                    passenger.PrCarNational = passengersDR[ETablePassengerColumns.CarNational.ToString()].ToString();
                    passenger.PrCarFrequentOther1 = passengersDR[ETablePassengerColumns.CarFrequentOther1.ToString()].ToString();
                    passenger.PrCarFrequentOther2 = passengersDR[ETablePassengerColumns.CarFrequentOther2.ToString()].ToString();
                    passenger.PrCarFrequentOther3 = passengersDR[ETablePassengerColumns.CarFrequentOther3.ToString()].ToString();

                    // The expiry date is set only when the cell has text, so a null date leaves
                    // the passenger's default.
                    if (passengersDR[ETablePassengerColumns.PassportDateOfExpiration.ToString()].ToString().Length > 0)
                    {
                        passenger.PrPassportDateOfExpiration = Convert.ToDateTime(passengersDR[ETablePassengerColumns.PassportDateOfExpiration.ToString()]);
                    }
                    // IsImported must hold a value for every row, or the conversion throws.
                    passenger.PrIsImported = Convert.ToBoolean(passengersDR[ETablePassengerColumns.IsImported.ToString()]);
                    
                    passengersList.Add(passenger);
                }

                return passengersList;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the passenger with the given id, or null when none matches. If several rows
        /// share the id, each overwrites the last and the final one is returned.
        /// </summary>
        public Passenger GetPassenger (string inPassengerId)
        {
            Passenger sPassenger = null;
            try
            {
                string cmdStr = "SELECT * FROM Passengers WHERE PassengerId = '" + EscapeSqlValue(inPassengerId) + "' ";
                IDataReader passengersDR = _oDAL.ExecSQLReturnDR (cmdStr);
                while (passengersDR.Read())
                {
                    sPassenger = new Passenger();
                    sPassenger.PrPassengerId = passengersDR[ETablePassengerColumns.PassengerId.ToString()].ToString();  
                    sPassenger.PrFirstName = passengersDR[ETablePassengerColumns.FirstName.ToString()].ToString();   
                    sPassenger.PrMiddleName = passengersDR[ETablePassengerColumns.MiddleName.ToString()].ToString();
                    sPassenger.PrLastName = passengersDR[ETablePassengerColumns.LastName.ToString()].ToString();
                    sPassenger.PrCompany = passengersDR[ETablePassengerColumns.Company.ToString()].ToString();
                    sPassenger.PrJobTitle = passengersDR[ETablePassengerColumns.JobTitle.ToString()].ToString();
                    sPassenger.PrHomePhone = passengersDR[ETablePassengerColumns.HomePhone.ToString()].ToString();
                    sPassenger.PrBusinessPhone = passengersDR[ETablePassengerColumns.BusinessPhone.ToString()].ToString();
                    sPassenger.PrMobile = passengersDR[ETablePassengerColumns.Mobile.ToString()].ToString();
                    sPassenger.PrEmailAddress = passengersDR[ETablePassengerColumns.EmailAddress.ToString()].ToString();

                    sPassenger.PrBusinessCountryName = passengersDR[ETablePassengerColumns.BusinessCountryName.ToString()].ToString();
                    sPassenger.PrBusinessState = passengersDR[ETablePassengerColumns.BusinessState.ToString()].ToString();
                    sPassenger.PrBusinessCityName = passengersDR[ETablePassengerColumns.BusinessCityName.ToString()].ToString();
                    sPassenger.PrBusinessAddress = passengersDR[ETablePassengerColumns.BusinessAddress.ToString()].ToString();
                    sPassenger.PrBusinessZip = passengersDR[ETablePassengerColumns.BusinessZip.ToString()].ToString();
                    sPassenger.PrHomeCountryName = passengersDR[ETablePassengerColumns.HomeCountryName.ToString()].ToString();
                    sPassenger.PrHomeState = passengersDR[ETablePassengerColumns.HomeState.ToString()].ToString();
                    sPassenger.PrHomeCityName = passengersDR[ETablePassengerColumns.HomeCityName.ToString()].ToString();
                    sPassenger.PrHomeAddress = passengersDR[ETablePassengerColumns.HomeAddress.ToString()].ToString();
                    sPassenger.PrHomeZip = passengersDR[ETablePassengerColumns.HomeZip.ToString()].ToString();

                    sPassenger.PrPassportNumber = passengersDR[ETablePassengerColumns.PassportNumber.ToString()].ToString();
                    sPassenger.PrPassportPlaceIssued = passengersDR[ETablePassengerColumns.PassportPlaceIssued.ToString()].ToString();
                    sPassenger.PrOutlookKey = passengersDR[ETablePassengerColumns.OutlookKey.ToString()].ToString();
                    // Add redemption information to the object
                    sPassenger.PrAirlineTravelIsAisle = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsAisle.ToString()].ToString() );
                    sPassenger.PrAirlineTravelIsWindow = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsWindow.ToString()].ToString() );
                    sPassenger.PrAirlineTravelIsBulkhead = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsBulkhead.ToString()].ToString() );
                    sPassenger.PrAirlineTravelIsForward = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsForward.ToString()].ToString() );
                    sPassenger.PrAirlineTravelIsCenter = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsCenter.ToString()].ToString() );
                    sPassenger.PrAirlineTravelIsRear = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelIsRear.ToString()].ToString() );
                    sPassenger.PrAirlineTravelPreAssignedOther = passengersDR[ETablePassengerColumns.AirlineTravelPreAssignedOther.ToString()].ToString();
                    sPassenger.PrAirlineTravelMealIsDiabetic = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsDiabetic.ToString()].ToString() );
                    sPassenger.PrAirlineTravelMealIsFruit = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsFruit.ToString()].ToString() );
                    sPassenger.PrAirlineTravelMealIsKosher = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsKosher.ToString()].ToString() );
                    sPassenger.PrAirlineTravelMealIsVegLactoOvo = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsVegLactoOvo.ToString()].ToString() );
                    sPassenger.PrAirlineTravelMealIsSeafood = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsSeafood.ToString()].ToString() );
                    sPassenger.PrAirlineTravelMealIsVegetarian = Convert.ToBoolean( passengersDR[ETablePassengerColumns.AirlineTravelMealIsVegetarian.ToString()].ToString() );
                    sPassenger.PrAirlineTravelFoodOther = passengersDR[ETablePassengerColumns.AirlineTravelFoodOther.ToString()].ToString();
                    sPassenger.PrAirlineTravelAmerican = passengersDR[ETablePassengerColumns.AirlineTravelAmerican.ToString()].ToString();
                    sPassenger.PrAirlineTravelDelta = passengersDR[ETablePassengerColumns.AirlineTravelDelta.ToString()].ToString();
                    sPassenger.PrAirlineTravelTWA = passengersDR[ETablePassengerColumns.AirlineTravelTWA.ToString()].ToString();
                    sPassenger.PrAirlineTravelFlayerOther1 = passengersDR[ETablePassengerColumns.AirlineTravelFlayerOther1.ToString()].ToString();
                    sPassenger.PrAirlineTravelContinental = passengersDR[ETablePassengerColumns.AirlineTravelContinental.ToString()].ToString();
                    sPassenger.PrAirlineTravelNorthwest = passengersDR[ETablePassengerColumns.AirlineTravelNorthwest.ToString()].ToString();
                    sPassenger.PrAirlineTravelUnited = passengersDR[ETablePassengerColumns.AirlineTravelUnited.ToString()].ToString();
                    sPassenger.PrAirlineTravelFlayerOther2 = passengersDR[ETablePassengerColumns.AirlineTravelFlayerOther2.ToString()].ToString();
                    sPassenger.PrHotelIsKingBed = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsKingBed.ToString()].ToString() );
                    sPassenger.PrHotelIsQueenBed = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsQueenBed.ToString()].ToString() );
                    sPassenger.PrHotelIsDoubleBed = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsDoubleBed.ToString()].ToString() );
                    sPassenger.PrHotelIsNonSmoking = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsNonSmoking.ToString()].ToString() );
                    sPassenger.PrHotelIsSmoking = Convert.ToBoolean( passengersDR[ETablePassengerColumns.HotelIsSmoking.ToString()].ToString() );
                    sPassenger.PrHotelSpecialOther = passengersDR[ETablePassengerColumns.HotelSpecialOther.ToString()].ToString();
                    sPassenger.PrHotelHilton = passengersDR[ETablePassengerColumns.HotelHilton.ToString()].ToString();
                    sPassenger.PrHotelHyatt = passengersDR[ETablePassengerColumns.HotelHyatt.ToString()].ToString();
                    sPassenger.PrHotelRadisson = passengersDR[ETablePassengerColumns.HotelRadisson.ToString()].ToString();
                    sPassenger.PrHotelSheraton = passengersDR[ETablePassengerColumns.HotelSheraton.ToString()].ToString();
                    sPassenger.PrHotelHolidayInn = passengersDR[ETablePassengerColumns.HotelHolidayInn.ToString()].ToString();
                    sPassenger.PrHotelMarriott = passengersDR[ETablePassengerColumns.HotelMarriott.ToString()].ToString();
                    sPassenger.PrHotelRamada = passengersDR[ETablePassengerColumns.HotelRamada.ToString()].ToString();
                    sPassenger.PrHotelFrequentOther = passengersDR[ETablePassengerColumns.HotelFrequentOther.ToString()].ToString();
                    sPassenger.PrCarIsLuxury = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsLuxury.ToString()].ToString() );
                    sPassenger.PrCarIsFullSize = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsFullSize.ToString()].ToString() );
                    sPassenger.PrCarIsMidSize = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsMidSize.ToString()].ToString() );
                    sPassenger.PrCarIsCompact = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsCompact.ToString()].ToString() );
                    sPassenger.PrCarIsEconomy = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsEconomy.ToString()].ToString() );
                    sPassenger.PrCarIsNonSmoking = Convert.ToBoolean( passengersDR[ETablePassengerColumns.CarIsNonSmoking.ToString()].ToString() );
                    sPassenger.PrCarSizeOther = passengersDR[ETablePassengerColumns.CarSizeOther.ToString()].ToString();
                    sPassenger.PrCarAlamo = passengersDR[ETablePassengerColumns.CarAlamo.ToString()].ToString();
                    sPassenger.PrCarAvis = passengersDR[ETablePassengerColumns.CarAvis.ToString()].ToString();
                    sPassenger.PrCarBudget = passengersDR[ETablePassengerColumns.CarBudget.ToString()].ToString();
                    sPassenger.PrCarHertz = passengersDR[ETablePassengerColumns.CarHertz.ToString()].ToString();
                    sPassenger.PrCarNational = passengersDR[ETablePassengerColumns.CarNational.ToString()].ToString();
                    sPassenger.PrCarFrequentOther1 = passengersDR[ETablePassengerColumns.CarFrequentOther1.ToString()].ToString();
                    sPassenger.PrCarFrequentOther2 = passengersDR[ETablePassengerColumns.CarFrequentOther2.ToString()].ToString();
                    sPassenger.PrCarFrequentOther3 = passengersDR[ETablePassengerColumns.CarFrequentOther3.ToString()].ToString();

                    if (passengersDR[ETablePassengerColumns.PassportDateOfExpiration.ToString()].ToString().Length > 0)
                    {
                        sPassenger.PrPassportDateOfExpiration = Convert.ToDateTime(passengersDR[ETablePassengerColumns.PassportDateOfExpiration.ToString()]);
                    }
                    // IsImported is converted from the raw cell here, unlike the flags above.
                    sPassenger.PrIsImported = Convert.ToBoolean(passengersDR[ETablePassengerColumns.IsImported.ToString()]);
                    
                }
            }
            catch
            {
                throw;
            }
            return sPassenger;
        }

        /// <summary>
        /// Deletes the row outright; trip files that list this passenger keep their own copy of its
        /// contact fields.
        /// </summary>
        public void DeletePassenger(string inPassengerId)
        {
            try
            {
                string cmdStr = "DELETE FROM Passengers WHERE PassengerId = '" + EscapeSqlValue(inPassengerId) + "' ";
                _oDAL.ExecuteSQL(cmdStr);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts the passenger to the database with the given parameters.
        /// </summary>
        /// <param name="inPassenger">The passenger to save</param>
        /// <param name="inIsNew">True - means the passenger will be inserted. False - the passenger will be updeted</param>
        public void SavePassengerToDB(Passenger inPassenger, bool inIsNew)
        {
            try
            {
                string sqlStmt = string.Empty;

                // New passengers are inserted unless already known by OutlookKey; existing ones
                // are updated by PassengerId.
                if (inIsNew)
                {
                    // Does the passenger exist?
                    sqlStmt = "SELECT PassengerId FROM Passengers WHERE OutlookKey = '" + EscapeSqlValue(inPassenger.PrOutlookKey) + "'";
                    // A null key is sent as an empty string, so this query then looks for rows
                    // whose OutlookKey is empty.
                    object passengerIdObj = _oDAL.ExecuteScalarSQL(sqlStmt);
                    // A new passenger is skipped when its OutlookKey is set and already in the
                    // table. With a null key it is inserted every time, even if the query found a
                    // row with an empty key.
                    if (passengerIdObj == null || inPassenger.PrOutlookKey == null)
                    {
                        StringBuilder sb = new StringBuilder();
                        // Insert passenger
                        sb.Append("INSERT INTO Passengers VALUES(");
                        // Positional insert with no column list: the values below must follow the
                        // Passengers table's column order exactly, and a column added there needs
                        // a value added here in the same place.
                        sb.Append("'" + EscapeSqlValue(inPassenger.PrPassengerId) + "',");
                        // Each null text field is replaced by an empty string on the caller's own
                        // Passenger object before quoting, so the object comes back changed.
                        if (inPassenger.PrFirstName == null){inPassenger.PrFirstName = "";}
                        sb.Append("'" + inPassenger.PrFirstName.Replace ("'", "''") + "',");
                        if (inPassenger.PrMiddleName == null){inPassenger.PrMiddleName = "";}
                        sb.Append("'" + inPassenger.PrMiddleName.Replace ("'", "''") + "',");
                        if (inPassenger.PrLastName == null){inPassenger.PrLastName = "";}
                        sb.Append("'" + inPassenger.PrLastName.Replace ("'", "''") + "',");
                        if (inPassenger.PrCompany == null){inPassenger.PrCompany = "";}
                        sb.Append("'" + inPassenger.PrCompany.Replace ("'", "''") + "',");
                        if (inPassenger.PrJobTitle == null){inPassenger.PrJobTitle = "";}
                        sb.Append("'" + inPassenger.PrJobTitle.Replace ("'", "''") + "',");
                        if (inPassenger.PrHomePhone == null){inPassenger.PrHomePhone = "";}
                        sb.Append("'" + inPassenger.PrHomePhone.Replace ("'", "''") + "',");
                        if (inPassenger.PrBusinessPhone == null){inPassenger.PrBusinessPhone = "";}
                        sb.Append("'" + inPassenger.PrBusinessPhone.Replace ("'", "''") + "',");
                        if (inPassenger.PrMobile == null){inPassenger.PrMobile = "";}
                        sb.Append("'" + inPassenger.PrMobile.Replace ("'", "''") + "',");
                        if (inPassenger.PrEmailAddress == null){inPassenger.PrEmailAddress = "";}
                        sb.Append("'" + inPassenger.PrEmailAddress.Replace ("'", "''") + "',");

                        if (inPassenger.PrBusinessCountryName == null){inPassenger.PrBusinessCountryName = "";}
                        sb.Append("'" + inPassenger.PrBusinessCountryName.Replace ("'", "''") + "',");
                        if (inPassenger.PrBusinessState == null){inPassenger.PrBusinessState = "";}
                        sb.Append("'" + inPassenger.PrBusinessState.Replace ("'", "''") + "',");
                        if (inPassenger.PrBusinessCityName == null){inPassenger.PrBusinessCityName = "";}
                        sb.Append("'" + inPassenger.PrBusinessCityName.Replace ("'", "''") + "',");
                        if (inPassenger.PrBusinessAddress == null){inPassenger.PrBusinessAddress = "";}
                        sb.Append("'" + inPassenger.PrBusinessAddress.Replace ("'", "''") + "',");
                        if (inPassenger.PrBusinessZip == null){inPassenger.PrBusinessZip = "";}
                        sb.Append("'" + inPassenger.PrBusinessZip.Replace ("'", "''") + "',");
                        if (inPassenger.PrHomeCountryName == null){inPassenger.PrHomeCountryName = "";}
                        sb.Append("'" + inPassenger.PrHomeCountryName.Replace ("'", "''") + "',");
                        if (inPassenger.PrHomeState == null){inPassenger.PrHomeState = "";}
                        sb.Append("'" + inPassenger.PrHomeState.Replace ("'", "''") + "',");
                        if (inPassenger.PrHomeCityName == null){inPassenger.PrHomeCityName = "";}
                        sb.Append("'" + inPassenger.PrHomeCityName.Replace ("'", "''") + "',");
                        if (inPassenger.PrHomeAddress == null){inPassenger.PrHomeAddress = "";}
                        sb.Append("'" + inPassenger.PrHomeAddress.Replace ("'", "''") + "',");
                        if (inPassenger.PrHomeZip == null){inPassenger.PrHomeZip = "";}
                        sb.Append("'" + inPassenger.PrHomeZip.Replace ("'", "''") + "',");

                        if (inPassenger.PrPassportNumber == null){inPassenger.PrPassportNumber = "";}
                        sb.Append("'" + inPassenger.PrPassportNumber.Replace ("'", "''") + "',");
                        // The expiry date is always written as culture-formatted DateTime text,
                        // even when it was never set.
                        sb.Append("'" + inPassenger.PrPassportDateOfExpiration + "',");
                        if (inPassenger.PrPassportPlaceIssued == null){inPassenger.PrPassportPlaceIssued = "";}
                        sb.Append("'" + inPassenger.PrPassportPlaceIssued.Replace ("'", "''") + "',");
                        // Booleans are appended unquoted, as True or False.
                        sb.Append(inPassenger.PrIsImported + ",");
                        // The OutlookKey goes in quoted; a null key is stored as an empty string.
                        sb.Append("'" + EscapeSqlValue(inPassenger.PrOutlookKey) + "',");
                        // Add airline redemption data
                        sb.Append(inPassenger.PrAirlineTravelIsAisle + ",");
                        sb.Append(inPassenger.PrAirlineTravelIsWindow + ",");
                        sb.Append(inPassenger.PrAirlineTravelIsBulkhead + ",");
                        sb.Append(inPassenger.PrAirlineTravelIsForward + ",");
                        sb.Append(inPassenger.PrAirlineTravelIsCenter + ",");
                        sb.Append(inPassenger.PrAirlineTravelIsRear + ",");

                        if (inPassenger.PrAirlineTravelPreAssignedOther == null){inPassenger.PrAirlineTravelPreAssignedOther = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelPreAssignedOther.Replace ("'", "''") + "',");
                        sb.Append(inPassenger.PrAirlineTravelMealIsDiabetic + ",");
                        sb.Append(inPassenger.PrAirlineTravelMealIsFruit + ",");
                        sb.Append(inPassenger.PrAirlineTravelMealIsKosher + ",");
                        sb.Append(inPassenger.PrAirlineTravelMealIsVegLactoOvo + ",");
                        sb.Append(inPassenger.PrAirlineTravelMealIsSeafood + ",");
                        sb.Append(inPassenger.PrAirlineTravelMealIsVegetarian + ",");

                        if (inPassenger.PrAirlineTravelFoodOther == null){inPassenger.PrAirlineTravelFoodOther = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelFoodOther.Replace ("'", "''") + "',");
                        if (inPassenger.PrAirlineTravelAmerican == null){inPassenger.PrAirlineTravelAmerican = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelAmerican.Replace ("'", "''") + "',");
                        if (inPassenger.PrAirlineTravelDelta == null){inPassenger.PrAirlineTravelDelta = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelDelta.Replace ("'", "''") + "',");
                        if (inPassenger.PrAirlineTravelTWA == null){inPassenger.PrAirlineTravelTWA = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelTWA.Replace ("'", "''") + "',");
                        if (inPassenger.PrAirlineTravelFlayerOther1 == null){inPassenger.PrAirlineTravelFlayerOther1 = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelFlayerOther1.Replace ("'", "''") + "',");
                        if (inPassenger.PrAirlineTravelContinental == null){inPassenger.PrAirlineTravelContinental = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelContinental.Replace ("'", "''") + "',");
                        if (inPassenger.PrAirlineTravelNorthwest == null){inPassenger.PrAirlineTravelNorthwest = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelNorthwest.Replace ("'", "''") + "',");
                        if (inPassenger.PrAirlineTravelUnited == null){inPassenger.PrAirlineTravelUnited = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelUnited.Replace ("'", "''") + "',");
                        if (inPassenger.PrAirlineTravelFlayerOther2 == null){inPassenger.PrAirlineTravelFlayerOther2 = "";}
                        sb.Append("'" + inPassenger.PrAirlineTravelFlayerOther2.Replace ("'", "''") + "',");

                        sb.Append(inPassenger.PrHotelIsKingBed + ",");
                        sb.Append(inPassenger.PrHotelIsQueenBed + ",");
                        sb.Append(inPassenger.PrHotelIsDoubleBed + ",");
                        sb.Append(inPassenger.PrHotelIsNonSmoking + ",");
                        sb.Append(inPassenger.PrHotelIsSmoking + ",");
                        if (inPassenger.PrHotelSpecialOther == null){inPassenger.PrHotelSpecialOther = "";}
                        sb.Append("'" + inPassenger.PrHotelSpecialOther.Replace ("'", "''") + "',");
                        if (inPassenger.PrHotelHilton == null){inPassenger.PrHotelHilton = "";}
                        sb.Append("'" + inPassenger.PrHotelHilton.Replace ("'", "''") + "',");
                        if (inPassenger.PrHotelHyatt == null){inPassenger.PrHotelHyatt = "";}
                        sb.Append("'" + inPassenger.PrHotelHyatt.Replace ("'", "''") + "',");
                        if (inPassenger.PrHotelRadisson == null){inPassenger.PrHotelRadisson = "";}
                        sb.Append("'" + inPassenger.PrHotelRadisson.Replace ("'", "''") + "',");
                        if (inPassenger.PrHotelSheraton == null){inPassenger.PrHotelSheraton = "";}
                        sb.Append("'" + inPassenger.PrHotelSheraton.Replace ("'", "''") + "',");
                        if (inPassenger.PrHotelHolidayInn == null){inPassenger.PrHotelHolidayInn = "";}
                        sb.Append("'" + inPassenger.PrHotelHolidayInn.Replace ("'", "''") + "',");
                        if (inPassenger.PrHotelMarriott == null){inPassenger.PrHotelMarriott = "";}
                        sb.Append("'" + inPassenger.PrHotelMarriott.Replace ("'", "''") + "',");
                        if (inPassenger.PrHotelRamada == null){inPassenger.PrHotelRamada = "";}
                        sb.Append("'" + inPassenger.PrHotelRamada.Replace ("'", "''") + "',");
                        if (inPassenger.PrHotelFrequentOther == null){inPassenger.PrHotelFrequentOther = "";}
                        sb.Append("'" + inPassenger.PrHotelFrequentOther.Replace ("'", "''") + "',");

                        sb.Append(inPassenger.PrCarIsLuxury + ",");
                        sb.Append(inPassenger.PrCarIsFullSize + ",");
                        sb.Append(inPassenger.PrCarIsMidSize + ",");
                        sb.Append(inPassenger.PrCarIsCompact + ",");
                        sb.Append(inPassenger.PrCarIsEconomy + ",");
                        sb.Append(inPassenger.PrCarIsNonSmoking + ",");
                        if (inPassenger.PrCarSizeOther == null){inPassenger.PrCarSizeOther = "";}
                        sb.Append("'" + inPassenger.PrCarSizeOther.Replace ("'", "''") + "',");
                        if (inPassenger.PrCarAlamo == null){inPassenger.PrCarAlamo = "";}
                        sb.Append("'" + inPassenger.PrCarAlamo.Replace ("'", "''") + "',");
                        if (inPassenger.PrCarAvis == null){inPassenger.PrCarAvis = "";}
                        sb.Append("'" + inPassenger.PrCarAvis.Replace ("'", "''") + "',");
                        if (inPassenger.PrCarBudget == null){inPassenger.PrCarBudget = "";}
                        sb.Append("'" + inPassenger.PrCarBudget.Replace ("'", "''") + "',");
                        if (inPassenger.PrCarHertz == null){inPassenger.PrCarHertz = "";}
                        sb.Append("'" + inPassenger.PrCarHertz.Replace ("'", "''") + "',");
                        if (inPassenger.PrCarNational == null){inPassenger.PrCarNational = "";}
                        sb.Append("'" + inPassenger.PrCarNational.Replace ("'", "''") + "',");
                        if (inPassenger.PrCarFrequentOther1 == null){inPassenger.PrCarFrequentOther1 = "";}
                        sb.Append("'" + inPassenger.PrCarFrequentOther1.Replace ("'", "''") + "',");
                        if (inPassenger.PrCarFrequentOther2 == null){inPassenger.PrCarFrequentOther2 = "";}
                        sb.Append("'" + inPassenger.PrCarFrequentOther2.Replace ("'", "''") + "',");
                        if (inPassenger.PrCarFrequentOther3 == null){inPassenger.PrCarFrequentOther3 = "";}
                        // The last value has no trailing comma, because the closing parenthesis is
                        // appended next.
                        sb.Append("'" + inPassenger.PrCarFrequentOther3.Replace ("'", "''") + "'");

                        sb.Append(")");
                        sqlStmt = sb.ToString();
                    }
                    else return;
                }
                else
                {
                    // Update path: every column except PassengerId is overwritten from the object,
                    // matched by PassengerId. There is no OutlookKey check here, and an id with no
                    // row changes nothing.
                    StringBuilder sb = new StringBuilder();
                    // Update passenger
                    sb.Append("UPDATE Passengers SET");
                    if (inPassenger.PrFirstName == null){inPassenger.PrFirstName = "";}
                    sb.Append(" FirstName = '" + inPassenger.PrFirstName.Replace ("'", "''") + "',");
                    if (inPassenger.PrMiddleName == null){inPassenger.PrMiddleName = "";}
                    sb.Append(" MiddleName = '" + inPassenger.PrMiddleName.Replace ("'", "''") + "',");
                    if (inPassenger.PrLastName == null){inPassenger.PrLastName = "";}
                    sb.Append(" LastName = '" + inPassenger.PrLastName.Replace ("'", "''") + "',");
                    if (inPassenger.PrCompany == null){inPassenger.PrCompany = "";}
                    sb.Append(" Company = '" + inPassenger.PrCompany.Replace ("'", "''") + "',");
                    if (inPassenger.PrJobTitle == null){inPassenger.PrJobTitle = "";}
                    sb.Append(" JobTitle = '" + inPassenger.PrJobTitle.Replace ("'", "''") + "',");
                    if (inPassenger.PrHomePhone == null){inPassenger.PrHomePhone = "";}
                    sb.Append(" HomePhone = '" + inPassenger.PrHomePhone.Replace ("'", "''") + "',");
                    if (inPassenger.PrBusinessPhone == null){inPassenger.PrBusinessPhone = "";}
                    sb.Append(" BusinessPhone = '" + inPassenger.PrBusinessPhone.Replace ("'", "''") + "',");
                    if (inPassenger.PrMobile == null){inPassenger.PrMobile = "";}
                    sb.Append(" Mobile = '" + inPassenger.PrMobile.Replace ("'", "''") + "',");
                    if (inPassenger.PrEmailAddress == null){inPassenger.PrEmailAddress = "";}
                    sb.Append(" EmailAddress = '" + inPassenger.PrEmailAddress.Replace ("'", "''") + "',");

                    if (inPassenger.PrBusinessCountryName == null){inPassenger.PrBusinessCountryName = "";}
                    sb.Append(" BusinessCountryName = '" + inPassenger.PrBusinessCountryName.Replace ("'", "''") + "',");
                    if (inPassenger.PrBusinessState == null){inPassenger.PrBusinessState = "";}
                    sb.Append(" BusinessState = '" + inPassenger.PrBusinessState.Replace ("'", "''") + "',");
                    if (inPassenger.PrBusinessCityName == null){inPassenger.PrBusinessCityName = "";}
                    sb.Append(" BusinessCityName = '" + inPassenger.PrBusinessCityName.Replace ("'", "''") + "',");
                    if (inPassenger.PrBusinessAddress == null){inPassenger.PrBusinessAddress = "";}
                    sb.Append(" BusinessAddress = '" + inPassenger.PrBusinessAddress.Replace ("'", "''") + "',");
                    if (inPassenger.PrBusinessZip == null){inPassenger.PrBusinessZip = "";}
                    sb.Append(" BusinessZip = '" + inPassenger.PrBusinessZip.Replace ("'", "''") + "',");
                    if (inPassenger.PrHomeCountryName == null){inPassenger.PrHomeCountryName = "";}
                    sb.Append(" HomeCountryName = '" + inPassenger.PrHomeCountryName.Replace ("'", "''") + "',");
                    if (inPassenger.PrHomeState == null){inPassenger.PrHomeState = "";}
                    sb.Append(" HomeState = '" + inPassenger.PrHomeState.Replace ("'", "''") + "',");
                    if (inPassenger.PrHomeCityName == null){inPassenger.PrHomeCityName = "";}
                    sb.Append(" HomeCityName = '" + inPassenger.PrHomeCityName.Replace ("'", "''") + "',");
                    if (inPassenger.PrHomeAddress == null){inPassenger.PrHomeAddress = "";}
                    sb.Append(" HomeAddress = '" + inPassenger.PrHomeAddress.Replace ("'", "''") + "',");
                    if (inPassenger.PrHomeZip == null){inPassenger.PrHomeZip = "";}
                    sb.Append(" HomeZip = '" + inPassenger.PrHomeZip.Replace ("'", "''") + "',");

                    if (inPassenger.PrPassportNumber == null){inPassenger.PrPassportNumber = "";}
                    sb.Append(" PassportNumber = '" + inPassenger.PrPassportNumber.Replace ("'", "''") + "',");
                    // Written as culture-formatted text, as in the insert.
                    sb.Append(" PassportDateOfExpiration = '" + inPassenger.PrPassportDateOfExpiration + "',");
                    if (inPassenger.PrPassportPlaceIssued == null){inPassenger.PrPassportPlaceIssued = "";}
                    sb.Append(" PassportPlaceIssued = '" + inPassenger.PrPassportPlaceIssued.Replace ("'", "''") + "',");
                    sb.Append(" IsImported = " + inPassenger.PrIsImported + ",");
                    // OutlookKey is rewritten too, so a null key on the object clears the stored
                    // one to an empty string.
                    sb.Append(" OutlookKey = '" + EscapeSqlValue(inPassenger.PrOutlookKey) + "',");
                    // Add airline redemption data
                    sb.Append(" AirlineTravelIsAisle = " + inPassenger.PrAirlineTravelIsAisle + ",");
                    sb.Append(" AirlineTravelIsWindow = " + inPassenger.PrAirlineTravelIsWindow + ",");
                    sb.Append(" AirlineTravelIsBulkhead = " + inPassenger.PrAirlineTravelIsBulkhead + ",");
                    sb.Append(" AirlineTravelIsForward = " + inPassenger.PrAirlineTravelIsForward + ",");
                    sb.Append(" AirlineTravelIsCenter = " + inPassenger.PrAirlineTravelIsCenter + ",");
                    sb.Append(" AirlineTravelIsRear = " + inPassenger.PrAirlineTravelIsRear + ",");

                    if (inPassenger.PrAirlineTravelPreAssignedOther == null){inPassenger.PrAirlineTravelPreAssignedOther = "";}
                    sb.Append(" AirlineTravelPreAssignedOther = '" + inPassenger.PrAirlineTravelPreAssignedOther.Replace ("'", "''") + "',");
                    sb.Append(" AirlineTravelMealIsDiabetic = " + inPassenger.PrAirlineTravelMealIsDiabetic + ",");
                    sb.Append(" AirlineTravelMealIsFruit = " + inPassenger.PrAirlineTravelMealIsFruit + ",");
                    sb.Append(" AirlineTravelMealIsKosher = " + inPassenger.PrAirlineTravelMealIsKosher + ",");
                    sb.Append(" AirlineTravelMealIsVegLactoOvo = " + inPassenger.PrAirlineTravelMealIsVegLactoOvo + ",");
                    sb.Append(" AirlineTravelMealIsSeafood = " + inPassenger.PrAirlineTravelMealIsSeafood + ",");
                    sb.Append(" AirlineTravelMealIsVegetarian = " + inPassenger.PrAirlineTravelMealIsVegetarian + ",");

                    if (inPassenger.PrAirlineTravelFoodOther == null){inPassenger.PrAirlineTravelFoodOther = "";}
                    sb.Append(" AirlineTravelFoodOther = '" + inPassenger.PrAirlineTravelFoodOther.Replace ("'", "''") + "',");
                    if (inPassenger.PrAirlineTravelAmerican == null){inPassenger.PrAirlineTravelAmerican = "";}
                    sb.Append(" AirlineTravelAmerican = '" + inPassenger.PrAirlineTravelAmerican.Replace ("'", "''") + "',");
                    if (inPassenger.PrAirlineTravelDelta == null){inPassenger.PrAirlineTravelDelta = "";}
                    sb.Append(" AirlineTravelDelta = '" + inPassenger.PrAirlineTravelDelta.Replace ("'", "''") + "',");
                    if (inPassenger.PrAirlineTravelTWA == null){inPassenger.PrAirlineTravelTWA = "";}
                    sb.Append(" AirlineTravelTWA = '" + inPassenger.PrAirlineTravelTWA.Replace ("'", "''") + "',");
                    if (inPassenger.PrAirlineTravelFlayerOther1 == null){inPassenger.PrAirlineTravelFlayerOther1 = "";}
                    sb.Append(" AirlineTravelFlayerOther1 = '" + inPassenger.PrAirlineTravelFlayerOther1.Replace ("'", "''") + "',");
                    if (inPassenger.PrAirlineTravelContinental == null){inPassenger.PrAirlineTravelContinental = "";}
                    sb.Append(" AirlineTravelContinental = '" + inPassenger.PrAirlineTravelContinental.Replace ("'", "''") + "',");
                    if (inPassenger.PrAirlineTravelNorthwest == null){inPassenger.PrAirlineTravelNorthwest = "";}
                    sb.Append(" AirlineTravelNorthwest = '" + inPassenger.PrAirlineTravelNorthwest.Replace ("'", "''") + "',");
                    if (inPassenger.PrAirlineTravelUnited == null){inPassenger.PrAirlineTravelUnited = "";}
                    sb.Append(" AirlineTravelUnited = '" + inPassenger.PrAirlineTravelUnited.Replace ("'", "''") + "',");
                    if (inPassenger.PrAirlineTravelFlayerOther2 == null){inPassenger.PrAirlineTravelFlayerOther2 = "";}
                    sb.Append(" AirlineTravelFlayerOther2 = '" + inPassenger.PrAirlineTravelFlayerOther2.Replace ("'", "''") + "',");

                    sb.Append(" HotelIsKingBed = " + inPassenger.PrHotelIsKingBed + ",");
                    sb.Append(" HotelIsQueenBed = " + inPassenger.PrHotelIsQueenBed + ",");
                    sb.Append(" HotelIsDoubleBed = " + inPassenger.PrHotelIsDoubleBed + ",");
                    sb.Append(" HotelIsNonSmoking = " + inPassenger.PrHotelIsNonSmoking + ",");
                    sb.Append(" HotelIsSmoking = " + inPassenger.PrHotelIsSmoking + ",");
                    if (inPassenger.PrHotelSpecialOther == null){inPassenger.PrHotelSpecialOther = "";}
                    sb.Append(" HotelSpecialOther = '" + inPassenger.PrHotelSpecialOther.Replace ("'", "''") + "',");
                    if (inPassenger.PrHotelHilton == null){inPassenger.PrHotelHilton = "";}
                    sb.Append(" HotelHilton = '" + inPassenger.PrHotelHilton.Replace ("'", "''") + "',");
                    if (inPassenger.PrHotelHyatt == null){inPassenger.PrHotelHyatt = "";}
                    sb.Append(" HotelHyatt = '" + inPassenger.PrHotelHyatt.Replace ("'", "''") + "',");
                    if (inPassenger.PrHotelRadisson == null){inPassenger.PrHotelRadisson = "";}
                    sb.Append(" HotelRadisson = '" + inPassenger.PrHotelRadisson.Replace ("'", "''") + "',");
                    if (inPassenger.PrHotelSheraton == null){inPassenger.PrHotelSheraton = "";}
                    sb.Append(" HotelSheraton = '" + inPassenger.PrHotelSheraton.Replace ("'", "''") + "',");
                    if (inPassenger.PrHotelHolidayInn == null){inPassenger.PrHotelHolidayInn = "";}
                    sb.Append(" HotelHolidayInn = '" + inPassenger.PrHotelHolidayInn.Replace ("'", "''") + "',");
                    if (inPassenger.PrHotelMarriott == null){inPassenger.PrHotelMarriott = "";}
                    sb.Append(" HotelMarriott = '" + inPassenger.PrHotelMarriott.Replace ("'", "''") + "',");
                    if (inPassenger.PrHotelRamada == null){inPassenger.PrHotelRamada = "";}
                    sb.Append(" HotelRamada = '" + inPassenger.PrHotelRamada.Replace ("'", "''") + "',");
                    if (inPassenger.PrHotelFrequentOther == null){inPassenger.PrHotelFrequentOther = "";}
                    sb.Append(" HotelFrequentOther = '" + inPassenger.PrHotelFrequentOther.Replace ("'", "''") + "',");

                    sb.Append(" CarIsLuxury = " + inPassenger.PrCarIsLuxury + ",");
                    sb.Append(" CarIsFullSize = " + inPassenger.PrCarIsFullSize + ",");
                    sb.Append(" CarIsMidSize = " + inPassenger.PrCarIsMidSize + ",");
                    sb.Append(" CarIsCompact = " + inPassenger.PrCarIsCompact + ",");
                    sb.Append(" CarIsEconomy = " + inPassenger.PrCarIsEconomy + ",");
                    sb.Append(" CarIsNonSmoking = " + inPassenger.PrCarIsNonSmoking + ",");
                    if (inPassenger.PrCarSizeOther == null){inPassenger.PrCarSizeOther = "";}
                    sb.Append(" CarSizeOther = '" + inPassenger.PrCarSizeOther.Replace ("'", "''") + "',");
                    if (inPassenger.PrCarAlamo == null){inPassenger.PrCarAlamo = "";}
                    sb.Append(" CarAlamo = '" + inPassenger.PrCarAlamo.Replace ("'", "''") + "',");
                    if (inPassenger.PrCarAvis == null){inPassenger.PrCarAvis = "";}
                    sb.Append(" CarAvis = '" + inPassenger.PrCarAvis.Replace ("'", "''") + "',");
                    if (inPassenger.PrCarBudget == null){inPassenger.PrCarBudget = "";}
                    sb.Append(" CarBudget = '" + inPassenger.PrCarBudget.Replace ("'", "''") + "',");
                    if (inPassenger.PrCarHertz == null){inPassenger.PrCarHertz = "";}
                    sb.Append(" CarHertz = '" + inPassenger.PrCarHertz.Replace ("'", "''") + "',");
                    if (inPassenger.PrCarNational == null){inPassenger.PrCarNational = "";}
                    sb.Append(" CarNational = '" + inPassenger.PrCarNational.Replace ("'", "''") + "',");
                    if (inPassenger.PrCarFrequentOther1 == null){inPassenger.PrCarFrequentOther1 = "";}
                    sb.Append(" CarFrequentOther1 = '" + inPassenger.PrCarFrequentOther1.Replace ("'", "''") + "',");
                    if (inPassenger.PrCarFrequentOther2 == null){inPassenger.PrCarFrequentOther2 = "";}
                    sb.Append(" CarFrequentOther2 = '" + inPassenger.PrCarFrequentOther2.Replace ("'", "''") + "',");
                    if (inPassenger.PrCarFrequentOther3 == null){inPassenger.PrCarFrequentOther3 = "";}
                    // The last assignment has no trailing comma, because the WHERE clause follows.
                    sb.Append(" CarFrequentOther3 = '" + inPassenger.PrCarFrequentOther3.Replace ("'", "''") + "'");

                    // The WHERE clause is the only filter, so a null id is sent as '' and updates
                    // rows whose PassengerId is empty.
                    sb.Append(" WHERE PassengerId = '" + EscapeSqlValue(inPassenger.PrPassengerId) + "'");

                    sqlStmt = sb.ToString();
                }

                // Both branches leave sqlStmt filled; the early return for a known OutlookKey is
                // the only way out without running it.
                _oDAL.ExecuteSQL(sqlStmt);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts each passenger as new and ignores any failure, so one bad passenger doesn't stop
        /// the rest. Passengers whose OutlookKey is already stored are skipped by
        /// SavePassengerToDB.
        /// </summary>
        public void SavePassengersToDB (ArrayList inPassengersArray)
        {
            for (int i = 0; i < inPassengersArray.Count; i++)
            {
                try
                {
                    // Always the insert path, so existing passengers matched by OutlookKey keep
                    // their stored values instead of being updated.
                    SavePassengerToDB((Passenger)inPassengersArray[i], true);
                }
                catch {}
            }
        }

        /// <summary>
        /// Updates each passenger in list order and stops at the first failure, rethrowing it;
        /// passengers before it stay updated.
        /// </summary>
        public void UpdatePassengers (ArrayList inPassengersArray)
        {
            try
            {
                for (int i = 0; i < inPassengersArray.Count; i++)
                {
                    // Always the update path, keyed by PassengerId.
                    SavePassengerToDB((Passenger)inPassengersArray[i], false);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Copies only the contact fields into a Passenger row of the itinerary under the trip row;
        /// AddPassengersToArrayList reads back exactly these fields.
        /// </summary>
        protected void UpdatePassenger (Itinerary.TripRow inTripRow, Itinerary inItinerary, Passenger inPassenger)
        {
            Itinerary.PassengerRow pr = inItinerary.Passenger.NewPassengerRow();
            pr.PassengerId = inPassenger.PrPassengerId;
            pr.FirstName = inPassenger.PrFirstName;
            pr.MiddleName = inPassenger.PrMiddleName;
            pr.LastName = inPassenger.PrLastName;
            pr.Company = inPassenger.PrCompany;
            pr.JobTitle = inPassenger.PrJobTitle;
            pr.HomePhone = inPassenger.PrHomePhone;
            pr.BusinessPhone = inPassenger.PrBusinessPhone;
            pr.Mobile = inPassenger.PrMobile;
            pr.EmailAddress = inPassenger.PrEmailAddress;
            // Linking to the trip row makes the passenger a child of the trip in the file.
            pr.TripRow = inTripRow;

            inItinerary.Passenger.AddPassengerRow (pr);
        }

        /// <summary>
        /// Writes the creator as a Creator row with the same contact fields; AddCreator reads back
        /// only the first such row.
        /// </summary>
        protected void UpdateCreator (Itinerary.TripRow inTripRow, Itinerary inItinerary, Passenger inCreator)
        {
            Itinerary.CreatorRow cr = inItinerary.Creator.NewCreatorRow();
            cr.PassengerId = inCreator.PrPassengerId;
            cr.FirstName = inCreator.PrFirstName;
            cr.MiddleName = inCreator.PrMiddleName;
            cr.LastName = inCreator.PrLastName;
            cr.Company = inCreator.PrCompany;
            cr.JobTitle = inCreator.PrJobTitle;
            cr.HomePhone = inCreator.PrHomePhone;
            cr.BusinessPhone = inCreator.PrBusinessPhone;
            cr.Mobile = inCreator.PrMobile;
            cr.EmailAddress = inCreator.PrEmailAddress;
            cr.TripRow = inTripRow;

            inItinerary.Creator.AddCreatorRow (cr);
        }
        #endregion End Passenger methods

        #region Member Variables
        /// <summary>
        /// Assigned in the constructor from GlobalFunctions.GetResourceFile.
        /// </summary>
        private System.Resources.ResourceManager rm;
        #endregion
	}
}
