/*
 * Carries weather data for one city as a set of ArrayLists alongside a city code, city name, start
 * date and location string. The constructor gives every list and both city strings non-null empty
 * values, leaving the start date at DateTime.MinValue and the location null. Clone relies on those
 * fresh lists by appending each source element into them, so the copy's lists are separate objects
 * from the original's.
 */
using System;
using System.Collections;
using Fenrofen.General;

namespace Fenrofen.BussinessEntity
{
    public class Weather
    {
        private DateTime _StartDate;
        private ArrayList _3charsDay;
        private ArrayList _HighTemperature;
        private ArrayList _LowTemperature;
        /// <summary>
        /// This field is exposed through PrCityCode, not through a property named after the field.
        /// </summary>
        private string _CityWeatherCode;
        private string _CityName;
        private ArrayList _WeatherCode;
        private ArrayList _IconName;
        private ArrayList _DescriptionID;
        private string _LocationOnForm;

        public Weather()
        {
            _3charsDay = new ArrayList();
            _HighTemperature = new ArrayList();
            _LowTemperature = new ArrayList();
            _CityWeatherCode = string.Empty;
            _CityName = string.Empty;
            _WeatherCode = new ArrayList();
            _IconName = new ArrayList();
            _DescriptionID = new ArrayList();
        }

        public string PrLocationOnForm
        {
            get { return _LocationOnForm; }
            set { _LocationOnForm = value; }
        }

        public ArrayList PrDescriptionID
        {
            get { return _DescriptionID; }
            set { _DescriptionID = value; }
        }

        public ArrayList PrIconName
        {
            get { return _IconName; }
            set { _IconName = value; }
        }

        public ArrayList PrWeatherCode
        {
            get { return _WeatherCode; }
            set { _WeatherCode = value; }
        }

        public string PrCityCode
        {
            get { return _CityWeatherCode; }
            set { _CityWeatherCode = value; }
        }

        public string PrCityName
        {
            get { return _CityName; }
            set { _CityName = value; }
        }

        public ArrayList Pr3charsDay
        {
            get { return _3charsDay; }
            set { _3charsDay = value; }
        }

        public DateTime PrStartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        public ArrayList PrHighTemp
        {
            get { return _HighTemperature; }
            set { _HighTemperature = value; }
        }

        public ArrayList PrLowTemp
        {
            get { return _LowTemperature; }
            set { _LowTemperature = value; }
        }

        /// <summary>
        /// The copy gets new lists holding the same element references, so adding to or removing
        /// from one object's lists does not affect the other. A list property set to null on the
        /// source throws here. Each list is copied on its own, so nothing here ties their lengths
        /// together.
        /// </summary>
        public Weather Clone()
        {
            Weather newWeather = new Weather();
            for (int i = 0; i < Pr3charsDay.Count; i++)
                newWeather.Pr3charsDay.Add(Pr3charsDay[i]);
            newWeather.PrCityCode = PrCityCode;
            for (int i = 0; i < PrDescriptionID.Count; i++)
                newWeather.PrDescriptionID.Add(PrDescriptionID[i]);
            for (int i = 0; i < PrHighTemp.Count; i++)
                newWeather.PrHighTemp.Add(PrHighTemp[i]);
            for (int i = 0; i < PrIconName.Count; i++)
                newWeather.PrIconName.Add(PrIconName[i]);
            for (int i = 0; i < PrLowTemp.Count; i++)
                newWeather.PrLowTemp.Add(PrLowTemp[i]);
            for (int i = 0; i < PrWeatherCode.Count; i++)
                newWeather.PrWeatherCode.Add(PrWeatherCode[i]);            
            // Strings and the start date are assigned directly after the list copies, so the order
            // of these steps does not matter.
            newWeather.PrCityName = PrCityName;
            newWeather.PrLocationOnForm = PrLocationOnForm;
            newWeather.PrStartDate = PrStartDate;
            return newWeather;
        }

      
    }
}
