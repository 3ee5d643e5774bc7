using System;

namespace Protocol.BussinessEntity
{
	/// <summary>
	/// Summary description for AckRequest.
	/// </summary>
	public class AckRequest: BaseRequest
	{
		/// <summary>
		/// Adds the ACK parameters to the request string. The base URL comes from the BaseRequest
		/// constructor.
		/// </summary>
		public AckRequest()
		{
		}

        /// <summary>
        /// Specify the info needed by the Subscription Layer server
        /// </summary>
        /// <param name="inVer">Subscription protocol version</param>
        /// <param name="inOpCode">Subscription operation code</param>
        /// <param name="inDevID">Device ID</param>
        /// <param name="inActCode">Fenrofen activation code</param>
        /// <param name="inKey">Subscription encryption key</param>
        /// <param name="inAgent">Device platform name</param>
        /// <param name="inAckToken">ACK token the server returned</param>
        /// <returns></returns>
        public string Content_Section(string inVer, string inOpCode, string inDevID, string inActCode,
                                                                                    string inKey, string inAgent, string inAckToken)
        {
            // If formatting fails, the caller gets the exception text in place of the query part.
            // The same text is also stored in PrErrorMessage.
            string ls_Result = "initialized";
            try
            {
                // An empty request string leaves no base URL to append to, so it is reported as
                // corrupted data.
                if (PrRequestString.Length == 0)
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);

                System.Text.StringBuilder sbFormatter = new System.Text.StringBuilder();
                sbFormatter.AppendFormat("spv={0}&&op={1}&&sid={2}&&scode={3}&&skey={4}&&pt={5}&&ack={6}", 
                    inVer, inOpCode, inDevID, inActCode, inKey, inAgent,inAckToken);
                
                ls_Result = sbFormatter.ToString();
                //replace all content request with new URL with content
                sbFormatter.Remove(0, sbFormatter.Length);
                // No separator is inserted here, so PrRequestString must already end in '?' or
                // '&'.
                sbFormatter.AppendFormat("{0}{1}", PrRequestString, ls_Result);
                PrRequestString = sbFormatter.ToString();
            }
            catch (DataExchangeException ex)
            {
                PrErrorMessage = ls_Result = ex.Message;
            }
            catch (Exception ex)
            {
                PrErrorMessage = ls_Result = ex.Message;
            }
            return ls_Result;
        }
	}
}
