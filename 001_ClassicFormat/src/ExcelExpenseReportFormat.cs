using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using ExcelFormat;

namespace ClassicFormat
{
	public class ExcelExpenseReportFormat
	{
		private Image ViewDesignFormat;
		private Image ViewPreview;
		private string DescriptionDesignFormat = String.Empty;
		private string PathLocation = String.Empty;
		
		private const string MyExpenseDirectory = "My Expense Reports";
		private const string ExcelReportDirectory = "Excel Reports";

		public ExcelExpenseReportFormat()
		{
			System.Reflection.Assembly refAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			this.ViewDesignFormat = new Bitmap(refAssembly.GetManifestResourceStream("ClassicFormat.Icon.bmp"));
			this.ViewPreview = new Bitmap(refAssembly.GetManifestResourceStream("ClassicFormat.ClassicFormatPreview.jpg"));

			this.DescriptionDesignFormat = "Excel1 Desc (E/P)";

			// Makes sure the start folder for the save dialog exists before the first export.
			CreateDirectoryIfNotExist();
		}

		private void CreateDirectoryIfNotExist()
		{
			//check to see that My Documents exists
			DirectoryInfo directoryInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			if (!directoryInfo.Exists)
			{
				directoryInfo.Create();
			}

			//check whether a sub direcory exists
			//if it doesn't then create the subdirectory
			string strDir = directoryInfo.FullName + Path.DirectorySeparatorChar + ExcelExpenseReportFormat.MyExpenseDirectory + Path.DirectorySeparatorChar + Path.DirectorySeparatorChar + ExcelExpenseReportFormat.ExcelReportDirectory;
			if (!Directory.Exists(strDir))
			{
				Directory.CreateDirectory(strDir);
			}
		}

		public string GetDescription()
		{
			return this.DescriptionDesignFormat;
		}

		public Image GetImage()
		{
			return this.ViewDesignFormat;
		}

		public Image GetImagePreview()
		{
			return this.ViewPreview;
		}

		public bool IsActivateSettingButton()
		{
			// The settings button stays disabled, so PopupSettingsForm is not reached through it.
			return false;
		}

		public void PopupSettingsForm()
		{
			frmSettings oSettingsForm = new frmSettings();
			oSettingsForm.ShowDialog();
		}

		public bool IsPrintable()
		{
			return true;
		}

		public bool IsExportable()
		{
			return true;
		}

		private void OpenExcelFile()
		{
			try
			{
				System.Diagnostics.Process.Start(this.PathLocation);
			}
			catch
			{
				//do nothing..
			}
		}

		public bool ActivateEngine(string inExpenseReportXml, ArrayList ValuesFromMainApp)
		{
			//read the inExpenseReportXml into an xmldocument
			XmlDocument expenseReportXmlDoc = new XmlDocument();
			expenseReportXmlDoc.XmlResolver = null;
			// This runs outside the try, so bad XML, a missing rate node or a short value list
			// throws to the caller instead of returning false.
			inExpenseReportXml = AddAndFixExpenseXml(inExpenseReportXml, ValuesFromMainApp);
			expenseReportXmlDoc.LoadXml(inExpenseReportXml );
			XslTransform transform = new XslTransform();
			try
			{
				Stream Engine_stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ClassicFormat.Engine.xslt");
				XPathDocument xslDoc        = new XPathDocument(Engine_stream);

				//load the xslt into the XslTransform
				transform.Load(xslDoc);

				// Written to the current working directory under a fixed name, overwriting any
				// earlier result.xls there.
				XmlTextWriter xmlTextWriter = new XmlTextWriter("result.xls", null); 

				//transform the expenseReportXmlDoc into an excel file using the xslDoc transform
				transform.Transform(expenseReportXmlDoc, null, xmlTextWriter);   

				Engine_stream.Close();
				xmlTextWriter.Close();

				//open a save file dialog to save the result to excel
				FileInfo oExcelFile = new FileInfo("result.xls");					
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				string ReportName = "";
				try
				{
					// A missing Name node throws NullReferenceException, which is swallowed, so
					// the dialog opens with an empty file name.
					ReportName = expenseReportXmlDoc.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport/Name").InnerText;
				}
				catch (Exception){}

				saveFileDialog.FileName = ReportName;
				saveFileDialog.Filter = "Excel File|*.xls";
				saveFileDialog.Title = "Save an Expense Report File";
				saveFileDialog.AddExtension = true;

				//Get the startup directory for the save as dialog
				DirectoryInfo oMyExpenseReportDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
				string strDir = System.String.Empty;
				if (oMyExpenseReportDir.Exists)
				{
					strDir = oMyExpenseReportDir.FullName;
					strDir += Path.DirectorySeparatorChar + ExcelExpenseReportFormat.MyExpenseDirectory + Path.DirectorySeparatorChar + ExcelExpenseReportFormat.ExcelReportDirectory;
					if (Directory.Exists(strDir))
					{
						saveFileDialog.InitialDirectory =  strDir;
					}
				}

				//Show the dialog
				DialogResult OpenFileResult = saveFileDialog.ShowDialog();
				// On cancel, result.xls stays in the working directory and the method still
				// returns true.
				if ((saveFileDialog.FileName != "") && (OpenFileResult == DialogResult.OK))
				{
					//if  the save dialog box's OK button has been chosen then move the excel file to
					//the chosen file location
					FileInfo oDestinationFile = new FileInfo(saveFileDialog.FileName);
					
					//if the destination file exists then delete it
					if (oDestinationFile.Exists)
					{
						// FileInfo.MoveTo throws if the destination exists, so the existing file
						// is removed first.
						oDestinationFile.Delete();				
					}

					//move the excel file to the destination location
					oExcelFile.MoveTo(saveFileDialog.FileName);
					this.PathLocation = saveFileDialog.FileName;				
					
					//start a thread to open the excel file
					Thread OpenExcelThread = new Thread(new ThreadStart(OpenExcelFile));
					OpenExcelThread.Start();
				}
				return true;
			}
			catch 
			{
				// Any failure in the transform, the dialog or the move ends up here.
				return false;
			}
		}

