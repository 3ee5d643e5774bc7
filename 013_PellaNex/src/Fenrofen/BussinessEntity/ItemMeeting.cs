/*
 * Extends the itinerary item with a subject, a numeric location code and an all-day flag. Either
 * constructor feeds the base; the full one forwards the shared trip, company, origin, date, note
 * and alarm arguments. Clone and Compare follow the same pattern as the other item types: the base
 * handles inherited fields and this class adds its own three.
 */
using System;

namespace Fenrofen.BussinessEntity
{
    public class ItemMeeting : ItemItiniraryBase
    {
        private string _Subject;

        /// <summary>
        /// An int, unlike the Location objects the flight and train items hold; nothing here maps
        /// it to a Location.
        /// </summary>
        private int _LocationCode;

        private bool _AllDayEvent;
        /// <summary>
        /// Chains to the parameterless base constructor and then sets the all-day flag through its
        /// property, so a new meeting starts as not all-day.
        /// </summary>
        public ItemMeeting() : base()
        {
            this.PrAllDayEvent = false;
        }

        /// <summary>
        /// The destination parameter is not stored by this constructor; the subject, location code
        /// and all-day flag are kept along with the arguments passed to the base.
        /// </summary>
        public ItemMeeting(string inTripId, string inItemId, CompanyBase inCompany , Location inFromLocation, Location inToLocation,
            DateTime inFromDate, DateTime inToDate, string inConfirmationNumbar, string inGeneralNotes, bool inAlarmFlag, int inAlarmWarningTime, string inAlarmTimeUnit,
            string inSubject, int inLocationCode, bool inAllDayEvent): base(inTripId, inItemId , inCompany, inFromLocation,  inFromDate, inToDate,
	            inConfirmationNumbar, inGeneralNotes, inAlarmFlag, inAlarmWarningTime, inAlarmTimeUnit)
        {
            this.PrSubject = inSubject;
            this.PrLocationCode = inLocationCode;
            this.PrAllDayEvent = inAllDayEvent;
        }

        public string PrSubject
        {
            set
            {
                _Subject = value;
            }
            get
            {
                return _Subject;
            }
        }

        public int PrLocationCode
        {
            set
            {
                _LocationCode = value;
            }
            get
            {
                return _LocationCode;
            }
        }

        public bool PrAllDayEvent
        {
            set
            {
                _AllDayEvent = value;
            }
            get
            {
                return _AllDayEvent;
            }
        }

        /// <summary>
        /// Copies the base fields plus subject, location code and all-day flag.
        /// </summary>
        public ItemMeeting Clone()
        {
            // The base Clone fills the fresh ItemMeeting with inherited state; the cast requires
            // that it returns an ItemMeeting.
            ItemMeeting lClonedItem = (ItemMeeting)this.Clone(new ItemMeeting());
            lClonedItem.PrSubject = this.PrSubject;
            lClonedItem.PrLocationCode = this.PrLocationCode;
            lClonedItem.PrAllDayEvent = this.PrAllDayEvent;

            return lClonedItem;
        }

        /// <summary>
        /// Compares the base fields plus subject, location code and all-day flag.
        /// </summary>
        public bool Compare(ItemMeeting inEntity1, ItemMeeting inEntity2)
        {
            // Each later check runs only while lResult is true, so a differing subject skips the
            // location code and flag; subjects compare by value and are case-sensitive.
            bool lResult = base.Compare(inEntity1, inEntity2);

            if (lResult == true)
            {
                lResult &= (inEntity1.PrSubject == inEntity2.PrSubject);
            }

            if (lResult == true)
            {
                lResult &= (inEntity1.PrLocationCode == inEntity2.PrLocationCode);
            }

            if (lResult == true)
            {
                lResult &= (inEntity1.PrAllDayEvent == inEntity2.PrAllDayEvent);
            }

            return lResult;
        }
    }
}
