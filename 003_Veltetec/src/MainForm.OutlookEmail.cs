/*
 * Opens an Outlook compose window for a new HTML message sent from the session's first account
 * (Outlook collections are 1-based), with blank subject, recipients and body. A file is attached
 * when a path is given. The click handler passes an empty path, so it opens a bare draft.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;

using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Cryptography;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {

        private void GenerateEmail(string pathpic)
        {
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();

            Microsoft.Office.Interop.Outlook.MailItem mailItem =
                (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            //Set the account which will be used for sending the email.
            mailItem.SendUsingAccount = outlookApp.Session.Accounts[1];
            mailItem.Subject = "";
            mailItem.To = "";
            mailItem.CC="";
            // An empty path skips the attachment; olByReference adds a link to the file rather
            // than a copy.
            if (pathpic != "")
                mailItem.Attachments.Add(pathpic,
                        Microsoft.Office.Interop.Outlook.OlAttachmentType.olByReference, System.Type.Missing, System.Type.Missing);
            //For Adding Attachment
            mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
            mailItem.HTMLBody = "";

            // Display only shows the draft, leaving sending to the user.
            mailItem.Display(System.Reflection.Missing.Value);
        }
        private void NewEmailDraft_Click()
        {
            GenerateEmail("");
        }
    }
}
