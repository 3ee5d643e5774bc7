/*
 * Turns itinerary items into display rows, with one formatter class per item type: car rental,
 * cruise, flight, hotel, meeting and train. Each public start or end method casts the item with as
 * and returns null when it is not that formatter's type. Otherwise it builds an eight-element
 * object array holding type index, date, time, description, note flag, alarm flag, item id and
 * type name. Descriptions are assembled from the item's fields plus labels read through the
 * ResourceManager that GlobalFunctions.GetResourceFile returns. Car rental, cruise and hotel give
 * start and end rows, while flight, meeting and train return null for the end.
 */
using System;
using System.Text;
using System.Resources;
using Fenrofen.General;

namespace PellaNex.Fenrofen.BussinessLogic
{
    #region ItemCarRentDisplayFormat
    public class ItemCarRentDisplayFormat : IItineraryItemDisplayFormat
    {
        /// <summary>
        /// Placed in the last slot of each row, so consumers can tell car rental rows apart by name
        /// as well as by the type index 1.
        /// </summary>
        public const string CarRentTypeDisplayString = "CarRent";

        public ItemCarRentDisplayFormat()
        {
        }

        /// <summary>
        /// Both entry points forward to one builder and differ only in the start flag they pass.
        /// </summary>
        public object[] GetItineraryStartItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return GetItineraryItemDisplayFormat(inItemToDisplay,true);
        }

