/*
 * Holds one flight leg of an itinerary as an ItemItiniraryBase subclass. It keeps plain get/set
 * properties for flight, departure, arrival and leg data, plus a destination Location and two
 * Airport objects that the constructor creates empty. Clone lets the base fill a fresh ItemFlight,
 * copies each flight property, and copies the Location and both Airports through their own Clone
 * methods. Compare checks the base fields first, then the flight fields and nested objects, and
 * returns false at the first difference. LoadAirport fills a given Airport from three named
 * columns of a DataRow.
 */
using System;
using System.Data;

namespace Fenrofen.BussinessEntity
{
    public class ItemFlight : ItemItiniraryBase
    {
        private string _AirlineTelephone;
        /// <summary>
        /// Not null after construction unless a caller assigns null through PrToLocation; Clone and
        /// Compare dereference it without a check.
        /// </summary>
        private Location _ToLocation;

        private string _FlightNumber;

        private string _DepartureTerminal;

        /// <summary>
        /// Stored as a whole number, while _LegDuration below is a double; nothing in this class
        /// relates the two values.
        /// </summary>
        private int _TotalDuration;

        private string _DepartureGate;

        private Airport _DepartureAirport;
        
        private string _DepartureStatus;

        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue, so two flights with no estimated or actual
        /// time compare as equal on those fields.
        /// </summary>
        private DateTime _DepartureDateTimeEstimated;

        private DateTime _DepartureDateTimeActual;

        private string _ArrivalTerminal;

        private string _ArrivalGate;

        private Airport _ArrivalAirport;

        private string _ArrivalStatus;

        private DateTime _ArrivalDateTimeEstimated;

        private DateTime _ArrivalDateTimeActual;

        private string _Baggage;

        /// <summary>
        /// _Stops and _IsDirect are stored separately; neither is derived from the other anywhere
        /// in this class.
        /// </summary>
        private int _Stops;

        /// <summary>
        /// The three ServerReq fields are only stored, copied by Clone and checked by Compare; this
        /// class computes nothing from them.
        /// </summary>
        private DateTime _ServerReq_EffectiveFromDate;

        private DateTime _ServerReq_EffectiveToDate;

        private int _ServerReq_Frequency;

        /// <summary>
        /// _IsDirect, _LegSequenceNumber and _LegDuration start at the same values their types
        /// default to: false, 0 and 0.0.
        /// </summary>
        private bool _IsDirect = false;

        /// <summary>
        /// Leg IDs are plain strings; this class does not check that the next and previous IDs name
        /// real legs or agree with _LegSequenceNumber.
        /// </summary>
        private string _LegId;

        private string _NextLegId;

        private string _PrevLegId;

        private int _LegSequenceNumber = 0;

        private double _LegDuration = 0.0;

        private string _OperatingCarrier;

        private string _OperatingCarrierCode;

        private string _Equipment;

        private string _Seat;

        private string _Class;

        private string _ETicket;

        /// <summary>
        /// Creates empty nested objects so Clone, Compare and LoadAirport can dereference
        /// PrToLocation and both airports straight away; string fields stay null, and numeric and
        /// date fields keep their defaults.
        /// </summary>
        public ItemFlight()
        {
            _ToLocation = new Location();
            _ArrivalAirport = new Airport();
            _DepartureAirport = new Airport();
        }

        public string PrAirlineTelephone
        {
            set
            {
                _AirlineTelephone = value;
            }
            get
            {
                return _AirlineTelephone;
            }
        }

        /// <summary>
        /// The setter replaces the object reference itself; assigning null here makes a later Clone
        /// or Compare throw NullReferenceException.
        /// </summary>
        public Location PrToLocation
        {
            set
            {
                _ToLocation = value;
            }
            get
            {
                return _ToLocation;
            }
        }

        public string PrFlightNumber
        {
            set
            {
                _FlightNumber = value;
            }
            get
            {
                return _FlightNumber;
            }
        }

        public string PrDepartureTerminal
        {
            set
            {
                _DepartureTerminal = value;
            }
            get
            {
                return _DepartureTerminal;
            }
        }

        public int PrTotalDuration
        {
            set
            {
                _TotalDuration = value;
            }
            get
            {
                return _TotalDuration;
            }
        }

        public string PrDepartureGate
        {
            set
            {
                _DepartureGate = value;
            }
            get
            {
                return _DepartureGate;
            }
        }

        /// <summary>
        /// Returns the live Airport instance, so changes made through the returned object alter
        /// this flight directly, whereas Clone gives the copy Airport.Clone results instead.
        /// </summary>
        public Airport PrDepartureAirport
        {
            set
            {
                _DepartureAirport = value;
            }
            get
            {
                return _DepartureAirport;
            }
        }

