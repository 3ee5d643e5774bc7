/*
 * Turns a currency response into a DataSet with one table of code and value string pairs. The
 * constructor replaces the inherited separator string with ',' and '\n'. ParseMessage reads
 * _arrParsedServerStringsCr two entries at a time and records any failure in PrErrorMessage
 * instead of throwing.
 */
using System;
using System.Data;

namespace Protocol.BussinessEntity
{
	/// <summary>
	/// Summary description for CurrencyResponse.
	/// </summary>
	public class CurrencyResponse: BaseResponse
	{
        //this is where all the parse string are stored
        private string[] _arrParsedServerStringsCr;
        private readonly char[] _ServerResponseSeperatorCharCr = { ',', '\n' };
        public CurrencyResponse()
        {
            this.PrServerResponseSeperatorChars = new string(_ServerResponseSeperatorCharCr, 0, _ServerResponseSeperatorCharCr.Length);
        }

        /// <summary>
        /// Builds a DataSet of currency codes and their exchange values.
        /// </summary>
        /// <returns>The currency exchange rates DataSet</returns>
        public DataSet ParseMessage()
        {
            string MapNameCr = "CURRENCY_EXCHANGE_RATES_SET";
            string tableNameCr = "CURRENCY_EXCHANGE_RATES_TABLE";
            string colCurrencyCodeCr = "CURRENCY_CODE";
            string colCurrencyValueCr = "CURRENCY_VALUE";

            DataSet dsStaticMapsCr = new DataSet(MapNameCr);
            try
            {
                // An empty array throws eDataCorrupted, which is caught below, so the caller gets
                // a DataSet with no table and PrErrorMessage set.
                if (_arrParsedServerStringsCr.Length == 0)
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);

                DataTable oTableCr = new DataTable(tableNameCr);

                DataColumn oCurrencyCode = oTableCr.Columns.Add(colCurrencyCodeCr, typeof(string));
                oCurrencyCode.DefaultValue = "";
                DataColumn oCountryIntCode = oTableCr.Columns.Add(colCurrencyValueCr, typeof(string));
                oCountryIntCode.DefaultValue = "";
                dsStaticMapsCr.Tables.Add(oTableCr);

                // The loop steps by two and stops when no partner remains, so an odd trailing
                // entry is dropped: ["USD","1.0","EUR","0.9","GBP"] yields rows USD/1.0 and
                // EUR/0.9.
                for (int byIndexCr = 0; (byIndexCr + 1) < _arrParsedServerStringsCr.Length; byIndexCr++, byIndexCr++)
                {
                    DataRow oRowCr = dsStaticMapsCr.Tables[tableNameCr].NewRow();
                    oRowCr[colCurrencyCodeCr] = _arrParsedServerStringsCr[byIndexCr];
                    oRowCr[colCurrencyValueCr] = _arrParsedServerStringsCr[byIndexCr + 1];
                    dsStaticMapsCr.Tables[tableNameCr].Rows.Add(oRowCr);
                }
            }
            catch (DataExchangeException ex)
            {
                PrErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                PrErrorMessage = ex.Message;
            }
            // The DataSet is returned even after an error, holding whatever rows were added before
            // it.
            return dsStaticMapsCr;
        }
	}
}
