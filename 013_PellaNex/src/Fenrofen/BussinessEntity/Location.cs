/*
 * Holds an address as seven strings: country code and name, city id and name, state, street
 * address and zip. Clone copies every field into a new Location, Compare checks the seven fields
 * one by one, and IsEmpty reports whether any of them holds text. Compare and IsEmpty treat null
 * differently: Compare sees null and the empty string as different, while IsEmpty treats both as
 * blank.
 */
using System;

namespace Fenrofen.BussinessEntity
{
    public class Location
    {
        private string _CountryCode;

        private string _CountryName;

        private string _CityId;

        private string _CityName;

        private string _State;

        private string _Address;

        private string _Zip;

        /// <summary>
        /// Leaves all seven fields null, so a new Location is empty by IsEmpty and equals another
        /// new Location by Compare.
        /// </summary>
        public Location()
        {
        }

        public string PrCountryCode
        {
            set
            {
                _CountryCode = value;
            }
            get
            {
                return _CountryCode;
            }
        }

        public string PrCountryName
        {
            set
            {
                _CountryName = value;
            }
            get
            {
                return _CountryName;
            }
        }

        public string PrCityId
        {
            set
            {
                _CityId = value;
            }
            get
            {
                return _CityId;
            }
        }

        public string PrCityName
        {
            set
            {
                _CityName = value;
            }
            get
            {
                return _CityName;
            }
        }

        public string PrState
        {
            set
            {
                _State = value;
            }
            get
            {
                return _State;
            }
        }

        public string PrAddress
        {
            set
            {
                _Address = value;
            }
            get
            {
                return _Address;
            }
        }

        public string PrZip
        {
            set
            {
                _Zip = value;
            }
            get
            {
                return _Zip;
            }
        }

        /// <summary>
        /// Strings are immutable, so copying the references gives a fully independent copy;
        /// changing a field on either object never affects the other.
        /// </summary>
        public Location Clone()
        {
            Location lClonedLocation = new Location();
            lClonedLocation.PrCountryCode = this.PrCountryCode;
            lClonedLocation.PrCountryName = this.PrCountryName;
            lClonedLocation.PrCityId = this.PrCityId;
            lClonedLocation.PrCityName = this.PrCityName;
            lClonedLocation.PrState = this.PrState;
            lClonedLocation.PrAddress = this.PrAddress;
            lClonedLocation.PrZip = this.PrZip;

            return lClonedLocation;
        }

        /// <summary>
        /// Reads only its arguments, never this instance, and returns false at the first differing
        /// field. String != is ordinal and case-sensitive, so "Paris" and "paris" differ, and a
        /// null zip differs from an empty one. A null argument throws NullReferenceException.
        /// </summary>
        public bool Compare(Location inEntity1, Location inEntity2)
        {
            if (inEntity1.PrCountryCode != inEntity2.PrCountryCode)
            {
                return false;
            }

            if (inEntity1.PrCountryName != inEntity2.PrCountryName)
            {
                return false;
            }

            if (inEntity1.PrCityId != inEntity2.PrCityId)
            {
                return false;
            }

            if (inEntity1.PrCityName != inEntity2.PrCityName)
            {
                return false;
            }

            if (inEntity1.PrState != inEntity2.PrState)
            {
                return false;
            }

            if (inEntity1.PrAddress != inEntity2.PrAddress)
            {
                return false;
            }

            if (inEntity1.PrZip != inEntity2.PrZip)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when all seven fields are null or empty; whitespace counts as content,
        /// so a Location whose only value is a zip of " " is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            // The null check comes first, so Equals is never called on a null field.
            if (this._CountryCode != null && this._CountryCode.Equals(string.Empty) == false)
            {
                return false;
            }

            if (this._CountryName != null && this._CountryName.Equals(string.Empty) == false)
            {
                return false;
            }

            if (this._CityId != null && this._CityId.Equals(string.Empty) == false)
            {
                return false;
            }

            if (this._CityName != null && this._CityName.Equals(string.Empty) == false)
            {
                return false;
            }

            if (this._State != null && this._State.Equals(string.Empty) == false)
            {
                return false;
            }

            if (this._Address != null && this._Address.Equals(string.Empty) == false)
            {
                return false;
            }

            if (this._Zip != null && this._Zip.Equals(string.Empty) == false)
            {
                return false;
            }

            return true;

        }
    }
}