        public string PrDepartureStatus
        {
            set
            {
                _DepartureStatus = value;
            }
            get
            {
                return _DepartureStatus;
            }
        }

        /// <summary>
        /// Estimated and actual times are kept apart; nothing here falls back from one to the other
        /// when one is unset.
        /// </summary>
        public DateTime PrDepartureDateTimeEstimated
        {
            set
            {
                _DepartureDateTimeEstimated = value;
            }
            get
            {
                return _DepartureDateTimeEstimated;
            }
        }

        public DateTime PrDepartureDateTimeActual
        {
            set
            {
                _DepartureDateTimeActual = value;
            }
            get
            {
                return _DepartureDateTimeActual;
            }
        }

        public string PrArrivalTerminal
        {
            set
            {
                _ArrivalTerminal = value;
            }
            get
            {
                return _ArrivalTerminal;
            }
        }

        public string PrArrivalGate
        {
            set
            {
                _ArrivalGate = value;
            }
            get
            {
                return _ArrivalGate;
            }
        }

        /// <summary>
        /// Same rule as the departure airport: the reference is shared with callers and must stay
        /// non-null for Clone and Compare.
        /// </summary>
        public Airport PrArrivalAirport
        {
            set
            {
                _ArrivalAirport = value;
            }
            get
            {
                return _ArrivalAirport;
            }
        }

        public string PrArrivalStatus
        {
            set
            {
                _ArrivalStatus = value;
            }
            get
            {
                return _ArrivalStatus;
            }
        }

        public DateTime PrArrivalDateTimeEstimated
        {
            set
            {
                _ArrivalDateTimeEstimated = value;
            }
            get
            {
                return _ArrivalDateTimeEstimated;
            }
        }

        public DateTime PrArrivalDateTimeActual
        {
            set
            {
                _ArrivalDateTimeActual = value;
            }
            get
            {
                return _ArrivalDateTimeActual;
            }
        }

        public string PrBaggage
        {
            set
            {
                _Baggage = value;
            }
            get
            {
                return _Baggage;
            }
        }

        public int PrStops
        {
            set
            {
                _Stops = value;
            }
            get
            {
                return _Stops;
            }
        }

        public DateTime PrServerReq_EffectiveFromDate
        {
            set
            {
                _ServerReq_EffectiveFromDate = value;
            }
            get
            {
                return _ServerReq_EffectiveFromDate;
            }
        }

        public DateTime PrServerReq_EffectiveToDate
        {
            set
            {
                _ServerReq_EffectiveToDate = value;
            }
            get
            {
                return _ServerReq_EffectiveToDate;
            }
        }

        public int PrServerReq_Frequency
        {
            set
            {
                _ServerReq_Frequency = value;
            }
            get
            {
                return _ServerReq_Frequency;
            }
        }

        public bool PrIsDirect
        {
            set
            {
                _IsDirect = value;
            }
            get
            {
                return _IsDirect;
            }
        }

        public string PrLegID
        {
            set
            {
                _LegId = value;
            }
            get
            {
                return _LegId;
            }
        }

        public string PrNextLegID
        {
            set
            {
                _NextLegId = value;
            }
            get
            {
                return _NextLegId;
            }
        }

        public string PrPrevLegID
        {
            set
            {
                _PrevLegId = value;
            }
            get
            {
                return _PrevLegId;
            }
        }

        public int PrLegSequenceNumber
        {
            set
            {
                _LegSequenceNumber = value;
            }
            get
            {
                return _LegSequenceNumber;
            }
        }

        public double PrLegDuration
        {
            set
            {
                _LegDuration = value;
            }
            get
            {
                return _LegDuration;
            }
        }

        public string PrOperatingCarrier
        {
            set
            {
                _OperatingCarrier = value;
            }
            get
            {
                return _OperatingCarrier;
            }
        }

        public string PrOperatingCarrierCode
        {
            set
            {
                _OperatingCarrierCode = value;
            }
            get
            {
                return _OperatingCarrierCode;
            }
        }

        public string PrEquipment
        {
            set
            {
                _Equipment = value;
            }
            get
            {
                return _Equipment;
            }
        }

        public string PrSeat
        {
            set
            {
                _Seat = value;
            }
            get
            {
                return _Seat;
            }
        }

        public string PrClass
        {
            set
            {
                _Class = value;
            }
            get
            {
                return _Class;
            }
        }

        public string PrETicket
        {
            set
            {
                _ETicket = value;
            }
            get
            {
                return _ETicket;
            }
        }

