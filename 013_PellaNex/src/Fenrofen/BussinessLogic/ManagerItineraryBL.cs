/*
 * Sits between callers and ManagerItineraryDL for trips, passengers and reference lookups
 * (countries, cities, airports, airlines, hotels, car rental, train and cruise companies, hours).
 * Most public methods create a new ManagerItineraryDL, forward their arguments, return its result
 * unchanged and rethrow any exception, so no data-layer object is kept between calls. UpdateTrip
 * is different: it first loads a resource manager into the rm field so that a refused write can be
 * shown in a message box instead of being thrown. GetItinerary does its own work, turning a trip's
 * items into a display table with a start row and an optional end row per item, plus a
 * distinct-dates table, and it fills missing item dates and ids in place.
 * GetTripFromTripsArrayByID and IsAirportLinkEnabled only search data the caller already holds.
 */
using System;
using System.Linq;
using System.Text;

using Fenrofen.BussinessEntity;
using Fenrofen.DataAccessLayer;
using System.Collections;
using PellaNex.Fenrofen.BussinessLogic;
using System.Data;
using PellaNex.Classes;
using PellaNex.General;
using Fenrofen.General;

using System.Resources;
using System.Windows.Forms;
using PellaNex;



namespace Fenrofen.BussinessLogic
{
   public  class ManagerItineraryBL
   {

       /// <summary>
       /// Set at the start of each UpdateTrip call and read only by that method's
       /// UnauthorizedAccessException handler to build the message text.
       /// </summary>
       private ResourceManager rm;


       /// <summary>
       /// get itinerary path
       /// </summary>
       /// <param name="inTripId"></param>
       /// <returns></returns>
       public string GetPath(string inTripId)
       {
           try
           {
               // A new data-layer object is built on each call, so no connection or cache is held
               // between calls; the methods below follow the same pattern.
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               return pManagerItiniraryDL.GetPath(inTripId);
           }
           catch
           {
               // A bare throw rethrows the same exception with its original stack trace, so
               // callers see the data-layer error exactly as it was raised.
               throw;
           }
       }


       /// <summary>
       /// update trip
       /// </summary>
       /// <param name="inTrip"></param>
       /// <param name="ioPath"></param>
       public void UpdateTrip(Trip inTrip, string ioPath, bool inForceUpdate)
       {
           try
           {
               // Loaded before the data-layer call so the handler below already has its strings if
               // the write is refused.
               rm = GlobalFunctions.GetResourceFile();
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // inForceUpdate is passed through unchanged; what it forces is decided by the data
               // layer.
               pManagerItiniraryDL.UpdateTrip(inTrip, ioPath,inForceUpdate);              
           }
           catch (UnauthorizedAccessException)
           {
               // A refused write ends here: the user sees the trip name followed by the localized
               // read-only text, under the application title, and the method returns normally, so
               // the caller gets no exception. Only UnauthorizedAccessException is handled this
               // way; any other exception goes to the next catch and is rethrown.
               MessageBox.Show(inTrip.PrTripName + " " + rm.GetString("strReadOnly"), rm.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           catch
           {
               throw;
           }
       }



       /// <summary>
       /// update trip path
       /// </summary>
       /// <param name="inTrip"></param>
       /// <param name="inPath"></param>
       public void UpdateTripInDBOnly(Trip inTrip,string inPath)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // Unlike UpdateTrip, an UnauthorizedAccessException from this call is not caught
               // and reaches the caller.
               pManagerItiniraryDL.UpdateTripInDBOnly(inTrip, inPath);               
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// update db trips
       /// </summary>
       /// <param name="oldId"> old id</param>
       /// <param name="newId"> new new </param>
       public void UpdateTripIdInDB(string inOldId,string inNewId)
       {
           try
           {               
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();               
               // Both ids are forwarded exactly as given; this layer does not check that they
               // differ or that the new id is non-empty.
               pManagerItiniraryDL.UpdateTripIdInDB(inOldId, inNewId);               
           }
           catch
           {
               throw;
           }
       }





       /// <summary>
       /// delete trip 
       /// </summary>
       /// <param name="inTrip"></param>
       public void DeleteTrip(Trip inTrip)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               pManagerItiniraryDL.DeleteTrip(inTrip);               
           }
           catch
           {
               throw;
           }
       }



