/*
 * Builds query URLs for the subscription servlet, sends them over HTTP and shows any server-pushed
 * text to the user. A request starts with _RequestString equal to the servlet URL.
 * SubscriptionRequest_Section appends the subscription parameters once, MapRequest_Section and
 * derived Content_Section methods append more, and SendQueryRequest() adds a timestamp and sends
 * the result through the protected overload. Both send methods pass the response body to
 * ShowAllSamMessagesExceptSubscriptionErrorMessages. Any failure becomes a localized no-connection
 * text, which is returned and also stored in PrErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;


namespace Protocol.BussinessEntity
{
    /// <summary>
    /// Derived request types replace the servlet URL in their constructors; _ErrorMessage stays
    /// "OK" until a section builder or send method records a failure.
    /// </summary>
    public class BaseRequest
    {
        private const string _ServeltURLServerSide = "http://fs.service.example/webapps/Subscription/FSServlet?";
        private const string _DataExchangeProtocolVersion = "2.00";
        private const string _DataExchangeProtocolOPCODE = "1";
        
        /// <summary>
        /// This is the old zip code, used for decoding the zip into a city name
        /// </summary>
        private const string _US_ZIP = "http://www.service.example/pro/servlet/LocationZipServer?request=";
        private const string _FreeTextLocationName = "http://gw.service.example/pro/servlet/LocationNameServer?request=";
        /// <summary>
        /// Only the first attempt in SendCurrencyQueryRequest sets this; the HTTP 1.0 retry and
        /// SendQueryRequest keep the WebRequest default.
        /// </summary>
        private const int TimeOutInMilliSeconds = 30000;

        private string _RequestString;
        /// <summary>
        /// Base URL the request was created for; SubscriptionRequest_Section compares
        /// _RequestString against it to tell whether anything has been appended yet.
        /// </summary>
        private string _ServeltURL;
        private string _ErrorMessage = "OK";                            //	Description:	add to support throwing exception from the web request to the user
                                                                        /// <summary>
        /// Class constructor
        /// </summary>
        public BaseRequest()
        {
            // Both fields start equal so that SubscriptionRequest_Section sees an unmodified
            // request; a derived constructor that changes PrServeltURL must also reset
            // PrRequestString to match, as CurrencyRequest does.
            _ServeltURL = PrServeltURLServerSide;
            _RequestString = _ServeltURL;
        }

        /// <summary>
        /// Class constructor and extended initalizing
        /// </summary>
        /// <param name="inURLString">The URL of the servelet, which the object query</param>
        public BaseRequest(string inURLString)
            : this()
        {
            // _RequestString now differs from _ServeltURL unless the caller passes the servlet URL
            // itself, so a later SubscriptionRequest_Section call fails with eDataCorrupted.
            _RequestString = inURLString;
        }

        public string PrLocationNameServer { get { return _FreeTextLocationName; } }
        public string PrUSZipCodeSever { get { return _US_ZIP; } }

        public string PrErrorMessage { get { return _ErrorMessage; } set { _ErrorMessage = value; } }
        public string PrDataExchangeProtocolOPCODE { get { return _DataExchangeProtocolOPCODE; } }
        public string PrDataExchangeProtocolVersion { get { return _DataExchangeProtocolVersion; } }
        public static string PrServeltURLServerSide { get { return _ServeltURLServerSide; } }
        public string PrServeltURL { get { return _ServeltURL; } set { _ServeltURL = value; } }
        public string PrRequestString { get { return _RequestString; } set { _RequestString = value; } }

        /// <summary>
        /// Specify the info needed by the Subscription Layer server
        /// </summary>
        /// <param name="inVer">Subscription protocol version</param>
        /// <param name="inOpCode">Subscription operation code</param>
        /// <param name="inDevID">Device ID</param>
        /// <param name="inActCode">Fenrofen activation code</param>
        /// <param name="inKey">Subscription encryption key</param>
        /// <param name="inAgent">Device platform name</param>
        /// <param name="inCradle">Indicate how the unit is connected to the PC 0/1 - USB. 2/3 - Wireless </param>
        /// <param name="inService">Service number</param>
        /// <returns>The string the object build</returns>
        public string SubscriptionRequest_Section(string inVer, string inOpCode, string inDevID, string inActCode,
                                                                                    string inKey, string inAgent, string inCradle, string inService, string inServiceParams, string inUsername, string inPassword)
        {
            // ls_Result holds the full URL, but the method returns ls_SubscriptionSection, which
            // stays "ERROR" only if formatting fails before it is assigned.
            string ls_Result = "initialized";
            string ls_SubscriptionSection = "ERROR";

            try
            {
                StringBuilder sbFormatter = new StringBuilder();
                // The placeholders are numbered out of order so that user name and password ({9},
                // {10}) come right after op. inServiceParams is appended raw after a final '&', so
                // it should already be in key=value form; user u, password p, service "4" and
                // params "x=1" give "spv=…&op=…&suser=u&spwd=p&…&svc=4&x=1".
                sbFormatter.AppendFormat("spv={0}&op={1}&suser={9}&spwd={10}&sid={2}&scode={3}&skey={4}&pt={5}&crd={6}&svc={7}&{8}", 
                                                inVer, inOpCode, inDevID, inActCode, inKey, inAgent,inCradle, inService, inServiceParams,inUsername,inPassword);
                ls_SubscriptionSection = sbFormatter.ToString();

                //if the servelet url was not  modify, add to it the subscription section
                if (_RequestString == PrServeltURL)
                {
                    // Only the first call appends, because afterwards _RequestString no longer
                    // equals PrServeltURL. A second call throws eDataCorrupted and leaves the URL
                    // unchanged, yet still returns the newly formatted section; the error shows
                    // only in PrErrorMessage.
                    sbFormatter.Remove(0, sbFormatter.Length);
                    sbFormatter.AppendFormat("{0}{1}", PrServeltURL, ls_SubscriptionSection);
                    ls_Result = sbFormatter.ToString();
                    _RequestString = ls_Result;
                }
                else
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);
            }
            catch (DataExchangeException ex)
            {
                PrErrorMessage = ls_Result = ex.Message;
            }
            catch (Exception ex)
            {
                PrErrorMessage = ls_Result = ex.Message;
            }
            return ls_SubscriptionSection;
        }


        /// <summary>
        /// Specify the info needed by the Subscription Layer server
        /// </summary>
        /// <param name="inMpv">Mapp Protocol Version</param>
        /// <param name="inMn">Map Name</param>
        /// <param name="inMv">Map Version</param>
        /// <returns>The string the object build</returns>
        public string MapRequest_Section(string inMpv, string inMn, string inMv)
        {
            string ls_Result = "initialized";
            try
            {
                // This passes whenever _RequestString is at least as long as PrServeltURL,
                // including a fresh request with nothing appended; only a shorter string, such as
                // one set through the URL constructor or PrRequestString, fails.
                if (_RequestString.Length < PrServeltURL.Length)     //means that Subscription request was not attached
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);

                StringBuilder sbFormatter = new StringBuilder();
                sbFormatter.AppendFormat("mpv={0}&mn={1}&mv={2}", inMpv, inMn, inMv);
                ls_Result = sbFormatter.ToString();

                sbFormatter.Remove(0, sbFormatter.Length);
                // The map section is appended with no separator of its own, so it joins whatever
                // _RequestString ends with, for example the trailing '&' left by an empty
                // inServiceParams.
                sbFormatter.AppendFormat("{0}{1}", _RequestString, ls_Result);
                _RequestString = sbFormatter.ToString();
            }
            catch (DataExchangeException ex)
            {
                PrErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                PrErrorMessage = ex.Message;
            }
            // Returns the map section alone; if the guard throws, the result stays "initialized"
            // and only PrErrorMessage shows the failure.
            return ls_Result;
        }

        /// <summary>
        /// Adding Proxy to the WebRequest Object
        /// </summary>
        /// <param name="req">An object of the WebRequest type</param>
        public void AddProxyToWebRequest(WebRequest req)
        {
            // Does nothing unless the global proxy flag is set, leaving the request's own proxy in
            // place.
            if (GlobalEntity.PrUseProxy)
            {
                Uri lProxy;
                WebProxy wpProxy = new WebProxy();
                
                wpProxy = (WebProxy)req.Proxy;
                if (GlobalEntity.PrHost.IndexOf("http://") == -1)
                {
                    lProxy = new Uri("http://" + GlobalEntity.PrHost + ":" + GlobalEntity.PrPort);
                }
                else
                    lProxy = new Uri(GlobalEntity.PrHost + ":" + GlobalEntity.PrPort); ;
                // The second argument makes local addresses bypass the proxy; this new object
                // replaces the one read from req.Proxy.
                wpProxy = new WebProxy(lProxy, true);
              

                if (GlobalEntity.PrUseAutentication)
                {
                    if (GlobalEntity.PrDomain.Length > 0)
                    {
                        wpProxy.Credentials = new NetworkCredential(GlobalEntity.PrDomain + @"\" + GlobalEntity.PrUserName, GlobalEntity.PrPassword);
                    }
                    else
                    {
                        wpProxy.Credentials = new NetworkCredential(GlobalEntity.PrUserName, GlobalEntity.PrPassword);
                    }
                }

                req.Proxy = wpProxy;
            }
        }

        /// <summary>
        /// Virtual function- To be implemented by Inheritor
        /// </summary>
        protected virtual string ContentRequest_Section()
        {
            return " ";
        }


        /// <summary>
        /// Sends inTransmittedString after appending the user name and password from
        /// ManagerSubscriptionBL, and returns the response body. Every failure, including an empty
        /// string, is caught by the bare catch and turned into the localized no-connection text, so
        /// callers must check PrErrorMessage to tell success from failure.
        /// </summary>
        protected string SendQueryRequest(string inTransmittedString)
        {
            bool lblnIsConnectionFailed = false;
            WebResponse response = null;
            string ls_Result = "initialized";
            ResourceManager rm = GlobalFunctions.GetResourceFile();
            try
            {
                try
                {
                    if (inTransmittedString.Length > 0)
                    {
                        inTransmittedString += "&suser=" + ManagerSubscriptionBL.GetUsername() + "&spwd=" + ManagerSubscriptionBL.GetPassword();
                        WebRequest click = WebRequest.Create(inTransmittedString);
                        AddProxyToWebRequest(click);
                        response = click.GetResponse();
                        Stream receiveStream = response.GetResponseStream();
                        StreamReader readStream = new StreamReader(receiveStream);
                        ls_Result = readStream.ReadToEnd();
                        //check for SAM error messages
                        ShowAllSamMessagesExceptSubscriptionErrorMessages(ls_Result);
                    }
                    else
                        throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);
                }
                catch
                {
                    PrErrorMessage = ls_Result = rm.GetString("strNoConnectionBaseRequestMessage");

                    // The warning box appears only during a manual update; other calls fail with
                    // just the returned text.
                    if (GlobalFunctions.PrIsManualUpdate)
                    {
                        MessageBox.Show(rm.GetString("strConnectionToInternetFailed"), rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    lblnIsConnectionFailed = true;
                }
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return ls_Result;
        }


        /// <summary>
        /// This function is designed especially for listening to currency exchange
        /// </summary>
        /// <param name="inTransmittedString"></param>
        /// <returns></returns>
        protected string SendCurrencyQueryRequest(string inTransmittedString)
        {
            ResourceManager rm = GlobalFunctions.GetResourceFile();
            bool lblnIsConnectionFailed = false;
            WebResponse response = null;
            string ls_Result = "initialized";
            // All spaces are stripped first, so a parameter such as "a=1 2" is sent as "a=12".
            inTransmittedString = inTransmittedString.Replace(" ", "");
            try
            {
                if (inTransmittedString.Length > 0)
                {
                    // The first attempt uses the 30-second timeout. Any failure there triggers one
                    // retry forced to HTTP 1.0, which reads with the system default encoding; if
                    // the retry also fails, the outer catch handles it.
                    try
                    {
                        WebRequest click = WebRequest.Create(inTransmittedString);
                        click.Timeout = TimeOutInMilliSeconds;
                        response = click.GetResponse();
                        Stream receiveStream = response.GetResponseStream();
                        StreamReader readStream = new StreamReader(receiveStream);
                        ls_Result = readStream.ReadToEnd();
                    }
                    catch
                    {
                        //try another time with HTTP 1.0
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(inTransmittedString);
                        request.ProtocolVersion = System.Net.HttpVersion.Version10;
                        HttpWebResponse HTTPresponse = (HttpWebResponse)request.GetResponse();
                        StreamReader readStream = new StreamReader(HTTPresponse.GetResponseStream(), System.Text.Encoding.Default);
                        ls_Result = readStream.ReadToEnd();
                        // The retry's response is closed here because it is never stored in the
                        // response variable that finally checks.
                        request = null;
                        readStream.Close();
                        HTTPresponse.Close();
                    }
                    //check for SAM error messages
                    ShowAllSamMessagesExceptSubscriptionErrorMessages(ls_Result);
                }
                else
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);
            }
            catch
            {
                PrErrorMessage = ls_Result = rm.GetString("strNoConnectionBaseRequestMessage");
                lblnIsConnectionFailed = true;

            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            // Unlike SendQueryRequest, this method shows the warning box on every failure; it
            // appears after finally has closed the first response.
            if (lblnIsConnectionFailed)
                MessageBox.Show(rm.GetString("strConnectionToInternetFailed"), rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return ls_Result;
        }


        /// <summary>
        /// Build a query to the Fenrofen server, mean only Subscription Layer request string 
        /// It doesnt contain the Data layer query
        /// </summary>
        /// <returns>The message the server returned</returns>
        public string SendQueryRequest()
        {
            // Appends DateTime.Now in the current culture's text form and stores it back, so each
            // call makes PrRequestString longer by another timestamp.
            PrRequestString += "&" + DateTime.Now;
            return SendQueryRequest(PrRequestString);
        }

        /// <summary>
        /// Splits the response on '|'. When field 2 is a number outside 524289 to 524304, it shows
        /// the text of field 7 after its first '^' in an information box. For example,
        /// "|M|0|2|k|t|d|Info^Hello|ack~" has code "0" and shows "Hello".
        /// </summary>
        public void ShowAllSamMessagesExceptSubscriptionErrorMessages(string inResponse)
        {
            ResourceManager rm = GlobalFunctions.GetResourceFile();
            try
            {
                string[] arrSamParsedErrorMessage = inResponse.Split('|');
                // A response with exactly seven fields passes this test, but then indexing field 7
                // throws and the empty catch ends the method silently; a non-numeric code is
                // swallowed the same way.
                if (arrSamParsedErrorMessage.Length >= 7 && arrSamParsedErrorMessage[2] != "")
                {
                    int liCode = Convert.ToInt32(arrSamParsedErrorMessage[2]);
                    //if error code <= 524288 or > 524304 then its SAM error message.
                    if (liCode <= 524288 || liCode > 524304)
                    {
                        string samMessage = arrSamParsedErrorMessage[7];
                        // An empty message or "#" shows nothing; with no '^', IndexOf gives -1, so
                        // the whole field is shown.
                        if (samMessage != "" && samMessage != "#")
                        {
                            string parsedSamMessage = samMessage.Substring(samMessage.IndexOf("^", 0) + 1);
                            MessageBox.Show(parsedSamMessage, rm.GetString("strMelteRexDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }                
            }

            catch
            {
            }
        }
    }
}
