using System;

namespace Protocol.BussinessEntity
{
	/// <summary>
	/// Summary description for FlightNumberLookupRequest.
	/// </summary>
	public class FlightNumberLookupRequest:BaseRequest
	{
        private const string _ServeltURLServerSideFNL = "http://fnl.service.example/webapps/Subscription/FSServlet?";
        /// <summary>
        /// Service number for flight lookup, exposed through PrService.
        /// </summary>
        private const string _Service = "4";

        public FlightNumberLookupRequest()
		{
            // The lookup servlet replaces the base URL. The request string still equals
            // PrServeltURL, so SubscriptionRequest_Section may append to it.
            PrServeltURL = PrServeltURLServerSideFNL;
            PrRequestString = PrServeltURL;
		}

        public string PrService { get { return _Service; } }
        public static string PrServeltURLServerSideFNL { get { return _ServeltURLServerSideFNL; } }

        /// <summary>
        /// Specify the info needed by the Data Layer server
        /// </summary>
        /// <param name="inAirLine">Airline code</param>
        /// <param name="inFlightNum">Flight Number code</param>
        /// <param name="inDate">Departure date</param>
        /// <param name="inLangCode">Language code</param>
        /// <returns>The string the object build</returns>
        public string Content_Section(string inAirLine, string inFlightNum, string inDate, string inLangCode)
        {
            string ls_Result = "initialized";
            try
            {
                if (PrRequestString.Length == 0)
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);

                System.Text.StringBuilder sbFormatter = new System.Text.StringBuilder();
                // This section begins with '&', so it expects an earlier section to be already
                // appended after the '?'.
                sbFormatter.AppendFormat("&air={0}&fn={1}&df={2}&lang={3}",inAirLine, inFlightNum, inDate, inLangCode);

                ls_Result = sbFormatter.ToString();
                //replace all content request with new URL with content
                sbFormatter.Remove(0, sbFormatter.Length);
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
            // Returns the appended fragment, or the error text on failure.
            return ls_Result;
        }
	}
}
