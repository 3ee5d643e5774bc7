using System;
using System.Text.RegularExpressions;
namespace Fenrofen.DAL
{
	/// <summary>
	/// Summary description for DALFactory.
	/// </summary>
	public class DALFactory
	{
		private DALFactory()
		{
		}

		/// <summary>
		/// Picks the provider from an explicit enum value; any value other than the two handled
		/// ones throws.
		/// </summary>
		public static DALAbstract GetDataLayer(DALType eType)
		{
			DALAbstract iDataLayer= null;
			
			switch(eType)
			{
				case DALType.SqlType:
					iDataLayer=new DALSqlClient();						
					break;
				case DALType.OleDbType:
					iDataLayer=new DALOleDb();
					break;
				default:
					throw new Exception("Could not instantiated DALAbstract. Provider Type doesn't exist");
			}
			return iDataLayer;
		}

		/// <summary>
		/// Picks the provider by scanning the connection string keys in order: the first key equal
		/// to DATABASE selects SQL Server and the first equal to PROVIDER selects OLE DB, whichever
		/// comes first.
		/// </summary>
		public static DALAbstract GetDataLayer(string sConnectionString)
		{
			DALAbstract iDataLayer= null;
			
			string[] sValues,sValues2;

			bool bIsSQLConnection= false,bIsOleDbConnection=false;
			

			// A string with fewer than two semicolon-separated pieces is rejected.
			sValues= Regex.Split(sConnectionString,";");
			
			// Validation data connection string
			if(sValues.Length< 2)
				throw new Exception ("The Provider Connection String Not Valid!!!");
			// analysis Connection string (finding type provider)	
			for (int i=0;i<sValues.Length && !(bIsSQLConnection || bIsOleDbConnection);i++)
			{
				// Every piece scanned before a match must hold exactly one '='; an empty piece or
				// a value containing '=' throws. Pieces after the match are not checked.
				sValues2= Regex.Split(sValues[i],"=");
				// validation string 
				if(sValues2.Length != 2)
					throw new Exception ("The Provider Connection String Not Valid!!!");
				// compare string with SQL key work
				bIsSQLConnection= ( sValues2[0].Trim().ToUpper() == "DATABASE");
				// Keys are compared trimmed and upper-cased, so " Database" with a leading space
				// matches.
				if(bIsSQLConnection)
					break;
				// compare string with Ole Db key work				
				bIsOleDbConnection= ( sValues2[0].Trim().ToUpper() == "PROVIDER");

				if(bIsOleDbConnection)
					break;
			}
			
			// If neither key is found, no layer is created and an exception is thrown.
			if(bIsSQLConnection)
				iDataLayer= new DALSqlClient(sConnectionString);
			else if(bIsOleDbConnection)
				iDataLayer= new DALOleDb(sConnectionString);
			else
				throw new Exception("Provider Not Exist!");

			return iDataLayer;
		}

	}
}
