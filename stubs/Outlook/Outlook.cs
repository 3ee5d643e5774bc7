// Stand-in for Outlook's object model (its COM interop types). Outlook is a host program that
// cannot run here. Only the types and members that 013's code calls are here. Contacts and calendar
// items are read from the folder named by the environment variable PELLANEX_OUTLOOK_DIR:
// contacts.txt and calendar.txt, each a header line of property names and then one item a line,
// tab-separated. A mail that the code shows with Display counts as sent and is written to outbox/
// there. With the variable unset, creating the Application fails the way it does where Outlook is
// not installed. Compiled as source into 013_PellaNex.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

// frmMain.SaveTripTabsAndWeather.cs names this namespace in a using alias. The types themselves are in `Outlook`.
namespace Microsoft.Office.Interop.Outlook { }

namespace Outlook
{
	public enum OlDefaultFolders { olFolderCalendar = 9, olFolderContacts = 10 }

	public enum OlAttachmentType { olByValue = 1 }

	public class Application
	{
		private readonly string mDir = Environment.GetEnvironmentVariable("PELLANEX_OUTLOOK_DIR");

		public Application()
		{
			if (string.IsNullOrEmpty(mDir) || !Directory.Exists(mDir))
				throw new COMException("Retrieving the COM class factory for Outlook failed: class not registered", unchecked((int)0x80040154));
		}

		public NameSpace GetNamespace(string type) { return new NameSpace(mDir); }

		/// <summary>The code only creates mail items (olMailItem, 0).</summary>
		public object CreateItem(int itemType) { return new MailItem(mDir); }
	}

	public class NameSpace
	{
		private readonly string mDir;

		internal NameSpace(string dir) { mDir = dir; }

		public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
		{
			return folder == OlDefaultFolders.olFolderContacts ? new MAPIFolder(Read<ContactItem>("contacts.txt")) : new MAPIFolder(Read<AppointmentItem>("calendar.txt"));
		}

		/// <summary>
		/// Reads one item per line after the header. Each cell sets the property that its column
		/// names (dates as yyyy-MM-dd HH:mm, flags as true/false). An empty cell leaves the
		/// property unset (null for text). EntryID defaults to the line's number. A missing file
		/// gives an empty folder.
		/// </summary>
		private Items Read<T>(string fileName) where T : new()
		{
			ArrayList items = new ArrayList();
			string file = Path.Combine(mDir, fileName);
			string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
			for (int n = 1; n < lines.Length; n++)
			{
				if (lines[n].Trim().Length == 0) continue;
				T item = new T();
				typeof(T).GetProperty("EntryID").SetValue(item, n.ToString());
				string[] names = lines[0].Split('\t'), cells = lines[n].Split('\t');
				for (int c = 0; c < names.Length && c < cells.Length; c++)
					if (cells[c].Length > 0)
					{
						var p = typeof(T).GetProperty(names[c].Trim());
						p.SetValue(item, Convert.ChangeType(cells[c], p.PropertyType, CultureInfo.InvariantCulture));
					}
				items.Add(item);
			}
			return new Items(items);
		}
	}

	public class MAPIFolder
	{
		internal MAPIFolder(Items items) { Items = items; }

		public Items Items { get; private set; }
	}

	public class Items : IEnumerable
	{
		private readonly ArrayList mItems;

		internal Items(ArrayList items) { mItems = items; }

		public IEnumerator GetEnumerator() { return mItems.GetEnumerator(); }

		/// <summary>Whether Restrict gives each occurrence of a recurring item; the items read
		/// here have no recurrence, so each stands once either way.</summary>
		public bool IncludeRecurrences { get; set; }

		/// <summary>Orders the items by the "[Property]" named, descending when told so.</summary>
		public void Sort(string property, object descending)
		{
			string name = property.Trim('[', ']');
			object[] keys = new object[mItems.Count];
			for (int i = 0; i < keys.Length; i++)
				keys[i] = mItems[i].GetType().GetProperty(name).GetValue(mItems[i]);
			object[] items = mItems.ToArray();
			Array.Sort(keys, items);
			if (descending is bool && (bool)descending)
				Array.Reverse(items);
			mItems.Clear();
			mItems.AddRange(items);
		}

