/*
 * Carries the header fields of a flight-status reply, including a client token, as plain
 * properties over private fields. The section methods parse nothing: each returns a single space
 * and leaves every field untouched, so the properties stay null until set.
 */
using Fenrofen.General;

namespace Protocol.BussinessEntity
{
    public class FlightStatusResponse : BaseResponse
    {
        private string _Mpv_H;
        private string _Mn_H;
        private string _Mv_H;
        private string _NumRecs_H;
        /// <summary>
        /// This token field has no counterpart in the flight-schedule reply. It is read and written
        /// only through PrClToken_H.
        /// </summary>
        private string _ClToken_H;
        private string _Messages_H;

        /// <summary>
        /// Takes the six header values in the same order as the fields above but ignores them, and
        /// the result is always a single space.
        /// </summary>
        public string Header_Section(string Mpv, string Mn, string Mv, string NumRecs, string ClToken, string Messages)
        {
            return " ";
        }

        /// <summary>
        /// The single Flights argument is likewise unused, and the result is a single space.
        /// </summary>
        public string Body_Section(string Flights)
        {
            return " ";
        }

        public string PrMpv_H
        {
            get
            {
                return this._Mpv_H;
            }
            set
            {
                this._Mpv_H = value;
            }
        }

        public string PrMn_H
        {
            get
            {
                return this._Mn_H;
            }
            set
            {
                this._Mn_H = value;
            }
        }

        public string PrMv_H
        {
            get
            {
                return this._Mv_H;
            }
            set
            {
                this._Mv_H = value;
            }
        }

        public string PrNumRecs_H
        {
            get
            {
                return this._NumRecs_H;
            }
            set
            {
                this._NumRecs_H = value;
            }
        }

        public string PrClToken_H
        {
            get
            {
                return this._ClToken_H;
            }
            set
            {
                this._ClToken_H = value;
            }
        }

        public string PrMessages_H
        {
            get
            {
                return this._Messages_H;
            }
            set
            {
                this._Messages_H = value;
            }
        }

        public FlightStatusResponse()
        {
        }
    }
}
