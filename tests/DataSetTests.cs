/*
 * Builds typed Itinerary and ExpenseSchemeEntity DataSets in memory, writes each to a temporary
 * file with WriteXml, reads it into a fresh instance with ReadXml, and checks that values and
 * parent-child links come back. Child rows are tied to parents through the generated row
 * properties or the parent argument of the Add...Row methods, and the Get...Rows lookups after
 * reading depend on those relations being rebuilt from the XML. The expense file is also validated
 * against ExpenseSchemeEntity.xsd from the test output directory before being read. Each file gets
 * a GUID name and is deleted in finally, pass or fail.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using ExpenseSchemeToEntity;
using PellaNex.Fenrofen.BussinessEntity.XMLSchema;
using Xunit;

namespace PellaNex.Tests
{
    // 012 and 016: itinerary (*.wmi) and expense report (*.wme) files are the XML of the typed DataSets.
    public class DataSetTests
    {
        [Fact]
        public void ItineraryWrittenToWmiReadsBackTheSameRows()
        {
            Itinerary it = new Itinerary();
            Itinerary.TripRow trip = it.Trip.NewTripRow();
            // TripLastUpdateDate carries a time of day, so the round trip must keep 08:00 and not
            // just the date.
            trip.TripId = "T1"; trip.TripName = "Paris"; trip.TripLastUpdateDate = new DateTime(2024, 5, 1, 8, 0, 0); trip.VersionNumber = "3";
            it.Trip.AddTripRow(trip);
            Itinerary.PassengerRow p = it.Passenger.NewPassengerRow();
            // Setting TripRow links the passenger to the trip through the generated relation,
            // which GetPassengerRows follows after reading back.
            p.PassengerId = "P1"; p.FirstName = "Dana"; p.LastName = "Levi"; p.TripRow = trip;
            it.Passenger.AddPassengerRow(p);
            Itinerary.FlightItemRow f = it.FlightItem.NewFlightItemRow();
            f.ItemId = "F1"; f.FlightNumber = "LY315"; f.FromDateTime = new DateTime(2024, 5, 2, 6, 30, 0); f.Stops = 1; f.AlarmFlag = true; f.TripRow = trip;
            it.FlightItem.AddFlightItemRow(f);
            Itinerary.DepartureAirportRow d = it.DepartureAirport.NewDepartureAirportRow();
            // The departure airport hangs under the flight, a second level of nesting below Trip.
            d.AirportCode = "TLV"; d.FlightItemRow = f;
            it.DepartureAirport.AddDepartureAirportRow(d);
            Itinerary.HotelItemRow h = it.HotelItem.NewHotelItemRow();
            h.ItemId = "H1"; h.RatePerDay = 120.5; h.TripRow = trip;
            it.HotelItem.AddHotelItemRow(h);
            Itinerary.HotelCityRow c = it.HotelCity.NewHotelCityRow();
            c.CityId = "75"; c.CityName = "Paris"; c.HotelItemRow = h;
            it.HotelCity.AddHotelCityRow(c);

            // A GUID name keeps parallel or leftover runs from colliding on the same file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmi");
            try
            {
                it.WriteXml(path);
                Itinerary back = new Itinerary();
                back.ReadXml(path);
                Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0), back.Trip[0].TripLastUpdateDate);
                Assert.Equal("Dana", back.Trip[0].GetPassengerRows()[0].FirstName);
                Itinerary.FlightItemRow fb = back.Trip[0].GetFlightItemRows()[0];
                // Stops and AlarmFlag are compared as boxed int and bool, so their XML text must
                // be parsed back into the column types.
                Assert.Equal(new object[] { "LY315", 1, true }, new object[] { fb.FlightNumber, fb.Stops, fb.AlarmFlag });
                Assert.Equal("TLV", fb.GetDepartureAirportRows()[0].AirportCode);
                Itinerary.HotelItemRow hb = back.HotelItem[0];
                // hb.TripRow.TripId checks that the child-to-parent link is rebuilt as well as
                // parent-to-child.
                Assert.Equal(new object[] { "H1", 120.5, "Paris", "T1" }, new object[] { hb.ItemId, hb.RatePerDay, hb.GetHotelCityRows()[0].CityName, hb.TripRow.TripId });
                // Seat was never set, so it is expected to come back null.
                Assert.True(fb.IsSeatNull());
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ExpenseReportWrittenToWmeIsValidAndReadsBackTheSameValues()
        {
            ExpenseSchemeEntity e = new ExpenseSchemeEntity();
            // Positional arguments: the test later reads the second back as Name, the fourth as
            // DaysOfTrip, the fifth as Sync and the eighth as Version.
            ExpenseSchemeEntity.ExpenseReportRow r = e.ExpenseReport.AddExpenseReportRow("R1", "Paris trip", "Fair", 4, true, false, false, 2, new DateTime(2024, 5, 1, 9, 0, 0));
            e.ReportCurrency.AddReportCurrencyRow("USD", 1.0, "US", r);
            e.Budget.AddBudgetRow("500", "USD", r);
            e.AdvancedCash.AddAdvancedCashRow("100", "EUR", r);
            for (int i = 0; i < 2; i++)
            {
                ExpenseSchemeEntity.ExpenseItemRow item = e.ExpenseItem.NewExpenseItemRow();
                // Item i is dated May 2+i with amount 20+i, so item 1 is dated May 3 with amount
                // "21", as asserted below.
                item.Id = "I" + i; item.Date = new DateTime(2024, 5, 2 + i); item.Cat = "Meal"; item.Amount = (20 + i).ToString(); item.Type = 1;
                item.ExpenseReportRow = r;
                e.ExpenseItem.AddExpenseItemRow(item);
                e.ItemCurrency.AddItemCurrencyRow("EUR", 0.9, "FR", item);
                // Receipt ID is i+1 and HasReceipt is true for i == 0 alone, so item 1 has receipt
                // "2" with HasReceipt false.
                ExpenseSchemeEntity.ReceiptRow rc = e.Receipt.AddReceiptRow((i + 1).ToString(), i == 0, item);
                // The last byte is i, so item 1's image is {1, 2, 1}.
                e.ReceiptImage.AddReceiptImageRow(new byte[] { 1, 2, (byte)i }, rc);
            }

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wme");
            try
            {
                e.WriteXml(path);
                XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
                // The schema file is taken from the test output directory, so the build must copy
                // it there.
                settings.Schemas.Add(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExpenseSchemeEntity.xsd"));
                // Throwing from the handler turns any validation error or warning into a test
                // failure.
                settings.ValidationEventHandler += (s, a) => { throw a.Exception; };
                // Reading to the end pushes the whole document through the validator.
                using (XmlReader reader = XmlReader.Create(path, settings)) { while (reader.Read()) { } }

                ExpenseSchemeEntity back = new ExpenseSchemeEntity();
                back.ReadXml(path);
                ExpenseSchemeEntity.ExpenseReportRow rb = back.ExpenseReport[0];
                Assert.Equal(new object[] { "Paris trip", 4, true, 2 }, new object[] { rb.Name, rb.DaysOfTrip, rb.Sync, rb.Version });
                Assert.Equal(1.0, rb.GetReportCurrencyRows()[0].Rate);
                Assert.Equal("500", rb.GetBudgetRows()[0].Amount);
                Assert.Equal("EUR", rb.GetAdvancedCashRows()[0].AdvancedCurrencyCode);
                // Index 1 relies on the items coming back in the order they were written.
                ExpenseSchemeEntity.ExpenseItemRow ib = rb.GetExpenseItemRows()[1];
                Assert.Equal(new object[] { "I1", new DateTime(2024, 5, 3), "21", 0.9 }, new object[] { ib.Id, ib.Date, ib.Amount, ib.GetItemCurrencyRows()[0].Rate });
                ExpenseSchemeEntity.ReceiptRow rcb = ib.GetReceiptRows()[0];
                Assert.Equal(new object[] { "2", false }, new object[] { rcb.ReceiptID, rcb.HasReceipt });
                Assert.Equal(new byte[] { 1, 2, 1 }, rcb.GetReceiptImageRows()[0].Image);
            }
            finally { File.Delete(path); }
        }
    }
}