        /// <summary>
        /// Returns a new ItemFlight whose inherited state comes from the base Clone overload and
        /// whose flight state is copied here. Strings and DateTimes are immutable, so copying them
        /// directly is enough, while the Location and Airport objects are mutable and go through
        /// their own Clone methods rather than being shared.
        /// </summary>
        public ItemFlight Clone()
        {
            // The base overload is handed a fresh ItemFlight and its result is cast back; if that
            // overload returned any other type, the cast would throw InvalidCastException.
            ItemFlight lClonedItem = (ItemFlight)this.Clone(new ItemFlight());

            // Each flight field must be listed here by hand; a field left off keeps its default in
            // the copy.
            lClonedItem.PrAirlineTelephone = this.PrAirlineTelephone;
            lClonedItem.PrFlightNumber = this.PrFlightNumber;
            lClonedItem.PrSeat = this.PrSeat;
            lClonedItem.PrClass = this.PrClass;
            lClonedItem.PrETicket = this.PrETicket;
            lClonedItem.PrDepartureTerminal = this.PrDepartureTerminal;
            lClonedItem.PrTotalDuration = this.PrTotalDuration;
            lClonedItem.PrDepartureGate = this.PrDepartureGate;
            lClonedItem.PrDepartureStatus = this.PrDepartureStatus;
            lClonedItem.PrDepartureDateTimeEstimated = this.PrDepartureDateTimeEstimated;
            lClonedItem.PrDepartureDateTimeActual = this.PrDepartureDateTimeActual;
            lClonedItem.PrArrivalTerminal = this.PrArrivalTerminal;
            lClonedItem.PrArrivalGate = this.PrArrivalGate;
            lClonedItem.PrArrivalStatus = this.PrArrivalStatus;
            lClonedItem.PrArrivalDateTimeEstimated = this.PrArrivalDateTimeEstimated;
            lClonedItem.PrArrivalDateTimeActual = this.PrArrivalDateTimeActual;
            lClonedItem.PrBaggage = this.PrBaggage;
            lClonedItem.PrStops = this.PrStops;
            lClonedItem.PrServerReq_EffectiveFromDate = this.PrServerReq_EffectiveFromDate;
            lClonedItem.PrServerReq_EffectiveToDate = this.PrServerReq_EffectiveToDate;
            lClonedItem.PrServerReq_Frequency = this.PrServerReq_Frequency;
            lClonedItem.PrIsDirect = this.PrIsDirect;
            lClonedItem.PrLegID = this.PrLegID;
            lClonedItem.PrNextLegID = this.PrNextLegID;
            lClonedItem.PrPrevLegID = this.PrPrevLegID;
            lClonedItem.PrLegSequenceNumber = this.PrLegSequenceNumber;
            lClonedItem.PrLegDuration = this.PrLegDuration;
            lClonedItem.PrOperatingCarrier = this.PrOperatingCarrier;
            lClonedItem.PrOperatingCarrierCode = this.PrOperatingCarrierCode;
            lClonedItem.PrEquipment = this.PrEquipment;

            // Cloning instead of assigning this.PrToLocation matters: with a shared reference,
            // setting PrCityName on the copy's destination would also change this flight's
            // destination.
            Location lToLocation = this.PrToLocation.Clone();
            lClonedItem.PrToLocation = lToLocation;

            Airport lArrAirport = this.PrArrivalAirport.Clone();
            lClonedItem.PrArrivalAirport = lArrAirport;

            Airport lDepAirport = this.PrDepartureAirport.Clone();
            lClonedItem.PrDepartureAirport = lDepAirport;

            return lClonedItem;
        }

