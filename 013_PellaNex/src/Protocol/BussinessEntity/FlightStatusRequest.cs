/*
 * Builds a flight-status lookup request. The constructor seeds the request string with the
 * flight-status endpoint constant, and Content_Section appends the flight query parameters to it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenrofen.General;
using System.Runtime.ExceptionServices;

namespace Protocol.BussinessEntity
{
    public class FlightStatusRequest : BaseRequest
    {
        public FlightStatusRequest()
        {
            // Seeding PrRequestString here is what lets Content_Section pass its empty-string
            // check on a fresh instance.
            PrServeltURL = PrServeltURLServerSideFlSt;
            PrRequestString = PrServeltURL;
        }

        private const string _ServeltURLServerSideFlSt = "http://fst.travelservice.example/webapps/Subscription/FlightInformation?";
        public static string PrServeltURLServerSideFlSt
        {
            get
            {
                return FlightStatusRequest._ServeltURLServerSideFlSt;
            }
        }

        /// <summary>
        /// Appends &amp;&amp;aa, &amp;&amp;fn, &amp;&amp;df, &amp;&amp;list and &amp;&amp;lang in
        /// that order after the endpoint's trailing question mark. For example, airline AB, flight
        /// 12, date D, token T and language EN give
        /// &amp;&amp;aa=AB&amp;&amp;fn=12&amp;&amp;df=D&amp;&amp;list=T&amp;&amp;lang=EN. Returns
        /// that fragment, or on failure the error text it also stores in PrErrorMessage. Each call
        /// appends another fragment.
        /// </summary>
        public string Content_Section(string inAirLine, string inFlightNum, string inDate, string inToken, string inLangCode)
        {
            string resRetMsg = "initialized";
            try
            {
                if (this.PrRequestString.Length == 0)
                {
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);
                }

                StringBuilder _temp = new StringBuilder();
                _temp.AppendFormat("&&aa={0}&&fn={1}&&df={2}&&list={3}&&lang={4}",
                    inAirLine, inFlightNum, inDate, inToken, inLangCode);

                resRetMsg = _temp.ToString();

                //final after all attributes of a filter request
                _temp.Remove(0, _temp.Length);
                _temp.AppendFormat("{0}{1}", this.PrRequestString, resRetMsg);

                this.PrRequestString = _temp.ToString(); //final after all attributes of a filter request
            }
            catch (DataExchangeException ex)
            {
                this.PrErrorMessage = resRetMsg = ex.Message;
            }
            catch (Exception ex)
            {
                this.PrErrorMessage = resRetMsg = ex.Message;
            }

            return resRetMsg;
        }
    }
}
