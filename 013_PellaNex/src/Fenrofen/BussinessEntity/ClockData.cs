using System;

namespace Fenrofen.BussinessEntity
{
    /// <summary>
    /// One world clock of the main form: its slot (0 to 4, as text), the city shown, that city's
    /// offset from UTC in minutes with DST included (as text) and the city's current time.
    /// </summary>
    public class ClockData
    {
        private string _CityId;

        private string _ClockIndex;

        private string _CityName;

        private string _TargetCityUTC_n_DST_bias;

        private DateTime _TargetCityDateTime;

        public ClockData()
        {
        }

        public ClockData(string inCityId, string inClockIndex)
        {
            _CityId = inCityId;
            _ClockIndex = inClockIndex;
        }

        public string PrCityId
        {
            get
            {
                return _CityId;
            }
        }

        public string PrClockIndex
        {
            get
            {
                return _ClockIndex;
            }
        }

        public string PrCityName
        {
            set
            {
                _CityName = value;
            }
            get
            {
                return _CityName;
            }
        }

        public string PrTargetCityUTC_n_DST_bias
        {
            set
            {
                _TargetCityUTC_n_DST_bias = value;
            }
            get
            {
                return _TargetCityUTC_n_DST_bias;
            }
        }

        public DateTime PrTargetCityDateTime
        {
            set
            {
                _TargetCityDateTime = value;
            }
            get
            {
                return _TargetCityDateTime;
            }
        }
    }
}
