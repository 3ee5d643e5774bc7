using System;
using System.Text;

namespace Protocol.BussinessEntity
{
	/// <summary>
	/// This class is the base class used by the outcomes (responses) of servers. It is responceable to 
	/// parse all the SAM protocol messages and return the real message.
	/// 
	/// SAM message structure is (Pipe delimited):
	///		SAM Protocol Definition(bytes 1 .. 3: 01F),
	///		Version (byte #4) - 2
	///		Message Type (single byte) M - Message
	///		SAM Mobile Unique ID ( multiple bytes - 6 at least) 11234564
	///		Return code - 0 - If Message type = M (65536-131072 -  User interface server errors, 131072 - 196608 subscription errors , 196608 - 262144 RMS errors ) 
	///		Subscriber code identifing the Subscriber account
	///		Subscriber Key code identifing the Subscriber Account
	///		Pushed Message, occurs when Message Type field Message"
	///		Trailer is ~ plus 2 bytes of CRC checksum computed on the entire message excluding the trailer. 
	/// </summary>
	public class BaseResponse
	{
		private string _ServerResponseString;
		private string _ServerResponseSeperatorChar;

        //this is where all the parse string are stored
        private string[] _arrParsedServerStrings = new string[8];

        private readonly char[] _ServerResponseSeperatorCharFD = { '|' };

        private string _ErrorMessage = "OK";
        private string _Messages = "";

        //DATA layer section
        protected  string _MMT;
        protected  string _Ver;
        protected  string _Code;
        protected  string _Key;
        protected  string _AckToken;
        protected  string _Days;
        protected  string _Credits;


		/// <summary>
		/// Class constructor
		/// </summary>
		public BaseResponse()
		{
			// A fresh response holds "initialized", not empty text, until a server string is
			// supplied.
			_ServerResponseString = "initialized";
            // The separator string is built from the '|' array. Derived classes can replace it
            // through PrServerResponseSeperatorChars, and GetMessageString uses only its first
            // character.
            _ServerResponseSeperatorChar = new string(_ServerResponseSeperatorCharFD, 0, _ServerResponseSeperatorCharFD.Length);
		}

		public BaseResponse(string inServerResponseString):this()
		{
			_ServerResponseString = inServerResponseString;
		}

        /// <summary>
        /// Parse the given string into two strings which are the Name and Country Code of the given string
        /// For example:  
        ///         London/Ontario/Canada returns London and County Code returns CAN
        /// </summary>
        /// <param name="inFreeName">The free text locatioon name</param>
        /// <returns>Name and Country Code of it returned from server</returns>
        public string[] ParseFreeTextLocationName(string inFreeName)
        {
            // The input is split on both '<' and '>'. For example, "<London><CAN>" gives "London"
            // in field 1 and "CAN" in field 3. "Err" in field 1 throws, and every exception is
            // rethrown to the caller.
            string[] arrParsedLocationNameAndCountryCode = { "ERROR", "ERROR" };
            string[] arrToParse;
            try
            {
                arrToParse = inFreeName.Split("<>".ToCharArray());
                if (arrToParse[1] != "Err")
                {                    
                    arrParsedLocationNameAndCountryCode[0] = arrToParse[1];
                    arrParsedLocationNameAndCountryCode[1] = arrToParse[3];
                }
                else
                    throw new PellaNex.General.DataLogicException(PellaNex.General.eDataLogicExceptionErrorMessages.SAM_FREE_TEXT_CITY_COULDNOT_FIND_CITY);
            }
            catch (PellaNex.General.DataLogicException ex)
            {
                string excM= ex.Message;
                throw;
            }
            catch (Exception ex)
            {
                string excM = ex.Message;
                throw;
            }
            return arrParsedLocationNameAndCountryCode;
        }

        public string PrServerResponseSeperatorCharFD
        {
            get
            {
                string fd = new string(_ServerResponseSeperatorCharFD);
                return fd;
            }
        }
			
        public string PrErrorMessage { get { return _ErrorMessage; } set { _ErrorMessage = value; } }
        public string PrServerResponseString { get { return _ServerResponseString; } set { _ServerResponseString = value; } }
        public string PrServerResponseSeperatorChars { get { return _ServerResponseSeperatorChar; } set { _ServerResponseSeperatorChar = value; } }
        public int PrParsedServerResponseStringsLength { get { return _arrParsedServerStrings.Length; } }

        

