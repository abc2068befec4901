/*
 * Runs the mail export end to end for each output format through TestUi.Convert, then reads the
 * results back with MimeKit, PdfSharp and ZipFile. Each archive built by TestUi.Olm holds three
 * mails, two in Inbox and one in Inbox/Work, so the expected counts are 3 for one archive and 6
 * for two. The asserted paths show the output layout: destination, then archive name, then
 * account, then folder path. The file naming codes and OlmMail.UniquePath are also tested
 * directly.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using static ElvaVex.Tests.TestUi;

namespace ElvaVex.Tests
{
    public class MailExportTests
    {
        [Fact]
        public void Eml_writes_every_mail_of_the_archives_named_as_chosen_and_names_an_unreadable_one()
        {
            // The broken archive is plain text, not a ZIP. It sits between two good archives, so
            // the test shows that one unreadable archive neither stops the others nor adds to the
            // count.
            string dir = TempDir(), dest = Path.Combine(dir, "out"), broken = Path.Combine(dir, "broken.olm");
            File.WriteAllText(broken, "not a zip file");
            string[] messages = Convert(Mails("EML", "Subject", dest), Olm(dir, "ann@example.com"), broken, Olm(dir, "bob@example.com")).ToArray();
            // StartsWith is used because only the opening of the message, with the archive's path,
            // is fixed.
            Assert.StartsWith("This archive could not be read:\n" + broken + "\n", messages[0]);
            Assert.Equal("6 item(s) exported to " + dest, messages[1]);
            // Naming by subject replaces ':' and '/' with '_', so the subject "Plan: Q1/Q2"
            // becomes the file name "Plan_ Q1_Q2".
            MimeMessage mail = MimeMessage.Load(Path.Combine(dest, "bob", "bob@example.com", "Inbox", "Plan_ Q1_Q2.eml"));
            // From keeps the display name and To the bare address, each exactly as the archive
            // gives them.
            Assert.Equal("\"Bob Stone\" <bob@example.com>", mail.From.ToString());
            Assert.Equal("bob@example.com", mail.To.ToString());
            Assert.Equal("\"Carol Reed\" <carol@example.com>", mail.Cc.ToString());
            // The sent time has no zone in the archive and comes out with a zero offset, so it is
            // read as UTC.
            Assert.Equal(new DateTimeOffset(2021, 3, 4, 9, 15, 0, TimeSpan.Zero), mail.Date);
            // Removing '\r' and trailing space makes the check independent of the line endings
            // that the writer uses.
            Assert.Equal("Hi,\nsee the plan.", mail.TextBody.Replace("\r", "").TrimEnd());
            // The archive holds the HTML body XML-escaped, so finding real tags shows that it was
            // unescaped once.
            Assert.Contains("<b>plan</b>", mail.HtmlBody);
            Assert.Equal("notes.txt", ((MimePart)mail.Attachments.Single()).FileName);
            Assert.True(File.Exists(Path.Combine(dest, "ann", "ann@example.com", "Inbox", "Work", "Report.eml")));
            // Exactly six files: the broken archive left nothing behind.
            Assert.Equal(6, Directory.GetFiles(dest, "*.eml", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void File_names_follow_the_naming_code_and_a_taken_name_gets_a_number()
        {
            // Entry is the archive entry's base name, and the "Original" naming code falls back to
            // it.
            OlmMail mail = new OlmMail { Entry = "message_00007", Subject = "Re: a/b", Date = new DateTime(2021, 3, 4),
                From = new[] { new MailboxAddress("Bob Stone", "bob@example.com") }.ToList() };
            Assert.Equal("message_00007", mail.FileName("Original"));
            // In the date codes, the letters in parentheses set the order of day, month and year,
            // joined with '-'. The subject is cleaned of ':' and '/' as in the export, and the
            // parts are joined with '_'.
            Assert.Equal("Re_ a_b_04-03-2021", mail.FileName("Sub + Date(d_m_y)"));
            // F stands for the sender's display name, taken from the first From address.
            Assert.Equal("Bob Stone_Re_ a_b_2021-03-04", mail.FileName("F+S+D(y_m_d)"));
            Assert.Equal("04-03-2021_Bob Stone_Re_ a_b", mail.FileName("D+F+S(d_m_y)"));
            Assert.Equal("03-04-2021_Bob Stone_Re_ a_b", mail.FileName("D+F+S(m_d_y)"));
            Assert.Equal("2021-03-04_Re_ a_b", mail.FileName("Date+Sub(y_m_d)"));
            mail.Subject = "";
            // An empty subject falls back to the entry name, even under a subject code.
            Assert.Equal("message_00007", mail.FileName("Subject"));
            string dir = TempDir();
            File.WriteAllText(OlmMail.UniquePath(dir, "a", ".eml"), "");
            // Once the plain name is taken, numbering starts at 2, in parentheses before the
            // extension.
            Assert.Equal(Path.Combine(dir, "a (2).eml"), OlmMail.UniquePath(dir, "a", ".eml"));
        }

        [Theory]
        [InlineData("EMLx"), InlineData("MSG"), InlineData("HTML"), InlineData("RTF"), InlineData("DOC")]
        public void Each_mail_becomes_one_file_of_the_format(string format)
        {
            string dir = TempDir(), dest = Path.Combine(dir, "out");
            // With "Original File Name", each file is named after its archive entry, such as
            // message_00000, so the asserts can open known paths.
            Assert.Equal(new[] { "3 item(s) exported to " + dest }, Convert(Mails(format, "Original File Name", dest), Olm(dir, "ann@example.com")));
            string inbox = Path.Combine(dest, "ann", "ann@example.com", "Inbox");
            // The extension is the format name in lower case, so "EMLx" gives ".emlx".
            Assert.Equal(3, Directory.GetFiles(dest, "*." + format.ToLower(), SearchOption.AllDirectories).Length);
            byte[] file = File.ReadAllBytes(Path.Combine(inbox, "message_00000." + format.ToLower()));
            string text = Encoding.UTF8.GetString(file);
            if (format == "EMLx")
            {
                // An EMLx file is a first line holding the MIME message's byte count, then the
                // message, then a plist trailer. That first line is ASCII, so its character index
                // equals its byte offset and the stream slice covers the message exactly.
                int newline = text.IndexOf('\n');
                MimeMessage mail = MimeMessage.Load(new MemoryStream(file, newline + 1, int.Parse(text.Substring(0, newline))));
                Assert.Equal("Plan: Q1/Q2", mail.Subject);
                Assert.EndsWith("</plist>\n", text);
            }
            else if (format == "MSG")
            {
                // MSG stores its strings as UTF-16, so the file is searched as Unicode text for
                // the subject, the sender's address and the attachment name.
                string unicode = Encoding.Unicode.GetString(file);
                Assert.Contains("Plan: Q1/Q2", unicode);
                Assert.Contains("bob@example.com", unicode);
                Assert.Contains("notes.txt", unicode);
            }
            else if (format == "HTML")
            {
                // The header cell HTML-escapes the quotes and angle brackets of the From value.
                Assert.Contains("<td>&quot;Bob Stone&quot; &lt;bob@example.com&gt;</td>", text);
                Assert.Contains("<p>Hi, see the <b>plan</b></p>", text);
                // The second mail has no HTML body, so its plain text is wrapped in <pre>.
                Assert.Contains("<pre>Friday?", File.ReadAllText(Path.Combine(inbox, "message_00001.html")));
            }
            else
            {
                // RTF and DOC share these checks: both files start with the RTF header.
                Assert.StartsWith("{\\rtf", text);
                Assert.Contains("Plan: Q1/Q2", text);
                Assert.Contains("see the plan.", text);
                Assert.Contains("notes.txt", text);
            }
        }

        [Theory]
        [InlineData(false, true), InlineData(false, false), InlineData(true, true), InlineData(true, false)]
        public void Pdf_holds_each_mail_with_its_attachments_embedded_or_beside(bool single, bool embed)
        {
            string dir = TempDir(), dest = Path.Combine(dir, "out");
            Assert.Equal(new[] { "3 item(s) exported to " + dest }, Convert(form =>
            {
                Mails("PDF", "Original File Name", dest)(form);
                // A single PDF is one file per archive, named after it, with one page per mail.
                // Multiple PDFs mean one file per mail.
                Get<RadioButton>(form, single ? "rdbSnglPdf" : "rdbMultiPdf").Checked = true;
                Get<RadioButton>(form, embed ? "rdbEmbd" : "rdbNotEmbd").Checked = true;
            }, Olm(dir, "ann@example.com")));
            string inbox = Path.Combine(dest, "ann", "ann@example.com", "Inbox");
            string pdf = single ? Path.Combine(dest, "ann", "ann.pdf") : Path.Combine(inbox, "message_00000.pdf");
            PdfDocument doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            Assert.Equal(single ? 3 : 1, doc.PageCount);
            Assert.Equal(single ? 1 : 3, Directory.GetFiles(dest, "*.pdf", SearchOption.AllDirectories).Length);
            // Embedded files sit in the catalog's name tree, /Names then /EmbeddedFiles then a
            // /Names array of name and file spec pairs. The '?.' makes files null when the catalog
            // has no /Names at all.
            PdfArray files = doc.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/EmbeddedFiles").Elements.GetArray("/Names");
            if (embed)
            {
                // Element 0 is the attachment's name and element 1 its file spec, whose /EF /F
                // stream holds the bytes. UnfilteredValue undoes the stream's compression.
                Assert.Equal("notes.txt", files.Elements.GetString(0));
                PdfDictionary stream = ((PdfDictionary)files.Elements.GetDictionary(1)).Elements.GetDictionary("/EF").Elements.GetDictionary("/F");
                Assert.Equal("notes for ann@example.com", Encoding.UTF8.GetString(stream.Stream.UnfilteredValue));
            }
            else
            {
                Assert.Null(files);
                // Attachments that are not embedded go to an "_Attachments" folder next to the
                // PDF: one per archive for a single PDF, one per mail otherwise.
                string folder = single ? Path.Combine(dest, "ann", "ann_Attachments") : Path.Combine(inbox, "message_00000_Attachments");
                Assert.Equal("notes for ann@example.com", File.ReadAllText(Path.Combine(folder, "notes.txt")));
            }
        }

        [Fact]
        public void Mbox_holds_each_folder_in_one_file_with_from_lines_quoted()
        {
            string dir = TempDir(), dest = Path.Combine(dir, "out");
            // MBOX needs no naming choice, so none is set and Convert must not refuse.
            Assert.Equal(new[] { "3 item(s) exported to " + dest }, Convert(Mails("MBOX", null, dest), Olm(dir, "ann@example.com")));
            // Each folder becomes one .mbox file. The subfolder Work becomes Inbox/Work.mbox,
            // beside Inbox.mbox.
            string inbox = Path.Combine(dest, "ann", "ann@example.com", "Inbox.mbox");
            // The body line that starts with "From " is quoted as ">From ", so a reader does not
            // take it for the separator of a new message.
            Assert.Contains("\n>From the office at noon.", File.ReadAllText(inbox));
            // The parser must find exactly two messages, in archive order, and then the end of the
            // stream, which proves that the quoted line split nothing.
            MimeParser parser = new MimeParser(File.OpenRead(inbox), MimeFormat.Mbox);
            Assert.Equal("Plan: Q1/Q2", parser.ParseMessage().Subject);
            Assert.Equal("Lunch", parser.ParseMessage().Subject);
            Assert.True(parser.IsEndOfStream);
            Assert.True(File.Exists(Path.Combine(dest, "ann", "ann@example.com", "Inbox", "Work.mbox")));
        }

        [Theory]
        [InlineData("PST", false, false, new[] { "OLM_Export.pst:6" })]
        [InlineData("NSF(Lotus Notes)", true, false, new[] { "ann.nsf:3", "bob.nsf:3" })]
        [InlineData("PST", true, true, new[] { "ann.pst:1", "ann_2.pst:1", "ann_3.pst:1", "bob.pst:1", "bob_2.pst:1", "bob_3.pst:1" })]
        public void Stores_hold_every_mail_once_in_one_per_run_one_per_archive_or_split(string format, bool separate, bool split, string[] stores)
        {
            string dir = TempDir(), dest = Path.Combine(dir, "out");
            Assert.Equal(new[] { "6 item(s) exported to " + dest }, Convert(form =>
            {
                Mails(format, null, dest)(form);
                Get<CheckBox>(form, "chkbSeparate").Checked = separate;
                Get<CheckBox>(form, "chkbSplit").Checked = split;
                // A split size of 0 makes every mail start a new store, so each of the six stores
                // holds one entry.
                Get<NumericUpDown>(form, "num_updwn").Value = 0;
            }, Olm(dir, "ann@example.com"), Olm(dir, "bob@example.com")));
            // Each store is a ZIP, so its entry count is the number of mails it holds. Sorting the
            // names makes the order fixed.
            Assert.Equal(stores, Directory.GetFiles(dest).OrderBy(f => f).Select(f =>
            {
                using (ZipArchive store = ZipFile.OpenRead(f))
                    return Path.GetFileName(f) + ":" + store.Entries.Count;
            }));
            // The first entry of the first store is the first Inbox mail, so the stores keep the
            // archive's order.
            using (ZipArchive store = ZipFile.OpenRead(Path.Combine(dest, Path.GetFileName(stores[0].Split(':')[0]))))
                Assert.Equal("Plan: Q1/Q2", MimeMessage.Load(store.Entries[0].Open()).Subject);
        }
    }
}