        /// <summary>
        /// Compares the two arguments rather than this instance, which only supplies the method.
        /// Checks run in order and the first mismatch returns false, so later fields, including the
        /// nested Location and Airport comparisons, are skipped. Both arguments and their nested
        /// objects must be non-null, since each is dereferenced without a check.
        /// </summary>
        public bool Compare(ItemFlight inEntity1, ItemFlight inEntity2)
        {
            // Inherited fields are compared first; if they differ, no flight field is examined.
            if (base.Compare(inEntity1, inEntity2) == false)
            {
                return false;
            }

            if (inEntity1.PrAirlineTelephone != inEntity2.PrAirlineTelephone)
            {
                return false;
            }

            // Delegates to Location.Compare, which checks seven address fields and throws if
            // either location is null.
            if (inEntity1.PrToLocation.Compare(inEntity1.PrToLocation, inEntity2.PrToLocation) == false)
            {
                return false;
            }

            // String != compares by value, ordinal and case-sensitive, so "AB12" and "ab12"
            // differ, and a null flight number differs from an empty one.
            if (inEntity1.PrFlightNumber != inEntity2.PrFlightNumber)
            {
                return false;
            }

            if (inEntity1.PrSeat != inEntity2.PrSeat)
            {
                return false;
            }

            if (inEntity1.PrClass != inEntity2.PrClass)
            {
                return false;
            }

            if (inEntity1.PrETicket != inEntity2.PrETicket)
            {
                return false;
            }

            if (inEntity1.PrDepartureTerminal != inEntity2.PrDepartureTerminal)
            {
                return false;
            }

            if (inEntity1.PrTotalDuration != inEntity2.PrTotalDuration)
            {
                return false;
            }

            if (inEntity1.PrDepartureGate != inEntity2.PrDepartureGate)
            {
                return false;
            }

            // Airport equality is delegated to Airport.Compare, called on the first flight's
            // airport with both airports as arguments.
            if (inEntity1.PrDepartureAirport.Compare(inEntity1.PrDepartureAirport , inEntity2.PrDepartureAirport) == false)
            {
                return false;
            }

            if (inEntity1.PrDepartureStatus != inEntity2.PrDepartureStatus)
            {
                return false;
            }

            // DateTime != compares ticks only and ignores DateTimeKind, so the same clock time
            // marked Utc in one flight and Local in the other counts as equal.
            if (inEntity1.PrDepartureDateTimeEstimated != inEntity2.PrDepartureDateTimeEstimated)
            {
                return false;
            }

            if (inEntity1.PrDepartureDateTimeActual != inEntity2.PrDepartureDateTimeActual)
            {
                return false;
            }

            if (inEntity1.PrArrivalTerminal != inEntity2.PrArrivalTerminal)
            {
                return false;
            }

            if (inEntity1.PrArrivalGate != inEntity2.PrArrivalGate)
            {
                return false;
            }

            if (inEntity1.PrArrivalAirport.Compare(inEntity1.PrArrivalAirport , inEntity2.PrArrivalAirport) == false)
            {
                return false;
            }

            if (inEntity1.PrArrivalStatus != inEntity2.PrArrivalStatus)
            {
                return false;
            }

            if (inEntity1.PrArrivalDateTimeEstimated != inEntity2.PrArrivalDateTimeEstimated)
            {
                return false;
            }

            if (inEntity1.PrArrivalDateTimeActual != inEntity2.PrArrivalDateTimeActual)
            {
                return false;
            }

            if (inEntity1.PrBaggage != inEntity2.PrBaggage)
            {
                return false;
            }

            if (inEntity1.PrStops != inEntity2.PrStops)
            {
                return false;
            }

            if (inEntity1.PrServerReq_EffectiveFromDate != inEntity2.PrServerReq_EffectiveFromDate)
            {
                return false;
            }

            if (inEntity1.PrServerReq_EffectiveToDate != inEntity2.PrServerReq_EffectiveToDate)
            {
                return false;
            }

            if (inEntity1.PrServerReq_Frequency != inEntity2.PrServerReq_Frequency)
            {
                return false;
            }

            if (inEntity1.PrIsDirect != inEntity2.PrIsDirect)
            {
                return false;
            }

            if (inEntity1.PrLegID != inEntity2.PrLegID)
            {
                return false;
            }

            if (inEntity1.PrNextLegID != inEntity2.PrNextLegID)
            {
                return false;
            }

            if (inEntity1.PrPrevLegID != inEntity2.PrPrevLegID)
            {
                return false;
            }

            // Exact double comparison: 1.5 and 1.5000001 differ, and a NaN leg duration never
            // equals anything, itself included.
            if (inEntity1.PrLegDuration != inEntity2.PrLegDuration)
            {
                return false;
            }

            if (inEntity1.PrOperatingCarrier != inEntity2.PrOperatingCarrier)
            {
                return false;
            }

            if (inEntity1.PrEquipment != inEntity2.PrEquipment)
            {
                return false;
            }

            if (inEntity1.PrToLocation.Compare(inEntity1.PrToLocation , inEntity2.PrToLocation) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the caller's Airport in place from the airport row. A missing column makes the
        /// DataRow indexer throw ArgumentException, and a DBNull cell becomes an empty string
        /// through ToString.
        /// </summary>
        public void LoadAirport(DataRow inAirportDataRow , Airport ioAirport , DataRow inItemDataRow)
        {
            // ToString on the enum gives its member name, such as AirportId, which is used as the
            // column name, so renaming an enum member changes which column is read.
            ioAirport.PrAirportId = inAirportDataRow[EItineraryFlightItemFields.AirportId.ToString()].ToString();
            ioAirport.PrAirportCode = inAirportDataRow[EItineraryFlightItemFields.AirportCode.ToString()].ToString();
            ioAirport.PrAirportName = inAirportDataRow[EItineraryFlightItemFields.AirportName.ToString()].ToString();
        }
    }
}
