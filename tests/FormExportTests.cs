/*
 * Tests Form_Export's window: Program.Main opens it for the archives it is given, each data type
 * and output format shows, hides, enables or ticks the right controls, and Convert refuses an
 * incomplete choice. A refusal must show exactly one message and leave the shared global_var
 * settings untouched. The tests set the real controls by name through TestUi.Get and press Convert
 * through TestUi.Convert, which collects the message boxes shown.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static ElvaVex.Tests.TestUi;

namespace ElvaVex.Tests
{
    public class FormExportTests
    {
        [Fact]
        public void Start_opens_the_window_with_its_images_for_the_archives_named()
        {
            // Main blocks in ShowDialog, so a WinForms timer on the same message loop has to find
            // the window, read its images and close it. Without the close, Main would never
            // return.
            string olm = Olm(TempDir(), "ann@example.com");
            bool images = false;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open is Form_Export)
                    {
                        // Stopping first keeps a later tick, which could fire while the window is
                        // closing, from handling it again.
                        timer.Stop();
                        images = Get<CheckBox>(open, "chkbOutlook").Image != null && Get<CheckBox>(open, "chkbIcs").Image != null && open.Icon != null;
                        open.Close();
                        return;
                    }
            };
            timer.Start();
            // Because args is not empty, Main skips the file dialog and stores this exact array in
            // olmFiles, as the last assert checks.
            Program.Main(new[] { olm });
            Assert.True(images);
            Assert.Equal(new[] { olm }, global_var.olmFiles);
        }

        [Fact]
        public void Data_types_and_formats_set_the_controls_as_the_handlers_say()
        {
            using (Form_Export form = new Form_Export())
            {
                // The window must be shown, because Visible reads false for every control of a
                // hidden form and the panel asserts would then mean nothing.
                form.Show();
                ComboBox save = Get<ComboBox>(form, "cmbSaveOption"), naming = Get<ComboBox>(form, "cmbNameFormat");
                // The steps depend on their order: each choice starts from the one before it. For
                // example, PDF must enable Browse again after Office 365 disabled it.
                save.SelectedItem = "PST";
                Assert.True(Get<Panel>(form, "pnlPstNsf").Visible);
                Assert.False(naming.Visible);
                save.SelectedItem = "NSF(Lotus Notes)";
                Assert.Equal("Create Separate NSF File for Each OLM file", Get<CheckBox>(form, "chkbSeparate").Text);
                save.SelectedItem = "Office 365";
                Assert.True(Get<Panel>(form, "pnlOffice").Visible);
                Assert.False(Get<Button>(form, "btnBrowse").Enabled);
                save.SelectedItem = "PDF";
                Assert.True(Get<Panel>(form, "pnlAttach").Visible && naming.Enabled && Get<Button>(form, "btnBrowse").Enabled);
                // A single PDF per archive takes its name from the archive, so the per-mail naming
                // combo is disabled.
                Get<RadioButton>(form, "rdbSnglPdf").Checked = true;
                Assert.False(naming.Enabled);

                // Choosing contacts ticks the Outlook box by default, disables ICS, and locks the
                // mail format combo and the PDF panel.
                Get<RadioButton>(form, "rdbContact").Checked = true;
                Assert.True(Get<CheckBox>(form, "chkbOutlook").Checked);
                Assert.False(Get<CheckBox>(form, "chkbIcs").Enabled);
                Assert.False(save.Enabled || Get<Panel>(form, "pnlPdf").Visible);
                // Ticking CSV clears Outlook, so the contact format boxes act as one choice.
                Get<CheckBox>(form, "chkbCsv").Checked = true;
                Assert.False(Get<CheckBox>(form, "chkbOutlook").Checked);

                // Calendars tick ICS and clear the contact boxes; going back to folders then
                // clears and disables ICS and unlocks the format combo.
                Get<RadioButton>(form, "rdbCalender").Checked = true;
                Assert.True(Get<CheckBox>(form, "chkbIcs").Checked);
                Assert.False(Get<CheckBox>(form, "chkbCsv").Checked || Get<CheckBox>(form, "chkbVcf").Enabled);
                Get<RadioButton>(form, "rdbFolder").Checked = true;
                Assert.False(Get<CheckBox>(form, "chkbIcs").Checked || Get<CheckBox>(form, "chkbIcs").Enabled);
                Assert.True(save.Enabled);
            }
        }

        /// <summary>
        /// Each row pairs the expected message with a choice that leaves exactly one thing out.
        /// With Office 365 the destination is empty as well, yet the id message is the one
        /// expected. The last row ticks no contact format and gets the same message as mails with
        /// no format.
        /// </summary>
        public static IEnumerable<object[]> Refusals()
        {
            yield return new object[] { "Please select a output format...", Mails("Please select output from the list...", null, "/tmp") };
            yield return new object[] { "Please select a file naming option...", Mails("MSG", null, "/tmp") };
            yield return new object[] { "Please select the destination path", Mails("MBOX", null, "") };
            yield return new object[] { "Please provide a user id or password", Mails("Office 365", null, "") };
            yield return new object[] { "Please select a output format...", (System.Action<Form_Export>)(form =>
            {
                Get<RadioButton>(form, "rdbContact").Checked = true;
                Get<CheckBox>(form, "chkbOutlook").Checked = false;
                Get<TextBox>(form, "txtDest").Text = "/tmp";
            }) };
        }

        [Theory, MemberData(nameof(Refusals))]
        public void Convert_shows_its_message_and_stores_nothing_when_a_choice_is_missing(string message, System.Action<Form_Export> choose)
        {
            // Both globals get a sentinel value, so the asserts after Convert prove that it
            // returned before storing any choice.
            global_var.outputFormat = global_var.destPath = "unchanged";
            // The archive named here does not exist. A single expected message shows that the
            // refusal comes before any archive is read, since an unreadable archive would add its
            // own message.
            Assert.Equal(new[] { message }, Convert(choose, "none.olm"));
            Assert.Equal("unchanged", global_var.outputFormat);
            Assert.Equal("unchanged", global_var.destPath);
        }
    }
}
