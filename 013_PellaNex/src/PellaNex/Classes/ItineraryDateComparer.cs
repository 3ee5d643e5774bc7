/*
 * Orders Trip objects by last update date, newest first, because the arguments are read crosswise
 * and y's date is compared against x's.
 */
using System;
using System.Collections;

namespace PellaNex.Classes
{
    public class ItineraryDateComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            System.DateTime t2 = System.Convert.ToDateTime(((global::Fenrofen.BussinessEntity.Trip)x).PrLastUpdateDate);
            System.DateTime t1 = System.Convert.ToDateTime(((global::Fenrofen.BussinessEntity.Trip)y).PrLastUpdateDate);

            return t1.CompareTo(t2);
        }
        #endregion
    }
}
