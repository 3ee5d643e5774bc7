/*
 * Names the two provider kinds, SQL client and OLE DB, with fixed numbers.
 */
using System.Data.OleDb;
namespace Fenrofen.DAL
{
	public enum DALType
	{
		SqlType=0,
		OleDbType=1
	}

}
