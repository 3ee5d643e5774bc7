using System;
using System.Collections;

namespace PellaNex.Classes
{
    public class ItineraryNameComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            // A null trip name in x throws.
            string strX = ((Fenrofen.BussinessEntity.Trip)x).PrTripName;
            string strY = ((Fenrofen.BussinessEntity.Trip)y).PrTripName;

            return strX.CompareTo(strY);
        }
        #endregion
    }
}
