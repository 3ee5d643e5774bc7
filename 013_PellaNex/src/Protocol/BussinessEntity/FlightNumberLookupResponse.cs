using System;
using System.Text;
using System.Data;
using System.Collections;

namespace Protocol.BussinessEntity
{
    //The class is designed to work with the responses from Flight Number
	//Lookup server.
    public class FlightNumberLookupResponse : BaseResponse
    {
        /// <summary>
        /// Size of both the column-name array and the DataTable. A leg with more '|' fields than
        /// this cannot be stored in one row.
        /// </summary>
        private const int _NumColumns = 50;             //number of columns in the Flight dataset

        //for example: DL115|DELTA|||ATLANTA||LAGUARDIA|NEW YORK||ATLANTA, GA|DEPARTED_ON_TIME|AGENTTIME|EST|11.37|N|M|23/01/2007|23/01/2007
        //             20.05|22.19|1578.92|DELTA AIR LINES INC|DAILY/SUN–SAT||~
        //the eFNLresponse enum holds all the elements needed in order to create the table of this responses
        protected enum eFNLresponse
        {
            /// <summary>
            /// Index 13 is the last part of a split limited to 14, so it holds the whole rest of
            /// the response, including any later '|'.
            /// </summary>
            MAX_FNL_INDEX = 13, 
            COUNT = MAX_FNL_INDEX +1,
        };

        private enum ePlaceHolders
        {
            eBEGIN_OF_MESSAGES = 8,
            eMAP_PROTOCOL_VERSION = 4,
            eMAP_NAME = 5,
            eMAP_VERSION = 6
        }

        //this is where all the parse string are stored
        private string[] _arrParsedServerStringsFLN = new string[8];

        /// <summary>
        /// Legs in the body are separated by '~'.
        /// </summary>
        private readonly char[] _ServerResponseSeperatorCharFNL = { '~' };
        private string[] _arrDataSetColumns = new string[_NumColumns];