		/// <summary>
		/// Keeps the items that meet every "[Property] op 'value'" condition of the filter
		/// (conditions joined by AND; op is &gt;=, &lt;=, &gt; or &lt;). Like Outlook, it reads
		/// the values in the current culture.
		/// </summary>
		public Items Restrict(string filter)
		{
			ArrayList kept = new ArrayList();
			foreach (object item in mItems)
			{
				bool keep = true;
				foreach (Match m in Regex.Matches(filter, @"\[(\w+)\]\s*(>=|<=|>|<)\s*'([^']*)'"))
				{
					var p = item.GetType().GetProperty(m.Groups[1].Value);
					int cmp = Comparer.Default.Compare(p.GetValue(item), Convert.ChangeType(m.Groups[3].Value, p.PropertyType, CultureInfo.CurrentCulture));
					string op = m.Groups[2].Value;
					keep &= op == ">=" ? cmp >= 0 : op == "<=" ? cmp <= 0 : op == ">" ? cmp > 0 : cmp < 0;
				}
				if (keep) kept.Add(item);
			}
			return new Items(kept);
		}
	}

	public class ContactItem
	{
		public string EntryID { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public string Email1Address { get; set; }
		public string CompanyName { get; set; }
		public string JobTitle { get; set; }
		public string BusinessTelephoneNumber { get; set; }
		public string HomeTelephoneNumber { get; set; }
		public string MobileTelephoneNumber { get; set; }
		public string BusinessAddressStreet { get; set; }
		public string BusinessAddressCity { get; set; }
		public string BusinessAddressState { get; set; }
		public string BusinessAddressPostalCode { get; set; }
		public string BusinessAddressCountry { get; set; }
		public string HomeAddressStreet { get; set; }
		public string HomeAddressCity { get; set; }
		public string HomeAddressState { get; set; }
		public string HomeAddressPostalCode { get; set; }
		public string HomeAddressCountry { get; set; }
	}

	/// <summary>A calendar item: what frmImportMeetings reads into an ItemMeeting.</summary>
	public class AppointmentItem
	{
		public string EntryID { get; set; }
		public string Subject { get; set; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public string Location { get; set; }
		public bool AllDayEvent { get; set; }
		public string Body { get; set; }
	}

	public class MailItem
	{
		private readonly string mDir;

		internal MailItem(string dir) { mDir = dir; Attachments = new Attachments(); }

		public string To { get; set; }
		public string Subject { get; set; }
		public string HTMLBody { get; set; }
		public Attachments Attachments { get; private set; }

		/// <summary>
		/// Stands for the compose window and the user pressing Send. The mail goes to outbox/N/
		/// (N = 1, 2, ...) as mail.txt: the To, Subject and Attachments lines, a blank line, then
		/// the body. The attached files are written beside it under their display names.
		/// </summary>
		public void Display(bool modal)
		{
			string outbox = Path.Combine(mDir, "outbox");
			Directory.CreateDirectory(outbox);
			string dir = Path.Combine(outbox, (Directory.GetDirectories(outbox).Length + 1).ToString());
			Directory.CreateDirectory(dir);
			StringBuilder names = new StringBuilder();
			foreach (DictionaryEntry a in Attachments.Files)
			{
				File.WriteAllBytes(Path.Combine(dir, (string)a.Key), (byte[])a.Value);
				names.Append(names.Length > 0 ? "; " : "").Append(a.Key);
			}
			File.WriteAllText(Path.Combine(dir, "mail.txt"), "To: " + To + "\nSubject: " + Subject + "\nAttachments: " + names + "\n\n" + HTMLBody);
		}
	}

	public class Attachments
	{
		internal readonly ArrayList Files = new ArrayList();

		/// <summary>By value: the file is read now, so a missing file fails here, as in Outlook.</summary>
		public void Add(string source, int type, int position, string displayName)
		{
			Files.Add(new DictionaryEntry(displayName, File.ReadAllBytes(source)));
		}
	}
}