        /// <summary>
        /// This function is designed for response, on the header of the message.
        /// </summary>
        /// <param name="inIndex">Specify the index of the message to return</param>
        /// <returns>The message in the requested index</returns>
        public string GetIndexedSamServerString(int inIndex)
        {
            string ls_Result = "initialized";
            try
            {
                // Only indexes 0..7 are accepted, matching the 8-slot array. An out-of-range index
                // returns the error text instead of throwing.
                if (inIndex > 7 || inIndex < 0)
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);

                ls_Result = _arrParsedServerStrings[inIndex];
            }
            catch (DataExchangeException ex)
            {
                ls_Result = _ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                ls_Result = _ErrorMessage = ex.Message;
            }
            return ls_Result;
        }

        /// <summary>
        /// Virtual message - To be implemented in each class on its own
        /// </summary>
        /// <returns>The message in the requested index</returns>
        public virtual string GetMessageString()
        {
            string ls_Result;
            try
            {
                // Returns everything after the eighth separator. For example,
                // "|M|0|2|K|T|D|X|hello~" gives "hello~". Later separators do not move the start.
                // With fewer than eight separators, liMsgIndex stays 0 and the whole string is
                // returned.
                int liMsgIndex = 0;
                int liIndex = 0;
                int liNumOfSeperatorChars = 0;
                char[] arrRevertedServerMessage = new char[_ServerResponseString.Length];
                liIndex = 0;
                for (; liIndex < _ServerResponseString.Length; liIndex++)
                {
                    if (_ServerResponseString[liIndex] == _ServerResponseSeperatorChar[0])
                    {
                        if (liNumOfSeperatorChars == 7)
                            liMsgIndex = liIndex + 1;
                        liNumOfSeperatorChars++;
                    }
                }

                _ServerResponseString.CopyTo(liMsgIndex, arrRevertedServerMessage, 0, _ServerResponseString.Length - liMsgIndex);
                ls_Result = new string(arrRevertedServerMessage, 0, _ServerResponseString.Length - liMsgIndex);
                _Messages = ls_Result;
            }
            catch (DataExchangeException ex)
            {
                ls_Result = PrErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                ls_Result = PrErrorMessage = ex.Message;
            }
            return ls_Result;
        }

        /// <summary>
        /// Check and return SAM related error messages, having in mind that there are
        /// enumerations of error messages as well
        /// </summary>
        /// <returns>Error number > 65536 </returns>
        public int GetSamErrorMessage()
        {
            return GetSamErrorMessage(_ServerResponseString);
        }

        /// <summary>
        /// Check if the server return back something that looks like OK from SAM
        /// </summary>
        /// <returns>true/false if the server return OK</returns>
        public bool IsSamReturnOK(string inResponse)
        {
            // Field 0 is empty because the response starts with '|', so field 2 holds the code.
            // Codes 0..65536 and exactly 524288 count as OK. A non-numeric code or any parse
            // failure returns false.
            string[] arrSamParsedErrorMessage;
            int liCode;
            try
            {
                arrSamParsedErrorMessage = inResponse.Split('|');
                if (arrSamParsedErrorMessage.Length >= 7 && arrSamParsedErrorMessage[2] != "")
                {
                    //SAM MESSAGE RECEIVED  "|{MMT}|{CODE}|{VER}|{KEY}|{TIME}|{DAYS}|{MESSAGES}|{ACK}~"
                    liCode = Convert.ToInt32(arrSamParsedErrorMessage[2]);

                    if (liCode >= 0 && liCode <= 65536 || liCode == 524288 )
                        return true;
                }
            }
            catch
            {
            }
            return false;
        }

        public bool IsSamReturnSubscriptionError(string inResponse)
        {
            // True for 524288..524303. IsSamReturnOK also accepts 524288, so both checks can be
            // true for the same response.
            string[] arrSamParsedErrorMessage;
            int liCode;
            try
            {
                arrSamParsedErrorMessage = inResponse.Split('|');
                if (arrSamParsedErrorMessage.Length >= 7 && arrSamParsedErrorMessage[2] != "")
                {
                    //SAM MESSAGE RECEIVED  "|{MMT}|{CODE}|{VER}|{KEY}|{TIME}|{DAYS}|{MESSAGES}|{ACK}~"
                    liCode = Convert.ToInt32(arrSamParsedErrorMessage[2]);

                    if (liCode >= 524288 && liCode < 524304 )
                        return true;

                }
            }
            catch
            {
            }
            return false;
        }

