/*
 * Holds a company's identity and contact details as nine strings with plain get/set properties.
 * Clone copies all nine values into an instance the caller supplies rather than creating one, and
 * Compare checks two given companies field by field, stopping at the first difference. Neither
 * method touches anything but these nine properties, and Compare ignores the instance it is called
 * on.
 */
using System;

namespace Fenrofen.BussinessEntity
{
    /// <summary>
    /// The company of an itinerary item (airline, hotel, car rental, train, cruise line):
    /// id, name, code and contact details, all free strings.
    /// </summary>
    public class CompanyBase
    {
        private string _Id;

        private string _Name;

        private string _Code;

        private string _Url;

        private string _Email1;

        private string _Email2;

        private string _Tel1;

        private string _Tel2;

        private string _Fax;

        public CompanyBase()
        {
        }

        public string PrId
        {
            set
            {
                _Id = value;
            }
            get
            {
                return _Id;
            }
        }

        public string PrName
        {
            set
            {
                _Name = value;
            }
            get
            {
                return _Name;
            }
        }

        public string PrCode
        {
            set
            {
                _Code = value;
            }
            get
            {
                return _Code;
            }
        }

        public string PrUrl
        {
            set
            {
                _Url = value;
            }
            get
            {
                return _Url;
            }
        }

        public string PrEmail1
        {
            set
            {
                _Email1 = value;
            }
            get
            {
                return _Email1;
            }
        }

        public string PrEmail2
        {
            set
            {
                _Email2 = value;
            }
            get
            {
                return _Email2;
            }
        }

        public string PrTel1
        {
            set
            {
                _Tel1 = value;
            }
            get
            {
                return _Tel1;
            }
        }

        public string PrTel2
        {
            set
            {
                _Tel2 = value;
            }
            get
            {
                return _Tel2;
            }
        }

        public string PrFax
        {
            set
            {
                _Fax = value;
            }
            get
            {
                return _Fax;
            }
        }

        /// <summary>
        /// Copies this company's fields into the given instance and returns it.
        /// </summary>
        public CompanyBase Clone(CompanyBase clone)
        {
            // Because the caller supplies the target, a derived type can pass its own new instance
            // and get the base fields filled in; only these nine values are set, so any fields a
            // derived type adds keep whatever they held. A null target throws
            // NullReferenceException here.
            clone.PrId = this.PrId;
            clone.PrName = this.PrName;
            clone.PrCode = this.PrCode;
            clone.PrUrl = this.PrUrl;
            clone.PrEmail1 = this.PrEmail1;
            clone.PrEmail2 = this.PrEmail2;
            clone.PrTel1 = this.PrTel1;
            clone.PrTel2 = this.PrTel2;
            clone.PrFax = this.PrFax;

            // The returned reference is the same object that was passed in, so the result and the
            // argument are one instance; the strings are shared, not duplicated.
            return clone;
        }

        /// <summary>
        /// Checks id, name, code, URL, both emails, both phones and fax in that order, and returns
        /// false at the first mismatch. The comparison is C# string inequality, which is ordinal
        /// and case-sensitive: two nulls match, null and empty do not. For example, codes "AB" and
        /// "ab" make it return false even when every other field matches.
        /// </summary>
        public bool Compare(CompanyBase inEntity1, CompanyBase inEntity2)
        {
            if (inEntity1.PrId != inEntity2.PrId)
            {
                return false;
            }

            if (inEntity1.PrName != inEntity2.PrName)
            {
                return false;
            }

            if (inEntity1.PrCode != inEntity2.PrCode)
            {
                return false;
            }

            if (inEntity1.PrUrl != inEntity2.PrUrl)
            {
                return false;
            }

            if (inEntity1.PrEmail1 != inEntity2.PrEmail1)
            {
                return false;
            }

            if (inEntity1.PrEmail2 != inEntity2.PrEmail2)
            {
                return false;
            }

            if (inEntity1.PrTel1 != inEntity2.PrTel1)
            {
                return false;
            }

            if (inEntity1.PrTel2 != inEntity2.PrTel2)
            {
                return false;
            }

            if (inEntity1.PrFax != inEntity2.PrFax)
            {
                return false;
            }

            return true;
        }
    }
}
