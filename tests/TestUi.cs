/*
 * Shared helpers for the tests: find a control by name, run one export through Form_Export and
 * collect its message boxes, choose mail options, make temporary folders and write sample OLM
 * archives. Every test shares the static global_var settings and the application's open form list,
 * so the assembly attribute runs them one at a time. Convert is the usual path: it sets olmFiles,
 * opens the form, applies the caller's choices and presses Convert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElvaVex.Tests
{
    /// <summary>Drives Form_Export as a user does and builds the archives that the tests export.</summary>
    public static class TestUi
    {
        public static T Get<T>(Form form, string name) where T : Control
        {
            // Searching all children finds controls inside panels. A name that matches no control
            // throws on [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Opens Form_Export on the archives, lets choose set the controls, presses Convert and
        /// returns the text of every message box shown meanwhile, each closed as a user would.
        /// </summary>
        public static List<string> Convert(Action<Form_Export> choose, params string[] olms)
        {
            List<string> messages = new List<string>();
            // The archives are set before the form is created, the same order Program.Main uses.
            global_var.olmFiles = olms;
            Form_Export form = new Form_Export();
            // The form is shown so the controls are visible and their handlers react as they do
            // for a user.
            form.Show();
            choose(form);
            // The Convert click runs to its end before returning, and message boxes are modal. The
            // timer ticks inside their message loops, records each box and closes it, so the click
            // can finish.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied because closing a form changes OpenForms during the loop.
                // Every form other than the export and progress windows is treated as a message
                // box.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (!(open is Form_Export) && !(open is Form_progress))
                    {
                        // The text comes from the private instance field msgbox_text, so every
                        // such form must have that field.
                        messages.Add((string)open.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(open));
                        open.Close();
                    }
            };
            timer.Start();
            Get<Button>(form, "btnConvert").PerformClick();
            // Stopping the timer keeps it from closing forms that belong to later tests.
            timer.Stop();
            form.Dispose();
            return messages;
        }

        /// <summary>Chooses mails, an output format, a naming scheme and the destination.</summary>
        public static Action<Form_Export> Mails(string format, string naming, string dest)
        {
            // A null naming leaves the combo as the form set it, for formats that need no naming
            // choice.
            return form =>
            {
                Get<ComboBox>(form, "cmbSaveOption").SelectedItem = format;
                if (naming != null)
                    Get<ComboBox>(form, "cmbNameFormat").SelectedItem = naming;
                Get<TextBox>(form, "txtDest").Text = dest;
            };
        }

        public static string TempDir()
        {
            // A GUID gives each call its own folder, so no two tests share files.
            string dir = Path.Combine(Path.GetTempPath(), "elvavex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes an archive of the account: in Inbox a mail with HTML, Cc and an attachment, and one
        /// whose body has a line starting with "From "; in Inbox/Work one more; two contacts and two
        /// appointments, one all day.
        /// </summary>
        public static string Olm(string dir, string account)
        {
            // The archive is named after the account's local part, so an account x@y gives x.olm.
            // The exports then use that name for their folders, PDFs, stores and calendars.
            string path = Path.Combine(dir, account.Split('@')[0] + ".olm");
            // Mails live under Accounts/account/com.microsoft.__Messages/ followed by their folder
            // path, one XML entry each.
            string messages = "Accounts/" + account + "/com.microsoft.__Messages/";
            using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                // The attachment is its own entry. The mail below points to it by that entry path
                // in OPFAttachmentURL.
                Add(zip, messages + "Inbox/com.microsoft.__Attachments/notes.txt", "notes for " + account);
                Add(zip, messages + "Inbox/message_00000.xml", Mail("Plan: Q1/Q2", "2021-03-04T09:15:00", "Bob Stone", "bob@example.com", account, "Hi,\nsee the plan.",
                    "<OPFMessageCopyHTMLBody>&lt;p&gt;Hi, see the &lt;b&gt;plan&lt;/b&gt;&lt;/p&gt;</OPFMessageCopyHTMLBody>"
                    + "<OPFMessageCopyCCAddresses><emailAddress OPFContactEmailAddressName=\"Carol Reed\" OPFContactEmailAddressAddress=\"carol@example.com\"/></OPFMessageCopyCCAddresses>"
                    + "<OPFMessageCopyAttachmentList><messageAttachment OPFAttachmentName=\"notes.txt\" OPFAttachmentURL=\"" + messages
                    + "Inbox/com.microsoft.__Attachments/notes.txt\" OPFAttachmentContentType=\"text/plain\"/></OPFMessageCopyAttachmentList>"));
                // The body has a line starting with "From ", for the MBOX quoting test.
                Add(zip, messages + "Inbox/message_00001.xml", Mail("Lunch", "2021-03-05T12:30:00", "Carol Reed", "carol@example.com", account, "Friday?\nFrom the office at noon.", ""));
                // The entry name repeats Inbox's first one, but in another folder, so the output
                // paths stay apart.
                Add(zip, messages + "Inbox/Work/message_00000.xml", Mail("Report", "2021-03-06T08:00:00", "Bob Stone", "bob@example.com", account, "The report.", ""));
                // The first contact has a company with ',' and ';' to test escaping. The second
                // has only a display name and a mobile number.
                Add(zip, "Accounts/" + account + "/Contacts/Contacts.xml", "<contacts><contact><OPFContactCopyDisplayName>Bob Stone</OPFContactCopyDisplayName>"
                    + "<OPFContactCopyFirstName>Bob</OPFContactCopyFirstName><OPFContactCopyLastName>Stone</OPFContactCopyLastName>"
                    + "<OPFContactCopyBusinessCompany>Stone, Sons; Co</OPFContactCopyBusinessCompany><OPFContactCopyBusinessPhone>+44 20 1</OPFContactCopyBusinessPhone>"
                    + "<OPFContactCopyEmailAddressList><contactEmailAddress OPFContactEmailAddressAddress=\"bob@example.com\"/></OPFContactCopyEmailAddressList></contact>"
                    + "<contact><OPFContactCopyDisplayName>Carol Reed</OPFContactCopyDisplayName><OPFContactCopyCellPhone>+44 77 2</OPFContactCopyCellPhone></contact></contacts>");
                // The first appointment is timed, has a UID, has an end time with no 'Z' and has
                // an 80-character description for folding. The second is all day with no UID.
                Add(zip, "Accounts/" + account + "/Calendar/Calendar.xml", "<appointments><appointment><OPFCalendarEventCopySummary>Review</OPFCalendarEventCopySummary>"
                    + "<OPFCalendarEventCopyUUID>u-1</OPFCalendarEventCopyUUID><OPFCalendarEventCopyStartTime>2021-03-08T10:00:00Z</OPFCalendarEventCopyStartTime>"
                    + "<OPFCalendarEventCopyEndTime>2021-03-08T11:00:00</OPFCalendarEventCopyEndTime><OPFCalendarEventCopyLocation>Room 4, floor 2</OPFCalendarEventCopyLocation>"
                    + "<OPFCalendarEventCopyDescriptionPlain>" + new string('x', 80) + "</OPFCalendarEventCopyDescriptionPlain>"
                    + "<OPFCalendarEventCopyOrganizer>bob@example.com</OPFCalendarEventCopyOrganizer><OPFCalendarEventGetIsAllDayEvent>0</OPFCalendarEventGetIsAllDayEvent></appointment>"
                    + "<appointment><OPFCalendarEventCopySummary>Day off</OPFCalendarEventCopySummary><OPFCalendarEventCopyStartTime>2021-03-12T00:00:00Z</OPFCalendarEventCopyStartTime>"
                    + "<OPFCalendarEventCopyEndTime>2021-03-13T00:00:00Z</OPFCalendarEventCopyEndTime><OPFCalendarEventGetIsAllDayEvent>1</OPFCalendarEventGetIsAllDayEvent></appointment></appointments>");
            }
            return path;
        }

        static string Mail(string subject, string sent, string name, string from, string to, string body, string more)
        {
            // Values are inserted unescaped, so callers pass text that is already XML-escaped, as
            // the HTML body is. The message id is built from the subject's length and the sent
            // time.
            return "<emails><email><OPFMessageCopySubject>" + subject + "</OPFMessageCopySubject><OPFMessageCopySentTime>" + sent + "</OPFMessageCopySentTime>"
                + "<OPFMessageCopyMessageID>" + subject.Length + sent + "@example.com</OPFMessageCopyMessageID>"
                + "<OPFMessageCopyFromAddresses><emailAddress OPFContactEmailAddressName=\"" + name + "\" OPFContactEmailAddressAddress=\"" + from + "\"/></OPFMessageCopyFromAddresses>"
                + "<OPFMessageCopyToAddresses><emailAddress OPFContactEmailAddressAddress=\"" + to + "\"/></OPFMessageCopyToAddresses>"
                + "<OPFMessageCopyBody>" + body + "</OPFMessageCopyBody>" + more + "</email></emails>";
        }

        static void Add(ZipArchive zip, string name, string text)
        {
            // UTF8Encoding(false) writes no byte order mark at the start of the entry.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(text);
        }
    }
}
