/*
 * Business logic behind the frmMain form. It hands database work to ManagerDL, builds and sends
 * weather, location and activation requests through the request classes, and reads server replies
 * through the response classes. It works out a city's local time from a stored UTC offset plus a
 * daylight-saving offset, both in minutes, and converts forecast temperatures between Fahrenheit
 * and Celsius. An update check compares versions in an XML document fetched over HTTP with
 * versions in the current user's registry, and prompts the user once per product. Itinerary
 * helpers find trip items by id or by next start time, and re-chain dates and locations after an
 * edit.
 */
namespace Fenrofen.BussinessLogic
{
	using System;
	using System.Data;
	using System.Threading;
	using System.Text;
	using System.Resources;
	using System.Collections;
	using System.Globalization;
	using System.Windows.Forms;
	using Fenrofen.DataAccessLayer;
	using Fenrofen.BussinessEntity;
	using Protocol.BussinessEntity;
	using General;
	using System.IO;
	using Fenrofen.General;
	using PellaNex.General;
	using System.Diagnostics;
	using System.Configuration.Assemblies;
	using System.Security.Policy;
	using System.Windows.Forms.Layout;
	using PellaNex;
	using Microsoft.Win32;
	using System.Net;
	using System.Net.Sockets;
	using System.Xml;
	using System.Security.Cryptography.X509Certificates;
	using System.Xml.Serialization;
	using System.Management;

	/// <summary>
	/// Holds no state besides url. Each call creates its own ManagerDL, or its own request and
	/// response objects, instead of keeping them between calls.
	/// </summary>
	public class ManagerBL
	{
		#region members
		/// <summary>
		/// Holds the learn-more address for OpenUrl. RunAutoVersionUpdateForProduct sets it just
		/// before starting the thread that reads it, because a ThreadStart delegate takes no
		/// argument.
		/// </summary>
		private string url;
		#endregion

		#region Constructors
		public ManagerBL()
		{

		}
		#endregion


		/// <summary>
		/// Returns the raw server reply without parsing it. The request string is BaseRequest's
		/// server prefix with the zip code appended directly, with no separator.
		/// </summary>
		public string GetCityCodeFromSamByZip( string inZipCode )
		{
			StringBuilder sb = new StringBuilder();
			BaseRequest bRequest = new BaseRequest();
			sb.AppendFormat(bRequest.PrUSZipCodeSever + inZipCode);
			bRequest.PrRequestString = sb.ToString();

			return bRequest.SendQueryRequest();
		}

		/// <summary>
		/// Returns a two-element array whose slots start as "ERROR". Both stay that way when the
		/// data layer reports "Err" for the country. Element 0 becomes the no-connection text when
		/// the server is unreachable. Otherwise both elements come from ParseFreeTextLocationName.
		/// </summary>
		public string[] GetCityCodeAndNameByfreeText( string inCountryISOcode, string inFreeText )
		{
			string[] toReturn = new string[2];
			toReturn[0] = "ERROR";
			toReturn[1] = "ERROR";

			try
			{
				ManagerDL manager = new ManagerDL();
				string COuntryCode = manager.GetCountryWeatherCodeByCountryISO( inCountryISOcode );

				ResourceManager res_man = GlobalFunctions.GetResourceFile();
				if( COuntryCode != "Err")
				{
					BaseRequest bRequest = new BaseRequest();
					StringBuilder sb = new StringBuilder();
					sb.AppendFormat( bRequest.PrLocationNameServer);
					// The country weather code and the free text each go in angle brackets after
					// the server prefix, so code C1 and text Paris give "<C1><Paris>".
					sb.AppendFormat("<"+COuntryCode+"><"+inFreeText+">");

					string toSend = sb.ToString();
					bRequest.PrRequestString = toSend;
					string response =  bRequest.SendQueryRequest();
				
					// The transport returns the localized no-connection text instead of throwing.
					// Comparing the reply with that same resource string is how an unreachable
					// server is detected, and element 1 keeps "ERROR" in that case.
					if( response != res_man.GetString( "strNoConnectionBaseRequestMessage" ) )
					{
						BaseResponse bResp = new  BaseResponse();
						toReturn = bResp.ParseFreeTextLocationName( response );
					}
					else
					{
						toReturn[0] = response;
						return toReturn;
					}
				}
			}
			catch(Exception ex)
			{
				// Here and in the methods below, the caught message is only kept in a local.
				// throw; rethrows the original exception with its stack, so callers see the same
				// failure they would see without the try block.
				string s = ex.Message;
				throw;
			}

			return toReturn;
		}


