/*
 * Orders expense scheme entities by the update date of their first expense report, newest first,
 * because t1 is read from y and t2 from x.
 */
using System;
using System.Collections;

namespace PellaNex.Classes
{
    public class ExpenseDateComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            System.DateTime t2 = System.Convert.ToDateTime(((ExpenseSchemeToEntity.ExpenseSchemeEntity)x).ExpenseReport[0].UpdateDate);
            System.DateTime t1 = System.Convert.ToDateTime(((ExpenseSchemeToEntity.ExpenseSchemeEntity)y).ExpenseReport[0].UpdateDate);

            return t1.CompareTo(t2);
        }
        #endregion
    }
}
