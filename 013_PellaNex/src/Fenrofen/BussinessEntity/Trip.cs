/*
 * Holds one trip's header data, its itinerary items and its passengers, and supports copying and
 * equality checks over a subset of that data. The constructor fills every collection and default,
 * so Clone can build a fresh Trip, overwrite its scalar fields, and then append cloned passengers
 * and items into the lists the constructor created. Clone sends each item to its own class's Clone
 * by matching the item's runtime type name. Compare checks id, name, creator, sync flag and
 * passengers in order, and returns at the first mismatch.
 */
using System;
using System.Collections;
using Fenrofen.General;

namespace Fenrofen.BussinessEntity
{
    public class Trip
    {
        private string _TripId;
        private string _TripName;
        /// <summary>
        /// Clone copies only the elements whose runtime type matches one of the six item type names
        /// it switches on.
        /// </summary>
        private ArrayList _ArrItems;
        private DateTime _LastUpdateDate;
        private string _LastCountryCode;
        private string _LastCityId;
        private DateTime _LastDateTime;
        private bool _IsSync;
        private bool _IsChanged;
        private string _TripPath;
        private Passenger _Creator;
        private ArrayList _PassengersArray;
        private bool _NameChanged;
        private int _VersionNumber;
        private string _ExpenseReportID;

       public Trip()
	    {
            // A new trip starts as unchanged and synced, while its id, name and path stay null
            // until they are set.
            PrIsChanged = false;
            PrIsSync = true;
            PrArrItems = new ArrayList();
            PrLastUpdateDate = DateTime.UtcNow;
            PrLastDateTime = DateTime.UtcNow;
            // The last location defaults to the home city and country held in GlobalEntity at the
            // moment of construction.
            PrLastCityId = GlobalEntity.PrHomeCityId;
            PrLastCountryCode = GlobalEntity.PrHomeCountryCode;
            PrPassengersArray = new ArrayList();
            PrCreator = new Passenger();
            PrNameChanged = false;
            // New trips start at version 2, and Clone overwrites this with the source's version.
            PrVersionNumber = 2;
            _ExpenseReportID = string.Empty;
	    }

        public string PrExpenseReportID
        {
            get { return _ExpenseReportID; }
            set { _ExpenseReportID = value; }
        }

        public string PrTripId
        {
            get { return _TripId; }
            set { _TripId = value; }
        }

        public string PrTripName
        {
            get { return _TripName; }
            set { _TripName = value; }
        }

        public ArrayList PrArrItems
        {
            get { return _ArrItems; }
            set { _ArrItems = value; }
        }

        public DateTime PrLastUpdateDate
        {
            get { return _LastUpdateDate; }
            set { _LastUpdateDate = value; }
        }

        public string PrLastCountryCode
        {
            get { return _LastCountryCode; }
            set { _LastCountryCode = value; }
        }

        public string PrLastCityId
        {
            get { return _LastCityId; }
            set { _LastCityId = value; }
        }

        public DateTime PrLastDateTime
        {
            get { return _LastDateTime; }
            set { _LastDateTime = value; }
        }

        public bool PrIsSync
        {
            get { return _IsSync; }
            set { _IsSync = value; }
        }

        public bool PrIsChanged
        {
            get { return _IsChanged; }
            set { _IsChanged = value; }
        }

        public string PrTripPath
        {
            get { return _TripPath; }
            set { _TripPath = value; }
        }

        public Passenger PrCreator
        {
            get { return _Creator; }
            set { _Creator = value; }
        }


        public ArrayList PrPassengersArray
        {
            get { return _PassengersArray; }
            set { _PassengersArray = value; }
        }

        public bool PrNameChanged
        {
            get { return _NameChanged; }
            set { _NameChanged = value; }
        }

        public int PrVersionNumber
        {
            get { return _VersionNumber; }
            set { _VersionNumber = value; }
        }