        public object[] GetItineraryEndItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return GetItineraryItemDisplayFormat(inItemToDisplay, false);
        }

        /// <summary>
        /// The isStartItem flag picks the pickup (from) date with the item's note and alarm flags,
        /// or the dropoff (to) date with both flags false. As a result, notes and alarms only show
        /// on the start row.
        /// </summary>
        private object[] GetItineraryItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay, bool isStartItem)
        {
            global::Fenrofen.BussinessEntity.ItemCarRental ItemToDisplay;
            object[] ret = null;

            // The as cast yields null for a null or differently typed item, and the method then
            // returns null instead of throwing.
            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemCarRental;
            if (ItemToDisplay != null)
            {
                string ItemID = ItemToDisplay.PrItemId;
                string TypeString = CarRentTypeDisplayString;
                // Type index 1 identifies car rentals; the other formatters use 2 for flight, 3
                // hotel, 4 meeting, 5 cruise and 6 train.
                int typeInd = 1;
                DateTime dt,tm;

                bool isnote, isAlarm;
                if (isStartItem)
                {
                    // The date slot keeps only the date at midnight. The time is turned into a
                    // time-of-day string such as 14:30:00 and parsed back, so tm takes its date
                    // from the parse and only its time of day is meaningful.
                    dt = Convert.ToDateTime(ItemToDisplay.PrFromDate.Date);
                    tm = Convert.ToDateTime(ItemToDisplay.PrFromDate.TimeOfDay.ToString());
                    isnote = ItemToDisplay.PrIsNote;
                    isAlarm = ItemToDisplay.PrAlarmFlag;
                }
                else
                {
                    dt = Convert.ToDateTime(ItemToDisplay.PrToDate.Date);
                    tm = Convert.ToDateTime(ItemToDisplay.PrToDate.TimeOfDay.ToString());
                    isnote = false;
                    isAlarm = false;
                }

                // The description follows the same start or end choice, so pickup and dropoff rows
                // differ in both text and timestamp.
                string des = GetDescriptionString(ItemToDisplay, isStartItem);
                ret = new object[8] { typeInd, dt, tm, des, isnote, isAlarm, ItemID, TypeString };
            }
            return ret;
        }

        private string GetDescriptionString(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay, bool inIsStartItem)
        {
            global::Fenrofen.BussinessEntity.ItemCarRental ItemToDisplay;
            string ret = "";

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemCarRental;
            // The resource manager is fetched on every call. A missing key makes GetString return
            // null, which concatenates as an empty string.
            ResourceManager resourceManager = GlobalFunctions.GetResourceFile();

            if (ItemToDisplay != null)
            {
                // PrCompany is dereferenced without a null check, so the item must carry a company
                // object even when its name is empty.
                if ( ItemToDisplay.PrCompany.PrName != null &&
                     ItemToDisplay.PrCompany.PrName.Length > 0)
                {
                    ret += ItemToDisplay.PrCompany.PrName + ", ";
                }
                if (inIsStartItem)
                {
                    // Builds a string such as 'Name, <pickup label> Addr, City'. With only an
                    // address the location ends in ', ', and with neither field the literal N/A is
                    // used rather than the strNA resource read by the other formatters.
                    ret += resourceManager.GetString("strPickupAddress") + " ";
                    String loc = String.Empty;
                    // PrFromLocation must be non-null; only null or empty address and city strings
                    // are tolerated.
                    if (ItemToDisplay.PrFromLocation.PrAddress != null && 
                        ItemToDisplay.PrFromLocation.PrAddress.Length > 0)
                    {
                        loc += ItemToDisplay.PrFromLocation.PrAddress+", ";
                    }
                    if (ItemToDisplay.PrFromLocation.PrCityName != null && 
                        ItemToDisplay.PrFromLocation.PrCityName.Length > 0)
                    {
                        loc += ItemToDisplay.PrFromLocation.PrCityName;
                    }
                    if (loc == String.Empty)
                    {
                        ret += "N/A";
                    }
                    else
                    {
                        ret += loc;
                    }

                }
                else
                {
                    // Mirrors the pickup branch, using the dropoff label and PrToLocation, so
                    // PrToLocation must likewise be non-null.
                    ret += resourceManager.GetString("strDropoffAddress") + " ";
                    String loc = String.Empty;
                    if (ItemToDisplay.PrToLocation.PrAddress != null && 
                        ItemToDisplay.PrToLocation.PrAddress.Length > 0)
                    {
                        loc += ItemToDisplay.PrToLocation.PrAddress+", ";
                    }
                    if (ItemToDisplay.PrToLocation.PrCityName != null && 
                        ItemToDisplay.PrToLocation.PrCityName.Length > 0)
                    {
                        loc += ItemToDisplay.PrToLocation.PrCityName;
                    }
                    if (loc == String.Empty)
                    {
                        ret += "N/A";
                    }
                    else
                    {
                        ret += loc;
                    }

                }

            }
            return ret;
        }

    }
    #endregion

    #region ItemCruiseDisplayFormat
    public class ItemCruiseDisplayFormat : IItineraryItemDisplayFormat
    {
        public const string CruiseTypeDisplayString = "Cruise";

        public ItemCruiseDisplayFormat()
        {
        }

        public object[] GetItineraryStartItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return GetItineraryItemDisplayFormat(inItemToDisplay, true);
        }
        public object[] GetItineraryEndItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return GetItineraryItemDisplayFormat(inItemToDisplay, false);
        }

        private object[] GetItineraryItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay, bool isStartItem)
        {
            global::Fenrofen.BussinessEntity.ItemCruise ItemToDisplay;
            object[] ret = null;

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemCruise;
            if (ItemToDisplay != null)
            {
                string ItemID = ItemToDisplay.PrItemId;
                string TypeString = CruiseTypeDisplayString;
                // Type index 5 marks cruise rows.
                int typeInd = 5;


                DateTime dt, tm;

                bool isnote, isAlarm;
                // As with car rentals, end rows carry the to date and always report the note and
                // alarm flags as false.
                if (isStartItem)
                {
                    dt = Convert.ToDateTime(ItemToDisplay.PrFromDate.Date);
                    tm = Convert.ToDateTime(ItemToDisplay.PrFromDate.TimeOfDay.ToString());
                    isnote = ItemToDisplay.PrIsNote;
                    isAlarm = ItemToDisplay.PrAlarmFlag;
                }
                else
                {
                    dt = Convert.ToDateTime(ItemToDisplay.PrToDate.Date);
                    tm = Convert.ToDateTime(ItemToDisplay.PrToDate.TimeOfDay.ToString());
                    isnote = false;
                    isAlarm = false;
                }

                string des = GetDescriptionString(ItemToDisplay,isStartItem);
                ret = new object[8] { typeInd, dt, tm, des,isnote,isAlarm , ItemID,TypeString };

                
            }
            return ret;
        }
        /// <summary>
        /// Builds 'Ship &lt;depart label&gt; Addr City' for the start or 'Ship &lt;arrive label&gt;
        /// Addr City' for the end. It then appends ', &lt;pier label&gt; Pier' to either one when a
        /// pier is set.
        /// </summary>
        private string GetDescriptionString(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay,bool inIsStartItem)
        {
            global::Fenrofen.BussinessEntity.ItemCruise ItemToDisplay;
            string ret = "";

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemCruise;
            ResourceManager resourceManager = GlobalFunctions.GetResourceFile();
            if (ItemToDisplay != null)
            {
                if ( ItemToDisplay.PrShipName != null && 
                     ItemToDisplay.PrShipName.Length > 0)
                {
                    ret += ItemToDisplay.PrShipName + " ";
                }
                if (inIsStartItem)
                {
                    ret+= resourceManager.GetString("strDepartFrom") + " ";
                    String loc = String.Empty;
                    if (ItemToDisplay.PrFromLocation.PrAddress != null && 
                        ItemToDisplay.PrFromLocation.PrAddress.Length > 0)
                    {
                        // Address and city are joined with a space. With only a city the location
                        // starts with a space, so the label is followed by two spaces.
                        loc += ItemToDisplay.PrFromLocation.PrAddress;
                    }
                    if (ItemToDisplay.PrFromLocation.PrCityName != null && 
                        ItemToDisplay.PrFromLocation.PrCityName.Length > 0)
                    {
                        loc += " " + ItemToDisplay.PrFromLocation.PrCityName;
                    }
                    if (loc == String.Empty)
                    {
                        // With no address and no city, the localized strNA text stands in for the
                        // location.
                        ret += resourceManager.GetString("strNA");
                    }
                    else
                    {
                        ret += loc;
                    }

                }
                else
                {
                    ret+= resourceManager.GetString("strArriveTo") + " ";
                    String loc = String.Empty;
                    if (ItemToDisplay.PrToLocation.PrAddress != null && 
                        ItemToDisplay.PrToLocation.PrAddress.Length > 0)
                    {
                        loc += ItemToDisplay.PrToLocation.PrAddress;
                    }
                    if (ItemToDisplay.PrToLocation.PrCityName != null && 
                        ItemToDisplay.PrToLocation.PrCityName.Length > 0)
                    {
                        loc += " " + ItemToDisplay.PrToLocation.PrCityName;
                    }
                    if (loc == String.Empty)
                    {
                        ret += resourceManager.GetString("strNA");
                    }
                    else
                    {
                        ret += loc;
                    }

                }
                // The pier check sits outside the start/end branch, so the pier appears on both
                // the departure row and the arrival row.
                if (ItemToDisplay.PrPier != null && ItemToDisplay.PrPier.Length > 0)
                {
                    ret += ", " + resourceManager.GetString("strlblPier") + " ";
                    ret += ItemToDisplay.PrPier;
                }
            }
            return ret;
        }



    }
    #endregion

    #region ItemFlightDisplayFormat
    public class ItemFlightDisplayFormat : IItineraryItemDisplayFormat
    {
        public const string FlightTypeDisplayString = "Flight";

        public ItemFlightDisplayFormat()
        {
        }

        /// <summary>
        /// A flight maps to a single row built from its departure date.
        /// </summary>
        public object[] GetItineraryStartItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return GetItineraryItemDisplayFormat(inItemToDisplay);
        }
        /// <summary>
        /// Flights never produce an end row; the arrival time goes into the start row's description
        /// instead.
        /// </summary>
        public object[] GetItineraryEndItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return null;
        }

        private object[] GetItineraryItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            global::Fenrofen.BussinessEntity.ItemFlight ItemToDisplay;
            object[] ret = null;

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemFlight;

            if (ItemToDisplay != null)
            {
                string ItemID = ItemToDisplay.PrItemId;
                string TypeString = FlightTypeDisplayString;
                // Type index 2 marks flight rows.
                int typeInd = 2;

                DateTime dt, tm;

                // Date and time are split the same way as in the other formatters: a midnight date
                // plus a parsed time of day.
                dt = Convert.ToDateTime(ItemToDisplay.PrFromDate.Date);
                tm = Convert.ToDateTime(ItemToDisplay.PrFromDate.TimeOfDay.ToString());

                string des = GetDescriptionString(ItemToDisplay);
                bool isnote = ItemToDisplay.PrIsNote;
                bool isAlarm = ItemToDisplay.PrAlarmFlag;
                ret = new object[8] { typeInd, dt, tm, des, isnote, isAlarm, ItemID, TypeString };
            }
            return ret;
        }
        /// <summary>
        /// Example: company name N, flight number 123, company code XY, airports AAA and BBB,
        /// terminal T and gate G give 'N &lt;Flight&gt; XY123 AAA-BBB &lt;Terminal&gt; T
        /// &lt;Gate&gt; G &lt;Arrival time&gt; hh'. Each &lt;...&gt; is a resource label, and hh is
        /// PrToDate formatted.
        /// </summary>
        private string GetDescriptionString(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            global::Fenrofen.BussinessEntity.ItemFlight ItemToDisplay;
            string ret = "";

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemFlight;
            ResourceManager resourceManager = GlobalFunctions.GetResourceFile();

            if (ItemToDisplay != null)
            {
                // PrCompany, PrDepartureAirport and PrArrivalAirport are dereferenced directly and
                // must be non-null.
                if ( ItemToDisplay.PrCompany.PrName != null && 
                     ItemToDisplay.PrCompany.PrName.Length > 0)
                {
                    ret += ItemToDisplay.PrCompany.PrName + " ";
                }
                if (ItemToDisplay.PrFlightNumber != null && 
                    ItemToDisplay.PrFlightNumber.Length > 0)
                {
                    ret += resourceManager.GetString("strFlight") + " ";
                    // The carrier code is prefixed to the flight number with no space, and only
                    // when a flight number is present.
                    if (ItemToDisplay.PrCompany.PrCode != null && 
                        ItemToDisplay.PrCompany.PrCode.Length > 0)
                    {
                        ret += ItemToDisplay.PrCompany.PrCode;
                    }
                    ret += ItemToDisplay.PrFlightNumber + " ";
                }
                // A missing departure or arrival code becomes strNA, so the route part always has
                // the form X-Y.
                if (ItemToDisplay.PrDepartureAirport.PrAirportCode != null && 
                    ItemToDisplay.PrDepartureAirport.PrAirportCode.Length > 0)
                {
                    ret += ItemToDisplay.PrDepartureAirport.PrAirportCode;
                }
                else
                {
                    ret += resourceManager.GetString("strNA");
                }
                ret += "-";
                if (ItemToDisplay.PrArrivalAirport.PrAirportCode != null && 
                    ItemToDisplay.PrArrivalAirport.PrAirportCode.Length > 0)
                {
                    ret += ItemToDisplay.PrArrivalAirport.PrAirportCode + " ";
                }
                else
                {
                    ret += resourceManager.GetString("strNA") + " ";
                }
                if (ItemToDisplay.PrDepartureTerminal != null && 
                    ItemToDisplay.PrDepartureTerminal.Length > 0)
                {
                    ret += resourceManager.GetString("strlblTerminal") + " ";
                    ret += ItemToDisplay.PrDepartureTerminal + " ";
                }
                if (ItemToDisplay.PrDepartureGate != null && 
                    ItemToDisplay.PrDepartureGate.Length > 0)
                {
                    ret += resourceManager.GetString("strlblGate") + " ";
                    ret += ItemToDisplay.PrDepartureGate + " ";
                }
                // The arrival time always ends the description and is formatted from PrToDate with
                // GlobalFunctions.gHoursFormat.
                ret += resourceManager.GetString("strArrivalTime") + " ";
                ret += ItemToDisplay.PrToDate.ToString(GlobalFunctions.gHoursFormat);

            }
            return ret;
        }

    }
    #endregion

    #region ItemHotelDisplayFormat
    public class ItemHotelDisplayFormat : IItineraryItemDisplayFormat
    {
        public const string HotelTypeDisplayString = "Hotel";

        public ItemHotelDisplayFormat()
        {
        }

        public object[] GetItineraryStartItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return GetItineraryItemDisplayFormat(inItemToDisplay,true);
        }

        public object[] GetItineraryEndItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return GetItineraryItemDisplayFormat(inItemToDisplay,false);
        }

        private object[] GetItineraryItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay,bool isStartItem)
        {
            global::Fenrofen.BussinessEntity.ItemHotel ItemToDisplay;
            object[] ret = null;

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemHotel;
            if (ItemToDisplay != null)
            {
                string ItemID = ItemToDisplay.PrItemId;
                string TypeString = HotelTypeDisplayString;
                // Type index 3 marks hotel rows. The start row is check-in at PrFromDate and the
                // end row is check-out at PrToDate.
                int typeInd = 3;

                DateTime dt, tm;
                bool isnote, isAlarm;
                if (isStartItem)
                {
                    // The start row carries the item's note and alarm flags, while the check-out
                    // row reports both as false.
                    dt = Convert.ToDateTime(ItemToDisplay.PrFromDate.Date);
                    tm = Convert.ToDateTime(ItemToDisplay.PrFromDate.TimeOfDay.ToString());
                    isnote = ItemToDisplay.PrIsNote;
                    isAlarm = ItemToDisplay.PrAlarmFlag;
                }
                else
                {
                    dt = Convert.ToDateTime(ItemToDisplay.PrToDate.Date);
                    tm = Convert.ToDateTime(ItemToDisplay.PrToDate.TimeOfDay.ToString());
                    isnote = false;
                    isAlarm = false;

                }
                // The description uses the same start flag, so it opens with the check-in or
                // check-out label to match the row's timestamp.
                string des = GetDescriptionString(ItemToDisplay,isStartItem);
               
                ret = new object[8] { typeInd, dt, tm, des, isnote, isAlarm, ItemID, TypeString };
            }
            return ret;
        }
        /// <summary>
        /// The check-in or check-out label is added before the type test, so a non-hotel argument
        /// would still yield that label alone. The row builder only calls this with a hotel.
        /// </summary>
        private string GetDescriptionString(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay, bool isStartItem)
        {
            global::Fenrofen.BussinessEntity.ItemHotel ItemToDisplay;
            string ret = "";

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemHotel;
            ResourceManager resourceManager = GlobalFunctions.GetResourceFile();


            if (isStartItem)
            {
                ret += resourceManager.GetString("strCheckIn") + " ";
                
            }
            else
            {
                ret += resourceManager.GetString("strCheckOut") + " ";
            }
            if (ItemToDisplay != null)
            {
                if ( ItemToDisplay.PrCompany.PrName != null && 
                     ItemToDisplay.PrCompany.PrName.Length > 0)
                {
                    ret += ItemToDisplay.PrCompany.PrName + ", ";
                }
                ret += resourceManager.GetString("strAddress") + " ";
                string loc = string.Empty;
                // Both check-in and check-out rows take the address from PrFromLocation;
                // PrToLocation is not read here.
                if (ItemToDisplay.PrFromLocation.PrAddress != null && 
                    ItemToDisplay.PrFromLocation.PrAddress.Length > 0)
                {
                    loc += ItemToDisplay.PrFromLocation.PrAddress + " ";
                }
                if (ItemToDisplay.PrFromLocation.PrCityName != null && 
                    ItemToDisplay.PrFromLocation.PrCityName.Length > 0)
                {
                    loc += ItemToDisplay.PrFromLocation.PrCityName;
                }
                // Falls back to strNA when both address and city are empty, giving for example
                // '<Check-in> Name, <Address> <N/A>'.
                if (loc == String.Empty)
                {
                    loc += resourceManager.GetString("strNA");
                }
                ret += loc;
                // The company's first telephone number is appended, after a comma and the strTel
                // label, only when present.
                if (ItemToDisplay.PrCompany.PrTel1 != null && 
                    ItemToDisplay.PrCompany.PrTel1.Length > 0)
                {
                    ret += ", " + resourceManager.GetString("strTel") + " ";
                    ret += ItemToDisplay.PrCompany.PrTel1;
                }
            }
            return ret;
        }



    }
    #endregion

    #region ItemMeetingDisplayFormat
    public class ItemMeetingDisplayFormat : IItineraryItemDisplayFormat
    {
        public const string MeetingTypeDisplayString = "Meeting";

        public ItemMeetingDisplayFormat()
        {
        }

        /// <summary>
        /// Meetings build their start row inline rather than through a shared builder. The row uses
        /// type index 4, with its date, time, note and alarm flags taken from PrFromDate and the
        /// item.
        /// </summary>
        public object[] GetItineraryStartItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            global::Fenrofen.BussinessEntity.ItemMeeting ItemToDisplay;
            object[] ret = null;

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemMeeting;
            if (ItemToDisplay != null)
            {
                string ItemID = ItemToDisplay.PrItemId;
                string TypeString = MeetingTypeDisplayString;
                int typeInd = 4;

                DateTime dt, tm;


                dt = Convert.ToDateTime(ItemToDisplay.PrFromDate.Date);
                tm = Convert.ToDateTime(ItemToDisplay.PrFromDate.TimeOfDay.ToString());

                string des = GetDescriptionString(ItemToDisplay);
                bool isnote = ItemToDisplay.PrIsNote;
                bool isAlarm = ItemToDisplay.PrAlarmFlag;
                ret = new object[8] { typeInd, dt, tm, des,isnote, isAlarm, ItemID, TypeString };

            }
            return ret;
        }

        /// <summary>
        /// Meetings have no end row, so this always returns null.
        /// </summary>
        public object[] GetItineraryEndItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return null;
        }


        /// <summary>
        /// Example: subject S, address A and city C give 'S &lt;At&gt; A C'; with neither location
        /// field set, the result is 'S &lt;At&gt; &lt;N/A&gt;'. Each location part brings its own
        /// leading space, since the strAt label is appended without one.
        /// </summary>
        private string GetDescriptionString(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            global::Fenrofen.BussinessEntity.ItemMeeting ItemToDisplay;
            string ret = "";

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemMeeting;
            ResourceManager resourceManager = GlobalFunctions.GetResourceFile();
            if (ItemToDisplay != null)
            {
                if ( ItemToDisplay.PrSubject != null && 
                     ItemToDisplay.PrSubject.Length > 0)
                {
                    ret += ItemToDisplay.PrSubject + " ";
                }
                ret += resourceManager.GetString("strAt");
                String loc = string.Empty;
                if (ItemToDisplay.PrFromLocation.PrAddress != null && 
                    ItemToDisplay.PrFromLocation.PrAddress.Length > 0)
                {
                    loc += " "+ItemToDisplay.PrFromLocation.PrAddress;
                }
                if (ItemToDisplay.PrFromLocation.PrCityName != null && 
                    ItemToDisplay.PrFromLocation.PrCityName.Length > 0)
                {
                    loc += " " + ItemToDisplay.PrFromLocation.PrCityName;
                }
                if (loc != string.Empty)
                {
                    ret += loc;
                }
                else
                {
                    ret += " " + resourceManager.GetString("strNA");
                }

            }
            return ret;
        }

    }
    #endregion

    #region ItemTrainDisplayFormat
    public class ItemTrainDisplayFormat : IItineraryItemDisplayFormat
    {
        public const string TrainTypeDisplayString = "Train";

        public ItemTrainDisplayFormat()
        {
        }

        public object[] GetItineraryStartItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return GetItineraryItemDisplayFormat(inItemToDisplay);
        }

        /// <summary>
        /// Trains produce only a start row, so null here means there is no end row.
        /// </summary>
        public object[] GetItineraryEndItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            return null;
        }

        private object[] GetItineraryItemDisplayFormat(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            global::Fenrofen.BussinessEntity.ItemTrain ItemToDisplay;
            object[] ret = null;

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemTrain;
            if (ItemToDisplay != null)
            {
                string ItemID = ItemToDisplay.PrItemId;
                string TypeString = TrainTypeDisplayString;
                // Type index 6 marks train rows.
                int typeInd = 6;

                DateTime dt, tm;
                // The date and time come only from the departure date; the arrival side appears in
                // the description text.
                dt = Convert.ToDateTime(ItemToDisplay.PrFromDate.Date);
                tm = Convert.ToDateTime(ItemToDisplay.PrFromDate.TimeOfDay.ToString());

                string des = GetDescriptionString(ItemToDisplay);
                bool isnote = ItemToDisplay.PrIsNote;
                bool isAlarm = ItemToDisplay.PrAlarmFlag;
                ret = new object[8] { typeInd, dt, tm, des, isnote, isAlarm, ItemID, TypeString };
            }
            return ret;
        }

        /// <summary>
        /// Example: company N, number 9, departure city D, station P and arrival city R give 'N 9
        /// &lt;From&gt; D, &lt;Station&gt; P &lt;To&gt; R,  &lt;Arrival time&gt; hh'. Note the two
        /// spaces after the arrival city's comma.
        /// </summary>
        private string GetDescriptionString(global::Fenrofen.BussinessEntity.ItemItiniraryBase inItemToDisplay)
        {
            global::Fenrofen.BussinessEntity.ItemTrain ItemToDisplay;
            string ret = "";

            ItemToDisplay = inItemToDisplay as global::Fenrofen.BussinessEntity.ItemTrain;
            ResourceManager resourceManager = GlobalFunctions.GetResourceFile();
            if (ItemToDisplay != null)
            {
                if ( ItemToDisplay.PrCompany.PrName != null && 
                     ItemToDisplay.PrCompany.PrName.Length > 0)
                {
                    ret += ItemToDisplay.PrCompany.PrName;
                }
                if (ItemToDisplay.PrTrainNumber != null && 
                    ItemToDisplay.PrTrainNumber.Length > 0)
                {
                    ret += " "+ItemToDisplay.PrTrainNumber;
                }
                String loc = string.Empty;
               if (ItemToDisplay.PrFromLocation.PrCityName != null && 
                    ItemToDisplay.PrFromLocation.PrCityName.Length > 0)
                {
                    loc += " "+ItemToDisplay.PrFromLocation.PrCityName + ",";
                }
                // PrPier holds the station shown here, the same property the cruise formatter
                // shows as a pier. The From label is added only when a departure city or a station
                // exists.
                if (ItemToDisplay.PrPier != null && ItemToDisplay.PrPier.Length > 0)
                {
                    loc += " "+ resourceManager.GetString("strlblStation")+" " + ItemToDisplay.PrPier;
                }
                if (loc != string.Empty)
                {
                    ret += " " + resourceManager.GetString("strFrom") + loc;
                }
                // PrFromLocation and PrToLocation must be non-null; only their city names are
                // used, never the address.
                if (ItemToDisplay.PrToLocation.PrCityName != null && 
                    ItemToDisplay.PrToLocation.PrCityName.Length > 0)
                {
                    ret += " " + resourceManager.GetString("strTo");
                    ret += " " + ItemToDisplay.PrToLocation.PrCityName + ", ";
                }
                // The arrival time is always appended, so even an item with no other data yields '
                // <Arrival time> hh'.
                ret += " " + resourceManager.GetString("strArrivalTime");
                ret += " " + ItemToDisplay.PrToDate.ToString(GlobalFunctions.gHoursFormat);


            }
            return ret;
        }

    }
    #endregion
}
