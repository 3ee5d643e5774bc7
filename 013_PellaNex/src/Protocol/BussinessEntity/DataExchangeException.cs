/*
 * Application exception whose Message is text built by the chosen constructor: from flag bits of
 * DataExchangeErrorMessage, from a resource named after an eSamServerErrorCodes value, or from a
 * caller's string.
 */
using System;
using System.Resources;
using System.Reflection;

namespace Protocol.BussinessEntity
{
	public class DataExchangeException: System.ApplicationException
	{
        private const string _DefaultErrMessage = "Data Corrupted";
        private string _ErrMessage;
        private string _ErrCodeName;
        ResourceManager _rm;

        public DataExchangeException()
        {
            _ErrMessage = "";
        }

        public DataExchangeException(DataExchangeErrorMessage inErrorMessage)
            : this()
        {
            _rm = new ResourceManager("PellaNex.MelteRexDataExchange.DataExchangeException", typeof(BaseRequest).Assembly);

            // Each flag is tested by its bit, so combined flags append several texts, and the
            // later two start with a comma; eDataCorrupted with eOpcodeUnknown gives the resource
            // text followed by ",Operation Code Unknown".
            if ((inErrorMessage & DataExchangeErrorMessage.eDataCorrupted) == DataExchangeErrorMessage.eDataCorrupted)
                _ErrMessage += _rm.GetString("strDataCorrupted");

            if ((inErrorMessage & DataExchangeErrorMessage.eVersionUnknown) == DataExchangeErrorMessage.eVersionUnknown)
                _ErrMessage += ",Version Unknown";

            if ((inErrorMessage & DataExchangeErrorMessage.eOpcodeUnknown) == DataExchangeErrorMessage.eOpcodeUnknown)
                _ErrMessage += ",Operation Code Unknown";
        }

        public DataExchangeException(eSamServerErrorCodes inErrCode)
        {
            _rm = new ResourceManager("PellaNex.MelteRexDataExchange.DataExchangeException", typeof (DataExchangeException).Assembly);
            _ErrCodeName = inErrCode.ToString();
            // This constructor skips this(), so _ErrMessage starts null; concatenation treats null
            // as empty, leaving just the resource text, or "" if the resource is missing.
            _ErrMessage += _rm.GetString(inErrCode.ToString());
        }

		 public DataExchangeException(string inErrMessage)
		 {
			 _ErrMessage = inErrMessage;
		 }

         public override string Message
        {
            get { return _ErrMessage; }
        }
	}
}
