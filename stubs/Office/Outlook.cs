// Stand-in for Microsoft.Office.Interop.Outlook (Outlook automation through COM), which can't be had here.
// Only the members the program's e-mail draft calls. The draft keeps what it is given; there is no
// Outlook window, so Display shows nothing, and nothing is ever sent.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }
    public enum OlAttachmentType { olByReference = 4 }
    public enum OlBodyFormat { olFormatHTML = 2 }

    public class Application
    {
        private readonly NameSpace session = new NameSpace();

        public NameSpace Session { get { return session; } }

        /// <summary>Creates a new item; the program only asks for mail items.</summary>
        public object CreateItem(OlItemType ItemType) { return new MailItem(); }
    }

    public class NameSpace
    {
        private readonly Accounts accounts = new Accounts();
        public Accounts Accounts { get { return accounts; } }
    }

    /// <summary>The profile's accounts (1-based); the stand-in's profile holds one local account.</summary>
    public class Accounts
    {
        private readonly List<Account> items = new List<Account> { new Account() };
        public Account this[int Index] { get { return items[Index - 1]; } }
    }

    public class Account { }

    public class MailItem
    {
        private readonly Attachments attachments = new Attachments();

        public Account SendUsingAccount { get; set; }
        public string Subject { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public OlBodyFormat BodyFormat { get; set; }
        public string HTMLBody { get; set; }
        public Attachments Attachments { get { return attachments; } }

        /// <summary>Would open the draft in an Outlook window; there is none here.</summary>
        public void Display(object Modal) { }
    }

    public class Attachments
    {
        private readonly List<Attachment> items = new List<Attachment>();

        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            Attachment attachment = new Attachment(Source.ToString());
            items.Add(attachment);
            return attachment;
        }
    }

    public class Attachment
    {
        internal readonly string PathName;
        internal Attachment(string pathName) { PathName = pathName; }
    }
}
