/*
 * Renders one Trip as an HTML page and hands it to the shell's print verb. ItineraryToHtml resets
 * the shared html field, then appends the header, the item sections and the footer. Each Print
 * method loads an embedded template, replaces its {placeholder} tokens with HTML-encoded item
 * values and appends the result to html. Sections come either grouped by item type or in the
 * trip's own list order, chosen through DrawInGroup before rendering. Leftover placeholders are
 * stripped at the end, and PrintItinerary writes the page to a temporary .html file and asks the
 * shell to print it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics; 
using System.Net;
using Fenrofen.General;
using Fenrofen.BussinessEntity;

namespace PellaNex.Classes
{
    public class ItineraryPrinter
    {

        /// <summary>
        /// Every Print method reads the trip's PrArrItems and header data from here; only the
        /// constructor sets it.
        /// </summary>
        private Trip CurrentItinerary;
        /// <summary>
        /// Output buffer shared by all Print methods. Each one appends to it, and ItineraryToHtml
        /// restarts it with "&lt;body&gt;", so calling a Print method on its own adds to whatever
        /// the last render left behind.
        /// </summary>
        private string html;
        /// <summary>
        /// True renders sections type by type, and false renders items in list order through
        /// PrintAll. Only ItineraryToHtml reads this flag, so DrawInGroup has to be called before
        /// rendering to take effect.
        /// </summary>
        private bool DrawGrouped = true;

        private Color HeaderBackgroundColor = Color.FromArgb(128, 128, 128);
        private Color HeaderForegroundColor = Color.FromArgb(255, 255, 255);
        private Color ItemForegroundColor = Color.FromArgb(0, 0, 0);

        /// <summary>
        /// Each item section prefixes this base address to its own image file name to fill
        /// {giflocation}, so section images load from that web location when the page is shown.
        /// </summary>
        private readonly string printImagePath = "http://www.travelprint.example/desktop/print/";

        public ItineraryPrinter(Trip trip)
		{
            CurrentItinerary = trip; 
		}

        public void DrawInGroup(bool inGrouped)
        {
            DrawGrouped = inGrouped;
        }
        /// <summary>
        /// Appends the footer template unchanged; any placeholder inside it is removed by the final
        /// strip in ItineraryToHtml.
        /// </summary>
        public void PrintFooter()
        {
            string strHtml = GlobalFunctions.GetTemplateTextFromResource("PellaNex.Resources.ItineraryFooterPrintTemplate.txt");

            html += strHtml;
        }




        /// <summary>
        /// Joins the non-empty parts as country, city, address and zip, adding each separator only
        /// together with its part. For example, country Norland, city Lakeside, address 4 Quay Road
        /// and zip 1234 give "Norland, Lakeside, 4 Quay Road (1234)". The result is plain text, not
        /// encoded.
        /// </summary>
        public string LocationToText(Location location)
        {
            string locationStr = "";

            if (location.PrCountryName != null && location.PrCountryName.Length > 0)
            {
                locationStr += location.PrCountryName.ToString() + ", ";
            }
            if (location.PrCityName != null && location.PrCityName.Length > 0)
            {
                locationStr += location.PrCityName.ToString() + ", ";
            }
            if (location.PrAddress != null && location.PrAddress.Length > 0)
            {
                locationStr += location.PrAddress.ToString();
            }
            if (location.PrZip != null && location.PrZip.Length > 0)
            {
                locationStr += " (" + location.PrZip.ToString() + ")";
            }
            return locationStr;
        }

        /// <summary>
        /// Code and name are always written, and city and country follow only when present. For
        /// example, code XYZ, name North Field, city Lakeside and no country give "XYZ, North
        /// Field, Lakeside". The result is plain text, so PrintFlight encodes it after joining.
        /// </summary>
        public string AirportToText(Airport airport, Location location)
        {

            string airportStr = airport.PrAirportCode.ToString() + ", " + airport.PrAirportName;

            if (location.PrCityName != null && location.PrCityName.Length > 0)
            {
                airportStr += ", " + location.PrCityName.ToString();
            }

            if (location.PrCountryName != null && location.PrCountryName.Length > 0)
            {
                airportStr += ", " + location.PrCountryName.ToString();
            }


            return airportStr;
        }


        /// <summary>
        /// The per-type loops (meetings, cars, trains, ships, flights, hotels) share one pattern.
        /// They walk PrArrItems in list order and render only items whose exact runtime type name
        /// matches, so a subclass of that type is not picked up.
        /// </summary>
        public void PrintMeetings()
        {
            if (CurrentItinerary.PrArrItems.Count > 0)
            {
                for (int i = 0; i < CurrentItinerary.PrArrItems.Count; i++)
                {
                    ItemItiniraryBase item = ((ItemItiniraryBase)CurrentItinerary.PrArrItems[i]);
                    // The match is on the full type name text, so renaming or moving the entity
                    // class means changing this string, its counterparts in the other loops and
                    // the case labels in PrintAll.
                    if (item.GetType().ToString() == "Fenrofen.BussinessEntity.ItemMeeting")
                    {
                        PrintMeeting(item);
                    }
                }
            }
        }

        public void PrintCars()
        {
            if (CurrentItinerary.PrArrItems.Count > 0)
            {
                for (int i = 0; i < CurrentItinerary.PrArrItems.Count; i++)
                {
                    ItemItiniraryBase item = ((ItemItiniraryBase)CurrentItinerary.PrArrItems[i]);
                    if (item.GetType().ToString() == "Fenrofen.BussinessEntity.ItemCarRental")
                    {
                        PrintCar(item);
                    }
                }
            }
        }
        public void PrintTrains()
        {
            if (CurrentItinerary.PrArrItems.Count > 0)
            {
                for (int i = 0; i < CurrentItinerary.PrArrItems.Count; i++)
                {
                    ItemItiniraryBase item = ((ItemItiniraryBase)CurrentItinerary.PrArrItems[i]);
                    if (item.GetType().ToString() == "Fenrofen.BussinessEntity.ItemTrain")
                    {
                        PrintTrain(item);
                    }
                }
            }

        }
        public void PrintShips()
        {
            if (CurrentItinerary.PrArrItems.Count > 0)
            {
                for (int i = 0; i < CurrentItinerary.PrArrItems.Count; i++)
                {
                    ItemItiniraryBase item = ((ItemItiniraryBase)CurrentItinerary.PrArrItems[i]);
                    if (item.GetType().ToString() == "Fenrofen.BussinessEntity.ItemCruise")
                    {
                        PrintShip(item);
                    }
                }
            }

        }
        /// <summary>
        /// Renders every known item type in the list's own order, mixing types. The case labels
        /// must equal the entity full names exactly, and any other type falls to default and is not
        /// printed.
        /// </summary>
        public void PrintAll()
        {
            if (CurrentItinerary.PrArrItems.Count > 0)
            {

                for (int i = 0; i < CurrentItinerary.PrArrItems.Count; i++)
                {
                    ItemItiniraryBase item = ((ItemItiniraryBase)CurrentItinerary.PrArrItems[i]);
                    switch (item.GetType().ToString())
                    {
                        case "Fenrofen.BussinessEntity.ItemHotel":
                            PrintHotel(item);
                            break;
                        case "Fenrofen.BussinessEntity.ItemMeeting":
                            PrintMeeting(item);
                            break;
                        case "Fenrofen.BussinessEntity.ItemCarRental":
                            PrintCar(item);
                            break;
                        case "Fenrofen.BussinessEntity.ItemTrain":
                            PrintTrain(item);
                            break;
                        case "Fenrofen.BussinessEntity.ItemCruise":
                            PrintShip(item);
                            break;
                        case "Fenrofen.BussinessEntity.ItemFlight":
                            PrintFlight(item);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the header template from the trip. {creatorname} is replaced only when a creator
        /// with a full name exists, and it gains a trailing "; " only when the built name is
        /// non-empty. Each passenger is encoded and followed by "; ", so passengers A and B give
        /// "A; B; ". Tokens left unfilled here are removed later by ItineraryToHtml.
        /// </summary>
        public void PrintHeader()
        {
            string strHtml = GlobalFunctions.GetTemplateTextFromResource("PellaNex.Resources.ItineraryHeaderPrintTemplate.txt");

            strHtml = strHtml.Replace("{itnname}", Encode(CurrentItinerary.PrTripName.ToString()));

            if (CurrentItinerary.PrCreator != null && CurrentItinerary.PrCreator.PrFullName != null)
            {
                string creatorName = Encode(GlobalFunctions.BuildName(CurrentItinerary.PrCreator));
                if (creatorName.Length > 0)
                {
                    creatorName += "; ";
                }
                strHtml = strHtml.Replace("{creatorname}", creatorName);
            }

            if (CurrentItinerary.PrPassengersArray != null && CurrentItinerary.PrPassengersArray.Count > 0)
            {
                string passengerName = "";
                foreach (Passenger passPassenger in CurrentItinerary.PrPassengersArray)
                {
                    passengerName += Encode(GlobalFunctions.BuildName(passPassenger)) + "; ";
                }

                strHtml = strHtml.Replace("{passengername}", passengerName);
            }
            html += strHtml;
        }
        /// <summary>
        /// The cast to ItemMeeting requires a meeting item; PrintMeetings and PrintAll only pass
        /// items whose type name matches. The all-day flag is written as the literal Yes or No.
        /// </summary>
        public void PrintMeeting(ItemItiniraryBase item)
        {
            ItemMeeting theItem = (ItemMeeting)item;
            string strHtml = GlobalFunctions.GetTemplateTextFromResource("PellaNex.Resources.ItineraryMeetingPrintTemplate.txt");
            string gifLocation = printImagePath + "Meetings.gif";
            strHtml = strHtml.Replace("{giflocation}", gifLocation);

            strHtml = strHtml.Replace("{subj}", Encode(theItem.PrSubject.ToString()));

            // Date and time are filled separately from the same DateTime, using the current
            // culture's short date and short time formats.
            strHtml = strHtml.Replace("{sdate}", theItem.PrFromDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{stime}", theItem.PrFromDate.ToShortTimeString());
            strHtml = strHtml.Replace("{edate}", theItem.PrToDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{etime}", theItem.PrToDate.ToShortTimeString());

            if (theItem.PrAllDayEvent)
            {
                strHtml = strHtml.Replace("{allday}", "Yes");
            }
            else
            {
                strHtml = strHtml.Replace("{allday}", "No");
            }

            // Only the address, city and country of the start location are filled for a meeting.
            strHtml = strHtml.Replace("{fromaddr}", Encode(theItem.PrFromLocation.PrAddress));
            strHtml = strHtml.Replace("{fromcity}", Encode(theItem.PrFromLocation.PrCityName));
            strHtml = strHtml.Replace("{fromctry}", Encode(theItem.PrFromLocation.PrCountryName));

            // GetNotes already encodes its result, so it is inserted without another Encode call,
            // as in every section.
            strHtml = strHtml.Replace("{note}", GetNotes(theItem));
            html += strHtml;
        }

        /// <summary>
        /// Fills the car section with company name and contacts, pickup and drop-off dates and
        /// locations, confirmation number, classification and daily rate. The cast requires an
        /// ItemCarRental.
        /// </summary>
        public void PrintCar(ItemItiniraryBase item)
        {
            ItemCarRental theItem = (ItemCarRental)item;

            string strHtml = GlobalFunctions.GetTemplateTextFromResource("PellaNex.Resources.ItineraryCarPrintTemplate.txt");

            string gifLocation = printImagePath + "Car.gif";
            strHtml = strHtml.Replace("{giflocation}", gifLocation);

            strHtml = strHtml.Replace("{compname}", Encode(theItem.PrCompany.PrName));

            strHtml = strHtml.Replace("{sdate}", theItem.PrFromDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{stime}", theItem.PrFromDate.ToShortTimeString());
            strHtml = strHtml.Replace("{edate}", theItem.PrToDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{etime}", theItem.PrToDate.ToShortTimeString());

            strHtml = strHtml.Replace("{fromaddr}", Encode(theItem.PrFromLocation.PrAddress));
            strHtml = strHtml.Replace("{fromcity}", Encode(theItem.PrFromLocation.PrCityName));
            strHtml = strHtml.Replace("{fromstate}", Encode(theItem.PrFromLocation.PrState));
            strHtml = strHtml.Replace("{fromctry}", Encode(theItem.PrFromLocation.PrCountryName));

            strHtml = strHtml.Replace("{comptel1}", Encode(theItem.PrCompany.PrTel1));
            strHtml = strHtml.Replace("{compfax}", Encode(theItem.PrCompany.PrFax));
            strHtml = strHtml.Replace("{toaddr}", Encode(theItem.PrToLocation.PrAddress));
            strHtml = strHtml.Replace("{tocity}", Encode(theItem.PrToLocation.PrCityName));
            strHtml = strHtml.Replace("{tostate}", Encode(theItem.PrToLocation.PrState));
            strHtml = strHtml.Replace("{toctry}", Encode(theItem.PrToLocation.PrCountryName));

            strHtml = strHtml.Replace("{conf}", Encode(theItem.PrConfirmationNumber));
            strHtml = strHtml.Replace("{class}", Encode(theItem.PrClassification));
            // The rate is written with its own ToString and is not passed through Encode.
            strHtml = strHtml.Replace("{rate}", theItem.PrRatePerDay.ToString());

            strHtml = strHtml.Replace("{note}", GetNotes(theItem));
            html += strHtml;

        }

        /// <summary>
        /// Fills the train section; {number} takes the train number and {station} takes the item's
        /// PrPier value. The cast requires an ItemTrain.
        /// </summary>
        public void PrintTrain(ItemItiniraryBase item)
        {
            ItemTrain theItem = (ItemTrain)item;

            string strHtml = GlobalFunctions.GetTemplateTextFromResource("PellaNex.Resources.ItineraryTrainPrintTemplate.txt");

            string gifLocation = printImagePath + "Train.gif";
            strHtml = strHtml.Replace("{giflocation}", gifLocation);
            strHtml = strHtml.Replace("{compname}", Encode(theItem.PrCompany.PrName));
            strHtml = strHtml.Replace("{number}", Encode(theItem.PrTrainNumber));


            strHtml = strHtml.Replace("{sdate}", theItem.PrFromDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{stime}", theItem.PrFromDate.ToShortTimeString());
            strHtml = strHtml.Replace("{edtae}", theItem.PrToDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{etime}", theItem.PrToDate.ToShortTimeString());

            strHtml = strHtml.Replace("{fromaddr}", Encode(theItem.PrFromLocation.PrAddress));
            strHtml = strHtml.Replace("{fromcity}", Encode(theItem.PrFromLocation.PrCityName));
            strHtml = strHtml.Replace("{fromstate}", Encode(theItem.PrFromLocation.PrState));
            strHtml = strHtml.Replace("{fromctry}", Encode(theItem.PrFromLocation.PrCountryName));

            strHtml = strHtml.Replace("{comptel1}", Encode(theItem.PrCompany.PrTel1));
            strHtml = strHtml.Replace("{compfax}", Encode(theItem.PrCompany.PrFax));
            strHtml = strHtml.Replace("{toaddr}", Encode(theItem.PrToLocation.PrAddress));
            strHtml = strHtml.Replace("{tocity}", Encode(theItem.PrToLocation.PrCityName));
            strHtml = strHtml.Replace("{tostate}", Encode(theItem.PrToLocation.PrState));
            strHtml = strHtml.Replace("{toctry}", Encode(theItem.PrToLocation.PrCountryName));

            strHtml = strHtml.Replace("{conf}", Encode(theItem.PrConfirmationNumber));
            strHtml = strHtml.Replace("{class}", Encode(theItem.PrClassification));
            strHtml = strHtml.Replace("{station}", Encode(theItem.PrPier));

            strHtml = strHtml.Replace("{note}", GetNotes(theItem));
            html += strHtml;
        }

        /// <summary>
        /// Fills the cruise section. {number} and {ship} both receive the ship name, so whichever
        /// token the ship template uses shows it.
        /// </summary>
        public void PrintShip(ItemItiniraryBase item)
        {
            ItemCruise theItem = (ItemCruise)item;

            string strHtml = GlobalFunctions.GetTemplateTextFromResource("PellaNex.Resources.ItineraryShipPrintTemplate.txt");

            string gifLocation = printImagePath + "Cruise.gif";
            strHtml = strHtml.Replace("{giflocation}", gifLocation);
            strHtml = strHtml.Replace("{compname}", Encode(theItem.PrCompany.PrName));
            strHtml = strHtml.Replace("{number}", Encode(theItem.PrShipName));


            strHtml = strHtml.Replace("{sdate}", theItem.PrFromDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{stime}", theItem.PrFromDate.ToShortTimeString());
            strHtml = strHtml.Replace("{edate}", theItem.PrToDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{etime}", theItem.PrToDate.ToShortTimeString());

            strHtml = strHtml.Replace("{fromaddr}", Encode(theItem.PrFromLocation.PrAddress));
            strHtml = strHtml.Replace("{fromcity}", Encode(theItem.PrFromLocation.PrCityName));
            strHtml = strHtml.Replace("{fromstate}", Encode(theItem.PrFromLocation.PrState));
            strHtml = strHtml.Replace("{fromctry}", Encode(theItem.PrFromLocation.PrCountryName));

            strHtml = strHtml.Replace("{comptel1}", Encode(theItem.PrCompany.PrTel1));
            strHtml = strHtml.Replace("{compfax}", Encode(theItem.PrCompany.PrFax));
            strHtml = strHtml.Replace("{toaddr}", Encode(theItem.PrToLocation.PrAddress));
            strHtml = strHtml.Replace("{tocity}", Encode(theItem.PrToLocation.PrCityName));
            strHtml = strHtml.Replace("{tostate}", Encode(theItem.PrToLocation.PrState));
            strHtml = strHtml.Replace("{toctry}", Encode(theItem.PrToLocation.PrCountryName));

            strHtml = strHtml.Replace("{conf}", Encode(theItem.PrConfirmationNumber));
            strHtml = strHtml.Replace("{class}", Encode(theItem.PrClassification));
            strHtml = strHtml.Replace("{ship}", Encode(theItem.PrShipName));
            strHtml = strHtml.Replace("{pier}", Encode(theItem.PrPier));

            strHtml = strHtml.Replace("{note}", GetNotes(theItem));
            html += strHtml;
        }


        /// <summary>
        /// Builds the flight section. Both ends get a full airport description from AirportToText,
        /// plus the separate airport name, code, terminal and gate.
        /// </summary>
        public void PrintFlight(ItemItiniraryBase item)
        {

            string duration;
            ItemFlight flightItem = (ItemFlight)item;
            string strHtml = GlobalFunctions.GetTemplateTextFromResource("PellaNex.Resources.ItineraryFlightPrintTemplate.txt");

            string gifLocation = printImagePath + "flight.gif";
            strHtml = strHtml.Replace("{giflocation}", gifLocation);
            strHtml = strHtml.Replace("{compname}", Encode(flightItem.PrCompany.PrName.ToString()));
            strHtml = strHtml.Replace("{compcode}", Encode(flightItem.PrCompany.PrCode.ToString()));
            strHtml = strHtml.Replace("{number}", Encode(flightItem.PrFlightNumber.ToString()));

            strHtml = strHtml.Replace("{sdate}", flightItem.PrFromDate.ToShortDateString());

            strHtml = strHtml.Replace("{fromcity}", Encode(flightItem.PrFromLocation.PrCityName.ToString()));
            strHtml = strHtml.Replace("{fromairportfull}", Encode(AirportToText(flightItem.PrDepartureAirport, flightItem.PrFromLocation)));
            strHtml = strHtml.Replace("{fromairport}", Encode(flightItem.PrDepartureAirport.PrAirportName));
            strHtml = strHtml.Replace("{fromairportcode}", Encode(flightItem.PrDepartureAirport.PrAirportCode));

            strHtml = strHtml.Replace("{stime}", flightItem.PrFromDate.ToShortTimeString());

            strHtml = strHtml.Replace("{depterm}", Encode(flightItem.PrDepartureTerminal));
            strHtml = strHtml.Replace("{depgate}", Encode(flightItem.PrDepartureGate));

            strHtml = strHtml.Replace("{tocity}", Encode(flightItem.PrToLocation.PrCityName.ToString()));
            strHtml = strHtml.Replace("{toairportfull}", Encode(AirportToText(flightItem.PrArrivalAirport, flightItem.PrToLocation)));

            strHtml = strHtml.Replace("{toairport}", Encode(flightItem.PrArrivalAirport.PrAirportName));
            strHtml = strHtml.Replace("{toairportcode}", Encode(flightItem.PrArrivalAirport.PrAirportCode));

            strHtml = strHtml.Replace("{edate}", flightItem.PrToDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{etime}", flightItem.PrToDate.ToShortTimeString());

            strHtml = strHtml.Replace("{arrterm}", Encode(flightItem.PrArrivalTerminal));
            strHtml = strHtml.Replace("{arrgate}", Encode(flightItem.PrArrivalGate));

            strHtml = strHtml.Replace("{seat}", Encode(flightItem.PrSeat));
            strHtml = strHtml.Replace("{equip}", Encode(flightItem.PrEquipment));

            // PrTotalDuration is treated as minutes and split into hours and minutes with
            // two-digit padding. For example, 135 gives 2 and 15, written "02:15", and 1505 gives
            // "25:05" because hours do not wrap at a day.
            duration = String.Format("{0:d2}:{1:d2}", flightItem.PrTotalDuration / 60, flightItem.PrTotalDuration % 60);
            strHtml = strHtml.Replace("{duration}", duration);

            strHtml = strHtml.Replace("{stops}", flightItem.PrStops.ToString());
            strHtml = strHtml.Replace("{note}", GetNotes(flightItem));
            html += strHtml;
        }

        /// <summary>
        /// Fills the hotel section with stay dates and times, confirmation number, address, company
        /// contacts and rate. Only the start location is used, and no destination fields are
        /// filled.
        /// </summary>
        public void PrintHotel(ItemItiniraryBase item)
        {
            ItemHotel hotelItem = (ItemHotel)item;

            string strHtml = GlobalFunctions.GetTemplateTextFromResource("PellaNex.Resources.ItineraryHotelPrintTemplate.txt");

            string gifLocation = printImagePath + "Hotel.gif";
            strHtml = strHtml.Replace("{giflocation}", gifLocation);
            strHtml = strHtml.Replace("{compname}", Encode(hotelItem.PrCompany.PrName));

            strHtml = strHtml.Replace("{sdate}", hotelItem.PrFromDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{edate}", hotelItem.PrToDate.Date.ToShortDateString());
            strHtml = strHtml.Replace("{stime}", hotelItem.PrFromDate.ToShortTimeString());
            strHtml = strHtml.Replace("{etime}", hotelItem.PrToDate.ToShortTimeString());

            strHtml = strHtml.Replace("{conf}", Encode(hotelItem.PrConfirmationNumber));
            strHtml = strHtml.Replace("{fromaddr}", Encode(hotelItem.PrFromLocation.PrAddress));
            strHtml = strHtml.Replace("{fromcity}", Encode(hotelItem.PrFromLocation.PrCityName));
            strHtml = strHtml.Replace("{fromstate}", Encode(hotelItem.PrFromLocation.PrState));
            strHtml = strHtml.Replace("{fromctry}", Encode(hotelItem.PrFromLocation.PrCountryName));

            strHtml = strHtml.Replace("{comptel1}", Encode(hotelItem.PrCompany.PrTel1));
            strHtml = strHtml.Replace("{compfax}", Encode(hotelItem.PrCompany.PrFax));
            strHtml = strHtml.Replace("{rate}", hotelItem.PrRatePerDay.ToString());

            strHtml = strHtml.Replace("{note}", GetNotes(hotelItem));
            html += strHtml;

        }

        /// <summary>
        /// Returns the encoded general notes, or an empty string when they are null or empty, so
        /// {note} is cleared here rather than left for the final strip.
        /// </summary>
        private string GetNotes(ItemItiniraryBase item)
        {
            if (item.PrGeneralNotes != null && item.PrGeneralNotes.Length > 0)
            {
                return Encode(item.PrGeneralNotes.ToString());
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Every text value goes through this HTML encoding so characters such as &lt; or &amp; in
        /// item data show as text instead of changing the page; for example, "A&amp;B" becomes
        /// "A&amp;amp;B".
        /// </summary>
        private static string Encode(string value)
        {
            return WebUtility.HtmlEncode(value);
        }


        public void PrintFlights()
        {
            if (CurrentItinerary.PrArrItems.Count > 0)
            {
                for (int i = 0; i < CurrentItinerary.PrArrItems.Count; i++)
                {
                    ItemItiniraryBase item = ((ItemItiniraryBase)CurrentItinerary.PrArrItems[i]);
                    if (item.GetType().ToString() == "Fenrofen.BussinessEntity.ItemFlight")
                    {
                        PrintFlight(item);
                    }
                }
            }
        }
        public void PrintHotels()
        {
            if (CurrentItinerary.PrArrItems.Count > 0)
            {
                for (int i = 0; i < CurrentItinerary.PrArrItems.Count; i++)
                {
                    ItemItiniraryBase item = ((ItemItiniraryBase)CurrentItinerary.PrArrItems[i]);
                    if (item.GetType().ToString() == "Fenrofen.BussinessEntity.ItemHotel")
                    {
                        PrintHotel(item);
                    }
                }
            }
        }

        /// <summary>
        /// Assigns rather than appends at the start, so repeated calls on one instance each produce
        /// a fresh page. Grouped order is fixed as flights, hotels, meetings, cars, trains, then
        /// ships.
        /// </summary>
        public string ItineraryToHtml()
        {
            html = "<body>";
            try
            {
                PrintHeader();
                if (DrawGrouped)
                {
                    PrintFlights();
                    PrintHotels();
                    PrintMeetings();
                    PrintCars();
                    PrintTrains();
                    PrintShips();
                }
                else
                {
                    PrintAll();
                }
                PrintFooter();
                html += "</body>";
                // Removes every remaining token made of letters and digits in braces, such as an
                // unfilled {creatorname} when the trip has no creator, so no raw placeholders
                // reach the page.
                html = Regex.Replace(html, "{[0-9a-zA-Z]+}", "");
            }
            catch (Exception eX)
            {
                // On any failure the message is shown and the partial html built so far is still
                // returned, without the closing body tag if the failure came before it.
                MessageBox.Show(eX.Message.ToString());
            }
            return html;
        }

        //Starts browser/printer to print the itinerary
        public void PrintItinerary()
        {
            //Put HTML in temp file
            string tempFile = System.IO.Path.GetTempFileName() + ".html";
            // GetTempFileName creates an empty file and returns its path. Appending .html gives a
            // second path that CreateText creates, so the shell sees an html extension and picks
            // its handler.
            using (StreamWriter writer = File.CreateText(tempFile))
            {
                // This call refills the html field, which the next line writes out; the return
                // value is not needed.
                ItineraryToHtml();
                writer.WriteLine(html);
            }
            //Start browser/printer
            ProcessStartInfo info = new ProcessStartInfo(tempFile);
            // The Print verb asks the handler registered for .html files to print the page instead
            // of only opening it.
            info.Verb = "Print";
            info.UseShellExecute = true;
            // Shell execute is needed for a verb to apply; where no program registers "Print"
            // for .html files (and under Mono) nothing opens and the page stays in the temp file.
            try
            {
                // Failures to start the handler are caught and ignored, so callers get no
                // exception if printing does not begin.
                Process.Start(info);
            }
            catch
            {
                //do nothing..
            }
        
        }



    }
}
