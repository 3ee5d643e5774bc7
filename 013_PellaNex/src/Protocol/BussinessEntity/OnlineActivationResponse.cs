/*
 * Reads a pipe-separated activation reply into private fields and reports whether the subscription
 * is active, whether the connection failed and which error text to show. Parse must run first,
 * because the other methods only read what it stored.
 */
using System;
using System.Text;
using Fenrofen.General;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using System.Resources;

namespace Protocol.BussinessEntity
{
    public class OnlineActivationResponse : BaseResponse
    {
        private String _version = "";
        private eSamServerErrorCodes _code = eSamServerErrorCodes.GENERR_REQUEST_PARSING;
        private String _key = "";
        private String _ackToken = "";
        private String _days = "";
        private String _credits = "";
        private String _messages = ""; //can have #
        private String _headerParsedMessage = "";


        public OnlineActivationResponse()
        {
        }

        /// <summary>
        /// Needs at least eight pieces. Piece 0 is ignored, and pieces 1 to 7 fill version, code,
        /// key, token, days, credits and messages, so X|V|5|k|t|30|2|# sets code 5. Fewer pieces
        /// set the parsing error code and keep the whole input as the header message, leaving the
        /// other fields as earlier calls set them. A non-numeric code throws.
        /// </summary>
        public void Parse(string inString)
        {

            try
            {
                _headerParsedMessage = "";
                string[] _arg;
                _arg = inString.Split('|');

                if (_arg.Length >= 8)
                {
                    _version = _arg[1];
                    _code = (eSamServerErrorCodes)(Convert.ToInt32(_arg[2]));
                    _key = _arg[3];
                    _ackToken = _arg[4];
                    _days = _arg[5];
                    _credits = _arg[6];
                    _messages = _arg[7];
                }
                else
                {
                    _code = eSamServerErrorCodes.GENERR_REQUEST_PARSING;
                    _headerParsedMessage = inString;
                }
                               
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }


        public bool IsUserLegal()
        {
            if (_code == eSamServerErrorCodes.SUB_STATUS_ACTIVE)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false only when Parse stored, as a short reply, text equal to the
        /// strConnectionToInternetFailed resource string.
        /// </summary>
        public bool IsConnectionOK()
        {
            ResourceManager rsSamManObj = Fenrofen.General.GlobalFunctions.GetResourceFile();
            if (_headerParsedMessage == rsSamManObj.GetString("strConnectionToInternetFailed"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empty or # messages return the header message, which is empty after a full parse.
        /// Otherwise this returns the text after the first caret, so 12^Expired gives Expired. With
        /// no caret, IndexOf gives -1 and the whole messages text is returned.
        /// </summary>
        public string GetSamError()
        {
            string error = "";

            if (_messages == "" || _messages == "#")
            {
                return _headerParsedMessage;
            }


            int _iYPos = _messages.IndexOf("^", 0);
            error = _messages.Substring(_iYPos + 1);

            return error;
        }
        
    }
}