		public string UpdateClockDataInDataBase( ClockData inCD )
		{
			ManagerDL m = new ManagerDL();
			return m.UpdateClockDataInDataBase( inCD );
		}
		/// <summary>
		/// Adds the city's standard UTC offset to the daylight-saving offset in effect right now
		/// and returns the sum as text. CalculateTimeForCityCode treats the same two values as
		/// minutes, so 120 plus 60 returns "180".
		/// </summary>
		public string GetTotalClockBiasbyCityWeatherCode( string inCityWeatherCode )
		{
			string toReturn = "0";
			try
			{
				ManagerDL m = new ManagerDL();
				int UTCbias = m.GetCityUTCbiasByCityCode( inCityWeatherCode );
				UTCbias += m.GetCityDSTbiasByCityCode(inCityWeatherCode, System.DateTime.UtcNow);
				toReturn = UTCbias.ToString();
			}
			catch( Exception ex )
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		/// <summary>
		/// Passes the caller's list and date straight to ManagerDL, which decides how the list is
		/// filled. Any failure is rethrown unchanged.
		/// </summary>
		public string GetDataBaseClocksData( ArrayList tempClocksDataArrayList, DateTime inDT )
		{
			try
			{
				ManagerDL m = new ManagerDL();
				return	m.GetDataBaseClocksData(	tempClocksDataArrayList,	inDT );
			}
			catch
			{
				throw;
			}
		}

		#region Phone dial codes
		/// <summary>
		/// The dial-code and list methods below return ManagerDL's DataSets unchanged. Their catch
		/// blocks only rethrow.
		/// </summary>
		public DataSet GetDialCodesUSA()
		{
			try
			{
				ManagerDL m = new ManagerDL();
				return m.GetDialCodesUSA();
			}
			catch
			{
				throw;
			}
		}
		public DataSet GetDialCodesINT()
		{
			try
			{
				ManagerDL m = new ManagerDL();
				return m.GetDialCodesINT();
			}
			catch
			{
				throw;
			}
		}
		#endregion

		#region Data bases items lists
		public DataSet getCarRentalsFromDB()
		{
			try
			{
				ManagerDL m = new ManagerDL();
				return m.getCarRentalsFromDB();
			}
			catch
			{
				throw;
			}
		}
		public DataSet getHotelsListFromDB()
		{
			try
			{
				ManagerDL m = new ManagerDL();
				return m.getHotelsListFromDB();
			}
			catch
			{
				throw;
			}
		}
		public DataSet getAirportListFromDB()
		{
			try
			{
				ManagerDL dm = new ManagerDL();
				DataSet toReturn = dm.getAirportListFromDB();
				return toReturn;
			}
			catch
			{
				throw;
			}
		}
		public DataSet getAirlinesListFromDB()
		{
			try
			{
				ManagerDL m = new ManagerDL();
				return m.getAirlinesListFromDB();
			}
			catch
			{
				throw;
			}
		}

		#endregion

		#region G_W

		#region G_W_Responses

		/// <summary>
		/// Joins every message except the last, each followed by ";\n", so ["a","b","c"] gives
		/// "a;\nb;\n". A single message returns an empty string, and an empty array leaves the
		/// default "ERROR".
		/// </summary>
		public string GetSamTextualMessages( string _inSAMserverResponse )
		{
			string toReturn = "ERROR";
			try
			{
				BaseResponse bResp = new  BaseResponse( _inSAMserverResponse );
				string[ ] myMessagesArray = bResp.GetSAMtextualMessages();

				for (int i=0; i<myMessagesArray.Length; i++)
				{
					if( i < myMessagesArray.Length - 1)
					{
						string temp  = myMessagesArray[i]; 
						// On the first pass the "ERROR" placeholder is dropped rather than kept as
						// a prefix.
						toReturn = (i == 0 ? "" : toReturn) + temp+";\n";
					}
					if (myMessagesArray.Length == 1)
					{
						return "";
					}
				}
			}
			catch(Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		/// <summary>
		/// Returns the numeric error code that GlobalWeatherResponse reads from the raw reply, as
		/// text.
		/// </summary>
		public string CheckSAMglobalWeatherAnswerErrCode( string inSAMserverResponse )
		{
			string toReturn = "ERROR";
			try
			{
				GlobalWeatherResponse gResp = new GlobalWeatherResponse(  );
				gResp.PrServerResponseString =  inSAMserverResponse;

				int myErr =  gResp.GetSamErrorMessage();
				toReturn = myErr.ToString();
			}
			catch(Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}


		/// <summary>
		/// These three checks each use a new GlobalWeatherResponse on the raw reply.
		/// GetWeatherInfoFromSAM calls IsSamReturnOK first and only tests for a subscription error
		/// when that fails.
		/// </summary>
		public bool IsSamReturnOK( string inResponse )
		{
			GlobalWeatherResponse gResp = new GlobalWeatherResponse(  );
			return gResp.IsSamReturnOK( inResponse );
		}

		public bool IsSamReturnSubscriptionError( string inResponse )
		{
			GlobalWeatherResponse gResp = new GlobalWeatherResponse(  );
			return gResp.IsSamReturnSubscriptionError(  inResponse  );
		}

		public string GetSamMessage( string inResponse )
		{
			GlobalWeatherResponse gResp = new GlobalWeatherResponse(  );
			return gResp.GetSamMessage( inResponse );
		}

		public string GetCityWeatherCodeByCityId( string inCityId )
		{
			ManagerDL dl = new ManagerDL();
			return dl.GetCityWeatherCodeByCityId( inCityId );
		}
		#endregion

		#region GlobalWeatherFunc
		public void GetLastOperationData()
		{
			try
			{
				ManagerDL m = new ManagerDL();
				m.GetLastOperationData();
			}
			catch
			{
				throw;
			}
		}

		public char GetLastDegreeSystemUsed()
		{
			ManagerDL dl = new ManagerDL();
			return dl.GetLastDegreeSystemUsed();
		}

		public string WriteConfigurationSettings()
		{
			ManagerDL dl = new ManagerDL();
			return dl.WriteConfigurationSettings();
		}

		/// <summary>
		/// Converts both the high and the low lists of every weather in place and returns
		/// "SUCCESS". A failed conversion rethrows after earlier weathers were already changed, so
		/// the list can be left partly converted.
		/// </summary>
		public string SwitchDegrees( ArrayList inWeathers, char incDeg )
		{
			string toReturn = "ERROR";
			try
			{
				foreach( Weather tempW in inWeathers )
				{
					int nCount = 0;
					// The high-temperature count bounds both lists, so each low list needs at
					// least as many entries as the high list.
					int dayCount = tempW.PrHighTemp.Count;
                    for (nCount = 0; nCount < dayCount; nCount++)//since this is for returned weathers we should always have 5 responses
					{
							string temp = TransformDeg(tempW.PrHighTemp[nCount].ToString(), incDeg);
							tempW.PrHighTemp[nCount] = temp;
							temp = TransformDeg(tempW.PrLowTemp[nCount].ToString(), incDeg );
							tempW.PrLowTemp[nCount] = temp; 
					}
				}
				toReturn = "SUCCESS";
			}
			catch(Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}
		/// <summary>
		/// The target letter picks the formula. 'c' reads the input as Fahrenheit and returns
		/// Celsius; 'f' reads Celsius and returns Fahrenheit. Only these lowercase letters match,
		/// and any other character throws DataLogicException. Results are rounded to whole degrees
		/// by Convert.ToInt32, which rounds halves to the even number.
		/// </summary>
		public string TransformDeg( string inDeg, char inDegSystem )
		{
			string toReturn = "ERROR";
			try
			{
				// "*" passes through unchanged in both directions, so it is never parsed as a
				// number.
				if( inDeg == "*" )
					return "*";
				switch( inDegSystem )
				{
					case 'c':
					{
						double inDegInt = Convert.ToDouble( inDeg );
						double returnDeg = ( ( inDegInt - 32 ) * 5 ) / 9;
						toReturn = Convert.ToInt32(  returnDeg   ).ToString();
						break;
					}
					case 'f':
					{
						double inDegInt = Convert.ToDouble( inDeg );
						// Example: "20" gives 20 * 1.8 + 32 = 68, returned as "68".
						double returnDeg = inDegInt * 1.8 + 32;
						toReturn = Convert.ToInt32( returnDeg ).ToString();
						break;
					}
					default:
					{
							throw new DataLogicException( eDataLogicExceptionErrorMessages.DEGREES_MUST_CONVERT_TO_C_OR_F_ONLY );
					}
				}
			}
			catch( DataLogicException ex )
			{
				string ss = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		/// <summary>
		/// Returns whatever status text ManagerDL.InsertNewCity reports. The overload taking only a
		/// zip code below behaves the same way.
		/// </summary>
		public string InsertNewCity( string inCityCode, string inCityName )
		{
			string toReturn = "ERROR";
			ManagerDL m = new ManagerDL();

			try
			{
				toReturn = m.InsertNewCity(  inCityCode,  inCityName );
			}
			catch( DataLogicException ex )
			{
				string myError = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		public string UpdateCityInsertedInItinerary( string inCityCode, string inCityName )
		{
			string toReturn = "ERROR";
			ManagerDL m = new ManagerDL();

			try
			{
				toReturn = m.UpdateCityInsertedInItinerary(  inCityCode,  inCityName );
			}
			catch( DataLogicException ex )
			{
				string myError = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		public string InsertNewCity( string inUSZipCode )
		{
			string toReturn = "ERROR";
			ManagerDL m = new ManagerDL();

			try
			{
				toReturn = m.InsertNewCity(  inUSZipCode );
			}
			catch( DataLogicException ex )
			{
				string myError = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		/// <summary>
		/// The key is the uppercased country code, then a literal "XX", then the key
		/// CalculateDatabaseKey derives from the city name, so "us" gives a key starting "USXX".
		/// The key is returned only after the insert succeeds; a failing insert rethrows.
		/// </summary>
		public string InsertNewCityNoWeather( string inCountryCode, string inCityName )
		{
			string dbKey = inCountryCode.ToUpper() + "XX"; 
            
			dbKey += 	GlobalFunctions.CalculateDatabaseKey( inCityName );
			ManagerDL m = new ManagerDL();

			try
			{
				m.InsertNewCityNoWeather(  inCountryCode, dbKey, inCityName );
			}
			catch
			{
				throw;
			}

			return dbKey;
		}


		/// <summary>
		/// Passes the time of the server call to ManagerDL, which decides which weather rows to
		/// clear, and returns its status text.
		/// </summary>
		public string ClearWeatherTable( DateTime inTimeOfSAMcall )
		{
			ManagerDL dl = new ManagerDL();

			return dl.ClearWeatherTable( inTimeOfSAMcall );
		}

		/// <summary>
		/// The request text comes entirely from BuildOnlineActivationString. Any failure there is
		/// rethrown.
		/// </summary>
		public string BuildOnlineActivationRequest( string user, string pwd, string activationCode, string deviceID, bool inFromExtendForm )
		{
			string toReturn = "ERROR";
			try
			{
				OnlineActivationRequest oaReq = new OnlineActivationRequest();
				toReturn = BuildOnlineActivationString( user, pwd, activationCode, deviceID, inFromExtendForm );	
			}
			catch(DataLogicException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(DataExchangeException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}
			return toReturn;

		}
		/// <summary>
		/// Accepts one to five weathers, otherwise throws CITY_CODES_NOT_IN_LIMITS. Their city
		/// codes go, in list order, to BuildGlobalWeatherString, which checks the same limit again.
		/// </summary>
		public string BuildGlobalWeatherRequest(  ArrayList inWeathers )
		{
			string toReturn = "ERROR";
			try
			{
				GlobalWeatherRequest gw = new GlobalWeatherRequest();
				if( inWeathers.Count < 1 || inWeathers.Count > 5  )
				{
					throw new DataLogicException( eDataLogicExceptionErrorMessages.CITY_CODES_NOT_IN_LIMITS );
				}
				ArrayList cityCodes = new ArrayList();
				foreach( Weather _w in inWeathers )
				{
					string _cityC = _w.PrCityCode;
					cityCodes.Add( _cityC );
				}

				toReturn = BuildGlobalWeatherString( cityCodes );
			}
			catch(DataLogicException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(DataExchangeException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}
			return toReturn;
		}
		#endregion

		#region Activation and G_W

		/// <summary>
		/// Fills the activation content section with opcode "3", product id "0", the agent string,
		/// the device id and the caller's credentials. A call from the extend form appends
		/// "&amp;oaextend=1" to the returned text.
		/// </summary>
		public string BuildOnlineActivationString( string user, string pwd, string activationCode, string deviceID, bool inFromExtendForm )
		{
			string toReturn = "";
			try
			{
				RegistryKey remoteKey; 
				remoteKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
				RegistryKey MaterKey =  remoteKey.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString);

				OnlineActivationRequest oaReq = new OnlineActivationRequest();
				string protocolVers = oaReq.PrDataExchangeProtocolVersion; 
				string protocolOP = "3";
				string devID = deviceID;
				string actCode = activationCode;
				string pid = "0";
				string agent = GlobalFunctions.gAgent;
				StringBuilder signStr= new StringBuilder();
				toReturn = oaReq.Content_Section(  protocolVers,  protocolOP,  devID,  actCode,  pid,  agent,  user,  pwd);

				if( inFromExtendForm )
				{
					toReturn +=  "&oaextend=1";
				}
			}
			catch(DataLogicException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(DataExchangeException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		/// <summary>
		/// Builds a subscription request from whatever ManagerSubscriptionBL and GlobalEntity hold
		/// at call time: user name, password, activation code and device id. Query type "1" is
		/// fixed, and the returned text is the request's PrRequestString after
		/// SubscriptionRequest_Section fills it.
		/// </summary>
		public string BuildGlobalWeatherString(  ArrayList CityCodes )
		{
			string toReturn = "";
			try
			{
				RegistryKey remoteKey; 
				remoteKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
				RegistryKey MaterKey =  remoteKey.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString);

				if( CityCodes.Count < 1 || CityCodes.Count > 5  )
				{
					throw new DataLogicException( eDataLogicExceptionErrorMessages.CITY_CODES_NOT_IN_LIMITS );
				}

				GlobalWeatherRequest gwReq = new GlobalWeatherRequest();
				string protocolVers = gwReq.PrDataExchangeProtocolVersion; 
				string protocolOP = gwReq.PrDataExchangeProtocolOPCODE;

				string reqUser =  ManagerSubscriptionBL.GetUsername();
				string reqPWD = ManagerSubscriptionBL.GetPassword();
				string devID = GlobalEntity.PrDeviceID;
				string actCode = ManagerSubscriptionBL.GetActivationCode();
				string pid = "0";
				string agent = GlobalFunctions.gAgent;
				string queryType = "1";
				string GWservice = GlobalWeatherRequest.PrGWService;
				StringBuilder sb = new StringBuilder();
				// The list starts with "request=" and each code is followed by "|". Cutting the
				// last character removes the trailing bar, so codes A and B become "request=A|B".
				sb.AppendFormat( "request=" );

				foreach( string _codes in CityCodes )
				{
					sb.AppendFormat( _codes );
					sb.AppendFormat( "|" );
				}
				string cityCodeS = sb.ToString(  0 , sb.Length-1 );

				gwReq.SubscriptionRequest_Section(  protocolVers, protocolOP,  devID,  actCode,  pid,  agent,  queryType,  GWservice,  cityCodeS,  reqUser,  reqPWD);
				toReturn = gwReq.PrRequestString;
			}
			catch(DataLogicException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(DataExchangeException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		/// <summary>
		/// Sends a prepared activation string and returns the raw reply. SendGlobalWeatherString
		/// below does the same through GlobalWeatherRequest.
		/// </summary>
		public string SendOnlineActivationString( string inString )
		{
		string toReturn = "ERROR";
			try
			{
				OnlineActivationRequest oaReq = new OnlineActivationRequest();
				oaReq.PrRequestString = inString;
				toReturn = oaReq.SendQueryRequest();	
			}
			catch(DataLogicException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(DataExchangeException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		public string SendGlobalWeatherString( string inString )
		{
			string toReturn = "ERROR";
			try
			{
				GlobalWeatherRequest gw = new GlobalWeatherRequest();
				gw.PrRequestString = inString;
				toReturn = gw.SendQueryRequest();
			}
			catch(DataLogicException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(DataExchangeException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		#endregion

		#endregion


		#region convert G_W response to Weathers
		/// <summary>
		/// Returns the first weather whose city code equals inCityCode exactly, with case
		/// mattering. An empty list throws Weathers_Array_List_empty. No match returns a fresh
		/// Weather whose city code is "ERROR", which callers can test for.
		/// </summary>
		public Weather GetWeatherByCityCode( ArrayList inWeathers, string inCityCode )
		{
			Weather toReturn = new Weather();
			toReturn.PrCityCode = "ERROR";

			try
			{
                int weatherCount = inWeathers.Count; 
                if (weatherCount == 0)
				{
					throw new DataLogicException( eDataLogicExceptionErrorMessages.Weathers_Array_List_empty );
				}

                for (int nCount = 0; nCount < weatherCount; nCount++)
				{
					Weather _temp = (Weather)inWeathers[nCount];

					string cityC = _temp.PrCityCode;
					if( inCityCode == cityC )
					{
						return _temp; 
					}
				}
			}
			catch( DataLogicException ex )
			{
				string ss = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		/// <summary>
		/// Appends five placeholder days ("SAT", "HI", "LO" and code "3800") to the given weather,
		/// then sets its city code and form position "0". It appends rather than replaces, so a
		/// weather that already has days ends up with more than five entries. A null code or
		/// weather throws before anything changes.
		/// </summary>
		public string BuildWeatherEntityFromWeatherAndWeatherCode( string inWeatherCode, Weather inHomeCityWeather )
		{
			string toReturn = "ERROR";
			try
			{
				if( inWeatherCode == null)
					throw new Exception( "weather code can't be null" );
				if( inHomeCityWeather == null )
					throw new Exception( "Home City Weather can't be null" );

				string erro = "ERROR";
				for( int i = 0; i < 5; i++ )
				{
					erro = "SAT"; //change it to SAT not to show * * on this date 1 JAN 1970 * * HI=* LO=Celc ,which tkae space 
					inHomeCityWeather.Pr3charsDay.Add( erro );
					erro = "HI";
					inHomeCityWeather.PrHighTemp.Add( erro );
					erro = "LO";
					inHomeCityWeather.PrLowTemp.Add( erro );
					erro = "3800";
					inHomeCityWeather.PrWeatherCode.Add( erro );
					inHomeCityWeather.PrCityCode = inWeatherCode;
				}
				inHomeCityWeather.PrLocationOnForm = "0";
				toReturn = "SUCCESS";
			}
			catch
			{
				throw;
			}
			return toReturn;
		}

		#endregion

		#region GlobalFunc
		/// <summary>
		/// The result is inUTC plus the city's UTC offset plus the daylight-saving offset looked up
		/// for inUTC, both in minutes. For example, 10:00 UTC with offsets 120 and 60 gives 13:00.
		/// A null city code throws City_Code_Never_NULL.
		/// </summary>
		public DateTime CalculateTimeForCityCode( DateTime inUTC, string inCityCode )
		{
			DateTime toReturn = new DateTime();
			try
			{
				if( inCityCode == null)
					throw new DataLogicException( eDataLogicExceptionErrorMessages.City_Code_Never_NULL );

				ManagerDL m = new ManagerDL();
				int UTCbias = m.GetCityUTCbiasByCityCode( inCityCode );

				TimeSpan myMin = new TimeSpan(0, UTCbias , 0);
				// This intermediate value is overwritten below once the daylight-saving offset has
				// been added.
				toReturn = inUTC + myMin;

				UTCbias += m.GetCityDSTbiasByCityCode(inCityCode, inUTC);
		
				myMin = new TimeSpan(0, UTCbias, 0);
				toReturn = inUTC + myMin;
			}
			catch(DataLogicException ex)
			{
				string message = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		public int GetCityDSTbiasByCityCode(string _inCityCode, DateTime _inUTC)
		{
			ManagerDL m = new ManagerDL();
			return m.GetCityDSTbiasByCityCode(_inCityCode, _inUTC);
		}

		/// <summary>
		/// _inDSTFlagAndValue works as both flag and value. -1 means look up the daylight-saving
		/// offset for inUTC in the database. Any other number is used directly as that offset in
		/// minutes, so 0 ignores daylight saving and 60 adds an hour on top of the UTC offset.
		/// </summary>
		public DateTime CalculateTimeForCityCode( DateTime inUTC, string inCityCode,
			int _inDSTFlagAndValue
			)
		{
			DateTime toReturn = new DateTime();
			try
			{
				int UTCbias = 0;
				if (_inDSTFlagAndValue == -1)
				{
					ManagerDL m = new ManagerDL();
					UTCbias = m.GetCityUTCbiasByCityCode( inCityCode );
					TimeSpan myMin = new TimeSpan(0, UTCbias , 0);
					toReturn = inUTC + myMin;
					_inDSTFlagAndValue = m.GetCityDSTbiasByCityCode(inCityCode, inUTC);
				}
				else
				{
					ManagerDL m = new ManagerDL();
					UTCbias = m.GetCityUTCbiasByCityCode( inCityCode );
					TimeSpan myMin = new TimeSpan(0, UTCbias , 0);
					toReturn = inUTC + myMin;
				}

				// Both branches reach this point with the standard offset in UTCbias. Only the
				// final sum below is returned; toReturn from the branches is replaced.
				UTCbias += _inDSTFlagAndValue;
		
				TimeSpan myMin1 = new TimeSpan(0, UTCbias, 0);
				toReturn = inUTC + myMin1;
			}
			catch(DataLogicException ex)
			{
				string ss = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}

		#endregion
		/// <summary>
		/// Turns each stored weather row into a Weather with five days. If the table can't be read,
		/// the empty list is returned silently. A failure while building rows shows a message box
		/// and returns only the weathers finished before it.
		/// </summary>
		public System.Collections.ArrayList GetWeatherFromDatabase(frmMain main)
		{
			ManagerDL manager = new ManagerDL();
			System.Data.DataTable localWeatherTable = new DataTable();
			System.Collections.ArrayList localWeathers = new System.Collections.ArrayList();


			try
			{
				localWeatherTable = manager.getWeatherTableFromDB();
			}
			catch
			{
				return localWeathers;
			}

			try
			{
				foreach (DataRow myRow in localWeatherTable.Rows)
				{
					Weather temp = new Weather();
					//fill city code and cityname
					temp.PrCityCode = myRow["WeatherID"].ToString();
					temp.PrCityName = myRow["CityName"].ToString();

					// An empty or unparsable StartDate leaves PrStartDate as Weather's constructor
					// set it, and the day names below are still derived from that value.
					if (myRow["StartDate"].ToString() != "")
					{
						//get the StartDate
						try
						{
							temp.PrStartDate = Convert.ToDateTime( myRow["StartDate"]);
						}
						catch(Exception ex1)
						{
							string strErrReading = ex1.Message;
						}
					}

					// Day i reads the columns numbered i+1, HighTemperatureDay1 through
					// HighTemperatureDay5 and likewise. Day names are English three-letter
					// abbreviations such as "Mon", the same format GetTodayIndex compares against.
					for (int i=0; i<5; i++)
					{
						CultureInfo EnUsCulture = new CultureInfo("en-US");
						string d = temp.PrStartDate.AddDays( i ).ToString( "ddd", EnUsCulture );
						temp.Pr3charsDay.Add( d );
						temp.PrHighTemp.Add( myRow["HighTemperatureDay"+(i+1)]);
						temp.PrLowTemp.Add( myRow["LowTemperatureDay"+(i+1)] );
						temp.PrWeatherCode.Add( myRow["WeatherCodeDay"+(i+1)] );
						// Description id and icon name come from the form's weather lookup, keyed
						// by that day's weather code as text.
						temp.PrDescriptionID.Add( main.getDescriptionIDFromWeatherLookUp( temp.PrWeatherCode[i].ToString() ) );
						temp.PrIconName.Add( main.getIconNameFromWeatherLookUp( temp.PrWeatherCode[i].ToString() ) );
					}

					localWeathers.Add( temp );
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return localWeathers;
		}

		public System.Data.DataTable getWeatherLookUpTable()
		{
			ManagerDL manager = new ManagerDL();
			return manager.GetWeatherLookupTable();
		}
		#region GetCityCodeInDataBase
		public DataSet GetCityInfoArrayForCountryCode(string inCountryCode)
		{
			ManagerDL m = new ManagerDL();
			return m.GetCityInfoArrayForCountryCode( inCountryCode );
		}
		public string GetCountryCodeByCityCode( string inCityCode )
		{
			ManagerDL m = new ManagerDL();
			return m.GetCountryCodeByCityCode( inCityCode);
		}
		public string GetCountryCodeByCityId( string inCityId )
		{
			ManagerDL m = new ManagerDL();
			return m.GetCountryCodeByCityId( inCityId );
		}

		public DataSet GetCountriesAndCtryCodes()
		{
			ManagerDL m= new ManagerDL();
			return m.GetCountriesAndCtryCodes();
		}
		#endregion GetCityCodeInDataBase

		#region GetWeatherForCity

		/// <summary>
		/// Works out which of the weather's days is today in the city itself, not on this machine,
		/// by shifting the current UTC time with the city's offsets.
		/// </summary>
		public eDayIndex GetTodayIndex(Weather inWeatherCityObject)
		{
            string CityCode = inWeatherCityObject.PrCityCode;
			DateTime myUTC = System.DateTime.UtcNow;
			DateTime myTime = CalculateTimeForCityCode( myUTC, CityCode   );
			return GetTodayIndex( inWeatherCityObject, myTime );
		}

		/// <summary>
		/// Formats the date as an uppercased English three-letter day. It returns the index of the
		/// first Pr3charsDay entry equal to that day, ignoring case, cast to eDayIndex; no match
		/// gives eDayIndex.ERROR. For example, a Friday against ["Thu","Fri",...] returns 1.
		/// Placeholder weathers hold "SAT" in every slot, so on a Saturday they give index 0.
		/// </summary>
		protected eDayIndex GetTodayIndex(Weather inWeatherCityObject, DateTime inDateTime )
		{
			eDayIndex toReturn = eDayIndex.ERROR;
			try
			{
				string Temp = Thread.CurrentThread.CurrentCulture.ToString();

				CultureInfo currCulture = new CultureInfo("en-US");
				string day = inDateTime.ToString( "ddd", currCulture ).ToUpper();
				
				int count = inWeatherCityObject.Pr3charsDay.Count ;
				for( int i = 0; i < count; i++ )
				{
					string _day = ( string ) inWeatherCityObject.Pr3charsDay[i];
					if( string.Compare( day, _day, true, currCulture ) == 0 )
					{
						toReturn = (eDayIndex)i;
						break;
					}
				}
			}
			catch(PellaNex.General.DataLogicException ex)
			{
				string s = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string s = ex.Message;
				toReturn = eDayIndex.ERROR;
				throw;
			}
			return toReturn;
		}

		#endregion GetWeatherForCity


		#region WeathersInit
		/// <summary>
		/// Returns the status text ManagerDL reports for the city code. Failures are rethrown
		/// unchanged.
		/// </summary>
		public string DoesCityExistByCityCode( string inCityCode )
		{
			string toReturn = "ERROR";
			ManagerDL m = new ManagerDL();

			try
			{
				toReturn = m.DoesCityExistByCityCode(  inCityCode );
			}
			catch( DataLogicException ex )
			{
				string ss = ex.Message;
				throw;
			}
			catch(System.Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return toReturn;
		}
		
		/// <summary>
		/// Returns a weather list that ManagerDL seeds with the cities in the database. If that
		/// call throws, the exception propagates and the empty list is never returned.
		/// </summary>
		public ArrayList InitializeEmptyWeatherArrayWithDBCities()
		{
			ArrayList toReturn = new ArrayList();
			try
			{
				ManagerDL m = new ManagerDL();
				toReturn = m.InitializeEmptyWeatherArrayWithDBCities();
			}
			catch
			{
				throw;
			}

			return toReturn;
		}


		public string GetCityNameByCityCode( string inCityCode )
		{
			string toReturn = "ERROR";
			ManagerDL m = new ManagerDL();

			try
			{
				toReturn = m.GetCityNameByCityCode(inCityCode);
			}
			catch( DataLogicException ex )
			{
				string myError = ex.Message;
				throw;
			}
			catch
			{
				throw;
			}

			return toReturn;
		}
		#endregion WeathersInit

		/// <summary>
		/// Copies proxy settings from the local-machine registry into GlobalEntity. A missing key
		/// or UseProxy value returns without touching GlobalEntity, so earlier settings stay in
		/// effect. Convert.ToInt32 turns a missing value into 0, so an absent ProxyAuthentication
		/// means no authentication and an absent ProxyPort gives port 0.
		/// </summary>
		public void GetProxyInfoFromRegistry()
		{
			RegistryKey remoteKey; 
			remoteKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);

			RegistryKey MaterKey =  remoteKey.OpenSubKey( @"Software\FenroFen\WorldMate Professional Edition\Conduit" );
			if( MaterKey == null )
				return;

			if( MaterKey.GetValue( "UseProxy" ) == null )
				return;
			if( Convert.ToInt32( MaterKey.GetValue( "UseProxy" ))  == 1 )
			{
				GlobalEntity.PrUseProxy = true;
				GlobalEntity.PrPort = Convert.ToInt32( MaterKey.GetValue( "ProxyPort" ));
				GlobalEntity.PrHost = Convert.ToString( MaterKey.GetValue( "ProxyHost" ));
				if( Convert.ToInt32( MaterKey.GetValue( "ProxyAuthentication" )) == 1 )
				{
					GlobalEntity.PrUseAutentication = true;
					GlobalEntity.PrUserName = Convert.ToString( MaterKey.GetValue( "ProxyUserName" ));
					GlobalEntity.PrPassword = Convert.ToString( MaterKey.GetValue( "ProxyPassword" ));
					GlobalEntity.PrDomain = Convert.ToString( MaterKey.GetValue( "ProxyDomain" ));
				}
				else
				{
					GlobalEntity.PrUseAutentication = false;
				}
			}
			else
			{
				GlobalEntity.PrUseProxy = false;
			}

		}


		/// <summary>
		/// Reads the product's installer entry from the current user's registry, or "" when the key
		/// or value is absent. The entry holds "current" or "current,refused", which
		/// GetCurrentVersion and GetLastRefuesedVersion split.
		/// </summary>
		public string GetVersionFromRegistry( string product )
		{
			string version = "";
			RegistryKey remoteKey; 
			remoteKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);

			RegistryKey MaterKey =  remoteKey.OpenSubKey( @"Software\FenroFen\WorldMateDesktop\Installer" );
			if( MaterKey == null )
				return version;

			if( MaterKey.GetValue( product ) == null )
				return version;

			return Convert.ToString( MaterKey.GetValue( product ));
		}


		/// <summary>
		/// Downloads the upgrade XML using BaseRequest's proxy settings. Any failure, from an
		/// unreachable server to malformed XML, is swallowed and returns null.
		/// </summary>
		public XmlDocument GetUpdateXMLFromSAM()
		{
			XmlDocument xDoc = null;
			BaseRequest bRequest = new BaseRequest();
			try
			{
				HttpWebRequest webRequest  = (HttpWebRequest)HttpWebRequest.Create( URL.urlAutoUpgrade  );

				bRequest.AddProxyToWebRequest( webRequest  );

				HttpWebResponse webResponse = ( HttpWebResponse ) webRequest.GetResponse() ;
				Stream strmResponse = webResponse.GetResponseStream();  
				xDoc = new XmlDocument();
				xDoc.Load( strmResponse );
				webResponse.Close();
			}
			catch
			{
			}
			
			return xDoc;
		}

		/// <summary>
		/// Reads NewVersionNumber under XmlAutoUpgrade/&lt;product&gt;. A new NumberFormatInfo uses
		/// culture-independent defaults with '.' as the decimal separator, so "2.5" parses as 2.5
		/// on any locale. A missing product node throws NullReferenceException.
		/// </summary>
		public double GetNewVersionFromXML( XmlDocument xmlDoc, string product )
		{
			NumberFormatInfo NFInfo = new NumberFormatInfo();
			XmlNode rootNode = xmlDoc.SelectSingleNode("XmlAutoUpgrade/"+product);
			double newVers = Convert.ToDouble( rootNode[ "NewVersionNumber" ].InnerText,
								NFInfo);

			return newVers;
		}


		/// <summary>
		/// Checks four products in turn. A product is offered an update only when its registry
		/// entry exists (version not -1) and is lower than the XML version. All steps share one try
		/// block, so a null XML document or a missing product node silently ends the whole check,
		/// including the products after it.
		/// </summary>
		public void RunAutoVersionUpdate( frmMain inMain )
		{
			try
			{
				XmlDocument xmlDoc = GetUpdateXMLFromSAM();
				double WMDCVersionInXml = GetNewVersionFromXML( xmlDoc, "WMDC" );
				double PalmVersionInXml = GetNewVersionFromXML( xmlDoc, "Palm" );
				double PPCVersionInXml = GetNewVersionFromXML( xmlDoc, "PPC" );
				double ExpensePPCVersionInXml = GetNewVersionFromXML( xmlDoc, @"ExpensePPC" );

				string WMDCReg = GetVersionFromRegistry( "WMDC" );
				string PalmReg = GetVersionFromRegistry( "Palm" );
				string PPCReg = GetVersionFromRegistry( "PPC" );
				string ExpensePPCReg = GetVersionFromRegistry( "ExpensePPC" );

				double WMDCVersion = GetCurrentVersion( WMDCReg );
				double PalmVersion = GetCurrentVersion( PalmReg );
				double PPCVersion = GetCurrentVersion( PPCReg );
				double ExpensePPCVersion = GetCurrentVersion( ExpensePPCReg );

				double WMDCRefused = GetLastRefuesedVersion( WMDCReg );
				double PalmRefused = GetLastRefuesedVersion( PalmReg );
				double PPCRefused = GetLastRefuesedVersion( PPCReg );
				double ExpensePPCRefused = GetLastRefuesedVersion( ExpensePPCReg );
				
				if( WMDCVersion < WMDCVersionInXml && WMDCVersion != - 1 ) 
				{
					RunAutoVersionUpdateForProduct( "WMDC", WMDCVersionInXml, WMDCVersion, WMDCRefused, xmlDoc, inMain, false  );
				}
				if( PalmVersion < PalmVersionInXml && PalmVersion != -1)
				{
					RunAutoVersionUpdateForProduct( "Palm", PalmVersionInXml, PalmVersion, PalmRefused, xmlDoc, inMain, false  );
				}
				if( PPCVersion < PPCVersionInXml && PPCVersion != -1)
				{
					RunAutoVersionUpdateForProduct( "PPC", PPCVersionInXml, PPCVersion, PPCRefused, xmlDoc, inMain, false  );
				}
				if( ExpensePPCVersion < ExpensePPCVersionInXml && ExpensePPCVersion != -1)
				{
					RunAutoVersionUpdateForProduct( "ExpensePPC", ExpensePPCVersionInXml, ExpensePPCVersion, ExpensePPCRefused, xmlDoc, inMain, false  );
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Retrieve last refused version
		/// </summary>
		/// <param name="regString"></param>
		/// <returns></returns> 
		public double GetLastRefuesedVersion( string regString )
		{
			// An empty registry entry gives -1, the sentinel callers treat as not installed.
			if( regString == "" )
				return -1;

			// Example: "2.1,2.3" gives 2.3 as the last refused version. An entry without a comma
			// has no refusal and returns -1.
			string[] myVersSplit = regString.Split(',');
			if( myVersSplit.Length < 2 )
				return -1;

			double LastRefused = Convert.ToDouble( myVersSplit[1] );
			return LastRefused;
		}

		/// <summary>
		/// Retrieve current version
		/// </summary>
		/// <param name="regString"></param>
		/// <returns></returns> 
		public double GetCurrentVersion( string regString )
		{
			if( regString == "" )
				return -1;

			NumberFormatInfo NFInfo = new NumberFormatInfo();
			string[] myVersSplit = regString.Split(',');

			// Example: "2.1,2.3" gives 2.1. Only the first field is read, so an entry without a
			// comma works the same way.
			double version = Convert.ToDouble( myVersSplit[0], NFInfo ); 
			return version;
		}

		/// <summary>
		/// Reminds user of a new version for a specific product
		/// </summary>
		/// <param name="product"></param>
		/// <param name="newVersionInXml"></param>
		/// <param name="currentVersion"></param>
		/// <param name="lastRefuesedVersion"></param>
		/// <param name="xmlDoc"></param>
		/// <param name="inMain"></param>
		/// <param name="ignoreLater"></param>
		public void RunAutoVersionUpdateForProduct( string product, double newVersionInXml, 
			double currentVersion, double lastRefuesedVersion, XmlDocument xmlDoc, frmMain inMain, bool ignoreLater )
		{
			// A product that is not installed is skipped before the XML is read.
			if( currentVersion == -1 )
				return;
			XmlNode rootNode = xmlDoc.SelectSingleNode("XmlAutoUpgrade/"+product);

			XmlNode productNode = null;

			// Only children of the product node that have a VersionNumber are considered. The last
			// one equal to the installed version supplies the message, purchase flag, path and
			// learn-more link; if none matches, nothing is shown.
			foreach( XmlNode node in rootNode )
			{
				XmlNode currentVersionNode = node.SelectSingleNode( "VersionNumber" );
				if( currentVersionNode != null)
				{
					string ss = currentVersionNode.InnerText;
					NumberFormatInfo NFInfo = new NumberFormatInfo();
					double tmp = Convert.ToDouble( ss, NFInfo );
					if(  tmp == currentVersion )
						productNode = node;
				}
			}

			if( productNode == null )
				return;



			// An offered version the user chose never to be reminded about is skipped.
			// UpdateRegistryRefused stores exactly the XML version value compared here.
			if( lastRefuesedVersion == newVersionInXml )
				return;

			if( !ignoreLater )
			{
				string lastDateReminded = GetLastDateRemindedFromRegistry( product );
				if( lastDateReminded != "" ) 
				{
					try
					{
						DateTime dt = Convert.ToDateTime( lastDateReminded );
						// Reminders pause for 14 days. If the user was reminded on day D, the
						// prompt returns from D+14 onward, because on that day AddDays(14) equals
						// today and the comparison is strict. An unparsable stored date is ignored
						// and the prompt shows.
						if( dt.AddDays(14) > DateTime.Now.Date )
							return;
					}
					catch
					{
					}
				}
			}
			
			ResourceManager resManager = GlobalFunctions.GetResourceFile();

			XmlNode stringNode = productNode.SelectSingleNode("StringToUser");
			string myMeesage = stringNode.InnerText;

			XmlNode _isPurchaseNode = productNode.SelectSingleNode("IsPurchase");
			// IsPurchase picks what Install Now does. True opens Path directly through the shell;
			// false runs the downloader that sits next to this executable.
			bool _isPurchase = Convert.ToBoolean( _isPurchaseNode.InnerText);

			MessageBoxOverrideSaveAsCancel message =  new MessageBoxOverrideSaveAsCancel( myMeesage, 
				MessageBoxOverrideSaveAsCancel.eMessageBoxButtons.InstallNowLearnMoreLater, 
				MessageBoxOverrideSaveAsCancel.eMessageBoxIcons.INFORMATION, resManager.GetString( "strDontRemindMeAgain" ), _isPurchase );

			bool notExit = true;				
			// The dialog is shown until Install Now or Later is chosen. Learn More opens the link
			// and hides the box, and the loop shows it again. Any other result also leaves notExit
			// true, so the dialog reappears.
			while( notExit )
			{
				message.ShowDialog();

				if( message.PrDialogResult == MessageBoxOverrideSaveAsCancel.eDialogResult.InstallNow ) 
				{
					if( _isPurchase )
					{
						try
						{
							message.Dispose();
							notExit = false;

							XmlNode _path = productNode.SelectSingleNode("Path");
							string _sPath = _path.InnerText;

							Process.Start(_sPath);
						}
						catch
						{
						}
					}
					else
					{
						message.Dispose();
						notExit = false;
						try
						{
							XmlNode _path = productNode.SelectSingleNode("Path");
							string _sPath = _path.InnerText;

							FileInfo file = new FileInfo( Application.ExecutablePath );
							string workingDir = file.DirectoryName;

							// The program's path goes unquoted: the shell takes a FileName with spaces as it is.
							string firstParam = workingDir +  "\\DownloadAndInstall.exe";

							// The downloader gets three quoted arguments: the download path, a
							// display name (added only for the four known products), and this
							// application's folder.
							string secondParam = "\"" + _sPath+ "\"";
							if( product == "WMDC" )
								secondParam+= " \"WorldMate Desktop Companion\"";
							if( product == "Palm" )
								secondParam+= " \"WorldmatePro for Palm\"";
							if( product == "PPC" )
								secondParam+= " \"WorldmatePro for PocketPC\"";
							if( product == "ExpensePPC" )
								secondParam+= " \"WorldMate Expense for PocketPC\"";


							secondParam+= " \"";
							FileInfo file1 = new FileInfo( Application.ExecutablePath );
							secondParam+= file1.DirectoryName;
							secondParam+= "\"";


							Process.Start( firstParam, secondParam );

							// The running application is closed and exited after the downloader
							// starts only when the product is WMDC.
							if( product == "WMDC" )
							{
								inMain.Close();
								Application.Exit();
							}
						}
						catch
						{
						}
					}
				}
				else if(  message.PrDialogResult == MessageBoxOverrideSaveAsCancel.eDialogResult.LearnMore )
				{
					try
					{
						XmlNode WhyNode = productNode.SelectSingleNode("LearnMoreURL");
						// Running OpenUrl on its own thread lets the loop go back to ShowDialog
						// without waiting for the launch.
						url = WhyNode.InnerText;

						Thread _openLearnMoreURLThread = new Thread( new ThreadStart( OpenUrl ));
						_openLearnMoreURLThread.Start();
						message.Visible = false;
					}
					catch
					{
					}
				}
				else if( message.PrDialogResult == MessageBoxOverrideSaveAsCancel.eDialogResult.Later )
				{
					// Later always records today's date, which starts the 14-day pause. If the
					// never-remind box is checked, it also stores the offered version as refused.
					UpdateRegistryLastReminder( product );
					if( message.PrIsNeverCheckBoxChecked )
					{
						UpdateRegistryRefused( product, newVersionInXml, currentVersion  );
					}
					message.Dispose();
					notExit = false;
				}
			}			        
		}

		/// <summary>
		/// Opens url with the shell's default handler. Launch failures are ignored.
		/// </summary>
		private void OpenUrl()
		{
			if (url.Length > 0)
			{
				try
				{
					Process proc= Process.Start(url);
				}
				catch
				{
					//do nothing..
				}
			}
		}
	
		/// <summary>
		/// Overwrites the product's installer entry with "current,refused", so 2.1 and 2.3 become
		/// "2.1,2.3". GetVersionFromRegistry reads the same entry back on the next check. Nothing
		/// happens if the key is absent.
		/// </summary>
		public void UpdateRegistryRefused( string product, double refused, double currentVersion )
		{
			RegistryKey remoteKey; 
			remoteKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);

			RegistryKey MaterKey =  remoteKey.OpenSubKey( @"Software\FenroFen\WorldMateDesktop\Installer", true );
			string regName = product;
			if( MaterKey == null )
				return;

			string tmp = currentVersion.ToString() + "," + refused.ToString();
			MaterKey.SetValue( regName, tmp );        
		}


		/// <summary>
		/// Stores today as a short date string under product + "RemindMeLaterLastDate".
		/// RunAutoVersionUpdateForProduct later reads it back and parses it with
		/// Convert.ToDateTime.
		/// </summary>
		private void UpdateRegistryLastReminder( string product )
		{
			RegistryKey remoteKey; 
			remoteKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);

			RegistryKey MaterKey =  remoteKey.OpenSubKey( @"Software\FenroFen\WorldMateDesktop\Installer", true );
			string regName = product + "RemindMeLaterLastDate";
			if( MaterKey == null )
				return;

			MaterKey.SetValue( regName, DateTime.Now.ToShortDateString());       
		}

		private string GetLastDateRemindedFromRegistry( string product )
		{
			string lastDate = "";

			RegistryKey remoteKey; 
			remoteKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);

			RegistryKey MaterKey =  remoteKey.OpenSubKey( @"Software\FenroFen\WorldMateDesktop\Installer" );
			if( MaterKey == null )
				return lastDate;
			string myProduct = product + "RemindMeLaterLastDate";

			if( MaterKey.GetValue( myProduct ) == null )
				return lastDate;
			return Convert.ToString( MaterKey.GetValue( myProduct ));
		}


		/// <summary>
		/// Fills the given weathers from a raw server reply through GlobalWeatherResponse, which
		/// receives the form as well.
		/// </summary>
		public void ParseSamResponseMessage( ArrayList inWeathers, string inSamResponse, frmMain main )
		{
			GlobalWeatherResponse gResp = new GlobalWeatherResponse(  );
			gResp.ParseSamResponseMessage( inWeathers, inSamResponse, main );
		}

		/// <summary>
		/// Queries the server only when exactly five weathers are passed, although
		/// BuildGlobalWeatherRequest accepts one to five. It returns true only after a successful
		/// reply has been parsed into inWeathers. No connection, an error reply or an exception all
		/// return false, and exceptions are also shown in a message box.
		/// </summary>
		public bool GetWeatherInfoFromSAM( ArrayList inWeathers, frmMain main )
		{
			ResourceManager resManager = GlobalFunctions.GetResourceFile();
			try
			{
				if( inWeathers != null && inWeathers.Count == 5 )
				{
					string toSend =  BuildGlobalWeatherRequest( inWeathers );
					string response = SendGlobalWeatherString( toSend );	

					if( response != resManager.GetString( "strNoConnectionBaseRequestMessage" ) )
					{
						if( IsSamReturnOK(  response ) )
						{
							ParseSamResponseMessage( inWeathers,  response,  main );
							return true;
						}
						else
						{
							if( IsSamReturnSubscriptionError(  response ) )
							{
								// A subscription error hands the server message to
								// ManagerSubscriptionBL and enables the form's termination timer.
								// It then posts main.PrWM_TERMINATE to this process's main window,
								// which queues the message instead of waiting for it.
								ManagerSubscriptionBL.HandleSubscriptionResponse( true, GetSamMessage( response ) );
								main.PrtimerTerminate.Enabled = true;
								Process currProcess =  Process.GetCurrentProcess();
								IntPtr handle = currProcess.MainWindowHandle; 
								frmMain.PostMessage( handle, main.PrWM_TERMINATE, 0,0 ); 
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(  ex.Message, 
					resManager.GetString( "strWorldMateDesktopCompanion" ), 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error );
			}
			return false;
		}

		/// <summary>
		/// Scans the trip's items by id. With duplicate ids the last match wins; an unknown id
		/// returns null.
		/// </summary>
		public ItemItiniraryBase GetItineraryItemFromId( Trip selected, string Id )
		{
			ItemItiniraryBase itemToReturn = null;
			for(int i=0;i<selected.PrArrItems.Count;i++)
			{
				if( ((ItemItiniraryBase)selected.PrArrItems[i]).PrItemId == Id )
				{
					itemToReturn = (ItemItiniraryBase)selected.PrArrItems[i];
				}
			}

			return itemToReturn;
		}

		/// <summary>
		/// Returns the other item in the trip that starts earliest at or after the given item ends.
		/// If the item ends at 10:00 and others start at 09:00, 12:00 and 11:00, the 11:00 item is
		/// returned; on a tie the earlier list position wins because the comparison is strict.
		/// Returns null when nothing starts later. The id must be in the trip, or reading PrToDate
		/// throws.
		/// </summary>
		public ItemItiniraryBase GetNextItineraryItemInTrip( Trip trip, string itemID )
		{
			int indexToReturn = -1;
			ItemItiniraryBase itemToCheck = null;
			for(int i=0;i<trip.PrArrItems.Count;i++)
			{
				if( ((ItemItiniraryBase)trip.PrArrItems[i]).PrItemId == itemID )
				{
					itemToCheck = (ItemItiniraryBase)trip.PrArrItems[i];
				}
			}

			DateTime itemToCheckEndDate = itemToCheck.PrToDate;
			DateTime minDiff = DateTime.MaxValue;
			for( int i = 0; i < trip.PrArrItems.Count; i++ )
			{
				if( ((ItemItiniraryBase)trip.PrArrItems[i]).PrItemId != itemID)
				{
					if( ((ItemItiniraryBase)trip.PrArrItems[i]).PrFromDate < minDiff && 
						((ItemItiniraryBase)trip.PrArrItems[i]).PrFromDate >= itemToCheckEndDate )
					{
						indexToReturn = i;
						minDiff = ((ItemItiniraryBase)trip.PrArrItems[i]).PrFromDate ;
					}
				}
			}

			if( indexToReturn == -1 || indexToReturn == trip.PrArrItems.Count )
				return null;
			return (ItemItiniraryBase)trip.PrArrItems[indexToReturn];
		}

		/// <summary>
		/// Chains itemToFix after SelectedItem. It starts when SelectedItem ends and where
		/// SelectedItem ends up: the destination for car rentals, cruises, flights and trains,
		/// otherwise SelectedItem's own start location. A null SelectedItem leaves everything
		/// unchanged.
		/// </summary>
		public void UpdateItemDataFromSelectedItemInDataGrid( Trip selectedTrip, ItemItiniraryBase itemToFix, ItemItiniraryBase SelectedItem, ItemItiniraryBase InsertedItemToFix )
		{
			if( SelectedItem == null )
				return;
			itemToFix.PrFromDate = SelectedItem.PrToDate;
			if( SelectedItem is ItemCarRental )
			{
				itemToFix.PrFromLocation = ((ItemCarRental)SelectedItem).PrToLocation.Clone();
			}
			else if( SelectedItem is ItemCruise )
			{
				itemToFix.PrFromLocation = ((ItemCruise)SelectedItem).PrToLocation.Clone();
			}
			else if( SelectedItem is ItemFlight )
			{
				itemToFix.PrFromLocation = ((ItemFlight)SelectedItem).PrToLocation.Clone();
			}
			else if( SelectedItem is ItemTrain )
			{
				itemToFix.PrFromLocation = ((ItemTrain)SelectedItem).PrToLocation.Clone();
			}
			else
			{
				itemToFix.PrFromLocation = SelectedItem.PrFromLocation.Clone();
			}
			ItemItiniraryBase item = GetNextItineraryItemInTrip( selectedTrip, SelectedItem.PrItemId );

			// If the next item found is the newly inserted item itself, the search moves one step
			// further, so the inserted item is never its own successor.
			if( item == InsertedItemToFix )
				item = GetNextItineraryItemInTrip( selectedTrip, item.PrItemId );

			if( item == null )
				return;

			// Meetings keep their end date. Hotels take only the next item's start date. Travel
			// items take that date and also the next item's start location as their destination.
			if( itemToFix is ItemMeeting )
			{
			}
			else if( itemToFix is ItemHotel )
			{

				itemToFix.PrToDate = item.PrFromDate ; 
			}
			else
			{
				itemToFix.PrToDate = item.PrFromDate;  

				if( itemToFix is ItemCarRental )
				{
					((ItemCarRental)itemToFix).PrToLocation = item.PrFromLocation.Clone();
				}
				else if( itemToFix is ItemCruise )
				{
					((ItemCruise)itemToFix).PrToLocation = item.PrFromLocation.Clone();
				}
				else if( itemToFix is ItemFlight )
				{
					((ItemFlight)itemToFix).PrToLocation = item.PrFromLocation.Clone();
				}
				else if( itemToFix is ItemTrain )
				{
					((ItemTrain)itemToFix).PrToLocation = item.PrFromLocation.Clone();
				}
			}
		}

		/// <summary>
		/// Adds a clone with the current time as last update and a fresh id, from
		/// CalculateDatabaseKey on that time formatted to seven fractional-second digits. The match
		/// is on the full type name, so any other type, including a subclass, is silently ignored
		/// and nothing is added.
		/// </summary>
		public void AddClonedItemToTrip( Trip selectedTrip, ItemItiniraryBase item )
		{
			switch( item.GetType().ToString() )
			{
				case "Fenrofen.BussinessEntity.ItemHotel":
					ItemHotel hotel = ((ItemHotel)item).Clone();
					hotel.PrLastUpdateDate = System.DateTime.Now;
					hotel.PrItemId = GlobalFunctions.CalculateDatabaseKey( hotel.PrLastUpdateDate.ToString("yyyy/MM/dd HH:mm:ss:fffffff") );
					selectedTrip.PrArrItems.Add( hotel );
					break;
				case "Fenrofen.BussinessEntity.ItemMeeting":
					ItemMeeting meeting = ((ItemMeeting)item).Clone();
					meeting.PrLastUpdateDate = System.DateTime.Now;
					meeting.PrItemId = GlobalFunctions.CalculateDatabaseKey( meeting.PrLastUpdateDate.ToString("yyyy/MM/dd HH:mm:ss:fffffff") );
					selectedTrip.PrArrItems.Add( meeting );
					break;
				case "Fenrofen.BussinessEntity.ItemCarRental":
					ItemCarRental carRental = ((ItemCarRental)item).Clone();
					carRental.PrLastUpdateDate = System.DateTime.Now;
					carRental.PrItemId = GlobalFunctions.CalculateDatabaseKey( carRental.PrLastUpdateDate.ToString("yyyy/MM/dd HH:mm:ss:fffffff") );
					selectedTrip.PrArrItems.Add( carRental );
					break;
				case "Fenrofen.BussinessEntity.ItemTrain":
					ItemTrain train = ((ItemTrain)item).Clone();
					train.PrLastUpdateDate = System.DateTime.Now;
					train.PrItemId = GlobalFunctions.CalculateDatabaseKey( train.PrLastUpdateDate.ToString("yyyy/MM/dd HH:mm:ss:fffffff") );
					selectedTrip.PrArrItems.Add( train );
					break;
				case "Fenrofen.BussinessEntity.ItemCruise":
					ItemCruise cruise = ((ItemCruise)item).Clone();
					cruise.PrLastUpdateDate = System.DateTime.Now;
					cruise.PrItemId = GlobalFunctions.CalculateDatabaseKey( cruise.PrLastUpdateDate.ToString("yyyy/MM/dd HH:mm:ss:fffffff") );
					selectedTrip.PrArrItems.Add( cruise );
					break;
				case "Fenrofen.BussinessEntity.ItemFlight":
					ItemFlight flight = ((ItemFlight)item).Clone();
					flight.PrLastUpdateDate = System.DateTime.Now;
					flight.PrItemId = GlobalFunctions.CalculateDatabaseKey( flight.PrLastUpdateDate.ToString("yyyy/MM/dd HH:mm:ss:fffffff") );
					selectedTrip.PrArrItems.Add( flight );
					break;
				default:
					break;
			}
		}
	}
}
