/*
 * Turns a weather-forecast reply into Weather objects, one per city record, replacing the contents
 * of the caller's list. ParseSamResponseMessage trims the reply, splits it into records and
 * fields, and stops at any Err record. It reads five days of four values from each record that
 * starts with an eight-character city code. CheckForDelaysInReceivedWeather decides whether a
 * record's start date moves back a day, and weather codes are resolved through lookups on the main
 * form.
 */
using System;
using System.Text;
using Fenrofen.General;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using System.Collections;

namespace Protocol.BussinessEntity
{
    public class GlobalWeatherResponse : BaseResponse
    {
        /// <summary>
        /// These separate whole records. The fields inside each record are split with
        /// PrServerResponseSeperatorCharFD from the base class.
        /// </summary>
        private readonly char[] _ServerResponseSeperatorCharsGW = { '\n', ';', '~' };
        private enum ePlaceHolder
        {
            TILDA = 2,
            NUM_OF_GW_SEPERATOR_CHARS = 3,
            CITY_FACTOR = 20,
            DAY_MAX = 5,
            CITY_MAX = 5,
            NUM_OF_PARAMS = 4,
            DAY_CHARACTER_LENGTH = 16
        };

        private const int _NUM_OF_GW_SEPERATOR_CHARS = 3;
        private const int _SizeOFCityCode = 8;

