/*
 * Builds one fixed expense report, runs an export plug-in's GetFile on it in a throwaway working
 * folder, loads the written file as XML, and checks its concatenated text. Each test also repeats
 * the export under a comma-decimal culture, where the totals must come out the same.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using ExpenseSchemeToEntity;
using Xunit;

namespace PellaNex.Tests
{
    // 001 and 006 turn a report's XML into a spreadsheet file through their embedded transform.
    public class PlugInTests
    {
        internal static string Report()
        {
            var e = new ExpenseSchemeEntity();
            var r = e.ExpenseReport.AddExpenseReportRow("R1", "Berlin", "Fair", 3, false, false, false, 1, new DateTime(2026, 5, 1));
            e.ReportCurrency.AddReportCurrencyRow("USD", 1.0, "US", r);
            // Each row is amount, currency, rate and type. Dividing 90 EUR by its rate 0.9 gives
            // 100 USD, and 100 + 50 + 10 = 160, the Total the tests expect.
            string[,] items = { { "90", "EUR", "0.9", "2" }, { "50", "USD", "1", "3" }, { "10", "USD", "1", "1" } };
            for (int i = 0; i < 3; i++)
            {
                var item = e.ExpenseItem.NewExpenseItemRow();
                item.Id = "I" + i; item.Date = new DateTime(2026, 5, 2 + i); item.Cat = "Meals"; item.Amount = items[i, 0];
                item.Type = int.Parse(items[i, 3]); item.ExpenseReportRow = r;
                e.ExpenseItem.AddExpenseItemRow(item);
                // The rate is parsed invariantly because Report also runs under de-DE, where "0.9"
                // would otherwise be misread.
                e.ItemCurrency.AddItemCurrencyRow(items[i, 1], double.Parse(items[i, 2], CultureInfo.InvariantCulture), "", item);
            }
            return e.GetXml();
        }

        static XmlDocument Run(Func<string, ArrayList, FileInfo> getFile, int values)
        {
            // The working directory is swapped to a fresh folder, so anything written relative to
            // it is isolated per run; finally restores it and deletes the folder.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), cwd = Environment.CurrentDirectory;
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                var args = new ArrayList { "Ann Lee", "Engineer", "Acme", "R&D", "Bob", "40", "2026-05-01", "2026-05-04", "1", "30" };
                // Only the first values arguments are passed: six for the classic format, all ten
                // for the other, whose last two are the entry count "1" and the cash advance "30".
                FileInfo file = getFile(Report(), args.GetRange(0, values));
                Assert.NotNull(file);
                // The file is named after the report's "Berlin" field.
                Assert.Equal("Berlin.xls", file.Name);
                var doc = new XmlDocument();
                doc.Load(file.FullName);
                return doc;
            }
            finally { Environment.CurrentDirectory = cwd; Directory.Delete(dir, true); }
        }

        /// <summary>
        /// InnerText joins text nodes with no separator, which is why the assertions read like
        /// "Total160".
        /// </summary>
        static string Text(XmlDocument doc) { return doc.DocumentElement.InnerText; }

        // The same export on a system whose decimal separator is a comma.
        static string TextUnderGermanCulture(Func<string, ArrayList, FileInfo> getFile, int values)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try { return Text(Run(getFile, values)); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ClassicFormatWritesItemsAndTotalsInReportCurrency()
        {
            var plugin = new ClassicFormat.ExcelExpenseReportFormat();
            Assert.True(plugin.IsExportable());
            string text = Text(Run(plugin.GetFile, 6));
            Assert.Contains("Ann Lee", text);
            Assert.Contains("Paid by employee100", text);
            Assert.Contains("Paid by company50", text);
            Assert.Contains("Total160", text);
            Assert.Contains("Total160", TextUnderGermanCulture(plugin.GetFile, 6));
        }

        [Fact]
        public void ExcelFormatWritesTotalsCashAdvanceAndAmountDue()
        {
            var plugin = new ExcelFormat.ExpenseReportExporter();
            string text = Text(Run(plugin.GetFile, 10));
            Assert.Contains("2026-05-01 - 2026-05-04", text);
            Assert.Contains("Paid by employee100", text);
            Assert.Contains("Cash advance30", text);
            // The 100 paid by the employee minus the 30 cash advance gives 70.
            Assert.Contains("Due to employee70", text);
            Assert.Contains("Due to employee70", TextUnderGermanCulture(plugin.GetFile, 10));
        }
    }
}
