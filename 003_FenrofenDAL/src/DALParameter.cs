/*
 * Holds one provider-neutral command parameter as plain fields and turns it, through explicit
 * casts, into a new SqlParameter or OleDbParameter when a command is built. Callers fill
 * instances, often taken from CreateParametersArray, and pass the array to the DAL. Output values
 * are read back from the same objects once the call returns.
 */
namespace Fenrofen.DAL 
{
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.OleDb;

	public class DALParameter : IDataParameter
	{
		#region Class Member Declarations

		private DbType m_DbType;
		/// <summary>
		/// Defaults to Input, so a parameter given only a name and value is sent as an input.
		/// </summary>
		private ParameterDirection m_Direction = ParameterDirection.Input;
		private byte m_Percision;
		private byte m_Scale;
		private int m_Size;
		private int m_Offset;
		private object m_Value;
		private string m_ParameterName;
		private bool m_IsNullable;
		private string m_SourceColumn;
		/// <summary>
		/// Current is also what a new provider parameter uses, so an unset value copies through
		/// unchanged.
		/// </summary>
		private DataRowVersion m_SourceVersion = DataRowVersion.Current;
		#endregion
		
		public DALParameter()
		{
		}

		#region Class Properties

		/// <summary>
		/// Fills every slot with a new parameter, so callers can set properties on each element
		/// without null checks. A size of 0 gives an empty array; a negative size throws
		/// OverflowException.
		/// </summary>
		public static DALParameter[] CreateParametersArray(int intSize)
		{
			DALParameter[] arrParameters = new DALParameter[intSize];
			for(int counter=0; counter<intSize; counter++)
				arrParameters[counter] = new DALParameter();

			return arrParameters;
		}

		#endregion

		#region Operator Overloading

		/// <summary>
		/// Copies every field into a new SqlParameter. The result is a separate object, so values
		/// the provider writes back after execution land only on the copy and must be copied back
		/// explicitly.
		/// </summary>
		public static explicit operator SqlParameter(DALParameter objParameter)
		{
			SqlParameter objSqlParameter = new SqlParameter();

			objSqlParameter.ParameterName = objParameter.ParameterName;
			objSqlParameter.Size = objParameter.Size;
			objSqlParameter.DbType = objParameter.DbType;
			objSqlParameter.Direction = objParameter.Direction;
			objSqlParameter.IsNullable = objParameter.IsNullable;
			objSqlParameter.Precision = objParameter.Percision;
			objSqlParameter.Scale = objParameter.Scale;
			objSqlParameter.Value = objParameter.Value;
			objSqlParameter.SourceColumn = objParameter.SourceColumn;
			objSqlParameter.SourceVersion = objParameter.SourceVersion;
			objSqlParameter.Offset = objParameter.Offset;

			return objSqlParameter;
		}
		
		/// <summary>
		/// Same copy for OLE DB, except that Offset is not carried over and stays at the provider's
		/// default.
		/// </summary>
		public static explicit operator OleDbParameter(DALParameter objParameter)
		{
			OleDbParameter objOleDBParameter = new OleDbParameter();

			objOleDBParameter.ParameterName = objParameter.ParameterName;
			objOleDBParameter.Size = objParameter.Size;
			objOleDBParameter.DbType = objParameter.DbType;
			objOleDBParameter.Direction = objParameter.Direction;
			objOleDBParameter.IsNullable = objParameter.IsNullable;
			objOleDBParameter.Precision = objParameter.Percision;
			objOleDBParameter.Scale = objParameter.Scale;
			objOleDBParameter.Value = objParameter.Value;
			objOleDBParameter.SourceColumn = objParameter.SourceColumn;
			objOleDBParameter.SourceVersion = objParameter.SourceVersion;

			return objOleDBParameter;
		}

		#endregion

		#region IDataParameter Members
		public DbType DbType
		{
			set{m_DbType=value;}
			get{return m_DbType;}
		}	

		public ParameterDirection Direction
		{
			set{m_Direction=value;}
			get{return m_Direction;}
		}	

		/// <summary>
		/// Holds precision under this spelling; both conversions map it to the provider's
		/// Precision.
		/// </summary>
		public byte Percision
		{
			set{m_Percision=value;}
			get{return m_Percision;}
		}	
		
		public byte Scale
		{
			set{m_Scale=value;}
			get{return m_Scale;}
		}	

		public int Size
		{
			set{m_Size=value;}
			get{return m_Size;}
		}

		public int Offset
		{
			set{m_Offset=value;}
			get{return m_Offset;}
		}

		public object Value
		{
			set{m_Value=value;}
			get{return m_Value;}
		}	

		public string ParameterName
		{
			set{m_ParameterName=value;}
			get{return m_ParameterName;}
		}	

		public bool IsNullable
		{
			set{m_IsNullable=value;}
			get{return m_IsNullable;}
		}
		
		public string SourceColumn
		{
			set{m_SourceColumn=value;}
			get{return m_SourceColumn;}
		}	

		public DataRowVersion SourceVersion
		{
			set{m_SourceVersion=value;}
			get{return m_SourceVersion;}
		}
		#endregion

	}
}