        /// <summary>
        /// clone the trip
        /// </summary>
        /// <returns></returns>
        public Trip Clone()
        {
            // Starting from the constructor gives the copy its own empty item and passenger lists,
            // so the appends below never touch this trip's lists.
            Trip trip = new Trip();
            trip.PrTripId = this.PrTripId;
            trip.PrTripName = this.PrTripName;
            trip.PrLastUpdateDate = this.PrLastUpdateDate;
            trip.PrLastCountryCode = this.PrLastCountryCode;
            trip.PrLastCityId = this.PrLastCityId;
            trip.PrLastDateTime = this.PrLastDateTime;
            trip.PrIsSync = this.PrIsSync;
            trip.PrIsChanged = this.PrIsChanged;
            trip.PrTripPath = this.PrTripPath;
            trip.PrVersionNumber = this.PrVersionNumber;
            trip.PrNameChanged = this.PrNameChanged;
            // The expense report id is not copied: a trip saved as or duplicated from this one
            // starts without a report of its own.
            // Throws if the creator has been set to null, since Clone is called on it directly.
            trip.PrCreator = this.PrCreator.Clone();

            // Each element is cast to Passenger, so a list holding any other type throws
            // InvalidCastException here. Passenger order is kept, which matters because Compare
            // matches passengers by index.
            for (int i = 0; i < this.PrPassengersArray.Count; i++)
                trip.PrPassengersArray.Add(((Passenger)PrPassengersArray[i]).Clone());

            for(int  i = 0 ; i < this.PrArrItems.Count; i ++)
            {

                // Dispatch uses the exact full name of the runtime type. An item of any other
                // type, including a subclass of a listed type, is left out of the copy without
                // error.
                switch (this.PrArrItems[i].GetType().ToString())
                {
                    case "Fenrofen.BussinessEntity.ItemHotel":
                        trip.PrArrItems.Add(((ItemHotel)this.PrArrItems[i]).Clone());
                        break;
                    case "Fenrofen.BussinessEntity.ItemMeeting":
                        trip.PrArrItems.Add(((ItemMeeting)this.PrArrItems[i]).Clone());
                        break;
                    case "Fenrofen.BussinessEntity.ItemCarRental":
                        trip.PrArrItems.Add(((ItemCarRental)this.PrArrItems[i]).Clone());
                        break;
                    case "Fenrofen.BussinessEntity.ItemTrain":
                        trip.PrArrItems.Add(((ItemTrain)this.PrArrItems[i]).Clone());
                        break;
                    case "Fenrofen.BussinessEntity.ItemCruise":
                        trip.PrArrItems.Add(((ItemCruise)this.PrArrItems[i]).Clone());
                        break;
                    case "Fenrofen.BussinessEntity.ItemFlight":
                        trip.PrArrItems.Add(((ItemFlight)this.PrArrItems[i]).Clone());
                        break;
                }

              
            }

               return trip;
        }


        /// <summary>
        /// Do deep comparision between two entities
        /// </summary>
        /// <param name="inEntity1"></param>
        /// <param name="inEntity2"></param>
        /// <returns></returns>
        public bool Compare(Trip inEntity1,Trip inEntity2)
        {
            // Compare works only on its two arguments and never reads this instance. A null
            // argument throws NullReferenceException.
            bool result = true;
            //base attributes
            if (inEntity1.PrTripId != inEntity2.PrTripId)
            {
                return false;
            }
            // String inequality here is ordinal and case-sensitive, and two null names count as
            // equal.
            if (inEntity1.PrTripName != inEntity2.PrTripName)
            {
                return false;
            }
            // Creator equality is delegated to Passenger.Compare, which is called through
            // inEntity1's creator, so a null creator there throws.
            result=inEntity1.PrCreator.Compare(inEntity1.PrCreator ,inEntity2.PrCreator);
            if(!result)return result;



            // The sync flag is the only status field compared. Items, dates, locations, path,
            // version, change flags and the expense report id play no part in the result.
            if (inEntity1.PrIsSync != inEntity2.PrIsSync)
            {
                return false;
            }

            //pasengers arraylist
            if (inEntity1.PrPassengersArray.Count != inEntity2.PrPassengersArray.Count)
            {
                return false;
            }
            // Passengers are compared pairwise by index after the count check, so the same
            // passengers in a different order make the trips unequal. With two empty lists, the
            // creator result, which is true at this point, is returned.
            for (int i = 0; i < inEntity1.PrPassengersArray.Count ; i++)
            {
                result =((Passenger) inEntity1.PrPassengersArray[i])
                    .Compare((Passenger)inEntity1.PrPassengersArray[i],(Passenger)inEntity2.PrPassengersArray[i]);
                if (!result)return result;
            }
            return result;
        }
    }
}
