/*
 * Turns an expense report XML string into an Excel file by enriching the XML and running it
 * through an XSLT embedded in the assembly. ActivateEngine and GetFile both pass the input through
 * AddAndFixExpenseXml, which parses it and adds a HomeCurrencyRelation to each item currency. It
 * also trims date-like values to yyyy-MM-dd via Recursive and appends ten caller-supplied values
 * plus today's date. ActivateEngine then asks the user where to save and opens the file on another
 * thread, passing the chosen path through the PathLocation field, while GetFile just returns the
 * written file.
 */
namespace ExcelFormat
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;


    public class ExpenseReportExporter
    {
        /// <summary>
        /// Built once in the constructor from embedded resources; the getters hand back these same
        /// instances on every call.
        /// </summary>
        private System.Drawing.Image ViewDesignFormat;
        private System.Drawing.Image ViewPreview;
        private string DescriptionDesignFormat = string.Empty;
        private const string MyExpenseDirectory = "My Expense Reports";
        private const string ExcelReportDirectory = "Exported Reports";
        /// <summary>
        /// Set by ActivateEngine just before starting the thread that runs OpenExcelFile, which
        /// reads it.
        /// </summary>
        private string PathLocation = string.Empty;

        public ExpenseReportExporter()
        {
            // initialize an Design format image - "Allows a Format to display an image that is used to represent his design format on the Design Format Grid"
            Assembly asm = Assembly.GetExecutingAssembly();
            ViewDesignFormat = new System.Drawing.Bitmap(asm.GetManifestResourceStream("ExcelFormat.Icon.bmp"));
            ViewPreview = new System.Drawing.Bitmap(asm.GetManifestResourceStream("ExcelFormat.Preview.gif"));
            // initialize Description of the design format
            DescriptionDesignFormat = "MelteRex expense report template 1";
            // Runs on every construction, so the export folder exists before ActivateEngine looks
            // for it as the dialog's starting directory.
            CreateDirectoryIfNotExist();
        }
        private void CreateDirectoryIfNotExist()
        {
            // Personal is the user's documents folder; it is created if it does not exist yet.
            DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
            if (!(di.Exists))
                di.Create();
            string path = di.FullName + System.IO.Path.DirectorySeparatorChar + MyExpenseDirectory + System.IO.Path.DirectorySeparatorChar + System.IO.Path.DirectorySeparatorChar + ExcelReportDirectory;
            if (!Directory.Exists(path))
            {
                // Directory.CreateDirectory also creates any missing parent folders, so the My
                // Expense Reports folder is made here as well.
                Directory.CreateDirectory(path);
            }
        }


        public string GetDescription()
        {
            return DescriptionDesignFormat;
        }

        public System.Drawing.Image GetImage()
        {
            return ViewDesignFormat;
        }
        public System.Drawing.Image GetImagePreview()
        {
            return ViewPreview;
        }

        /// <summary>
        /// Reports that no settings button is offered; PopupSettingsForm still shows the form if
        /// called directly.
        /// </summary>
        public bool IsActivateSettingButton()
        {
            return false;
        }

        /// <summary>
        /// Activates setting form
        /// </summary>

        public void PopupSettingsForm()
        {
            frmSettings frm = new frmSettings();
            // Modal, so the caller waits until the form is closed.
            frm.ShowDialog();
        }
        public bool IsPrintable()
        {
            return true;
        }

        public bool IsExportable()
        {
            return true;
        }

        /// <summary>
        /// Process.Start with a file path opens the file in the application associated with its
        /// extension; any failure, such as no associated program, is swallowed.
        /// </summary>
        private void OpenExcelFile()
        {
            try
            {
                System.Diagnostics.Process.Start(PathLocation);
            }
            catch
            {
                //do nothing..
            }
        }


        /// <summary>
        /// Executes the transform and creates the Excel file
        /// </summary>
        /// <param name="inExpenseReportXml">ExpenseReport XmlDocument as a string</param>
        /// <returns>true on success</returns>
        public bool ActivateEngine(string inExpenseReportXml, ArrayList ValuesFromMainApp)
        {

            XmlDocument ExpenseDocument = new XmlDocument();
            // With no resolver, parsing does not fetch external DTDs or entities.
            ExpenseDocument.XmlResolver = null;
            // The input is parsed and enriched inside AddAndFixExpenseXml, then serialized and
            // parsed again on the next line; any exception from either step occurs before the try
            // block and propagates to the caller instead of producing false.
            inExpenseReportXml = AddAndFixExpenseXml(inExpenseReportXml, ValuesFromMainApp);

            ExpenseDocument.LoadXml(inExpenseReportXml);
            XslTransform xt = new XslTransform();
            try
            {
                Stream xslt = Assembly.GetExecutingAssembly().GetManifestResourceStream("ExcelFormat.Engine.xslt");
                XPathDocument xpath = new XPathDocument(xslt);
                xt.Load(xpath);
                // A relative path, so the intermediate file lands in the process's current working
                // directory.
                XmlTextWriter writer = new XmlTextWriter("result.xls", null);
                xt.Transform(ExpenseDocument, null, writer);
                xslt.Close();
                writer.Close();
                // Refers to the intermediate file; it is later moved to the user's chosen path.
                FileInfo fi = new FileInfo("result.xls");
                SaveFileDialog dlg = new SaveFileDialog();

                string ExpenseReportName = "";
                try
                {
                    // SelectSingleNode returns null when Name is missing, so InnerText throws and
                    // the catch leaves the name empty for the dialog.
                    ExpenseReportName = ExpenseDocument.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport/Name").InnerText;
                }
                catch (Exception ex)
                {

                }
                dlg.FileName = ExpenseReportName;
                dlg.Filter = "Excel File|*.xls";
                dlg.Title = "Save an Expense Report File";
                dlg.AddExtension = true;
                DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
                string path="";
                if (di.Exists)
                {
                    path = di.FullName;
                    // Same folder CreateDirectoryIfNotExist creates; used only if it exists.
                    path = path + System.IO.Path.DirectorySeparatorChar + MyExpenseDirectory + System.IO.Path.DirectorySeparatorChar + ExcelReportDirectory;
                    if (Directory.Exists(path))
                        dlg.InitialDirectory = path;
                }

                DialogResult res = dlg.ShowDialog();
                // On cancel nothing is moved: result.xls stays in the working directory and the
                // method still returns true.
                if (dlg.FileName != "" && res == DialogResult.OK)
                {
                    // FileInfo.MoveTo throws if the destination already exists, so an existing
                    // file at the chosen path is deleted first.
                    FileInfo fiDeleteOldFile = new FileInfo(dlg.FileName);
                    if (fiDeleteOldFile.Exists)
                        fiDeleteOldFile.Delete();

                    fi.MoveTo(dlg.FileName);
                    // Must be set before the thread starts, since OpenExcelFile reads it.
                    PathLocation = dlg.FileName;
                    // The file is opened on its own thread so ActivateEngine returns without
                    // waiting on the shell launch.
                    Thread thread = new Thread(new ThreadStart(OpenExcelFile));
                    thread.Start();

                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public FileInfo GetFile(string inExpenseReportXml, ArrayList ValuesFromMainApp)
        {

            XmlDocument ExpenseDocument = new XmlDocument();
            ExpenseDocument.XmlResolver = null;
            inExpenseReportXml = AddAndFixExpenseXml(inExpenseReportXml, ValuesFromMainApp);

            ExpenseDocument.LoadXml(inExpenseReportXml);
            // Read outside the try, so a missing Name node throws to the caller rather than
            // returning null.
            string ExpenseReportName = ExpenseDocument.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport/Name").InnerText;
            
            XslTransform xt = new XslTransform();
            try
            {
                Stream xslt = Assembly.GetExecutingAssembly().GetManifestResourceStream("ExcelFormat.Engine.xslt");
                XPathDocument xpath = new XPathDocument(xslt);
                xt.Load(xpath);
                // The file is named after the report and written to the current working directory,
                // overwriting any file of that name.
                XmlTextWriter writer = new XmlTextWriter(ExpenseReportName + ".xls", null);
                xt.Transform(ExpenseDocument, null, writer);
                xslt.Close();
                writer.Close();
                FileInfo fi = new FileInfo(ExpenseReportName + ".xls");
                return fi;
            }
            catch
            {
                // Any failure while loading the stylesheet or writing the file yields null.
                return null;
            }

        }

        /// <summary>
        /// Add and fix Informatoin to expenseReport XmlDocument
        /// </summary>
        /// <param name="OriginalExpenseXml">Expense Report XML</param>
        /// <returns>Fixed &amp; Added inforamation</returns>
        private string AddAndFixExpenseXml(string OriginalExpenseXml, ArrayList inValuesFromMainApp)
        {
            XmlDocument tmpExpense = new XmlDocument();
            tmpExpense.XmlResolver = null;
            tmpExpense.LoadXml(OriginalExpenseXml);
            // Order matters: the elements appended by AddParametersFromApplication come after
            // FixDateFormats, so FromDate, ToDate and TodaysDate are never trimmed.
            tmpExpense = CalculateHomeCurrencyRelation(tmpExpense);
            tmpExpense = FixDateFormats(tmpExpense);
            tmpExpense = AddParametersFromApplication(tmpExpense, inValuesFromMainApp);
            // Returns the enriched document as a string for the caller to parse again.
            return tmpExpense.InnerXml;
        }

        /// <summary>
        /// Add  HomeCurrencyRelation to the expenseXml
        /// </summary>
        /// <param name="OriginalExpenseXml">Expense Report XML</param>
        /// <returns>Fixed &amp; Added inforamation</returns>
        private XmlDocument CalculateHomeCurrencyRelation(XmlDocument inOriginalExpenseXml)
        {

            //Report rate Calculation.
            double ReportRateInHomeTotal = Convert.ToDouble(inOriginalExpenseXml.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport/ReportCurrency/Rate").InnerText, CultureInfo.InvariantCulture);

            // For example, a report rate of 4.0 and an item rate of 2.0 give a
            // HomeCurrencyRelation of 2.
            XmlNodeList itemsCollection = inOriginalExpenseXml.SelectNodes("ExpenseSchemeEntity/ExpenseReport/ExpenseItem/ItemCurrency");
            foreach (XmlNode item in itemsCollection)
            {
                // The item rate in home currency
                double itemRate = Convert.ToDouble(item.SelectSingleNode("Rate").InnerText, CultureInfo.InvariantCulture);

                // The new element HomeCurrencyRelation
                XmlElement relatioElement = inOriginalExpenseXml.CreateElement("HomeCurrencyRelation");

                // HomeCurrencyRelation Calculation
                double tmpRelation = ReportRateInHomeTotal / itemRate;
                // Parsing and ToString both use the invariant culture, which the XML and its
                // transform read. An item rate of 0 gives infinity as a double, not an exception.
                relatioElement.InnerText = tmpRelation.ToString(CultureInfo.InvariantCulture);

                // adding the new element to the item currency
                item.AppendChild(relatioElement);
            }
            // The document is changed in place; returning it only allows chaining.
            return inOriginalExpenseXml;
        }
        /// <summary>
        /// Fix the date's format
        /// </summary>
        /// <param name="OriginalExpenseXml">Expense Report XML</param>
        /// <returns></returns>
        private XmlDocument FixDateFormats(XmlDocument inOriginalExpenseXml)
        {
            // Date fixing
            XmlNode mainRep = inOriginalExpenseXml.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport");
            // Throws if ExpenseReport is missing, since SelectSingleNode then returns null.
            Recursive(mainRep);
            return inOriginalExpenseXml;
        }

        /// <summary>
        /// Add more parameters to the expense report XML document
        /// </summary>
        /// <param name="OriginalExpenseXml">Expense Report XML</param>
        /// <returns></returns>
        private XmlDocument AddParametersFromApplication(XmlDocument inOriginalExpenseXml, ArrayList inValuesFromMainApp)
        {
            // Each element below is appended at the end of ExpenseReport in this order; the list
            // must hold at least ten entries (indexes 0 to 9), or the ArrayList indexer throws.
            XmlNode mainRep = inOriginalExpenseXml.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport");

            // EmployeeName
            XmlElement element = inOriginalExpenseXml.CreateElement("EmployeeName");
            element.InnerText = inValuesFromMainApp[0].ToString();
            mainRep.AppendChild(element);

            // EmployeeTitle
            element = inOriginalExpenseXml.CreateElement("EmployeeTitle");
            element.InnerText = inValuesFromMainApp[1].ToString();
            mainRep.AppendChild(element);

            // CompanyName
            element = inOriginalExpenseXml.CreateElement("CompanyName");
            element.InnerText = inValuesFromMainApp[2].ToString();
            mainRep.AppendChild(element);

            // DepartmentName
            element = inOriginalExpenseXml.CreateElement("DepartmentName");
            element.InnerText = inValuesFromMainApp[3].ToString();
            mainRep.AppendChild(element);

            // ManagerName
            element = inOriginalExpenseXml.CreateElement("ManagerName");
            element.InnerText = inValuesFromMainApp[4].ToString();
            mainRep.AppendChild(element);

            // TripAllowance
            element = inOriginalExpenseXml.CreateElement("TripAllowance");
            element.InnerText = inValuesFromMainApp[5].ToString();
            mainRep.AppendChild(element);

            // FromDate
            element = inOriginalExpenseXml.CreateElement("FromDate");
            element.InnerText = inValuesFromMainApp[6].ToString();
            mainRep.AppendChild(element);

            // ToDate
            element = inOriginalExpenseXml.CreateElement("ToDate");
            element.InnerText = inValuesFromMainApp[7].ToString();
            mainRep.AppendChild(element);

            // TodaysDate
            element = inOriginalExpenseXml.CreateElement("TodaysDate");
            // Unlike the other values, this one is formatted with the current culture's short date
            // pattern.
            element.InnerText = DateTime.Now.ToShortDateString();
            mainRep.AppendChild(element);

            // FormatID
            element = inOriginalExpenseXml.CreateElement("FormatID");
            // Index 8 comes after the two dates; TodaysDate uses no list entry.
            element.InnerText = inValuesFromMainApp[8].ToString();
            mainRep.AppendChild(element);

            // AdvancedCashInHomeCurrency
            element = inOriginalExpenseXml.CreateElement("AdvancedCashInHomeCurrency");
            element.InnerText = inValuesFromMainApp[9].ToString();
            mainRep.AppendChild(element);

            return inOriginalExpenseXml;
        }
        /// <summary>
        /// Recursive function that fix the dates format recursivly 
        /// </summary>
        /// <param name="inMainRepNode">node to recurse with</param>
        private void Recursive(XmlNode inMainRepNode)
        {
            // "*" selects only child elements, while ChildNodes below also counts text nodes.
            XmlNodeList Childs = inMainRepNode.SelectNodes("*");
            foreach (XmlNode child in Childs)
            {
                // More than one child node marks a container; an element with a single text child,
                // or a single child element, is treated as a leaf and its combined text is
                // checked.
                if (child.ChildNodes.Count > 1)
                {
                    XmlNodeList grandChilds = child.ChildNodes;
                    foreach (XmlNode grandChild in grandChilds)
                    {
                        if (grandChild.ChildNodes.Count > 1)
                        {
                            Recursive(grandChild);
                        }
                        else
                        {
                            // Only text that starts with a date value truncates to its first 10
                            // characters. For example, yyyy-MM-ddTHH:mm:ss keeps
                            // only yyyy-MM-dd.
                            if (Regex.IsMatch(grandChild.InnerText, @"^[0-9]{4}-[0-9]{2}-[0-9]{2}(T|Z|[+-]|$)"))
                            {
                                // The regex guarantees at least ten characters, so Remove never
                                // goes out of range.
                                grandChild.InnerText = grandChild.InnerText.Remove(10, grandChild.InnerText.Length - 10);
                            }
                        }
                    }
                }
                else
                {
                    if (Regex.IsMatch(child.InnerText, @"^[0-9]{4}-[0-9]{2}-[0-9]{2}(T|Z|[+-]|$)"))
                    {
                        child.InnerText = child.InnerText.Remove(10, child.InnerText.Length - 10);
                    }
                }
            }
        }


    }
}