        public string GetSamMessage(string inResponse)
        {
            // Returns the text after the first '^' in field 7. It returns empty when that field is
            // empty, "#", or missing, or when parsing fails.
            string lsMessage="";
            try
            {
                string[] arrSamParsedErrorMessage = inResponse.Split('|');

                if (arrSamParsedErrorMessage.Length >= 7 )
                {
                        string samMessage = arrSamParsedErrorMessage[7];
                        if (samMessage != "" && samMessage != "#")
                        {
                            lsMessage = samMessage.Substring(samMessage.IndexOf("^", 0) + 1);
                        }
                }
            }
            catch
            {
            }
            return lsMessage;
        }

        /// <summary>
        /// Check and return SAM related error messages, having in mind that there are
        /// enumerations of error messages as well
        /// </summary>
        /// <returns>Error number > 65536 </returns>
        protected int GetSamErrorMessage(string inSAMresponse)
        {
            string errCode = "ERROR";
            // Starts at 65536, which is also the result for fewer than three fields or a
            // non-numeric code. Codes above 65535 are raised as eSamServerErrorCodes and caught
            // here, and the number is returned either way.
            int iErrNum = 65536;
            try
            {
                string[] arrSamParsedErrorMessage = inSAMresponse.Split("|".ToCharArray());

                //Retrieve and check error code or RC code
                if (arrSamParsedErrorMessage.Length >= 3)
                {
                    errCode = arrSamParsedErrorMessage[2];
                    iErrNum = Convert.ToInt32(errCode);
                    if (iErrNum > 65535)
                        throw new DataExchangeException((eSamServerErrorCodes)iErrNum);
                }
            }
            catch (DataExchangeException ex)
            {
                errCode = ex.Message;
            }
            catch (Exception ex)
            {
                errCode = ex.Message;
            }
            return iErrNum;
        }

        public string[] GetSAMtextualMessages()
        {
            // Collects the characters after the first '^' up to the first '~' and splits them on
            // '|'. For example, "|M|0^a|b~xx" gives ["a", "b"]. With no '^' the result is one
            // empty string, and on an exception it is ["ERROR", message].
            string[] arrSAMmessages;
            try
            {
                StringBuilder sbFormatter = new StringBuilder(_ServerResponseString);
                int li_Length = sbFormatter.Length;
                char[] arrMensForming = new char[li_Length];
                int li_MensForming = 0;
                int li_MensIndex = 0;
                int i = 0;

                for (i = 0; i < sbFormatter.Length; i++)
                {
                    char c = sbFormatter[i];
                    if (c == '~')
                    {
                        break;
                    }
                    if (li_MensForming == 1)
                    {
                        arrMensForming[li_MensIndex] = c;
                        li_MensIndex++;
                    }
                    if (c == '^')
                    {
                        li_MensForming = 1;
                    }
                }
                string stCsl = new string(arrMensForming, 0, li_MensIndex);
                arrSAMmessages = (stCsl.Split(("|").ToCharArray()));
            }
            catch (Exception ex)
            {
                string exMsg = ex.Message;
                string errorLine = "ERROR" + "|" + exMsg;
                arrSAMmessages = (errorLine.Split(("|").ToCharArray()));
            }
            return arrSAMmessages;
        }

        public string PrMMT { get { return _MMT; } set { _MMT = value; } }
        public string PrVer { get { return _Ver; } set { _Ver = value; } }
        public string PrCode { get { return _Code; } set { _Code = value; } }
        public string PrKey { get { return _Key; } set { _Key = value; } }
        public string PrAckToken { get { return _AckToken; } set { _AckToken = value; } }
        public string Days { get { return _Days; } set { _Days = value; } }
        public string PrCredits { get { return _Credits; } set { _Credits = value; } }
        public string PrMessages { get { return _Messages; } set { _Messages = value; } }

        protected string SubscriptionResponse_Section(string _MT, string Ver, string Code, string Key, 
                                                                        string AckToken, string Days, string Credits, string Messages)
        {
            // Returns a single space whatever the arguments.
            return " ";
        }

        /// <summary>
        /// Virtual function that parse the header from the sam respons
        /// </summary>
        /// <returns>The header in a string format</returns>
        protected virtual string HeaderResponse_Section()
        {
            // Returns a single space unless a derived class overrides it.
            return " ";
        }

        /// <summary>
        /// Virtual function that parse the body from the sam respons
        /// </summary>
        /// <returns>The body in a string format</returns>
        protected virtual string BodyResponse_Section()
        {
            return " ";
        }
	}
}
