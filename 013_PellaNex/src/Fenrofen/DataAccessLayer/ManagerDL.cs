using System;
using System.Collections;
using System.Data;
using Fenrofen.BussinessEntity;
using Fenrofen.DAL;
using Fenrofen.General;
using PellaNex.General;
using Protocol.BussinessEntity;

namespace Fenrofen.DataAccessLayer
{
	/// <summary>
	/// Data access for ManagerBL: the Global settings row, the five weather slots and five world
	/// clocks of the main window, the cities with their UTC offset, DST rule and weather code, the
	/// weather lookup, the dial codes and the traveller lists. Values go in as parameters.
	/// </summary>
	public class ManagerDL
	{
        private DALAbstract _oDAL = null;

        public ManagerDL()
        {
            _oDAL = DALFactory.GetDataLayer(DALType.OleDbType);
            _oDAL.ConnectionString = GlobalFunctions.gConnectionString;
        }

        private static DALParameter[] Parameters(params object[] inValues)
        {
            DALParameter[] parameters = DALParameter.CreateParametersArray(inValues.Length);
            for (int i = 0; i < inValues.Length; i++)
            {
                parameters[i].ParameterName = "p" + i;
                parameters[i].Value = inValues[i] == null ? DBNull.Value : inValues[i];
            }
            return parameters;
        }

        private DataTable Select(string inSql, params object[] inValues)
        {
            return _oDAL.ExecSQLReturnDS(inSql, Parameters(inValues)).Tables[0];
        }

        /// <summary>
        /// The scalar as text; "" when there is no row or the value is null.
        /// </summary>
        private string SelectText(string inSql, params object[] inValues)
        {
            object value = _oDAL.ExecuteScalarSQL(inSql, Parameters(inValues));
            return value == null ? "" : value.ToString();
        }

        #region Global settings
        public void GetLastOperationData()
        {
            DataRow row = Select("SELECT * FROM [Global]").Rows[0];
            GlobalEntity.PrNumOfEntersToApp = Convert.ToInt32(Value(row, "NumOfEntersToApp"));
            GlobalEntity.PrHowMuchDaysAppCanWork = Convert.ToInt32(Value(row, "HowMuchDaysAppCanWork"));
            GlobalEntity.PrApplicationStartDate = Convert.ToDateTime(Value(row, "ApplicationStartDate"));
            GlobalEntity.PrIsInTrial = Convert.ToBoolean(Value(row, "IsInTrial"));
            GlobalEntity.PrIsUpgrade = Convert.ToBoolean(Value(row, "IsUpgrade"));
            GlobalEntity.PrHomeCityId = Convert.ToString(Value(row, "HomeCityId"));
            GlobalEntity.PrHomeCountryCode = Convert.ToString(Value(row, "HomeCountryCode"));
            GlobalEntity.PrIsSyncAlready = Convert.ToBoolean(Value(row, "IsSyncAlready"));
            GlobalEntity.PrTemperatureScale = Convert.ToString(Value(row, "TemperatureScale"));
            GlobalEntity.PrWidthLeftPanelInPixels = Convert.ToInt32(Value(row, "WidthLeftPanelInPixels"));
            GlobalEntity.PrLastOpenedTrip = Convert.ToString(Value(row, "LastOpenedTrip"));
            GlobalEntity.PrLastOpenedExpense = Convert.ToString(Value(row, "LastOpenedExpense"));
            GlobalEntity.PrCreatorId = Convert.ToString(Value(row, "CreatorId"));
            GlobalEntity.PrCreatorName = Convert.ToString(Value(row, "CreatorName"));
            GlobalEntity.PrCreatorEmail = Convert.ToString(Value(row, "CreatorEmail"));
            GlobalEntity.PrIsTeskBarShow = Convert.ToBoolean(Value(row, "IsTaskBarShow"));
            GlobalEntity.PrIsShowBaloon = Convert.ToBoolean(Value(row, "IsShowBaloon"));
            GlobalEntity.PrOnlineUpdates = Convert.ToInt32(Value(row, "OnlineUpdates"));
            GlobalEntity.PrLeftPanelKind = Convert.ToInt32(Value(row, "LeftPanelKind"));
            GlobalEntity.PrIsMaximized = Convert.ToBoolean(Value(row, "IsMaximized"));
            GlobalEntity.PrFormWidthInPixels = Convert.ToInt32(Value(row, "FormWidthInPixels"));
            GlobalEntity.PrFormHeightInPixels = Convert.ToInt32(Value(row, "FormHeightInPixels"));
            GlobalEntity.PrCurrentListView = Convert.ToString(Value(row, "CurrentListView"));
            GlobalEntity.PrUseProxy = Convert.ToBoolean(Value(row, "UseProxy"));
            GlobalEntity.PrHost = Convert.ToString(Value(row, "Host"));
            GlobalEntity.PrPort = Convert.ToInt32(Value(row, "Port"));
            GlobalEntity.PrUseAutentication = Convert.ToBoolean(Value(row, "UseAutentication"));
            GlobalEntity.PrUserName = Convert.ToString(Value(row, "UserName"));
            GlobalEntity.PrPassword = Convert.ToString(Value(row, "Password"));
            GlobalEntity.PrDomain = Convert.ToString(Value(row, "Domain"));
        }

