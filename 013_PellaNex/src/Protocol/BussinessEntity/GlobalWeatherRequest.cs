/*
 * Builds a weather-forecast request for a set of weather IDs. The constructor seeds the request
 * string with the forecast endpoint constant, and Content_Section appends the IDs and a language
 * code to it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenrofen.General;
using System.Runtime.ExceptionServices;

namespace Protocol.BussinessEntity
{
    public class GlobalWeatherRequest : BaseRequest
    {
        private const string _ServeltURLServerSideGW = "http://gw.travelservice.example/webapps/Subscription/ForecastServer?";
        /// <summary>
        /// Exposed unchanged through the static PrGWService. Nothing in this class adds it to the
        /// request string.
        /// </summary>
        private const string _Service = "3";


        public GlobalWeatherRequest()
        {

            // Both properties start as the endpoint, which ends in a question mark, so the
            // parameters appended later form its query.
            PrServeltURL = PrServeltURLServerSideGW;
            PrRequestString = PrServeltURL;

        }

        public static string PrGWService
        {
            get
            {
                return _Service;
            }
        }




        public static string PrServeltURLServerSideGW
        {
            get
            {
                return GlobalWeatherRequest._ServeltURLServerSideGW;
            }
        }



        /// <summary>
        /// inWeatherIDs goes in verbatim, with no encoding or splitting, so IDs A and language EN
        /// add &amp;&amp;request=A&amp;&amp;lang=EN. Returns that fragment, or on failure the error
        /// text it also stores in PrErrorMessage. Each successful call appends once more.
        /// </summary>
        public string Content_Section(string inWeatherIDs, string inLangCode)
        {

            string resRetMsg = "initialized";

            try
            {
                if (this.PrRequestString.Length == 0)
                {
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);
                }

                StringBuilder _temp = new StringBuilder();
                //creating the string
                _temp.AppendFormat("&&request={0}&&lang={1}",
                     inWeatherIDs, inLangCode);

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