        public FlightNumberLookupResponse()
        {
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="inServerResponseString"></param>
        public FlightNumberLookupResponse(string inServerResponseString)
            : this()
        {
            // The separator stays '|' because the base default constructor runs first.
            PrServerResponseString = inServerResponseString;
        }

        /// <summary>
        /// Returns the number of entries in the received message
        /// </summary>
        /// <returns>The number of entries in the received message if there is one or "-1" if there is none (error)</returns>
        public int GetNumberOfLegs()
        {
            //Assuming the message header is as before: SAM-1..11 then colemn 12 is the number of entries in the body
            try
            {
                // The limit of 14 keeps the body in one field. Field 11 is read as the leg count,
                // and a missing or non-numeric field returns -1.
                string[] arrFields = PrServerResponseString.Split("|".ToCharArray(), 14);
                return Convert.ToInt32(arrFields[11]);
            }
            catch (Exception ex)
            {
                string excM = ex.Message;
                return -1;
            }
        }


        /// <summary>
        /// Returns all the entries in the received message as a collection (ArrayList).
        /// </summary>
        /// <returns>All the FLN entries in the received message as an ArrayList</returns>
        public ArrayList GetAllLegs()
        {
            try
            {
                string[] liArrMessages;
                string lsMessage;
                
                liArrMessages = (PrServerResponseString).Split("|".ToCharArray(), 14);
                lsMessage = liArrMessages[(int)eFNLresponse.MAX_FNL_INDEX];

                // Each leg is split on '|' into its own string array. The text before the first
                // '~' is skipped, hence the loop starts at 1. For example, body "x~A|B~C|D" gives
                // [A,B] and [C,D].
                string[] lsArrStrings = lsMessage.Split('~');
                ArrayList _FLNList = new ArrayList(lsArrStrings.Length - 1);

                for (int i = 1; i < lsArrStrings.Length; i++)
                {
                    string[] _arrStrings = lsArrStrings[i].Split(new char[] { '|', '~' });
                    _FLNList.Add(_arrStrings);
                }
                return _FLNList;
            }
            catch(Exception ex)
            {
                string excM = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Return the real message, 
        /// "+SA-DL::binarydata+Data+serialmessages;"
        /// "DL115|DELTA|||ATLANTA||LAGUARDIA|NEW YORK||ATLANTA, GA|DEPARTED_ON_TIME|AGENTTIME|EST|11.37|N|M|23/01/2007|23/01/2007
        /// 20.05|22.19|1578.92|DELTA AIR LINES INC|DAILY/SUN–SAT|echo*01Day1DL063ATLSLELV08:25LV10:04;"
        /// </summary>
        /// <returns>Parsed string to get the right mess out</returns>
        public string[] BuildFlightData()
        {
            return BuildFlightData(PrServerResponseString);
        }

        /// <summary>
        /// Return the real message, 
        /// "+SA-DL::binarydata+Data+serialmessages;"
        /// "DL115|DELTA|||ATLANTA||LAGUARDIA|NEW YORK||ATLANTA, GA|DEPARTED_ON_TIME|AGENTTIME|EST|11.37|N|M|23/01/2007|23/01/2007
        /// 20.05|22.19|1578.92|DELTA AIR LINES INC|DAILY/SUN–SAT|echo*01Day1DL063ATLSLELV08:25LV10:04;"
        /// </summary>
        /// <param name="inSAMresponse">The message returned from the server</param>
        /// <returns>Parsed string to get the right mess out</returns>
        public string[] BuildFlightData(string inSAMresponse)
        {
            string[] arrParse;
            try
            {
                string[] arrSamParsedErrorMessage = inSAMresponse.Split("|".ToCharArray(), 14);
                string message = arrSamParsedErrorMessage[13]; //this is the only place the message is stored
                // Only one leading '~' is removed. The rest is split on both '|' and '~' into one
                // flat array, so leg boundaries are not kept. An empty message field throws in
                // Substring and is rethrown.
                if (message.Substring(0, 1) == "~")
                {
                    message = message.Remove(0, 1);
                }
                arrParse = message.Split("|~".ToCharArray());
            }
            catch (Exception ex)
            {
                string excM = ex.Message;
                throw;
            }
            return arrParse;
        }

        /// <summary>
        /// This function overwrite the function in BaseResponse  adn check that message is received in its right form.
        /// since in a case of a failure, different messages are received, it is important to verify that message is
        /// received.
        /// </summary>
        /// <returns>If all OK return OK, If error, return the error as string.</returns>
        public override string GetMessageString()
        {
            string ls_Result = "initialized";
            try
            {
                // Returns the text after the eighth separator; for example, "|M|0|2|K|T|D|X|hello"
                // gives "hello". With fewer than eight separators it returns "initialized" and
                // PrMessages is left as it was.
                if (PrServerResponseString.Length == 0)
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);

                StringBuilder sbFormatter = new StringBuilder(PrServerResponseString);
                int liMsgIndex = 0;
                int liIndex = 0;
                int liCounter = 0;
                char[] arrRevertedServerMessage = new char[sbFormatter.Length];
                arrRevertedServerMessage = sbFormatter.ToString().ToCharArray(0, sbFormatter.Length);

                foreach (char c in arrRevertedServerMessage)
                {
                    if (c == PrServerResponseSeperatorChars[0])
                    {
                        liCounter++;
                        if (liCounter == 8)
                        {
                            // liMsgIndex counts every character up to here, so it equals the
                            // position of this eighth separator.
                            string s = new string(arrRevertedServerMessage, liMsgIndex + 1, sbFormatter.Length - liMsgIndex - 1);

                            PrMessages = ls_Result = s;
                            continue;
                        }
                    }
                    liMsgIndex++;
                }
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
        /// Adding all the vale parsed from the string body to the Static Map dataset
        /// </summary>
        public DataSet ParseMessage()
        {
            //Data specification:
            //Signal	Sent/Recieve	MinLength	MaxLength	RecLength	Description
            //FLN		Send	3	7				Airline code
            //F		Send	3	5				Flight number (numeric)
            //T		Send	8	22				Departure date in the format YYYY-MM-DD HH:MM between 00:00 (1am) and 23:59 (12pm at midnight)
            //La		Send				2		Language code indicating /US/EN ; French /FR/FR; Italian /IT/IT
            //L		Send				2		User unit code indicating imperial attribute symbols (US) 2 characters, metric attribute symbols (EN, FR, IT) 1 character
            //Ci		Send				2		User Currency Indicator.
            //NL		Recieve	0	255			Number of legs in message
            //Al		Recieve	0	255			Airline code
            //FN		Recieve	0	255			Flight number
            //DF		Recieve	0	255			Departure location code. IATA code or latitude/longitude
            //LT1		Recieve	0	255			Local code of departure time
            //AF		Recieve	0	255			Arrival location code. IATA code or latitude/longitude
            //LT2		Recieve	0	255			Local code of arrival time
            //DID		Recieve	0	255			Duration of trip in minutes
            //SST		Recieve	0	255			Seat status indicator. Y yes or N no
            //M		Recieve	0	255			Meal indicator. M meal D beverage or snack P no food
            //FST		Recieve	0	255			Flight status indicator. Y yes or N no
            //AT		Recieve	0	255			Aircaft type .
            //TR		Recieve	0	255			Equipment code.
            //MF		Recieve	0	255			Manufactorers model name/number
            //GR		Recieve	0	255			Geographical region.
            //DLd		Recieve	0	255			Local departure date in the format YYYY-MM-DD
            //DLa		Recieve	0	255			Local arrival date in the format YYYY-MM-DD
            //THd		Recieve	0	255			Hour of local departure time
            //TMd		Recieve	0	255			Minute of local departure time
            //THa		Recieve	0	255			Hour of local arrival time
            //TMa		Recieve	0	255			Minute of local arrival time
            //DGD		Recieve	0	255			Difference in local departure time from GMT in hours with decimal part
            //DGA		Recieve	0	255			Difference in local arrival time from GMT in hours with decimal part
            //DIST		Recieve	0	255			Flight distance in user's current unit of measurement
            //ALN		Recieve	0	255			Airline name
            //FQ		Recieve	0	255			Number of days service available

            //Text name for the DataSet
            string MapName = "FLIGHT_NUMBER_LOOKUP_DATA_SET";
            string tableName = "FLIGHT_NUMBER_LOOKUP_TABLE";


            DataSet dsStaticMaps = new DataSet(MapName);

            try
            {
                //_arrDataSetColumns set the DataTable columns from
                //the enum eFNLplaceHolders, which keeps all the legal placeholders
                int i;
                // Column i is named after eFNLPlaceHolders value i, for the first 50 values.
                for (i = 0; i < _NumColumns; i++)
                {
                    _arrDataSetColumns[i] = ((eFNLPlaceHolders)i).ToString();
                }
                
                // PrMessages is filled by GetMessageString, which must run first. Otherwise the
                // call stops with the corrupted-data text.
                if (this.PrMessages.Length == 0)
                    throw new DataExchangeException(DataExchangeErrorMessage.eDataCorrupted);

                DataTable oTable = new DataTable(tableName);
                for (i = 0; i < _NumColumns; i++)
                {
                    // The third argument is an expression, and an empty one gives an ordinary
                    // stored column.
                    DataColumn oCol = oTable.Columns.Add(_arrDataSetColumns[i], typeof(string), "");
                }
                dsStaticMaps.Tables.Add(oTable);

                // Parse all tha messages according to '~' seperators
                string[] arrBody = (this.PrMessages).Split(this._ServerResponseSeperatorCharFNL);

                //parse each item according to the '|' seperator
                foreach (string s in arrBody)
                {
                    // Each '~' piece becomes one row, with fields filling columns by position and
                    // the rest left at their default. An empty piece, such as one after a trailing
                    // '~', still adds a row. A piece with more than 50 fields throws and keeps
                    // only the rows already added.
                    string[] parsedMessagesByPounds = s.Split(PrServerResponseSeperatorCharFD.ToCharArray());
                    DataRow oRow = dsStaticMaps.Tables[tableName].NewRow();
                    for (int k = 0; k < parsedMessagesByPounds.Length; k++)
                        oRow[k] = parsedMessagesByPounds[k];
                    dsStaticMaps.Tables[tableName].Rows.Add(oRow);
                }
            }
            catch (DataExchangeException ex)
            {
                PrErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                PrErrorMessage = ex.Message;
            }            
            // Returned even when parsing failed. PrErrorMessage is not reset to "OK" here, so it
            // may hold an older error.
            return dsStaticMaps;
        }
	}
}
