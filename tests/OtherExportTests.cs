/*
 * Tests the Office 365 upload and the contact and calendar exports through TestUi.Convert. The
 * upload runs against Office365Server, started at the config key Office365Url with a single
 * account. Contacts and calendars are chosen with their radio buttons, and their files are read
 * back as text. The asserts fix the formats: vCard and iCalendar escaping and folding, UTF-16 MSG
 * strings, and CSV quoting.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ElvaVex.Tests.TestUi;

namespace ElvaVex.Tests
{
    public class OtherExportTests
    {
        /// <summary>
        /// Office 365 needs no destination, so it stays empty. Only the password varies, and the
        /// server accepts only "secret".
        /// </summary>
        static System.Action<Form_Export> Office365(string password)
        {
            return form =>
            {
                Mails("Office 365", null, "")(form);
                Get<TextBox>(form, "txtbId").Text = "ann@example.com";
                Get<TextBox>(form, "txtbPass").Text = password;
            };
        }

        [Fact]
        public void Office365_uploads_every_mail_into_its_folder_after_the_login()
        {
            string dir = TempDir(), mailbox = Path.Combine(dir, "mailbox");
            HttpListener server = Office365Server.Start(System.Configuration.ConfigurationManager.AppSettings["Office365Url"], "ann@example.com", "secret", mailbox);
            try
            {
                global_var.outputFormat = "unchanged";
                // A wrong password gets 401 from the server. The test expects exactly one message,
                // no mailbox folder, and outputFormat left at its sentinel, so the login is
                // checked before any choice is stored or any mail is sent.
                Assert.Equal(new[] { "Invalid User id or Password..." }, Convert(Office365("wrong"), Olm(dir, "ann@example.com")));
                Assert.False(Directory.Exists(mailbox));
                Assert.Equal("unchanged", global_var.outputFormat);
                Assert.Equal(new[] { "3 item(s) exported to Office 365" }, Convert(Office365("secret"), Olm(dir, "ann@example.com")));
            }
            finally
            {
                // Closing the listener in finally frees its URL prefix even when an assert fails,
                // which later tests need.
                server.Close();
            }
            // Closing comes first because the files are already written. GetFiles counts only
            // Inbox's two mails, not the Work subfolder, and the Work mail is stored in its MIME
            // form with a Subject header.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(mailbox, "Inbox")).Length);
            Assert.Contains("Subject: Report", File.ReadAllText(Directory.GetFiles(Path.Combine(mailbox, "Inbox", "Work")).Single()));
        }

        [Theory]
        [InlineData("chkbOutlook"), InlineData("chkbVcf"), InlineData("chkbCsv")]
        public void Contacts_are_written_in_the_format_ticked(string box)
        {
            string dir = TempDir(), dest = Path.Combine(dir, "out"), folder = Path.Combine(dest, "ann");
            Assert.Equal(new[] { "2 item(s) exported to " + dest }, Convert(form =>
            {
                Get<RadioButton>(form, "rdbContact").Checked = true;
                // Only the box named is ticked here. The expected count of 2 is the archive's two
                // contacts.
                Get<CheckBox>(form, box).Checked = true;
                Get<TextBox>(form, "txtDest").Text = dest;
            }, Olm(dir, "ann@example.com")));
            if (box == "chkbOutlook")
            {
                // The contact files go under the archive's name, one per contact, each named by
                // its display name. The MSG is read as UTF-16. Its contact message class and the
                // company with ',' and ';' must appear as stored.
                string msg = Encoding.Unicode.GetString(File.ReadAllBytes(Path.Combine(folder, "Bob Stone.msg")));
                Assert.Contains("IPM.Contact", msg);
                Assert.Contains("Stone, Sons; Co", msg);
                Assert.Contains("+44 77 2", Encoding.Unicode.GetString(File.ReadAllBytes(Path.Combine(folder, "Carol Reed.msg"))));
            }
            else if (box == "chkbVcf")
            {
                string card = File.ReadAllText(Path.Combine(folder, "Bob Stone.vcf"));
                // vCard 3.0 with CRLF line ends. N is last name then first name, and the business
                // phone is tagged WORK,VOICE.
                Assert.StartsWith("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Stone;Bob;;;\r\nFN:Bob Stone\r\nEMAIL;TYPE=INTERNET:bob@example.com\r\nTEL;TYPE=WORK,VOICE:+44 20 1\r\n", card);
                // vCard requires a backslash before ',' and ';' in ORG.
                Assert.EndsWith("ORG:Stone\\, Sons\\; Co\r\nEND:VCARD\r\n", card);
                Assert.Contains("TEL;TYPE=CELL:+44 77 2\r\n", File.ReadAllText(Path.Combine(folder, "Carol Reed.vcf")));
            }
            else
                Assert.Equal(new[] { "First Name,Last Name,Display Name,E-mail Address,Company,Job Title,Business Phone,Home Phone,Mobile Phone",
                    "Bob,Stone,Bob Stone,bob@example.com,\"Stone, Sons; Co\",,+44 20 1,,", ",,Carol Reed,,,,,,+44 77 2" },
                    File.ReadAllLines(Path.Combine(folder, "ann.csv")));
        }

        [Fact]
        public void Calendars_become_one_ics_per_archive_in_utc_with_all_day_dates()
        {
            string dir = TempDir(), dest = Path.Combine(dir, "out");
            Assert.Equal(new[] { "2 item(s) exported to " + dest }, Convert(form =>
            {
                Get<RadioButton>(form, "rdbCalender").Checked = true;
                Get<TextBox>(form, "txtDest").Text = dest;
            }, Olm(dir, "ann@example.com")));
            // Calendars give one .ics per archive, named after it, under the archive's folder.
            string ics = File.ReadAllText(Path.Combine(dest, "ann", "ann.ics"));
            Assert.StartsWith("BEGIN:VCALENDAR\r\nVERSION:2.0\r\n", ics);
            Assert.Contains("\r\nUID:u-1\r\n", ics);
            // The end time has no 'Z' in the archive but is written in UTC. The location's comma
            // is escaped. The 80-character description is folded: "DESCRIPTION:" is 12 characters,
            // plus 63 makes a line of 75, and the remaining 17 follow on a line that starts with a
            // space.
            Assert.Contains("\r\nSUMMARY:Review\r\nDTSTART:20210308T100000Z\r\nDTEND:20210308T110000Z\r\nLOCATION:Room 4\\, floor 2\r\nDESCRIPTION:" + new string('x', 63) + "\r\n " + new string('x', 17) + "\r\nORGANIZER:mailto:bob@example.com\r\n", ics);
            // An all-day event uses date-only values, and its end is the following day.
            Assert.Contains("\r\nDTSTART;VALUE=DATE:20210312\r\nDTEND;VALUE=DATE:20210313\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n", ics);
            Assert.Equal(2, ics.Split('\n').Count(line => line.StartsWith("BEGIN:VEVENT")));
        }
    }
}
