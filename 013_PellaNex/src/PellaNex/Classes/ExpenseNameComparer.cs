/*
 * Orders expense scheme entities alphabetically by the name of their first expense report, using
 * the culture-sensitive String.CompareTo.
 */
using System;
using System.Collections;

namespace PellaNex.Classes
{
    public class ExpenseNameComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            string strX = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)x).ExpenseReport[0].Name;
            string strY = ((ExpenseSchemeToEntity.ExpenseSchemeEntity)y).ExpenseReport[0].Name;

            return strX.CompareTo(strY);
        }
        #endregion
    }
}
