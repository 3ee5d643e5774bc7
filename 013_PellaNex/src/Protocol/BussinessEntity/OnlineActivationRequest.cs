/*
 * Builds an online activation request. The constructor seeds the request string with the
 * activation endpoint constant, and Content_Section appends the version, operation, device, code,
 * credential, key and agent parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenrofen.General;
using System.Runtime.ExceptionServices;

namespace Protocol.BussinessEntity
{
    public class OnlineActivationRequest : BaseRequest
    {
        public OnlineActivationRequest()
        {
            // Seeding here gives PrRequestString the non-empty value that Content_Section checks
            // for.
            PrServeltURL = PrServeltURLServerSideOlAcReq;
            PrRequestString = PrServeltURL;
        }

        private const string _ServeltURLServerSideOlAcReq = "http://wm0.travelservice.example/webapps/Subscription/Subscription?";
        public static string PrServeltURLServerSideOlAcReq
        {
            get
            {
                return _ServeltURLServerSideOlAcReq;
            }
        }

        /// <summary>
        /// The fragment it builds starts with the endpoint constant itself, followed by parameters
        /// joined with single ampersands. That whole text is returned and appended to
        /// PrRequestString. On failure, the error text is stored in PrErrorMessage and returned
        /// instead.
        /// </summary>
        public string Content_Section(string inVer, string inOpCode, string inDevID, string inActCode, string inKey, string inAgent, string inUser, string inPwd)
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
                _temp.Append(_ServeltURLServerSideOlAcReq);
                // Placeholder order differs from argument order: inUser fills suser, inPwd fills
                // spwd, inKey fills skey and inAgent fills pt. A new parameter must be added to
                // both lists at matching positions.
                _temp.AppendFormat("spv={0}&op={1}&sid={2}&scode={3}&suser={4}&spwd={5}&skey={6}&pt={7}",
                                         inVer, inOpCode, inDevID, inActCode, inUser, inPwd, inKey, inAgent);
                                     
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
