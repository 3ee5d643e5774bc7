/*
 * Wraps a running Outlook instance, reached through COM interop, to read contacts and calendar
 * entries and to open prefilled mail windows. The constructor opens the application and its MAPI
 * namespace once, and every public method then works through them. Folder reads keep the folder in
 * the shared objFolder field during the call. Items of the wrong type are skipped by catching the
 * failed cast. Dispose only drops the three references, so no method can be used after it.
 */
using System;
using System.Collections;


namespace PellaNex.Classes
{
    public class OutlookConnection
    {
        #region Properties

        private Outlook.Application objOutlook = null;
        private Outlook.NameSpace objNamespace = null;
        /// <summary>
        /// Set at the start of each folder read and cleared on the way out, except that
        /// getPassanger leaves it set when no contact matches.
        /// </summary>
        private Outlook.MAPIFolder objFolder = null;

        #endregion Properties

        #region Constructors

        public OutlookConnection()
        {
            try
            {
                // If Outlook cannot be started, the exception reaches the caller through the
                // rethrow below, so no half-built object is returned.
                objOutlook = new Outlook.Application();
                objNamespace = objOutlook.GetNamespace("MAPI");
            }
            catch
            {
                throw;
            }
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Scans the default Contacts folder one item at a time and returns the first contact whose
        /// EntryID equals key, or null when none matches, so the cost grows with the folder size.
        /// </summary>
        public Outlook.ContactItem getPassanger(string key)
        {
            try
            {
                objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);
                Outlook.ContactItem contact = null;
                foreach (object item in objFolder.Items)
                {
                    try
                    {
                        // Entries that are not contacts, such as distribution lists, fail this
                        // cast and are skipped.
                        contact = (Outlook.ContactItem)item;
                    }
                    catch
                    {
                        continue;
                    }
                    if (contact.EntryID == key)
                    {
                        objFolder = null;
                        return contact;
                    }
                }
            }
            catch
            {
                throw;
            }
            return null;
        }

        /// <summary>
        /// Returns every contact in the default Contacts folder as ContactItem objects in an
        /// untyped ArrayList; an empty folder yields an empty list.
        /// </summary>
        public ArrayList readAllContacts()
        {
            ArrayList arr = new ArrayList();
            try
            {
                objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);
                Outlook.ContactItem contact = null;
                foreach (object item in objFolder.Items)
                {
                    try
                    {
                        contact = (Outlook.ContactItem)item;
                    }
                    catch 
                    {
                        continue;
                    }
                    arr.Add(contact);
                }
                contact = null;
            }
            catch
            {
                throw;
            }            
            objFolder = null;
            return arr;
        }

        public void SendMail(string toValue, string subjectValue, string bodyValue, OutlookAttachment[] inAttachments)
        {
            const int olMailItem = 0; //MailItem
            Outlook.MailItem mailItem = (Outlook.MailItem)objOutlook.CreateItem(olMailItem);

            //End position of the body as the body starts with beginning
            //position of 1            
            int intLen = bodyValue.Length + 1;

            // Attachments are placed after the body and move up by one each time: a 10-character
            // body puts the first at position 11 and the second at 12. A null body or attachment
            // array throws before any window opens.
            foreach (OutlookAttachment atm in inAttachments)
            {
                //position in the body of the message where the attachment is 
                //to be placed            
                int iPosition = intLen;
                //Attachment type of 1           
                int iAttachType = (int)Outlook.OlAttachmentType.olByValue;
                //attaches a file to outlook window            
                mailItem.Attachments.Add(atm.attachmentFile, iAttachType, iPosition, atm.attachmentName);
                //increment in the position of the attachment in the body of the message               
                intLen = intLen + 1;
            }

            mailItem.To = toValue;
            mailItem.Subject = subjectValue;
            mailItem.HTMLBody = bodyValue;

            // Passing true shows the message as a modal window, so this call returns only after
            // the user closes it; the code itself never sends the mail.
            mailItem.Display(true);
            mailItem = null;
        }

        /// <summary>
        /// The filter uses the current culture's short date format, and its upper bound is the day
        /// after inEndDate so that whole day counts: start 3 Jan and end 5 Jan select items
        /// starting on or after 3 Jan and ending before 6 Jan.
        /// </summary>
        public ArrayList GetMeetings(DateTime inStartDate, DateTime inEndDate)
        {
            ArrayList ret = new ArrayList();
            Outlook.AppointmentItem item = null;
            //Get your calendar folder
            string strFilter = "[Start] >= '" + inStartDate.ToString("d") + "' and [End] < '" + inEndDate.AddDays(1).ToString("d") + "'";
            try
            {
                objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);
                //Filter all appointments from the start date to the end of the end date
                Outlook.Items calItems = objFolder.Items;
                // Recurring appointments are expanded into single occurrences only when the items
                // are sorted by [Start] before IncludeRecurrences is set.
                calItems.Sort("[Start]", Type.Missing);
                calItems.IncludeRecurrences = true;
                foreach (Object app in calItems.Restrict(strFilter))
                {
                    try
                    {
                        item = (Outlook.AppointmentItem)app;
                    }
                    catch
                    {
                        //object cast ERR: this object is not a Meeting
                        continue;
                    }
                    ret.Add(item);
                }
                objFolder = null;
                item = null;
                return ret;
            }
            catch
            {
                throw;
            }
        }
        #endregion Public Methods

        #region Dispose

        public void Dispose()
        {
            objFolder = null;
            objNamespace = null;
            objOutlook = null;
        }

        #endregion Dispose
    }
    /// <summary>
    /// Pairs the path of a file with the display name Outlook shows for it when SendMail attaches
    /// it.
    /// </summary>
    public class OutlookAttachment
    {
        public string attachmentFile;
        public string attachmentName;
        public OutlookAttachment(string inFile, string inName)
        {
            attachmentFile = inFile;
            attachmentName = inName;
        }
    }
}
