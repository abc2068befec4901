using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MimeKit;

namespace ElvaVex
{
    /// <summary>
    /// One mail of a Mac Outlook archive (.olm, a ZIP file), read from its XML entry, with the
    /// attachments read from the entries that their URLs name. Every mail format is written from it.
    /// </summary>
    public class OlmMail
    {
        const string MessagesFolder = "com.microsoft.__Messages/";

        public class Attachment
        {
            public string Name, ContentType, ContentId;
            public byte[] Data;
        }

        // Entry: the entry's file name without ".xml". Folder: the path between
        // com.microsoft.__Messages/ and that name. Tree: the account ("Local" for local folders)
        // and the folder, as the export lays them out.
        public string Entry, Folder, Tree;
        public string Subject, MessageId, Body, HtmlBody;
        public DateTime Date;
        public List<MailboxAddress> From, To, Cc, Bcc;
        public List<Attachment> Attachments = new List<Attachment>();

        /// <summary>The elements under every XML entry whose root element is rootName, told apart by that root and not by path.</summary>
        public static List<KeyValuePair<ZipArchiveEntry, XElement>> Items(ZipArchive zip, string rootName)
        {
            List<KeyValuePair<ZipArchiveEntry, XElement>> items = new List<KeyValuePair<ZipArchiveEntry, XElement>>();
            foreach (ZipArchiveEntry entry in zip.Entries)
            {
                if (!entry.FullName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    continue;
                XElement root;
                using (Stream stream = entry.Open())
                    root = XElement.Load(stream);
                if (root.Name.LocalName == rootName)
                    foreach (XElement item in root.Elements())
                        items.Add(new KeyValuePair<ZipArchiveEntry, XElement>(entry, item));
            }
            return items;
        }

        public static string Text(XElement item, string name)
        {
            return (string)item.Element(name) ?? "";
        }

        public static List<OlmMail> Read(ZipArchive zip)
        {
            List<OlmMail> mails = new List<OlmMail>();
            foreach (KeyValuePair<ZipArchiveEntry, XElement> item in Items(zip, "emails"))
            {
                XElement x = item.Value;
                string path = item.Key.FullName;
                string dir = path.Substring(0, path.Length - item.Key.Name.Length).TrimEnd('/');
                int at = dir.IndexOf(MessagesFolder.TrimEnd('/'));
                OlmMail mail = new OlmMail();
                mail.Entry = Path.GetFileNameWithoutExtension(item.Key.Name);
                mail.Folder = at < 0 ? dir : dir.Substring(Math.Min(dir.Length, at + MessagesFolder.Length));
                string account = at < 0 ? "" : Regex.Replace(dir.Substring(0, at), "^Accounts/", "").TrimEnd('/');
                mail.Tree = (account + "/" + mail.Folder).Trim('/');
                mail.Subject = Text(x, "OPFMessageCopySubject");
                mail.MessageId = Text(x, "OPFMessageCopyMessageID");
                mail.Body = Text(x, "OPFMessageCopyBody");
                mail.HtmlBody = Text(x, "OPFMessageCopyHTMLBody");
                string date = Text(x, "OPFMessageCopySentTime");
                if (date == "")
                    date = Text(x, "OPFMessageCopyReceivedTime");
                if (date != "")
                    mail.Date = DateTime.Parse(date, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                mail.From = Addresses(x, "OPFMessageCopyFromAddresses");
                if (mail.From.Count == 0)
                    mail.From = Addresses(x, "OPFMessageCopySenderAddress");
                mail.To = Addresses(x, "OPFMessageCopyToAddresses");
                mail.Cc = Addresses(x, "OPFMessageCopyCCAddresses");
                mail.Bcc = Addresses(x, "OPFMessageCopyBCCAddresses");
                foreach (XElement a in x.Descendants("messageAttachment"))
                {
                    ZipArchiveEntry data = zip.GetEntry((string)a.Attribute("OPFAttachmentURL") ?? "");
                    if (data == null)
                        continue;
                    Attachment attachment = new Attachment();
                    attachment.Name = (string)a.Attribute("OPFAttachmentName") ?? data.Name;
                    attachment.ContentType = (string)a.Attribute("OPFAttachmentContentType") ?? "application/octet-stream";
                    attachment.ContentId = (string)a.Attribute("OPFAttachmentContentID") ?? "";
                    using (Stream stream = data.Open())
                    using (MemoryStream bytes = new MemoryStream())
                    {
                        stream.CopyTo(bytes);
                        attachment.Data = bytes.ToArray();
                    }
                    mail.Attachments.Add(attachment);
                }
                mails.Add(mail);
            }
            return mails;
        }

        static List<MailboxAddress> Addresses(XElement x, string name)
        {
            return x.Elements(name).Elements("emailAddress").Select(a => new MailboxAddress(
                (string)a.Attribute("OPFContactEmailAddressName") ?? "",
                (string)a.Attribute("OPFContactEmailAddressAddress") ?? "")).ToList();
        }

        /// <summary>The mail's MIME form, which the EML, EMLx, MBOX, PST, NSF and Office 365 outputs hold.</summary>
        public byte[] ToMime()
        {
            MimeMessage message = new MimeMessage();
            message.From.AddRange(From);
            message.To.AddRange(To);
            message.Cc.AddRange(Cc);
            message.Bcc.AddRange(Bcc);
            message.Subject = Subject;
            if (Date != DateTime.MinValue)
                message.Date = new DateTimeOffset(Date);
            if (MessageId != "")
                message.MessageId = MessageId.Trim('<', '>');
            BodyBuilder body = new BodyBuilder();
            body.TextBody = Body == "" ? null : Body;
            body.HtmlBody = HtmlBody == "" ? null : HtmlBody;
            foreach (Attachment a in Attachments)
            {
                MimeEntity part = body.Attachments.Add(a.Name, a.Data, ContentType.Parse(a.ContentType));
                if (a.ContentId != "")
                    part.ContentId = a.ContentId;
            }
            message.Body = body.ToMessageBody();
            using (MemoryStream stream = new MemoryStream())
            {
                message.WriteTo(stream);
                return stream.ToArray();
            }
        }

        public string Sender()
        {
            return From.Count == 0 ? "" : From[0].Name != "" ? From[0].Name : From[0].Address;
        }

        /// <summary>
        /// The file name that global_var.nameFormat asks for: "Original" is the entry's name; the
        /// other codes join subject, sender and date in the order they name them, with "_".
        /// </summary>
        public string FileName(string nameFormat)
        {
            string dmy = Date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
            string ymd = Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            string mdy = Date.ToString("MM-dd-yyyy", CultureInfo.InvariantCulture);
            string name;
            if (nameFormat == "Subject")
                name = Subject;
            else if (nameFormat == "Sub + Date(d_m_y)")
                name = Subject + "_" + dmy;
            else if (nameFormat == "F+S+D(y_m_d)")
                name = Sender() + "_" + Subject + "_" + ymd;
            else if (nameFormat == "D+F+S(d_m_y)")
                name = dmy + "_" + Sender() + "_" + Subject;
            else if (nameFormat == "D+F+S(y_m_d)")
                name = ymd + "_" + Sender() + "_" + Subject;
            else if (nameFormat == "D+F+S(m_d_y)")
                name = mdy + "_" + Sender() + "_" + Subject;
            else if (nameFormat == "Date+Sub(y_m_d)")
                name = ymd + "_" + Subject;
            else
                name = Entry;
            return SafeName(name == "" ? Entry : name);
        }

        /// <summary>Replaces the characters that a Windows file name can't hold and keeps the name short.</summary>
        public static string SafeName(string name)
        {
            name = Regex.Replace(name, "[\\\\/:*?\"<>|\\x00-\\x1f]", "_").Trim(' ', '.');
            return name.Length > 120 ? name.Substring(0, 120) : name;
        }

        /// <summary>A path in dir for name and ext that no file takes yet; a taken name gets " (2)", " (3)", ...</summary>
        public static string UniquePath(string dir, string name, string ext)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name + ext);
            for (int n = 2; File.Exists(path) || Directory.Exists(path); n++)
                path = Path.Combine(dir, name + " (" + n + ")" + ext);
            return path;
        }
    }
}