		public FileInfo GetFile(string inExpenseReportXml, ArrayList ValuesFromMainApp)
		{
			//read the inExpenseReportXml into an xmldocument
			XmlDocument expenseReportXmlDoc = new XmlDocument();
			expenseReportXmlDoc.XmlResolver = null;
			inExpenseReportXml = AddAndFixExpenseXml(inExpenseReportXml, ValuesFromMainApp);
			expenseReportXmlDoc.LoadXml(inExpenseReportXml );
			// This is also outside the try, so a report without a Name node throws here.
			string ReportName = expenseReportXmlDoc.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport/Name").InnerText;
			XslTransform transform = new XslTransform();
			try
			{
				Stream Engine_stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ClassicFormat.Engine.xslt");
				XPathDocument xslDoc        = new XPathDocument(Engine_stream);

				//load the xslt into the XslTransform
				transform.Load(xslDoc);

				// The file name comes from the report name and is written relative to the working
				// directory.
				XmlTextWriter xmlTextWriter = new XmlTextWriter(ReportName + ".xls", null); 

				//transform the expenseReportXmlDoc into an excel file using the xslDoc transform
				transform.Transform(expenseReportXmlDoc, null, xmlTextWriter);   

				Engine_stream.Close();
				xmlTextWriter.Close();

				FileInfo oExcelFile = new FileInfo(ReportName + ".xls");		
				return oExcelFile;

			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the modified document as a string, which the caller parses again.
		/// </summary>
		private string AddAndFixExpenseXml(string OriginalExpenseXml, ArrayList inValuesFromMainApp)
		{
			XmlDocument ModifiedExpenseXmlDocument = new XmlDocument();
			ModifiedExpenseXmlDocument.XmlResolver = null;
			ModifiedExpenseXmlDocument.LoadXml(OriginalExpenseXml);

			// The order matters. Values appended by AddParametersFromApplication come after the
			// date pass, so they are never trimmed.
			ModifiedExpenseXmlDocument = CalculateHomeCurrencyRelation(ModifiedExpenseXmlDocument);
			ModifiedExpenseXmlDocument = FixDateFormats(ModifiedExpenseXmlDocument);
			ModifiedExpenseXmlDocument = AddParametersFromApplication(ModifiedExpenseXmlDocument, inValuesFromMainApp);
			return ModifiedExpenseXmlDocument.InnerXml;
		}

		private XmlDocument CalculateHomeCurrencyRelation(XmlDocument inOriginalExpenseXml)
		{
			//get the report item currency	
			double HomeCurrencyRate = Convert.ToDouble(inOriginalExpenseXml.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport/ReportCurrency/Rate").InnerText, System.Globalization.CultureInfo.InvariantCulture);

			XmlNodeList ExpenseItemCurrencyNodeList = inOriginalExpenseXml.SelectNodes("ExpenseSchemeEntity/ExpenseReport/ExpenseItem/ItemCurrency");

			foreach (XmlNode ExpenseItemCurrencyNode in ExpenseItemCurrencyNodeList)
			{
				double ItemCurrencyRate = Convert.ToDouble(ExpenseItemCurrencyNode.SelectSingleNode("Rate").InnerText, System.Globalization.CultureInfo.InvariantCulture);
				XmlElement HomeCurrencyRelationElement = inOriginalExpenseXml.CreateElement("HomeCurrencyRelation");
				// For example, a report rate of 2.0 and an item rate of 0.5 give 4. An item rate
				// of 0 gives Infinity rather than an exception. Parsing and ToString both use the
				// invariant culture, which the XML and its transform read.
				double HomeCurrencyRelation = HomeCurrencyRate / ItemCurrencyRate;
				HomeCurrencyRelationElement.InnerText = HomeCurrencyRelation.ToString(System.Globalization.CultureInfo.InvariantCulture);
				ExpenseItemCurrencyNode.AppendChild(HomeCurrencyRelationElement);
			}
			return inOriginalExpenseXml;
		}

		private XmlDocument FixDateFormats(XmlDocument inOriginalExpenseXml)
		{
			XmlNode MainExpenseReport = inOriginalExpenseXml.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport");
			Recursive(MainExpenseReport);
			return inOriginalExpenseXml;
		}

		private XmlDocument AddParametersFromApplication(XmlDocument inOriginalExpenseXml, ArrayList inValuesFromMainApp)
		{
			XmlNode MainExpenseReport = inOriginalExpenseXml.SelectSingleNode("ExpenseSchemeEntity/ExpenseReport");

			XmlElement NewElement = inOriginalExpenseXml.CreateElement("EmployeeName");
			// ValuesFromMainApp must hold at least six entries in this order. Fewer entries throw
			// ArgumentOutOfRangeException, and a null entry throws NullReferenceException.
			NewElement.InnerText = inValuesFromMainApp[0].ToString();
			MainExpenseReport.AppendChild(NewElement);

			NewElement = inOriginalExpenseXml.CreateElement("EmployeeTitle");
			NewElement.InnerText = inValuesFromMainApp[1].ToString();
			MainExpenseReport.AppendChild(NewElement);

			NewElement = inOriginalExpenseXml.CreateElement("CompanyName");
			NewElement.InnerText = inValuesFromMainApp[2].ToString();
			MainExpenseReport.AppendChild(NewElement);

			NewElement = inOriginalExpenseXml.CreateElement("DepartmentName");
			NewElement.InnerText = inValuesFromMainApp[3].ToString();
			MainExpenseReport.AppendChild(NewElement);

			NewElement = inOriginalExpenseXml.CreateElement("ManagerName");
			NewElement.InnerText = inValuesFromMainApp[4].ToString();
			MainExpenseReport.AppendChild(NewElement);

			NewElement = inOriginalExpenseXml.CreateElement("TripAllowance");
			NewElement.InnerText = inValuesFromMainApp[5].ToString();
			MainExpenseReport.AppendChild(NewElement);

			return inOriginalExpenseXml;
		}

		private void Recursive(XmlNode inMainRepNode)
		{
			XmlNodeList ListOfChildNodes;

			XmlNodeList ListOfAllNodeChildren = inMainRepNode.SelectNodes("*");

			foreach (XmlNode NewNode in ListOfAllNodeChildren)
			{
				// An element holding just one text node or one child element counts 1 and is
				// tested as a single value. Only elements with two or more children are walked
				// into.
				if (NewNode.ChildNodes.Count > 1)
				{
					ListOfChildNodes= NewNode.ChildNodes;
					foreach (XmlNode childNode in ListOfChildNodes)
					{
						if (childNode.ChildNodes.Count > 1)
						{
							Recursive(childNode);
						}
						else
						{
							if(System.Text.RegularExpressions.Regex.IsMatch(childNode.InnerText, @"^[0-9]{4}-[0-9]{2}-[0-9]{2}(T|Z|[+-]|$)"))
							{
								// Keeps only the first ten characters, so a value shaped like
								// yyyy-MM-ddTHH:mm:ss becomes yyyy-MM-dd. The regex is anchored,
								// so only a date value (alone or followed by a time or zone) is cut.
								childNode.InnerText = childNode.InnerText.Remove(10,(childNode.InnerText.Length - 10));    
							}
						}
					}
				}
				else
				{
					if(System.Text.RegularExpressions.Regex.IsMatch(NewNode.InnerText, @"^[0-9]{4}-[0-9]{2}-[0-9]{2}(T|Z|[+-]|$)"))
					{
						NewNode.InnerText = NewNode.InnerText.Remove(10,(NewNode.InnerText.Length - 10))  ;                      
					}
				}
			}
		}		
	}
}
