using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace PellaNex.General
{
    /// <summary>
    /// Data logic exception; the message is read from the resource strings
    /// by the name of the eDataLogicExceptionErrorMessages value.
    /// If we add any enum value we need to add a resource string for it.
    /// </summary>
    public class DataLogicException : ApplicationException
    {
        #region Enum
        /// <summary>
        /// Each name here is the resource key of its message, so renaming a value breaks its
        /// lookup.
        /// </summary>
        public enum eDataLogicExceptionErrorMessages
        {
            eFailGetPriceData = 0,
            eFailGetCountryList,
            eFailGetCountryData,
            eFailGetStateList,
            eFailGetStateData,
            eFailGetAirportName,
            eFailGetCityName
        }
        #endregion
        #region Members
        private ResourceManager _rm;
        private string _ErrMessage;
        private string _ErrCodeName;
        #endregion
        #region Consructors
        /// <summary>
        /// simple construnctor overtaking Exception's one
        /// </summary>
        public DataLogicException()
            : base()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Exception Message
        /// </summary>
        public override string Message
        {
            get { return _ErrMessage; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Public Construnctor - with message and code key number
        /// </summary>
        /// <param name="inErrCode"></param>
        public DataLogicException(PellaNex.General.eDataLogicExceptionErrorMessages inErrCode)
        {
            try
            {
                // The base name must match the embedded resource of this class's namespace and
                // file name, or GetString fails.
                _rm = new ResourceManager("PellaNex.General.DataLogicException", typeof(DataLogicException).Assembly);
                _ErrCodeName = inErrCode.ToString();
                // GetString returns null for a missing key without throwing, so an enum value with
                // no resource string yields a null Message.
                _ErrMessage += _rm.GetString(_ErrCodeName);
            }
            catch (Exception e)
            {
                // Any resource failure is turned into a fixed prefix plus the underlying error
                // text, so construction itself never throws from here.
                _ErrMessage = "Extream Data Logic module Error:";
                _ErrMessage += e.Message;
            }
        }
        #endregion
    }
}