        /// <summary>
        /// A null column reads as null, which Convert turns into 0, false, "" or DateTime.MinValue.
        /// </summary>
        private static object Value(DataRow inRow, string inColumn)
        {
            return inRow[inColumn] is DBNull ? null : inRow[inColumn];
        }

        public char GetLastDegreeSystemUsed()
        {
            return GlobalEntity.PrTemperatureScale[0];
        }

        /// <summary>
        /// Writes the settings back to the single Global row; dates go in as text, as everywhere
        /// in the database.
        /// </summary>
        public string WriteConfigurationSettings()
        {
            _oDAL.ExecuteSQL("UPDATE [Global] SET NumOfEntersToApp = ?, HowMuchDaysAppCanWork = ?, ApplicationStartDate = ?, " +
                "IsInTrial = ?, IsUpgrade = ?, HomeCityId = ?, HomeCountryCode = ?, IsSyncAlready = ?, TemperatureScale = ?, " +
                "WidthLeftPanelInPixels = ?, LastOpenedTrip = ?, LastOpenedExpense = ?, CreatorId = ?, CreatorName = ?, " +
                "CreatorEmail = ?, IsTaskBarShow = ?, IsShowBaloon = ?, OnlineUpdates = ?, LeftPanelKind = ?, IsMaximized = ?, " +
                "FormWidthInPixels = ?, FormHeightInPixels = ?, CurrentListView = ?, UseProxy = ?, Host = ?, Port = ?, " +
                "UseAutentication = ?, UserName = ?, [Password] = ?, [Domain] = ?",
                Parameters(GlobalEntity.PrNumOfEntersToApp, GlobalEntity.PrHowMuchDaysAppCanWork,
                GlobalEntity.PrApplicationStartDate.ToString(), GlobalEntity.PrIsInTrial, GlobalEntity.PrIsUpgrade,
                GlobalEntity.PrHomeCityId, GlobalEntity.PrHomeCountryCode, GlobalEntity.PrIsSyncAlready,
                GlobalEntity.PrTemperatureScale, GlobalEntity.PrWidthLeftPanelInPixels, GlobalEntity.PrLastOpenedTrip,
                GlobalEntity.PrLastOpenedExpense, GlobalEntity.PrCreatorId, GlobalEntity.PrCreatorName,
                GlobalEntity.PrCreatorEmail, GlobalEntity.PrIsTeskBarShow, GlobalEntity.PrIsShowBaloon,
                GlobalEntity.PrOnlineUpdates, GlobalEntity.PrLeftPanelKind, GlobalEntity.PrIsMaximized,
                GlobalEntity.PrFormWidthInPixels, GlobalEntity.PrFormHeightInPixels, GlobalEntity.PrCurrentListView,
                GlobalEntity.PrUseProxy, GlobalEntity.PrHost, GlobalEntity.PrPort, GlobalEntity.PrUseAutentication,
                GlobalEntity.PrUserName, GlobalEntity.PrPassword, GlobalEntity.PrDomain));
            return "SUCCESS";
        }
        #endregion

        #region Weather
        public DataTable getWeatherTableFromDB()
        {
            return Select("SELECT * FROM Weather ORDER BY [Index]");
        }

        public DataTable GetWeatherLookupTable()
        {
            return Select("SELECT * FROM WeatherLookup");
        }

        /// <summary>
        /// The five slots with their city code and name and no forecast yet.
        /// </summary>
        public ArrayList InitializeEmptyWeatherArrayWithDBCities()
        {
            ArrayList weathers = new ArrayList();
            foreach (DataRow row in getWeatherTableFromDB().Rows)
            {
                Weather weather = new Weather();
                weather.PrCityCode = row["WeatherID"].ToString();
                weather.PrCityName = row["CityName"].ToString();
                weather.PrLocationOnForm = row["Index"].ToString();
                weathers.Add(weather);
            }
            return weathers;
        }

