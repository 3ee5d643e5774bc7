/*
 * Holds an airport's id, name and code as three strings, with a Clone that builds a new Airport
 * carrying the same values and a Compare that tests two given airports field by field. Compare
 * reads only its two arguments and ignores the instance it is called on.
 */
using System;

namespace Fenrofen.BussinessEntity
{
    /// <summary>
    /// An airport of a flight leg: id, name and code, all free strings.
    /// </summary>
    public class Airport
    {
        private string _AirportId;

        private string _AirportName;

        private string _AirportCode;

        public Airport()
        {
        }

        public string PrAirportId
        {
            set
            {
                _AirportId = value;
            }
            get
            {
                return _AirportId;
            }
        }

        public string PrAirportName
        {
            set
            {
                _AirportName = value;
            }
            get
            {
                return _AirportName;
            }
        }

        public string PrAirportCode
        {
            set
            {
                _AirportCode = value;
            }
            get
            {
                return _AirportCode;
            }
        }

        /// <summary>
        /// The copy shares the same string references; since C# strings are immutable, setting a
        /// property on one airport later never changes the other.
        /// </summary>
        public Airport Clone()
        {
            Airport lClonedAirport = new Airport();
            lClonedAirport.PrAirportId = this.PrAirportId;
            lClonedAirport.PrAirportName = this.PrAirportName;
            lClonedAirport.PrAirportCode = this.PrAirportCode;

            return lClonedAirport;
        }

        /// <summary>
        /// Uses C# string inequality, so matching is ordinal and case-sensitive: two nulls count as
        /// equal, null and empty do not, and a null argument throws NullReferenceException at the
        /// first property read.
        /// </summary>
        public bool Compare(Airport inEntity1, Airport inEntity2)
        {
            if (inEntity1.PrAirportId != inEntity2.PrAirportId)
            {
                return false;
            }

            if (inEntity1.PrAirportName != inEntity2.PrAirportName)
            {
                return false;
            }

            if (inEntity1.PrAirportCode != inEntity2.PrAirportCode)
            {
                return false;
            }

            return true;
        }
    }
}
