using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenrofen.BussinessEntity;
using Fenrofen.BussinessLogic;
using Fenrofen.General;
using ServerDataAccessLayer;
using Xunit;

namespace PellaNex.Tests
{
    // The itinerary jobs as frmMain runs them: its menu, toolbar and list handlers invoked on a main
    // window built by its constructor over a fresh copy of the database. The windows they open are
    // answered as a user would (fields filled, a button pressed).
    public class ItineraryJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pellanex-jobs-" + Guid.NewGuid().ToString("N"));
        frmMain main;

        public ItineraryJobsTests()
        {
            ProgramsTests.UseDatabaseCopy(dir);
            // Entered once before, its trial started today: no home city question, no landing page.
            GlobalEntity.PrNumOfEntersToApp = 1;
            GlobalEntity.PrApplicationStartDate = DateTime.Now;
            new ManagerBL().WriteConfigurationSettings();
            Saved("Rome", "T1", Flight("F1", new DateTime(2030, 5, 2, 9, 30, 0)), Flight("F2", new DateTime(2030, 5, 1, 18, 0, 0)));
            Saved("Oslo", "T2");
            main = Shown(new frmMain(new string[0]));
        }

        // Shown as the program shows it, less the weather and update check the service would answer.
        internal static frmMain Shown(frmMain inMain)
        {
            inMain.Show();
            Application.DoEvents();
            ((Timer)typeof(frmMain).GetField("timerWeather", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(inMain)).Stop();
            return inMain;
        }

        public void Dispose()
        {
            main.Dispose();
            GlobalEntity.PrIsTeskBarShow = false;
            Directory.Delete(dir, true);
        }

        // File > New > Itinerary: a name, a creator and a passenger from the address book; the name of
        // a trip already open first gets the form's message, and the form stays open.
        [Fact]
        public void NewItineraryTakesItsNameCreatorAndPassengerFromTheAddressBook()
        {
            Passenger ada = new Passenger();
            ada.PrPassengerId = "P1"; ada.PrFirstName = "Ada"; ada.PrLastName = "Lovelace"; ada.PrEmailAddress = "ada@example.org";
            new ManagerItineraryBL().SavePassengerToDB(ada, true);
            List<string> shown = Answering(() => Menu("miTrip"), f =>
            {
                if (f is frmNewItinerary)
                {
                    Type(f, "tbItineraryName", "Rome");
                    Press(f, "OK");
                    // Once the message is answered the form is still open for another name.
                    f.BeginInvoke(new Action(() =>
                    {
                        Type(f, "tbItineraryName", "Lisbon");
                        Type(f, "txtCreatorName", "Grace Hopper");
                        Find<Button>(f, "btnPassengerManegment").PerformClick();
                        Press(f, "OK");
                    }));
                }
                else if (f is frmPassManagment)
                {
                    Find<ListView>(f, "listPassDatabase").Items[0].Selected = true;
                    Find<Button>(f, "btnAssign").PerformClick();
                    Find<Button>(f, "btnOk").PerformClick();
                }
                else Agree(f);
            });

            Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strmbNameExist"), shown[1]);
            Trip lisbon = (Trip)main.Trips[main.listTrips.SelectedItems[0].Index];
            Assert.Equal("Lisbon", lisbon.PrTripName);
            Assert.Equal("Grace Hopper", lisbon.PrCreator.PrFirstName);
            Assert.Equal("Lovelace", ((Passenger)Assert.Single(lisbon.PrPassengersArray)).PrLastName);
        }

        // Two new trips whose names differ only after their 25th character get ids of their own.
        [Fact]
        public void NewTripsWhoseNamesShareTheirFirst25CharactersGetIdsOfTheirOwn()
        {
            List<string> ids = new List<string>();
            foreach (string name in new[] { "Conference in Barcelona 2026", "Conference in Barcelona 2027" })
            {
                Answering(() => Menu("miTrip"), f => { if (f is frmNewItinerary) { Type(f, "tbItineraryName", name); Press(f, "OK"); } else Press(f, "No"); });
                ids.Add(((Trip)main.Trips[main.listTrips.SelectedItems[0].Index]).PrTripId);
            }
            Assert.NotEqual(ids[0], ids[1]);
        }

        // File > Open picks a .wmi in its dialog; a path on the command line is opened at start.
        [Fact]
        public void ItineraryOpensFromTheMenuAndFromTheCommandLine()
        {
            Saved("Paris", "T3", Flight("F9", new DateTime(2030, 6, 1, 8, 0, 0)));
            Answering(() => Menu("miOpen"), f => Agree(f, Wmi("Paris")));
            Assert.Equal("F9", ((ItemItiniraryBase)Assert.Single(((Trip)main.Trips[main.listTrips.SelectedItems[0].Index]).PrArrItems)).PrItemId);

            Saved("Nice", "T4");
            main.Dispose();
            main = new frmMain(new string[] { Wmi("Nice") });
            Assert.Contains(main.Trips.Cast<Trip>(), t => t.PrTripName == "Nice" && t.PrTripPath == Wmi("Nice"));
        }

        // Selecting a trip shows its items under their days in time order; leaving a changed trip
        // asks whether to save it, with the prompt's buttons whole in its window.
        [Fact]
        public void ViewShowsItemsByDateAndLeavingAChangedTripAsksToSaveIt()
        {
            Trip rome = Select("Rome");
            DataTable grid = Field<DataTable>("dtItinerary");
            Assert.Equal(new[] { "", "F2", "", "F1" }, grid.Rows.Cast<DataRow>().Select(r => r["ItemId"].ToString()));
            Assert.StartsWith(new DateTime(2030, 5, 1).ToString("D"), grid.Rows[0]["Description"].ToString());

            rome.PrIsChanged = true;
            bool whole = false;
            List<string> shown = Answering(() => Select("Oslo"), f =>
            {
                whole = AllButtons(f).Where(b => b.Visible).All(b => f.ClientRectangle.Contains(b.Bounds));
                Press(f, "No");
            });
            Assert.Contains(" Rome ", Assert.Single(shown));
            Assert.True(whole);
            Assert.Equal("Oslo", ((Trip)main.Trips[Field<int>("_LastOpenedTrip")]).PrTripName);
            Assert.False(rome.PrIsChanged);

            // Closing with the changed trip's file gone: Yes to save it, then Cancel in the file
            // dialog keeps the window open and the trip unsaved.
            Trip oslo = (Trip)main.Trips[Field<int>("_LastOpenedTrip")];
            oslo.PrIsChanged = true;
            File.Delete(Wmi("Oslo"));
            CancelEventArgs closing = new CancelEventArgs();
            Answering(() => main.frmMain_Closing(main, closing), f =>
            {
                if (f.GetType().Name == "DialogForm") Press(f, "Cancel");
                else Agree(f);
            });
            Assert.True(closing.Cancel);
            Assert.True(oslo.PrIsChanged);
        }

        // File > Save writes the trip's file; Save As refuses the name of an open trip, then writes
        // the copy under the name given; a second copy at once gets an id of its own.
        [Fact]
        public void SaveWritesTheFileAndSaveAsRefusesTheNameOfAnOpenTrip()
        {
            Trip rome = Select("Rome");
            rome.PrArrItems.Add(Flight("F3", new DateTime(2030, 5, 3, 7, 0, 0)));
            Answering(() => Menu("miSave"), f => Agree(f));
            Assert.Equal(3, new ManagerItineraryBL().GetTripByPath(Wmi("Rome")).PrArrItems.Count);

            int dialogs = 0;
            List<string> shown = Answering(() => Menu("miSaveAs"), f =>
            {
                if (f.GetType().Name == "DialogForm") Agree(f, Wmi(++dialogs == 1 ? "Oslo" : "Roma"));
                else Agree(f);
            });
            Assert.Contains(shown, m => m.Contains("'Oslo'"));
            Assert.Equal(3, new ManagerItineraryBL().GetTripByPath(Wmi("Roma")).PrArrItems.Count);
            Assert.Contains(main.Trips.Cast<Trip>(), t => t.PrTripName == "Roma");

            // Two copies of a trip with a longer name, made at once, keep ids of their own.
            Saved("Rome in the spring 2030", "T3");
            Answering(() => Menu("miOpen"), f => Agree(f, Wmi("Rome in the spring 2030")));
            foreach (string copy in new[] { "Rieti", "Tivoli" })
            {
                Select("Rome in the spring 2030");
                Answering(() => Menu("miSaveAs"), f => Agree(f, Wmi(copy)));
            }
            Assert.Equal(new[] { "Oslo", "Rieti", "Roma", "Rome", "Rome in the spring 2030", "Tivoli" },
                new ManagerItineraryBL().GetTrips().Cast<Trip>().Select(t => t.PrTripName).OrderBy(n => n));
        }

        // Edit renames the trip's file (its window's header tall enough for its text), keeping its
        // creator's names, and a passenger removed in a cancelled Edit stays; Duplicate writes a copy
        // beside it, and a second copy at once gets an id and, typed, a creator of its own; opening
        // either file again asks nothing; Close takes a copy off the list.
        [Fact]
        public void TripIsRenamedDuplicatedAndClosed()
        {
            Trip rome = Select("Rome");
            rome.PrCreator.PrFirstName = "Ada"; rome.PrCreator.PrLastName = "Lovelace";
            Passenger grace = new Passenger();
            grace.PrPassengerId = "P2"; grace.PrFirstName = "Grace";
            rome.PrPassengersArray.Add(grace);
            bool removedInForm = false;
            Answering(() => Run("pbEditItinerary_Click", null, EventArgs.Empty), f =>
            {
                if (!(f is frmNewItinerary)) { Agree(f); return; }
                ListView passengers = Find<ListView>(f, "lbPassengers");
                passengers.Items[0].Selected = true;
                f.GetType().GetMethod("lbPassengers_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { passengers, new KeyEventArgs(Keys.Delete) });
                removedInForm = passengers.Items.Count == 0;
                Press(f, "Cancel");
            });
            Assert.True(removedInForm);
            Assert.Same(grace, Assert.Single(rome.PrPassengersArray));
            bool headerFits = false;
            Answering(() => Run("pbEditItinerary_Click", null, EventArgs.Empty), f =>
            {
                Label header = Find<Label>(f, "lblHeader");
                headerFits = header.ClientSize.Height >= header.Font.Height;
                Type(f, "tbItineraryName", "Roma"); Press(f, "OK");
            });
            Assert.True(headerFits);
            Assert.Equal(new[] { "Ada", "Lovelace" }, new[] { rome.PrCreator.PrFirstName, rome.PrCreator.PrLastName });
            Assert.True(File.Exists(Wmi("Roma")));
            Assert.False(File.Exists(Wmi("Rome")));
            Assert.Equal(new[] { "DialogForm" }, Answering(() => Menu("miOpen"), f => Agree(f, Wmi("Roma"))));

            Answering(() => Run("mitDuplicateItinerary_Click", null, EventArgs.Empty), f => Press(f, "OK"));
            Assert.Equal(2, new ManagerItineraryBL().GetTripByPath(Wmi("Copy of Roma")).PrArrItems.Count);
            Select("Roma");
            Answering(() => Run("mitDuplicateItinerary_Click", null, EventArgs.Empty), f => { Type(f, "tbItineraryName", "Roma 2"); Type(f, "txtCreatorName", "Grace Hopper"); Press(f, "OK"); });
            Assert.Equal("Grace Hopper", GlobalFunctions.BuildName(new ManagerItineraryBL().GetTripByPath(Wmi("Roma 2")).PrCreator));
            Assert.Equal(new[] { "DialogForm" }, Answering(() => Menu("miOpen"), f => Agree(f, Wmi("Roma 2"))));

            // Closed while its item grid has the focus: the focus can go elsewhere afterwards, to the grid and away.
            Select("Copy of Roma");
            Assert.True(Field<DataGrid>("dgItineraryItems").Focus());
            Answering(() => Menu("miClose"), f => Agree(f));
            Assert.True(main.listTrips.Focus());
            Assert.True(Field<DataGrid>("dgItineraryItems").Focus());
            Assert.True(main.listTrips.Focus());
            Assert.DoesNotContain(main.Trips.Cast<Trip>(), t => t.PrTripName == "Copy of Roma");
            Assert.Equal(new[] { "Oslo", "Roma", "Roma 2" }, new ManagerItineraryBL().GetTrips().Cast<Trip>().Select(t => t.PrTripName).OrderBy(n => n));
        }

        // New Item > each kind: its form with the lists from the database; then an item edited again.
        [Fact]
        public void EachItemKindIsAddedFromItsFormAndEditedAgain()
        {
            Trip rome = Select("Rome");
            Action<Form> fill = f =>
            {
                switch (f.GetType().Name)
                {
                    case "frmItineraryFlight":
                        Pick(f, "cmbAirlines", "LY"); Type(f, "tbFlightNumber", "8");
                        Pick(f, "cmbDepartAirport", "JFK"); Pick(f, "cmbArriveAirport", "TLV");
                        DateTimePicker arrive = Find<DateTimePicker>(f, "dtArrive");
                        arrive.Value = arrive.Value.AddDays(1);
                        break;
                    case "frmItineraryHotel": Pick(f, "cmbHotels", "H01"); Type(f, "tbConfirmation", "C-1"); break;
                    case "frmItineraryCar": Pick(f, "cmbCarRentalCompanies", "C02"); break;
                    case "frmItineraryMeeting": Type(f, "tbSubject", "Board"); break;
                    case "frmItineraryCruise": Pick(f, "cmbShipCompanies", "R02"); break;
                    case "frmItineraryTrain": Pick(f, "cmbTrainCompanies", "T03"); break;
                    default: Agree(f); return;
                }
                f.AcceptButton.PerformClick();
            };
            foreach (string kind in new[] { "Flight", "Hotel", "Car", "Meeting", "Cruise", "Train" })
                Answering(() => Run("pb" + kind + "_Click", null, EventArgs.Empty), fill);
            Assert.Equal(new[] { "ItemFlight", "ItemFlight", "ItemFlight", "ItemHotel", "ItemCarRental", "ItemMeeting", "ItemCruise", "ItemTrain" },
                rome.PrArrItems.Cast<object>().Select(i => i.GetType().Name));
            ItemFlight flight = (ItemFlight)rome.PrArrItems[2];
            Assert.Equal(new object[] { "El Al", "JFK", "TLV", 1.0 }, new object[] { flight.PrCompany.PrName, flight.PrDepartureAirport.PrAirportCode,
                flight.PrArrivalAirport.PrAirportCode, Math.Round((flight.PrToDate - flight.PrFromDate).TotalDays) });
            Assert.Equal("Hilton", ((ItemHotel)rome.PrArrItems[3]).PrCompany.PrName);
            Assert.Equal("Avis", ((ItemCarRental)rome.PrArrItems[4]).PrCompany.PrName);
            Assert.Equal("Eurostar", ((ItemTrain)rome.PrArrItems[7]).PrCompany.PrName);

            DataGrid grid = Field<DataGrid>("dgItineraryItems");
            grid.CurrentRowIndex = Field<DataTable>("dtItinerary").Rows.Cast<DataRow>().ToList().FindIndex(r => r["ItemType"].ToString() == "Hotel");
            Answering(() => Run("dgItineraryItems_DoubleClick", null, EventArgs.Empty), f => { Type(f, "tbConfirmation", "C-42"); f.AcceptButton.PerformClick(); });
            Assert.Equal("C-42", ((ItemHotel)rome.PrArrItems[3]).PrConfirmationNumber);
            // A double-click on a date header row opens nothing.
            grid.CurrentRowIndex = 0;
            Assert.Empty(Answering(() => Run("dgItineraryItems_DoubleClick", null, EventArgs.Empty), f => f.Close()));
        }

        // The item grid's context menu duplicates the item right-clicked, and deletes it after asking;
        // the item clicked leaves no edit box over the grid to catch the next clicks.
        [Fact]
        public void ItemIsDuplicatedAndDeletedFromTheGridsMenu()
        {
            Trip rome = Select("Rome");
            DataGrid grid = Field<DataGrid>("dgItineraryItems");
            System.Drawing.Rectangle cell = grid.GetCellBounds(3, 2);
            Run("dgItineraryItems_MouseDown", grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 4, cell.Y + 4, 0));
            Run("mitItineraryItemDuplicate_Click", null, EventArgs.Empty);
            Assert.Equal(3, rome.PrArrItems.Count);
            ItemFlight copy = (ItemFlight)rome.PrArrItems[2];
            Assert.Equal("F1", copy.PrFlightNumber);
            Assert.NotEqual("F1", copy.PrItemId);

            // A click on an item makes its cell the current one.
            grid.CurrentCell = new DataGridCell(3, 2);
            List<string> shown = Answering(() => Run("mitItinerayItemDelete_Click", null, EventArgs.Empty), f => Press(f, "Yes"));
            Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strDoYouWantToDeleteItineraryItem"), Assert.Single(shown));
            Assert.Equal(2, rome.PrArrItems.Count);
            Assert.True(rome.PrIsChanged);
            Assert.Null(grid.GetChildAtPoint(new System.Drawing.Point(cell.X + 4, cell.Y + 4)));
        }

        // A click in the item grid of a new trip, which has no items yet, gives the grid the focus.
        [Fact]
        public void AClickInTheGridOfATripWithNoItemsFocusesIt()
        {
            Answering(() => Menu("miTrip"), f => { Type(f, "tbItineraryName", "Lisbon"); Press(f, "OK"); });
            main.listTrips.Focus();
            DataGrid grid = Field<DataGrid>("dgItineraryItems");
            Run("dgItineraryItems_Click", grid, EventArgs.Empty);
            Assert.True(grid.Focused);
            Assert.True(ExpenseJobsTests.PressKey(grid, Keys.Tab));
        }

        // A low row of a longer trip clicked, then a new trip of one item: a click on its item goes on (the
        // grid keeps no selection of the other trip).
        [Fact]
        public void AClickInANewTripsGridAfterALowRowOfALongerTrip()
        {
            Select("Rome");
            DataGrid grid = Field<DataGrid>("dgItineraryItems");
            grid.CurrentCell = new DataGridCell(3, 2);
            Answering(() => Menu("miTrip"), f => { Type(f, "tbItineraryName", "Lisbon"); Press(f, "OK"); });
            Answering(() => Run("pbMeeting_Click", null, EventArgs.Empty), f => { Type(f, "tbSubject", "Board"); f.AcceptButton.PerformClick(); });
            ExpenseJobsTests.ClickCell(grid, 1, 2);
            Assert.True(grid.IsSelected(1));
        }

        // A click on the Time header sorts the item grid (the date rows, which have no time, first); the icon,
        // Notes and Alarm columns and the shading follow the rows shown, and so do the item menu, its
        // Duplicate and the toolbar's Delete.
        [Fact]
        public void TheItemGridsIconsMenuAndDeleteFollowItsRowsWhenSorted()
        {
            Trip rome = Select("Rome");
            DataGrid grid = Field<DataGrid>("dgItineraryItems");
            ExpenseJobsTests.ClickCell(grid, -1, 1);
            Assert.Equal(new[] { "", "", "F1", "F2" }, Enumerable.Range(0, 4).Select(i => Convert.ToString(grid[i, 5])));
            for (int i = 0; i < 4; i++)
            {
                bool dateRow = i < 2;
                Assert.Equal(dateRow, (bool)Run("ItineraryGridHeaderRow", i));
                Assert.Equal(dateRow, (int)Run("MyGetImageIndexForRow", i) == 9);
                Assert.Equal(dateRow ? 9 : -1, (int)Run("MyGetNoteImageIndexForRow", i));
                Assert.Equal(dateRow ? 9 : -1, (int)Run("MyGetAlarmImageIndexForRow", i));
            }

            // A date row's menu offers no item; an item's menu duplicates the item right-clicked.
            MenuItem duplicate = Field<MenuItem>("mitItineraryItemDuplicate");
            Func<int, bool> rightClick = row =>
            {
                System.Drawing.Rectangle cell = grid.GetCellBounds(row, 2);
                Run("dgItineraryItems_MouseDown", grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 4, cell.Y + 4, 0));
                return duplicate.Enabled;
            };
            Assert.False(rightClick(1));
            Assert.True(rightClick(2));
            Run("mitItineraryItemDuplicate_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "F1", "F1", "F2" }, rome.PrArrItems.Cast<ItemFlight>().Select(f => f.PrFlightNumber).OrderBy(n => n));
            // Sorted again, the toolbar's Delete removes the item selected once it is confirmed; the trip stays open.
            ExpenseJobsTests.ClickCell(grid, -1, 1);
            grid.CurrentCell = new DataGridCell(2, 2);
            Answering(() => Run("ToolBarButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>("tbDeleteFile"))), f => Press(f, "Yes"));
            Assert.Equal(new[] { "F1", "F2" }, rome.PrArrItems.Cast<ItemFlight>().Select(f => f.PrFlightNumber).OrderBy(n => n));
            Assert.Equal(rome, main.Trips[Field<int>("_LastOpenedTrip")]);
        }

        // The item edited stays the row selected when it moves to an earlier day and the grid gets shorter; the
        // item selected in the sorted grid before another is added stays selected, and the toolbar's Delete removes it.
        [Fact]
        public void TheItemSelectedStaysSelectedAfterAnEditOrAnAdd()
        {
            Trip rome = Select("Rome");
            DataGrid grid = Field<DataGrid>("dgItineraryItems");
            grid.CurrentCell = new DataGridCell(3, 2);
            Answering(() => Run("dgItineraryItems_DoubleClick", null, EventArgs.Empty), f =>
            {
                foreach (string picker in new[] { "dtDepart", "dtArrive" }) Find<DateTimePicker>(f, picker).Value = new DateTime(2030, 5, 1);
                f.AcceptButton.PerformClick();
            });
            Assert.Equal(new[] { "", "F1", "F2" }, Field<DataTable>("dtItinerary").Rows.Cast<DataRow>().Select(r => r["ItemId"].ToString()));
            Assert.Equal("F1", ((ItemFlight)Run("GetSelectedItineraryItem")).PrItemId);

            ExpenseJobsTests.ClickCell(grid, -1, 1);
            grid.CurrentCell = new DataGridCell(2, 2);
            Answering(() => Run("pbMeeting_Click", null, EventArgs.Empty), f => { Type(f, "tbSubject", "Board"); f.AcceptButton.PerformClick(); });
            Answering(() => Run("ToolBarButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>("tbDeleteFile"))), f => Press(f, "Yes"));
            Assert.Equal(new[] { "F1", "ItemMeeting" }, rome.PrArrItems.Cast<ItemItiniraryBase>().Select(i => i is ItemFlight ? i.PrItemId : i.GetType().Name));
        }

        // In a trip of more rows than the grid has room for, its last item selected: the toolbar's Delete says it
        // deletes an item, then removes that item alone, and the trip stays open.
        [Fact]
        public void TheToolbarsDeleteRemovesTheLastItemOfATripLongerThanItsGrid()
        {
            Saved("Tour", "T9", Enumerable.Range(1, 30).Select(d => Flight("L" + d, new DateTime(2030, 6, d, 8, 0, 0))).ToArray());
            Answering(() => Menu("miOpen"), f => Agree(f, Wmi("Tour")));
            Trip tour = (Trip)main.Trips[main.listTrips.SelectedItems[0].Index];
            DataGrid grid = Field<DataGrid>("dgItineraryItems");
            Assert.True(grid.VisibleRowCount < 59);
            grid.CurrentCell = new DataGridCell(59, 2);
            Run("toolBar_MouseEnter", null, EventArgs.Empty);
            Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strDeleteItemToolTip"), Field<ToolBarButton>("tbDeleteFile").ToolTipText);
            Answering(() => Run("ToolBarButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>("tbDeleteFile"))), f => Press(f, "Yes"));
            Assert.Equal(Enumerable.Range(1, 29).Select(d => "L" + d), tour.PrArrItems.Cast<ItemFlight>().Select(f => f.PrItemId));
            Assert.Equal(tour, main.Trips[Field<int>("_LastOpenedTrip")]);
        }

        // Tools > Manage Passengers: a passenger added, edited and another deleted in the address book;
        // the one assigned is attached to the trip.
        [Fact]
        public void PassengersAreKeptInTheAddressBookAndAttachedToTheTrip()
        {
            Trip rome = Select("Rome");
            Queue<string> names = new Queue<string>(new[] { "Hopper", "Murray", "Temp" });
            List<string> shown = Answering(() => Menu("menuManagePassengers"), f =>
            {
                if (f is frmPassengerDetails)
                {
                    if (names.Count == 3) Press(f, "OK");
                    Type(f, "tbFirstName", "Grace"); Type(f, "tbLastName", names.Dequeue());
                    Press(f, "OK");
                }
                else if (f is frmPassManagment)
                {
                    ListView book = Find<ListView>(f, "listPassDatabase");
                    Action<string> choose = n =>
                    {
                        book.Items.Cast<ListViewItem>().First(i => i.Text.EndsWith(n)).Selected = true;
                        f.GetType().GetMethod("listPassengersDataBase_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
                    };
                    choose("Hopper");
                    Find<Button>(f, "btnDataBasePassDetails").PerformClick();
                    choose("Murray");
                    Find<Button>(f, "btnAssign").PerformClick();
                    Find<Button>(f, "btnNew").PerformClick();
                    choose("Temp");
                    Find<Button>(f, "btnDelete").PerformClick();
                    Find<Button>(f, "btnOk").PerformClick();
                }
                else if (f is MessageBoxOverrideSaveAsCancel) Press(f, "Create New");
                else Agree(f);
            });

            Assert.Contains(GlobalFunctions.GetResourceFile().GetString("strmbPleaseEnterName"), shown);
            Assert.Equal(new[] { "Grace Murray" }, new ManagerItineraryBL().GetPassengers().Cast<Passenger>().Select(GlobalFunctions.BuildName));
            Assert.Equal("Murray", ((Passenger)Assert.Single(rome.PrPassengersArray)).PrLastName);
        }

        // Outlook (its stand-in reads the test's folder): Import in Manage Passengers adds the ticked contact to the
        // address book; File > Import Meetings offers the calendar's meetings in the trip's dates and adds the ticked ones.
        [Fact]
        public void ContactsAndMeetingsAreImportedFromOutlook()
        {
            Environment.SetEnvironmentVariable("PELLANEX_OUTLOOK_DIR", dir);
            File.WriteAllText(Path.Combine(dir, "contacts.txt"), "FirstName\tLastName\tEmail1Address\nBea\tKhan\tbea@example.org\n");
            File.WriteAllText(Path.Combine(dir, "calendar.txt"), "Subject\tStart\tEnd\tLocation\nReview\t2030-05-01 14:00\t2030-05-01 15:00\tOffice\n"
                + "Later\t2030-07-01 10:00\t2030-07-01 11:00\tOffice\n");
            Passenger ada = new Passenger();
            ada.PrPassengerId = "P1"; ada.PrFirstName = "Ada"; ada.PrLastName = "Lovelace";
            new ManagerItineraryBL().SavePassengerToDB(ada, true);
            try
            {
                Trip rome = Select("Rome");
                Answering(() => Menu("menuManagePassengers"), f =>
                {
                    if (f is frmPassManagment)
                    {
                        Find<Button>(f, "btnImportPassengers").PerformClick();
                        Find<Button>(f, "btnOk").PerformClick();
                    }
                    else if (f is frmImportPassengersFromOutlook)
                    {
                        Find<ListView>(f, "listOutlookContacts").Items[0].Checked = true;
                        Find<Button>(f, "btnImport").PerformClick();
                    }
                    else Agree(f);
                });
                Assert.Contains(new ManagerItineraryBL().GetPassengers().Cast<Passenger>(), p => p.PrEmailAddress == "bea@example.org");

                List<string> offered = new List<string>();
                Answering(() => Menu("miImportMeetings"), f =>
                {
                    foreach (ListViewItem meeting in Find<ListView>(f, "listMeetings").Items) { offered.Add(meeting.Text); meeting.Checked = true; }
                    Find<Button>(f, "btnImport").PerformClick();
                });
                Assert.Equal(new[] { "Review" }, offered);
                Assert.Equal("Review", rome.PrArrItems.OfType<ItemMeeting>().Single().PrSubject);
            }
            finally { Environment.SetEnvironmentVariable("PELLANEX_OUTLOOK_DIR", null); }
        }

        // A clock's city label opens the city choice; the first run asks for the home city (in a
        // window under the program's name), which the first clock then shows.
        [Fact]
        public void ClockShowsTheChosenCityAndTheFirstRunAsksForTheHomeCity()
        {
            MmDesktopClockControl clock = Field<MmDesktopClockControl>("_mmDesktopClockControl1");
            Answering(() => Run("ClockCityLabelClicked", clock, EventArgs.Empty), f =>
            {
                Pick(f, "cmbCountries", "IL"); Pick(f, "cmbCities", "IL001");
                Press(f, "OK");
            });
            Assert.Equal("Tel Aviv", clock.PrCityLabelText);
            Assert.Equal(DateTime.UtcNow.AddMinutes(120).ToString("yyyyMMddHH"), ((ClockData)Field<ArrayList>("_ClocksDataArrayList")[1]).PrTargetCityDateTime.ToString("yyyyMMddHH"));
            main.Dispose();
            main = new frmMain(new string[0]);
            Assert.Equal("Tel Aviv", ((ClockData)main.ReadClocksData()[1]).PrCityName);
            main.Dispose();

            GlobalEntity.PrNumOfEntersToApp = 0;
            new ManagerBL().WriteConfigurationSettings();
            string title = null;
            List<string> shown = Answering(() => main = Shown(new frmMain(new string[0])), f =>
            {
                if (f is frmHomeLocation) { title = f.Text; Pick(f, "cmbCountries", "FR"); Pick(f, "cmbCities", "FR001"); Press(f, "OK"); }
                else Agree(f);
            });
            Assert.Contains("frmHomeLocation", shown);
            Assert.Equal(GlobalFunctions.GetResourceFile().GetString("strWorldMateDesktopCompanion"), title);
            Assert.Equal("FR001", GlobalEntity.PrHomeCityId);
            Assert.Equal("Paris", Field<MmDesktopClockControl>("_mmDesktopClockControl").PrCityLabelText);
        }

        // View > Travel Information: each list from the database in its own columns, the companies
        // with their websites and the airports with their weather link.
        [Fact]
        public void TravelInformationListsShowTheirLinks()
        {
            DataGrid grid = Field<DataGrid>("dgLists");
            Func<string, DataTable> list = h =>
            {
                Run(h, null, null);
                DataTable shown = (DataTable)grid.DataSource;
                Assert.Equal(shown.Rows[0].ItemArray, shown.Columns.Cast<DataColumn>().Select(c => grid[0, c.Ordinal]));
                return shown;
            };
            Assert.Equal("http://www.elal.com", list("AirlineListSelected").Select("Airline = 'El Al'")[0]["Website"]);
            Assert.Equal("http://www.hilton.com", list("HotelListSelected").Select("Hotel = 'Hilton'")[0]["Website"]);
            Assert.Equal("http://www.avis.com", list("CarRentalListSelected").Select("[Car Rental] = 'Avis'")[0]["Website"]);
            Assert.Equal("Weather", list("AirportListSelected").Select("Code = 'TLV'")[0]["Info"]);
            Assert.Equal("972", list("InterDialPrefixlListSelected").Select("Country = 'Israel'")[0]["Dialing Code"]);
            Assert.Equal("New York", list("UsaDialPrefixlListSelected").Select("[Area Code] = '212'")[0]["City"]);
        }

        // Tools > Options: the general, expense and network tabs' values are kept and read back on the
        // next start.
        [Fact]
        public void OptionsAreSavedAndReadBackOnTheNextStart()
        {
            Answering(() => Menu("menuOptions"), f =>
            {
                Find<CheckBox>(f, "cbxShowTrayIcon").Checked = true;
                Type(f, "tbCreatorName", "Ada Lovelace");
                Find<CheckBox>(f, "chkIncludeTripAllowance").Checked = true;
                Find<CheckBox>(f, "cbxUseProxy").Checked = true;
                Type(f, "txtHost", "127.0.0.1"); Type(f, "txtPort", "8080");
                Press(f, "OK");
            });
            Assert.NotNull(Field<object>("_systemTray"));
            main.PrIsExitFromTray = true;
            main.Close();

            GlobalEntity.PrCreatorName = GlobalEntity.PrHost = "";
            GlobalEntity.PrIsTeskBarShow = GlobalEntity.PrUseProxy = GlobalExpenseEntity.PrIncludeTripAllowance = false;
            main = new frmMain(new string[0]);
            Assert.Equal(new object[] { "Ada Lovelace", true, true, "127.0.0.1", 8080, true },
                new object[] { GlobalEntity.PrCreatorName, GlobalEntity.PrIsTeskBarShow, GlobalEntity.PrUseProxy, GlobalEntity.PrHost, GlobalEntity.PrPort, GlobalExpenseEntity.PrIncludeTripAllowance });
            Assert.NotNull(Field<object>("_systemTray"));
        }

        // With the tray icon on, closing the window hides it; the tray's Open shows it again (with the
        // trial's reminder), a click shows the large popup, and the tray's Exit ends the program.
        [Fact]
        public void TrayHidesReopensShowsItsPopupAndExits()
        {
            GlobalEntity.PrIsTeskBarShow = true;
            new ManagerBL().WriteConfigurationSettings();
            main.Dispose();
            main = Shown(new frmMain(new string[0]));
            object tray = Field<object>("_systemTray");
            Action<string> menu = n => tray.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tray, new object[] { null, EventArgs.Empty });
            main.Close();
            Assert.False(main.Visible || main.IsDisposed);

            List<string> shown = Answering(() =>
            {
                menu("notifyIcon1_DoubleClick");
                for (int i = 0; i < 100 && !main.Visible; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            }, f => f.Close());
            Assert.True(main.Visible);
            Assert.Equal("frmNag", Assert.Single(shown));
            tray.GetType().GetMethod("ShowSystemTrayDataBaloon").Invoke(tray, new object[] { true });
            Assert.Single(Application.OpenForms.OfType<frmPopupInfoLarge>()).Close();

            using (Timer exit = new Timer())
            {
                exit.Interval = 200;
                exit.Tick += delegate { exit.Stop(); menu("miExit_Click"); };
                exit.Start();
                Application.Run(main);
            }
            Assert.True(main.IsDisposed);
        }

        // Help > About shows the about box, with the program's version.
        [Fact]
        public void HelpAboutShowsTheAboutBox()
        {
            string version = null;
            Assert.Equal(new[] { "frmAbout" }, Answering(() => Menu("miAboutWorldMateDesktop"), f => { version = Find<Label>(f, "lblVersion").Text; f.Close(); }));
            Assert.Equal("Version 3.1.0.0", version);
        }

        // Help > Contents hands the manual's address to the shell, which opens nothing here (Mono); the window stays.
        [Fact]
        public void HelpContentsLeavesTheWindowOpen()
        {
            Assert.Empty(Answering(() => Menu("miContents"), f => f.Close()));
            Assert.True(main.Visible);
        }

        static ItemFlight Flight(string inId, DateTime inAt)
        {
            ItemFlight flight = new ItemFlight();
            flight.PrItemId = inId; flight.PrFromDate = inAt; flight.PrToDate = inAt.AddHours(3);
            flight.PrFlightNumber = inId;
            return flight;
        }

        Trip Saved(string inName, string inId, params ItemItiniraryBase[] inItems)
        {
            Trip trip = new Trip();
            trip.PrTripId = inId; trip.PrTripName = inName;
            trip.PrArrItems.AddRange(inItems);
            new ManagerItineraryBL().UpdateTrip(trip, Wmi(inName), true);
            return trip;
        }

        string Wmi(string inName) { return Path.Combine(dir, inName + ".wmi"); }

        object Run(string inMethod, params object[] inArgs)
        {
            MethodInfo method = typeof(frmMain).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == inMethod && m.GetParameters().Length == inArgs.Length);
            return method.Invoke(main, inArgs);
        }

        T Field<T>(string inName)
        {
            return (T)typeof(frmMain).GetField(inName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(main);
        }

        void Menu(string inItem) { main.MenuSelected(Field<MenuItem>(inItem)); }

        Trip Select(string inName)
        {
            ListViewItem item = main.listTrips.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == inName);
            item.Selected = true;
            return (Trip)main.Trips[item.Index];
        }

        // Runs inAct while the windows it opens are answered: each window shown goes once to inAnswer.
        // Returns what was shown: a message box by its text, another window by its class.
        internal static List<string> Answering(Action inAct, Action<Form> inAnswer)
        {
            // A quit an earlier test left on this thread (Application.Exit) is taken off first.
            Application.DoEvents();
            List<Form> seen = new List<Form>();
            List<string> shown = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    seen.RemoveAll(f => !f.Visible);
                    // The newest window only: one that opens another while loading waits for it.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (form != null && !seen.Contains(form))
                    {
                        seen.Add(form);
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Control label = Find<Control>(form, "lblMessage");
                        shown.Add(text != null ? (string)text.GetValue(form) : label != null ? label.Text : form.GetType().Name);
                        form.BeginInvoke(new Action(() =>
                        {
                            try { inAnswer(form); }
                            catch (Exception e) { shown.Add(e.Message); form.Close(); }
                        }));
                    }
                };
                timer.Start();
                inAct();
            }
            return shown;
        }

        static T Find<T>(Control inIn, string inName) where T : Control
        {
            return inIn.Controls.Find(inName, true).OfType<T>().FirstOrDefault();
        }

        static void Type(Form inForm, string inName, string inText) { Find<Control>(inForm, inName).Text = inText; }

        // Chooses a list's entry as a user does, so its "chosen" handler runs too.
        static void Pick(Form inForm, string inName, object inValue)
        {
            Find<ComboBox>(inForm, inName).SelectedValue = inValue;
            for (Type type = inForm.GetType(); type != typeof(Form); type = type.BaseType)
            {
                MethodInfo chosen = type.GetMethod(inName + "_SelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (chosen != null) { chosen.Invoke(inForm, new object[] { null, EventArgs.Empty }); return; }
            }
        }

        // Presses the button showing inText (a message box's Yes, a dialog's OK).
        internal static void Press(Form inForm, string inText)
        {
            AllButtons(inForm).First(b => b.Text.Replace("&", "") == inText).PerformClick();
        }

        static IEnumerable<Button> AllButtons(Control inIn)
        {
            foreach (Control c in inIn.Controls)
            {
                if (c is Button) yield return (Button)c;
                foreach (Button b in AllButtons(c)) yield return b;
            }
        }

        // A message box gets Yes (or OK); a file dialog gets inPath and its Save/Open button.
        internal static void Agree(Form inForm, string inPath = null)
        {
            if (inForm.GetType().Name == "DialogForm")
            {
                inForm.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Location.Y).First().Text = inPath;
                AllButtons(inForm).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }
            else
                AllButtons(inForm).First(b => b.Visible && (b.Text == "Yes" || b.Text == "OK")).PerformClick();
        }
    }
}