        /// <summary>
        /// Weather i is stored in slot i. A weather with no forecast keeps only its city.
        /// </summary>
        public string UpdateWeatherTableFromWeathersList(ArrayList inWeathers)
        {
            for (int slot = 0; slot < inWeathers.Count; slot++)
            {
                Weather weather = (Weather)inWeathers[slot];
                bool hasForecast = weather.PrHighTemp.Count > 0;
                ArrayList values = new ArrayList();
                values.Add(weather.PrCityCode);
                values.Add(weather.PrCityName);
                values.Add(hasForecast ? weather.PrStartDate.ToString() : null);
                foreach (ArrayList days in new ArrayList[] { weather.PrHighTemp, weather.PrLowTemp, weather.PrWeatherCode })
                {
                    for (int day = 0; day < 5; day++)
                    {
                        values.Add(day < days.Count ? days[day].ToString() : null);
                    }
                }
                values.Add(slot);
                _oDAL.ExecuteSQL("UPDATE Weather SET WeatherID = ?, CityName = ?, StartDate = ?, " +
                    "HighTemperatureDay1 = ?, HighTemperatureDay2 = ?, HighTemperatureDay3 = ?, HighTemperatureDay4 = ?, HighTemperatureDay5 = ?, " +
                    "LowTemperatureDay1 = ?, LowTemperatureDay2 = ?, LowTemperatureDay3 = ?, LowTemperatureDay4 = ?, LowTemperatureDay5 = ?, " +
                    "WeatherCodeDay1 = ?, WeatherCodeDay2 = ?, WeatherCodeDay3 = ?, WeatherCodeDay4 = ?, WeatherCodeDay5 = ? " +
                    "WHERE [Index] = ?", Parameters(values.ToArray()));
            }
            return "SUCCESS";
        }

        /// <summary>
        /// Drops the stored forecasts before a new server reply and stamps the time of the call.
        /// </summary>
        public string ClearWeatherTable(DateTime inTimeOfSAMcall)
        {
            _oDAL.ExecuteSQL("UPDATE Weather SET StartDate = Null, " +
                "HighTemperatureDay1 = Null, HighTemperatureDay2 = Null, HighTemperatureDay3 = Null, HighTemperatureDay4 = Null, HighTemperatureDay5 = Null, " +
                "LowTemperatureDay1 = Null, LowTemperatureDay2 = Null, LowTemperatureDay3 = Null, LowTemperatureDay4 = Null, LowTemperatureDay5 = Null, " +
                "WeatherCodeDay1 = Null, WeatherCodeDay2 = Null, WeatherCodeDay3 = Null, WeatherCodeDay4 = Null, WeatherCodeDay5 = Null, " +
                "LastSamServerQueryDate = ?", Parameters(inTimeOfSAMcall.ToString()));
            return "SUCCESS";
        }
        #endregion

        #region World clocks
        public string UpdateClockDataInDataBase(ClockData inCD)
        {
            _oDAL.ExecuteSQL("UPDATE WorldClocks SET CityId = ? WHERE ClockIndex = ?",
                Parameters(inCD.PrCityId, Convert.ToInt32(inCD.PrClockIndex)));
            return "SUCCESS";
        }

        /// <summary>
        /// Fills the list with the stored clocks in slot order, each with its city's name, its
        /// offset from UTC (DST included) and its time at inDT, a UTC time.
        /// </summary>
        public string GetDataBaseClocksData(ArrayList tempClocksDataArrayList, DateTime inDT)
        {
            tempClocksDataArrayList.Clear();
            DataTable clocks = Select("SELECT WorldClocks.ClockIndex, Cities.* FROM WorldClocks " +
                "INNER JOIN Cities ON WorldClocks.CityId = Cities.CityId ORDER BY WorldClocks.ClockIndex");
            foreach (DataRow row in clocks.Rows)
            {
                ClockData clock = new ClockData(row["CityId"].ToString(), row["ClockIndex"].ToString());
                int bias = Convert.ToInt32(row["GMT_aka_UTC"]) + GetDSTbias(row, inDT);
                clock.PrCityName = row["CityName"].ToString();
                clock.PrTargetCityUTC_n_DST_bias = bias.ToString();
                clock.PrTargetCityDateTime = inDT.AddMinutes(bias);
                tempClocksDataArrayList.Add(clock);
            }
            return "SUCCESS";
        }
        #endregion

