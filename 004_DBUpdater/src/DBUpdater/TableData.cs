/*
 * Pairs a table name with its key column name, both supplied to the constructor.
 */
namespace DBUpdater
{
    public class TableData
    {
        public string TableName;
        public string KeyColumnName;

        public TableData(string name, string key)
        {
            TableName = name;
            KeyColumnName = key;
        }
    }
}