        /// <summary>
        /// Maps the three-letter day to its DayOfWeek number and compares it with the city's local
        /// day now. Local Tuesday (2) with MON (1) gives true. Local Sunday (0) with SAT (6) gives
        /// true only through the second clause, since 0 &gt; 6 fails. Local Monday with SAT gives
        /// false. Any exception gives false.
        /// </summary>
        public bool CheckForDelaysInReceivedWeather(string inCityCode, string inDayOfWeek)
        {
            Fenrofen.BussinessLogic.ManagerBL translationMgrObj = new Fenrofen.BussinessLogic.ManagerBL();
            try
            {
                DateTime localizedDateTime = translationMgrObj.CalculateTimeForCityCode(DateTime.UtcNow, inCityCode);
                int currentDayOfWeek = (int)localizedDateTime.DayOfWeek;
                switch (inDayOfWeek)
                {
                    case "SUN":
                        SamDayOfWeek = (int)DayOfWeek.Sunday;
                        break;
                    case "MON":
                        SamDayOfWeek = (int)DayOfWeek.Monday;
                        break;
                    case "TUE":
                        SamDayOfWeek = (int)DayOfWeek.Tuesday;
                        break;
                    case "WED":
                        SamDayOfWeek = (int)DayOfWeek.Wednesday;
                        break;
                    case "THU":
                        SamDayOfWeek = (int)DayOfWeek.Thursday;
                        break;
                    case "FRI":
                        SamDayOfWeek = (int)DayOfWeek.Friday;
                        break;
                    case "SAT":
                        SamDayOfWeek = (int)DayOfWeek.Saturday;
                        break;
                }

                if ((currentDayOfWeek > SamDayOfWeek) || (currentDayOfWeek == 0 && SamDayOfWeek == (int)DayOfWeek.Saturday))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch 
            {
                return false;
            }
            
        }

        /// <summary>
        /// This is a field, not a local, so an unrecognised day string in
        /// CheckForDelaysInReceivedWeather leaves the value from the previous call, or 0 before any
        /// call.
        /// </summary>
        private int SamDayOfWeek;
        /// <summary>
        /// inWeathers must hold at least five Weather items, whose names are saved before the list
        /// is cleared. With fewer, the index or cast throws before Clear and the list is left as it
        /// was. Exceptions go to PrErrorMessage rather than propagating.
        /// </summary>
        public void ParseSamResponseMessage(ArrayList inWeathers, string inSamResponse, PellaNex.frmMain main)
        {
            try
            {
                StringBuilder tempRec = new StringBuilder(inSamResponse);
                // Start 3 with length Length - 1 - 2 drops exactly the first three characters, so
                // a 10-character reply keeps characters 3 to 9. A reply shorter than three
                // characters throws here.
                string tempResp = tempRec.ToString((int)(ePlaceHolder.NUM_OF_GW_SEPERATOR_CHARS), tempRec.Length - 1 - (int)(ePlaceHolder.TILDA));

                PrServerResponseSeperatorChars = new string(_ServerResponseSeperatorCharsGW);
                string[] splitRow = tempResp.Split(PrServerResponseSeperatorChars.ToCharArray());

                Fenrofen.BussinessLogic.ManagerBL userMgr  = new Fenrofen.BussinessLogic.ManagerBL();
                double delayDays = -1;
                //check if action has failed
                foreach (string respRecord in splitRow)
                {
                    PrServerResponseSeperatorChars = PrServerResponseSeperatorCharFD;
                    string[] recSplitter = respRecord.Split(PrServerResponseSeperatorChars.ToCharArray());
                    // One Err record anywhere aborts the parse before inWeathers is touched.
                    if(recSplitter[0] == "Err")
                        return;
                }
                //rebuild inWeathers
                ArrayList _weathers = new ArrayList();
                //copy the cities names in the order from i.e. 0to4 out
                for (int i = 0; i < (int)(ePlaceHolder.CITY_MAX); i++)
                {
                    _weathers.Add(((Weather)(inWeathers[i])).PrCityName);
                }
                inWeathers.Clear();

                foreach (string respRecord in splitRow)
                {
                    PrServerResponseSeperatorChars = PrServerResponseSeperatorCharFD;
                    string[] recSplitter = respRecord.Split(PrServerResponseSeperatorChars.ToCharArray());
                    // Any record whose first field is not eight characters long is skipped,
                    // including an empty piece left by adjacent separators.
                    if (recSplitter[0].Length == _SizeOFCityCode) //test for new records removing additional products
                    {
                        int idx = 0; bool sw = true;
                        Weather currWeather = new Weather();
                        for (int i = 0; i < (int)(ePlaceHolder.CITY_MAX); i++)
                        {
                            // sw : for only 1st
                            if (sw)
                            {
                                sw = false;
                                currWeather.PrCityCode  = recSplitter[0]; // would not have had this value ... since first time
                                
                                //assign a  date for base time: the current date of the city for reference
                                currWeather.PrStartDate = userMgr.CalculateTimeForCityCode(DateTime.UtcNow, recSplitter[0]);
                                // recSplitter[1] is the record's first day name. When it lags the
                                // local date, delayDays of -1 moves the start date back one day.
                                if (CheckForDelaysInReceivedWeather(recSplitter[0], recSplitter[1]))
                                {
                                    currWeather.PrStartDate = currWeather.PrStartDate.AddDays(delayDays);
                                }
                            }
                            idx++;
                            // idx restarts at 0 for each day, so day i reads fields 4i+1 to 4i+4:
                            // day name, high, low and weather code. For example, day 2 reads
                            // fields 9 to 12. A record therefore needs at least 21 fields, or the
                            // index throws.
                            currWeather.Pr3charsDay.Add(recSplitter[idx + (i * (int)(ePlaceHolder.NUM_OF_PARAMS))]);
                            idx++;
                            currWeather.PrHighTemp.Add(recSplitter[idx + (i * (int)(ePlaceHolder.NUM_OF_PARAMS))]);
                            idx++;
                            currWeather.PrLowTemp.Add(recSplitter[idx + (i * (int)(ePlaceHolder.NUM_OF_PARAMS))]);
                            idx++;
                            currWeather.PrWeatherCode.Add(recSplitter[idx + (i * (int)(ePlaceHolder.NUM_OF_PARAMS))]);
                            string descriptionID = main.getDescriptionIDFromWeatherLookUp(recSplitter[idx + (i * (int)(ePlaceHolder.NUM_OF_PARAMS))]);
                            // Empty lookup results are skipped, so PrDescriptionID and PrIconName
                            // can end up shorter than PrWeatherCode and stop lining up with it by
                            // day.
                            if (descriptionID != "")
                            {
                                currWeather.PrDescriptionID.Add(descriptionID);
                            }
                            string iconName = main.getIconNameFromWeatherLookUp(recSplitter[idx + (i * (int)(ePlaceHolder.NUM_OF_PARAMS))]);
                            if (iconName != "")
                            {
                                currWeather.PrIconName.Add(iconName);
                            }
                           
                            idx = 0;
                        }
                        inWeathers.Add(currWeather);
                    }
                }//foreach

                // Names go back by position, so the first five accepted records take the five
                // saved names in order. With fewer than five accepted records this throws, leaving
                // inWeathers rebuilt but partly unnamed.
                for (int i = 0; i < ((int)(ePlaceHolder.CITY_MAX)); i++)
                {
                    //restore the city names
                    ((Weather)(inWeathers[i])).PrCityName = _weathers[i].ToString();
                }
            }//end of try
            catch (Exception exp)
            {
                this.PrErrorMessage = exp.Message;
            }
      
        }
    }
}