        #region Cities
        /// <summary>
        /// The Cities row with this weather code; a code not stored is an error.
        /// </summary>
        private DataRow GetCityRowByCityCode(string inCityCode)
        {
            DataTable cities = Select("SELECT * FROM Cities WHERE WeatherCode = ?", inCityCode);
            if (cities.Rows.Count == 0)
            {
                throw new DataLogicException(eDataLogicExceptionErrorMessages.Weather_City_Code_Not_Found);
            }
            return cities.Rows[0];
        }

        /// <summary>
        /// Offset from UTC in minutes, without DST.
        /// </summary>
        public int GetCityUTCbiasByCityCode(string inCityCode)
        {
            return Convert.ToInt32(GetCityRowByCityCode(inCityCode)["GMT_aka_UTC"]);
        }

        /// <summary>
        /// 60 when DST is in force in the city at the given UTC time, else 0.
        /// </summary>
        public int GetCityDSTbiasByCityCode(string inCityCode, DateTime inUTC)
        {
            return GetDSTbias(GetCityRowByCityCode(inCityCode), inUTC);
        }

        /// <summary>
        /// DST runs from 02:00 local standard time on the start day to 02:00 on the end day. A
        /// day is given by week (1 to 4, 5 for the last), day of week (0 is Sunday) and month;
        /// when the end month comes before the start month (southern hemisphere) DST spans the
        /// new year.
        /// </summary>
        private static int GetDSTbias(DataRow inCity, DateTime inUTC)
        {
            if (!Convert.ToBoolean(inCity[EDSTParameters.IsDST.ToString()]))
            {
                return 0;
            }
            DateTime local = inUTC.AddMinutes(Convert.ToInt32(inCity["GMT_aka_UTC"]));
            DateTime start = GetRuleDay(local.Year, inCity[EDSTParameters.StartWeekNumber.ToString()],
                inCity[EDSTParameters.StartDayOfWeekNumber.ToString()], inCity[EDSTParameters.StartMonthNumber.ToString()]);
            DateTime end = GetRuleDay(local.Year, inCity[EDSTParameters.EndWeekNumber.ToString()],
                inCity[EDSTParameters.EndDayNumber.ToString()], inCity[EDSTParameters.EndMonthNumber.ToString()]);
            bool inDST = start < end ? (local >= start && local < end) : (local >= start || local < end);
            return inDST ? 60 : 0;
        }

        private static DateTime GetRuleDay(int inYear, object inWeek, object inDayOfWeek, object inMonth)
        {
            int week = Convert.ToInt32(inWeek);
            int month = Convert.ToInt32(inMonth);
            DayOfWeek dayOfWeek = (DayOfWeek)Convert.ToInt32(inDayOfWeek);
            DateTime day = new DateTime(inYear, month, 1, 2, 0, 0);
            while (day.DayOfWeek != dayOfWeek)
            {
                day = day.AddDays(1);
            }
            day = day.AddDays(7 * (week - 1));
            while (day.Month != month)
            {
                day = day.AddDays(-7);
            }
            return day;
        }

        public string GetCityWeatherCodeByCityId(string inCityId)
        {
            return SelectText("SELECT WeatherCode FROM Cities WHERE CityId = ?", inCityId);
        }

        public string GetCityNameByCityCode(string inCityCode)
        {
            return GetCityRowByCityCode(inCityCode)["CityName"].ToString();
        }

        /// <summary>
        /// "SUCCESS" when a city has this weather code, "ERROR" when none has.
        /// </summary>
        public string DoesCityExistByCityCode(string inCityCode)
        {
            return SelectText("SELECT CityId FROM Cities WHERE WeatherCode = ?", inCityCode) == "" ? "ERROR" : "SUCCESS";
        }

        public string GetCountryCodeByCityCode(string inCityCode)
        {
            return SelectText("SELECT CountryCode FROM Cities WHERE WeatherCode = ?", inCityCode);
        }

        public string GetCountryCodeByCityId(string inCityId)
        {
            return SelectText("SELECT CountryCode FROM Cities WHERE CityId = ?", inCityId);
        }

        /// <summary>
        /// The weather server's code for an ISO country code, or "Err".
        /// </summary>
        public string GetCountryWeatherCodeByCountryISO(string inCountryISO)
        {
            string code = SelectText("SELECT WeatherCountryCode FROM ISOWeatherCodes WHERE CountryCode = ?", inCountryISO);
            return code == "" ? "Err" : code;
        }

