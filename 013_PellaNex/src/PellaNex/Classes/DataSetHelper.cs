using System;
using System.Windows.Forms;
using System.Data;

namespace PellaNex.Classes
{
    /// <summary>
    /// When built with a DataSet, every table made by SelectDistinct is also added to it, so table
    /// names must be unique in that set.
    /// </summary>
    public class DataSetHelper
    {
        public DataSet ds = null;

        public DataSetHelper(ref DataSet DataSet)
        {
            ds = DataSet;
        }

        public DataSetHelper()
        {
            ds = null;
        }

        // This function helps for comparing. It handles also null values
        private bool ColumnEqual(object A, object B)
        {
            if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
                return true; //  ->  they are equal
            if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
                return false; // -> they are not equal
            return (A.Equals(B));  // value type standard comparison
        }

        /// <summary>
        /// creates a distinct table
        /// </summary>
        /// <param name="TableName">name of new table</param>
        /// <param name="SourceTable">the original table</param>
        /// <param name="FieldName">name of the column</param>
        /// <returns>DataTable with distinct values</returns>
        public DataTable SelectDistinct(string TableName, DataTable SourceTable, string FieldName)
        {
            DataTable dt = new DataTable(TableName);
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);

            object LastValue = null;
            // Rows are sorted by the field first, so equal values are adjacent and comparing with
            // only the previous value is enough to drop duplicates.
            foreach (DataRow dr in SourceTable.Select("", FieldName))
            {

                // LastValue is null only before the first row, because a missing cell is DBNull,
                // not null.
                if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
                {

                    LastValue = dr[FieldName];
                    dt.Rows.Add(new object[] { LastValue });
                }
            }
            if (ds != null) ds.Tables.Add(dt);

            return dt;
        }

    }
}
