/*
 * Builds the query-string tail of a flight-schedule request and appends it to the request string
 * held by the BaseRequest parent. The constructor sets no endpoint, so PrRequestString must
 * already be non-empty before Content_Section runs; otherwise the call records an error instead of
 * appending.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenrofen.General;
using System.Runtime.ExceptionServices;

namespace Protocol.BussinessEntity
{
    public class FlightScheduleRequest : BaseRequest
    {
        public FlightScheduleRequest()
        {
            
        }

        /// <summary>
        /// Returns only the new fragment, while PrRequestString grows by it, and a second call
        /// appends a second fragment. Any failure, including a null argument reaching .Length, is
        /// caught, stored in PrErrorMessage and returned in place of the fragment.
        /// </summary>
        public string Content_Section(string inQueryType, string inDepApt, string inDepCity, string inDepCtry, string inArrApt, string inArrCity, string inArrCtry, string inDate, string inAllFlag, string inLangCode)
        {
            string resRetMsg = "initialized";
            string depLoc = "initialized";
            string arrLoc = "initialized";

            try
            {
                if (this.PrRequestString.Length == 0)
                {
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);
                }

                //create depLoc
                StringBuilder _temp = new StringBuilder();
                // An airport code wins over city and country: an empty inDepApt with city X and
                // country Y gives &&dc=X&&dn=Y, while airport Z gives &&da=Z and drops the city
                // and country. The arrival part below follows the same rule.
                if (inDepApt.Length == 0)
                {
                    _temp.AppendFormat("&&dc={0}&&dn={1}", inDepCity, inDepCtry);
                }
                else
                {
                    _temp.AppendFormat("&&da={0}", inDepApt);
                }

                depLoc = _temp.ToString();
                //clear temp
                _temp.Remove(0, _temp.Length);
              
                //create arrLoc
                if (inArrApt.Length == 0)
                {
                    _temp.AppendFormat("&&ac={0}&&an={1}", inArrCity, inArrCtry);
                }
                else
                {
                    _temp.AppendFormat("&&aa={0}", inArrApt);
                }

                arrLoc = _temp.ToString();
                //clear temp
                _temp.Remove(0, _temp.Length);


                // fc is always T. With type S, departure &&da=Z, arrival &&aa=W and date D, this
                // gives &&qt=S&&da=Z&&aa=W&&df=D&&fc=T&&all=...&&lang=..., with no separator
                // between the type and the location parts.
                _temp.AppendFormat("&&qt={0}{1}{2}&&df={3}&&fc=T&&all={4}&&lang={5}",
                    inQueryType, depLoc, arrLoc, inDate, inAllFlag, inLangCode);

                resRetMsg = _temp.ToString();

                //clear temp
                _temp.Remove(0, _temp.Length);
                _temp.AppendFormat("{0}{1}", this.PrRequestString, resRetMsg);

                this.PrRequestString = _temp.ToString(); //final after all attributes of a filter request
            }
            catch (DataExchangeException ex)
            {
               this.PrErrorMessage = resRetMsg =  ex.Message;
            }
            catch (Exception ex)
            {
                this.PrErrorMessage = resRetMsg = ex.Message;
            }

            return resRetMsg;

        }
    }
}