        public DataSet GetCountriesAndCtryCodes()
        {
            return _oDAL.ExecSQLReturnDS("SELECT CountryCode, CountryName FROM Countries ORDER BY CountryName");
        }

        /// <summary>
        /// Columns in eCityCodeSynchWeatherCode order: CityName, WeatherCode, CountryCode, CityId.
        /// </summary>
        public DataSet GetCityInfoArrayForCountryCode(string inCountryCode)
        {
            return _oDAL.ExecSQLReturnDS("SELECT CityName, WeatherCode, CountryCode, CityId FROM Cities " +
                "WHERE CountryCode = ? ORDER BY CityName", Parameters(inCountryCode));
        }

        /// <summary>
        /// Stores a city the weather server knows. Its country comes from the server's country
        /// code (the first two letters of the city code) and its id is made as for any new city.
        /// </summary>
        public string InsertNewCity(string inCityCode, string inCityName)
        {
            string countryCode = SelectText("SELECT CountryCode FROM ISOWeatherCodes WHERE WeatherCountryCode = ?", inCityCode.Substring(0, 2));
            string cityId = countryCode.ToUpper() + "XX" + GlobalFunctions.CalculateDatabaseKey(inCityName);
            _oDAL.ExecuteSQL("INSERT INTO Cities (WeatherCode, CityName, ActivityCode, CityId, CountryCode, State) " +
                "VALUES (?, ?, True, ?, ?, 'XX')", Parameters(inCityCode, inCityName, cityId, countryCode));
            return "SUCCESS";
        }

        /// <summary>
        /// Asks the weather server for the city of a US zip code (a reply "&lt;code&gt;&lt;name&gt;")
        /// and stores it.
        /// </summary>
        public string InsertNewCity(string inUSZipCode)
        {
            BaseRequest request = new BaseRequest();
            request.PrRequestString = request.PrUSZipCodeSever + inUSZipCode;
            string[] parts = request.SendQueryRequest().Split("<>".ToCharArray());
            return InsertNewCity(parts[(int)eZipCodeIndex.CityCode], parts[(int)eZipCodeIndex.CityName]);
        }

        /// <summary>
        /// Gives the weather code to a city that was added by name, with no code yet.
        /// </summary>
        public string UpdateCityInsertedInItinerary(string inCityCode, string inCityName)
        {
            _oDAL.ExecuteSQL("UPDATE Cities SET WeatherCode = ? WHERE CityName = ? AND WeatherCode Is Null",
                Parameters(inCityCode, inCityName));
            return "SUCCESS";
        }

        public void InsertNewCityNoWeather(string inCountryCode, string inCityId, string inCityName)
        {
            _oDAL.ExecuteSQL("INSERT INTO Cities (CityId, CityName, CountryCode, ActivityCode, State) VALUES (?, ?, ?, True, 'XX')",
                Parameters(inCityId, inCityName, inCountryCode));
        }
        #endregion

        #region Lists
        public DataSet GetDialCodesUSA()
        {
            return _oDAL.ExecSQLReturnDS("SELECT * FROM DialCodesUSA ORDER BY [Area Code]");
        }

        public DataSet GetDialCodesINT()
        {
            return _oDAL.ExecSQLReturnDS("SELECT * FROM DialCodesINT ORDER BY Country");
        }

        public DataSet getAirlinesListFromDB()
        {
            return _oDAL.ExecSQLReturnDS("SELECT AirlineName AS Airline, AirlineCode AS Code, Website FROM Airlines ORDER BY AirlineName");
        }

        /// <summary>
        /// Code first: the lists grid builds the Info link (the weather at the airport) from it.
        /// </summary>
        public DataSet getAirportListFromDB()
        {
            return _oDAL.ExecSQLReturnDS("SELECT Airports.AirportCode AS Code, Airports.AirportName AS Airport, " +
                "Cities.CityName AS City, Countries.CountryName AS Country, 'Weather' AS Info " +
                "FROM (Airports LEFT JOIN Cities ON Airports.CityId = Cities.CityId) " +
                "LEFT JOIN Countries ON Airports.CountryCode = Countries.CountryCode ORDER BY Airports.AirportCode");
        }

        public DataSet getHotelsListFromDB()
        {
            return _oDAL.ExecSQLReturnDS("SELECT HotelName AS Hotel, Website FROM Hotels ORDER BY HotelName");
        }

        public DataSet getCarRentalsFromDB()
        {
            return _oDAL.ExecSQLReturnDS("SELECT CarRentName AS [Car Rental], Website FROM CarRents ORDER BY CarRentName");
        }
        #endregion
	}
}
