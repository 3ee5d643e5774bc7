/*
 * Orders Trip objects alphabetically by trip name with the culture-sensitive String.CompareTo; the
 * cast fails on anything that is not a Trip.
 */
using System;
using System.Collections;

namespace PellaNex.Classes
{
    public class ItineraryNameComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            string strX = ((global::Fenrofen.BussinessEntity.Trip)x).PrTripName;
            string strY = ((global::Fenrofen.BussinessEntity.Trip)y).PrTripName;

            return strX.CompareTo(strY);
        }
        #endregion
    }
}