       /// <summary>
       /// get trip detail
       /// </summary>
       /// <param name="inTripId"></param>
       /// <returns></returns>
       public Trip GetTrip(string inTripId)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // The data layer's Trip is returned as is, with no null check here.
               Trip pTrip=  pManagerItiniraryDL.GetTrip(inTripId);
               return pTrip;
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// get trip detail by path
       /// </summary>
       /// <param name="inPath"></param>
       /// <returns></returns>
       public Trip GetTripByPath(string inPath)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // Lookup goes by file path rather than id; the path string is forwarded without
               // being normalized.
               Trip pTrip = pManagerItiniraryDL.GetTripByPath(inPath);
               return pTrip;
           }
           catch
           {
               throw;
           }
       }





       /// <summary>
       /// Add recent open trip
       /// </summary>
       /// <param name="filePath"></param>
       /// <param name="trip"></param>
       public void AddOpenedTrip(string inPath, Trip inTrip)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // The path and trip are forwarded in that order to the data layer, which records
               // the opened trip.
               pManagerItiniraryDL.AddOpenedTrip(inPath, inTrip);               
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// get all trips
       /// </summary>
       /// <returns></returns>
       public ArrayList GetTrips()
       {
           ArrayList trips = new ArrayList();
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // The data layer's list replaces the local one; its element type is not checked
               // here.
               trips = pManagerItiniraryDL.GetTrips();
           }
           catch { throw; }
           return trips;
       }



       /// <summary>
       /// get countries
       /// </summary>
       /// <returns></returns>
       public DataSet GetCountries()
       {
           try
           {

               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // This and the other reference lookups below return the DataSet built by the data
               // layer unchanged; table and column layout come from there.
               DataSet ds = pManagerItiniraryDL.GetCountries();
               return ds;
           }
           catch
           {
               throw;
           }
       }



       /// <summary>
       /// get cities for country
       /// </summary>
       /// <param name="inCountry"></param>
       /// <returns></returns>
       public DataSet GetCitiesForCountry(string inCountryCode)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // The country code is forwarded as given; empty or unknown codes are left to the
               // data layer.
               DataSet ds = pManagerItiniraryDL.GetCitiesForCountry(inCountryCode);
               return ds;
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// get country and city for airport
       /// </summary>
       /// <param name="inAirport"></param>
       /// <returns></returns>
       public DataSet GetCountryAndCityForAirport(string inAirportId)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetCountryAndCityForAirport(inAirportId);
               return ds;
           }
           catch
           {
               throw;
           }
       }



       /// <summary>
       /// get details for airport
       /// </summary>
       /// <param name="inAirport"></param>
       /// <returns></returns>
       public IDataReader GetAirportDetailsByCode(string inAirportCode)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // The reader is returned without being closed or disposed here, so the caller must
               // read it and then close it.
               IDataReader idr = pManagerItiniraryDL.GetAirportDetailsByCode(inAirportCode);
               return idr;
           }
           catch
           {
               throw;
           }
       }



       /// <summary>
       /// Looks up one city by id and hands back the data layer's reader unclosed, so the caller
       /// owns it and must close it.
       /// </summary>
       public System.Data.IDataReader GetCityById(string inCityId)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               IDataReader idr = pManagerItiniraryDL.GetCityById(inCityId);
               return idr;
           }
           catch
           {
               throw;
           }
       }



       /// <summary>
       /// Looks up one country by code and hands back the data layer's reader unclosed; closing it
       /// is the caller's job.
       /// </summary>
       public System.Data.IDataReader GetCountryByCode(string inCountryCode)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               IDataReader idr = pManagerItiniraryDL.GetCountryByCode(inCountryCode);
               return idr;
           }
           catch
           {
               throw;
           }
       }





       /// <summary>
       /// get airport codes
       /// </summary>
       /// <returns></returns>
       public DataSet GetAirportCodes()
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetAirportCodes();
               return ds;
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// get airports for country
       /// </summary>
       /// <param name="inCountryCode"></param>
       /// <returns></returns>
       public DataSet GetAirportsForCountry(string inCountryCode)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetAirportsForCountry(inCountryCode);
               return ds;
           }
           catch
           {
               throw;
           }
       }


       /// <summary>
       /// get aiports for city
       /// </summary>
       /// <param name="inCityId"></param>
       /// <returns></returns>
       public DataSet GetAirportsForCity(string inCityId)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetAirportsForCity(inCityId);
               return ds;
           }
           catch
           {
               throw;
           }
       }


       /// <summary>
       /// insert airport
       /// </summary>
       /// <param name="inAirport"></param>
       /// <returns></returns>
       public bool InsertAirport(Airport inAirport,Location inLocation)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // The bool result comes straight from the data layer; this layer adds no meaning to
               // true or false.
               return pManagerItiniraryDL.InsertAirport(inAirport,inLocation);
           }
           catch
           {
               throw;
           }

       }



       /// <summary>
       /// get airline
       /// </summary>
       /// <returns></returns>
       public DataSet GetAirlines()
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetAirlines();
               return ds;
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// get airline codes
       /// </summary>
       /// <returns></returns>
       public DataSet GetAirlineCodes()
       {

           try
           {

               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetAirlineCodes();
               return ds;
           }
           catch
           {
               throw;
           }
       }



       /// <summary>
       /// get hotel
       /// </summary>
       /// <returns></returns>
       public DataSet GetHotels()
       {

           try
           {

               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetHotels();
               return ds;
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// get car rental companies
       /// </summary>
       /// <returns></returns>
       public DataSet GetCarRentalCompanies()
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetCarRentalCompanies();
               return ds;
           }
           catch
           {
               throw;
           }
       }





       /// <summary>
       /// get the train companies
       /// </summary>
       /// <returns></returns>
       public DataSet GetTrainCompanies()
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetTrainCompanies();
               return ds;
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// get cruise companies
       /// </summary>
       /// <returns></returns>
       public DataSet GetCruiseCompanies()
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               DataSet ds = pManagerItiniraryDL.GetCruiseCompanies();
               return ds;
           }
           catch
           {
               throw;
           }
       }













       /// <summary>
       /// Builds a display DataSet from the trip's items and also changes those items: missing
       /// last-update dates and ids are filled in place. Nothing here catches exceptions, so a
       /// failure in any display-format class aborts the whole build.
       /// </summary>
       public DataSet GetItinerary(Trip inTrip)
       {

           DataSet pDataSet = new DataSet();
           // The helper is bound to this same DataSet by reference, and at the end it adds the
           // distinct-dates table to it.
           DataSetHelper dsh = new DataSetHelper(ref pDataSet);



           // Table and column names come from enum ToString, so readers can look them up by the
           // same enum names.
           DataTable pDT = pDataSet.Tables.Add(EDataTablesList.ItineraryItems.ToString());
           // Column order matters: the display-format classes return object arrays that Rows.Add
           // fills by position, so each array must list icon index, date, time, description, note
           // flag, alarm flag, item id and item type in this order.
           pDT.Columns.Add(EDataTableItineraryColumns.IconIndex.ToString(), typeof(int));
           pDT.Columns.Add(EDataTableItineraryColumns.Date.ToString(), typeof(DateTime));
           pDT.Columns.Add(EDataTableItineraryColumns.Time.ToString(), typeof(DateTime));
           pDT.Columns.Add(EDataTableItineraryColumns.Description.ToString(), typeof(string));
           pDT.Columns.Add(EDataTableItineraryColumns.Note.ToString(), typeof(bool));
           pDT.Columns.Add(EDataTableItineraryColumns.Alarm.ToString(), typeof(bool));
           pDT.Columns.Add(EDataTableItineraryColumns.ItemId.ToString(), typeof(string));
           pDT.Columns.Add(EDataTableItineraryColumns.ItemType.ToString(), typeof(string));




           // Loops by index so each updated item can be written back at the same position in the
           // trip's list.
           for (int i = 0; i < inTrip.PrArrItems.Count; i++)
           {
               // An element that is not an ItemItiniraryBase throws InvalidCastException here and
               // ends the build.
               ItemItiniraryBase itemBase = (ItemItiniraryBase)inTrip.PrArrItems[i];
               object[] rows;
               // An unset last-update date holds the default DateTime value, so it is replaced
               // with the current time here.
               if (itemBase.PrLastUpdateDate == DateTime.MinValue)
               {
                   itemBase.PrLastUpdateDate = DateTime.Now;
               }

               // Only an empty string counts as a missing id; a null id is left as it is. The date
               // step above must run first because the key is derived from that date.
               if (itemBase.PrItemId == "")
               {
                   // The format keeps seven fractional-second digits; in a custom format string
                   // "/" and ":" are replaced by the current culture's separators, so the text
                   // passed to CalculateDatabaseKey depends on culture as well as time. Two items
                   // with the same last-update timestamp pass the same text.
                   itemBase.PrItemId = GlobalFunctions.CalculateDatabaseKey(itemBase.PrLastUpdateDate.ToString("yyyy/MM/dd HH:mm:ss:fffffff"));
               }
               // Stores the updated item back at index i, so the trip's list holds the item with
               // its filled date and id.
               inTrip.PrArrItems[i] = itemBase;

               // Matching on the full runtime type name means only these six exact types add rows;
               // a subclass or any other item type is skipped, with no row and no error.
               switch (inTrip.PrArrItems[i].GetType().ToString())
               {
                   case "Fenrofen.BussinessEntity.ItemHotel":
                       {
                           // Every case follows the same steps: the start row is always added, and
                           // the end row only when the formatter returns one.
                           ItemHotelDisplayFormat pItemHotel = new ItemHotelDisplayFormat();
                           //start
                           rows = pItemHotel.GetItineraryStartItemDisplayFormat((ItemHotel)inTrip.PrArrItems[i]);
                           pDT.Rows.Add(rows);
                           //end
                           rows = pItemHotel.GetItineraryEndItemDisplayFormat((ItemHotel)inTrip.PrArrItems[i]);
                           // A null end row means the item has no separate end entry, so it
                           // appears as a single row in the table.
                           if (rows != null)
                               pDT.Rows.Add(rows);

                           break;
                       }
                   case "Fenrofen.BussinessEntity.ItemMeeting":
                       {
                           ItemMeetingDisplayFormat pItemMeeting = new ItemMeetingDisplayFormat();
                           //start
                           rows = pItemMeeting.GetItineraryStartItemDisplayFormat((ItemMeeting)inTrip.PrArrItems[i]);
                           pDT.Rows.Add(rows);
                           //end
                           rows = pItemMeeting.GetItineraryEndItemDisplayFormat((ItemMeeting)inTrip.PrArrItems[i]);
                           if (rows != null)
                               pDT.Rows.Add(rows);

                           break;
                       }

                   case "Fenrofen.BussinessEntity.ItemCarRental":
                       {
                           ItemCarRentDisplayFormat pItemCarRent = new ItemCarRentDisplayFormat();
                           //start
                           rows = pItemCarRent.GetItineraryStartItemDisplayFormat((ItemCarRental)inTrip.PrArrItems[i]);
                           pDT.Rows.Add(rows);
                           //end
                           rows = pItemCarRent.GetItineraryEndItemDisplayFormat((ItemCarRental)inTrip.PrArrItems[i]);
                           if (rows != null)
                               pDT.Rows.Add(rows);

                           break;
                       }
                   case "Fenrofen.BussinessEntity.ItemTrain":
                       {
                           ItemTrainDisplayFormat pItemTrain = new ItemTrainDisplayFormat();
                           //start
                           rows = pItemTrain.GetItineraryStartItemDisplayFormat((ItemTrain)inTrip.PrArrItems[i]);
                           pDT.Rows.Add(rows);
                           //end
                           rows = pItemTrain.GetItineraryEndItemDisplayFormat((ItemTrain)inTrip.PrArrItems[i]);
                           if (rows != null)
                               pDT.Rows.Add(rows);

                           break;
                       }
                   case "Fenrofen.BussinessEntity.ItemCruise":
                       {
                           ItemCruiseDisplayFormat pItemCruise = new ItemCruiseDisplayFormat();
                           //start
                           rows = pItemCruise.GetItineraryStartItemDisplayFormat((ItemCruise)inTrip.PrArrItems[i]);
                           pDT.Rows.Add(rows);
                           //end
                           rows = pItemCruise.GetItineraryEndItemDisplayFormat((ItemCruise)inTrip.PrArrItems[i]);
                           if (rows != null)
                               pDT.Rows.Add(rows);

                           break;
                       }
                   case "Fenrofen.BussinessEntity.ItemFlight":
                       {
                           ItemFlightDisplayFormat pItemFlight = new ItemFlightDisplayFormat();
                           //start
                           rows = pItemFlight.GetItineraryStartItemDisplayFormat((ItemFlight)inTrip.PrArrItems[i]);
                           pDT.Rows.Add(rows);
                           //end
                           rows = pItemFlight.GetItineraryEndItemDisplayFormat((ItemFlight)inTrip.PrArrItems[i]);
                           if (rows != null)
                               pDT.Rows.Add(rows);

                           break;
                       }
               }
           }

           // Must run after the loop because it reads the filled ItineraryItems table; it asks the
           // helper to build a table named DistinctDates from that table's Date column.
           dsh.SelectDistinct(EDataTablesList.DistinctDates.ToString(), pDataSet.Tables[EDataTablesList.ItineraryItems.ToString()], EDataTableItineraryColumns.Date.ToString());

           return pDataSet;


       }

       /// <summary>
       /// get hours
       /// </summary>
       /// <returns></returns>
       public DataSet GetHours()
       {

           try
           {

               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // The global 24-hour and leading-zero flags are read at call time, so changing them
               // affects only later calls.
               DataSet ds = pManagerItiniraryDL.GetHours(GlobalFunctions.gIs24Hours, GlobalFunctions.gIsLeading0);
               return ds;
           }
           catch
           {
               throw;
           }
       }



       /// <summary>
       /// get city by name and country code
       /// </summary>
       /// <param name="inCityName"></param>
       /// <param name="inCountryCode"></param>
       /// <returns></returns>
       public IDataReader GetCityByNameAndCountryCode(string inCityName, string inCountryCode)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // Both name and country code go to the data layer as given; no trimming or case
               // change happens here.
               IDataReader idr = pManagerItiniraryDL.GetCityByNameAndCountryCode(inCityName, inCountryCode);
               return idr;
           }
           catch
           {
               throw;
           }
       }


       /// <summary>
       /// Inserts a city under an id supplied by the caller; this layer neither generates that id
       /// nor checks whether the city already exists.
       /// </summary>
       public void InsertCity(string inCityId, string inCityName, string inCountryCode)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               pManagerItiniraryDL.InsertCity(inCityId, inCityName, inCountryCode);
           }
           catch
           {
               throw;
           }
       }


       /// <summary>
       /// DB Passenger functions
       /// </summary>
       /// 

       public ArrayList GetPassengers()
       {
           try
           {
               ArrayList pArrPassengers;

               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               // The passenger list comes back from the data layer untyped and is returned
               // unchanged.
               pArrPassengers = pManagerItiniraryDL.GetPassengers();
               return pArrPassengers;
           }
           catch
           {
               throw;
           }
       }

       public Passenger GetPassenger(string inPassengerId)
       {
           // Starts as null; because exceptions are rethrown, the method returns null only if the
           // data layer itself returns null.
           Passenger pPassenger = null;
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               pPassenger = pManagerItiniraryDL.GetPassenger(inPassengerId);
           }
           catch
           {
               throw;
           }

           return pPassenger;
       }

       /// <summary>
       /// Deletes by id alone; an empty or unknown id is passed through for the data layer to
       /// handle.
       /// </summary>
       public void DeletePassenger(string inPassengerId)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               pManagerItiniraryDL.DeletePassenger(inPassengerId);
           }
           catch
           {
               throw;
           }
       }

       /// <summary>
       /// inIsNew is passed through unchanged; the data layer decides what it changes for new and
       /// existing passengers.
       /// </summary>
       public void SavePassengerToDB(Passenger inPassenger, bool inIsNew)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               pManagerItiniraryDL.SavePassengerToDB(inPassenger, inIsNew);
           }
           catch
           {
               throw;
           }
       }

       /// <summary>
       /// Hands the whole list to the data layer in one call; the elements are not checked here.
       /// </summary>
       public void SavePassengersToDB(ArrayList inPassengersArray)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               pManagerItiniraryDL.SavePassengersToDB(inPassengersArray);
           }
           catch
           {
               throw;
           }
       }

       /// <summary>
       /// Like SavePassengersToDB, forwards the whole list in one call, here to the data layer's
       /// update routine.
       /// </summary>
       public void UpdatePassengers(ArrayList inPassengersArray)
       {
           try
           {
               ManagerItineraryDL pManagerItiniraryDL = new ManagerItineraryDL();
               pManagerItiniraryDL.UpdatePassengers(inPassengersArray);
           }
           catch
           {
               throw;
           }
       }




       /// <summary>
       /// Searches in list order and returns the first Trip whose PrTripId equals id, or null when
       /// none match or the list is empty. foreach casts each element to Trip, so a non-Trip
       /// element throws InvalidCastException, and a null list throws NullReferenceException.
       /// </summary>
       public Trip GetTripFromTripsArrayByID(ArrayList Trips, string id)
       {
           foreach (Trip Trip in Trips)
           {
               // String == compares by ordinal value and is case-sensitive, so "T1" does not match
               // "t1".
               if (Trip.PrTripId == id)
                   return Trip;
           }
           return null;
       }





       /// <summary>
       /// Decides from the first row whose Code equals inAirportCode: a DBNull Info gives false,
       /// Info text exactly "Info" gives true, and any other Info value gives false. No matching
       /// row gives true, and any exception gives false.
       /// </summary>
       public bool IsAirportLinkEnabled(string inAirportCode, DataSet AirPortsDS)
       {
           // Single quotes are doubled because DataTable.Select expressions use '' for a literal
           // quote, so code AB'C becomes the filter Code ='AB''C'. A null code is treated as
           // empty.
           string pStrExpression = "Code ='" + (inAirportCode ?? "").Replace("'", "''") + "'";
           try
           {
               // Only the first table is searched; a missing table or Code column throws and lands
               // in the catch below.
               DataRow[] rows = AirPortsDS.Tables[0].Select(pStrExpression);
               foreach (DataRow ldr in rows)
               {

                   // Each branch returns, so only the first matching row decides the result, even
                   // when several rows share the code.
                   if (Convert.IsDBNull(ldr["Info"]) == true)
                       return false;
                   // Exact, case-sensitive comparison: "info" or "Info " gives false.
                   if(ldr["Info"].ToString()=="Info")
                       return true;
                   return false;                   
               }
               // Reached only when no row matches, so an airport absent from the data set is
               // treated as enabled.
               return true;
           }
           catch (Exception)
           {
               // Any failure, such as a null data set or a missing Info column, counts as not
               // enabled.
               return false;
           }
          
       }

   }

  
}
