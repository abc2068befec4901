/*
 * Collects the user's export choices, checks them when Convert is pressed, and copies them into
 * static fields of global_var. Those fields are dataType, outputFormat, nameFormat, separateFile,
 * split, splitSize, embedAttch, mergdPdf, destPath and client. The form then hides itself and
 * opens Form_progress modally. The CheckedChanged and SelectedIndexChanged handlers keep the
 * controls consistent: they allow one data type at a time, make the contact formats mutually
 * exclusive, and show the option panels that fit the chosen output. nameFormat is written as soon
 * as the naming combo changes, not on Convert. For Office 365, the EWS connection is made during
 * validation, before any other setting is stored.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using Aspose.Email.Clients.Exchange.WebService;
using System.Net.NetworkInformation;
using System.Configuration;

namespace ElvaVex
{
    public partial class Form_Export : Form
    {
        public Form_Export()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Combo lists are filled here rather than in the designer. rdbFolder is already checked by
        /// the designer, so setting it again raises no CheckedChanged event. The contact and
        /// calendar checkboxes therefore stay disabled only because of their designer defaults.
        /// </summary>
        private void Form_Export_Load(object sender, EventArgs e)
        {
            pnlPdf.Visible = false;
            pnlAttach.Visible = false;
            pnlPstNsf.Visible = false;
            rdbFolder.Checked = true;
            // Index 0 is a prompt, not a format. The item texts must match, character for
            // character, the strings compared in btnConvert_Click and
            // cmbSaveOption_SelectedIndexChanged, or the choice silently maps to nothing.
            cmbSaveOption.Items.Add("Please select output from the list...");
            cmbSaveOption.Items.Add("PST");
            cmbSaveOption.Items.Add("PDF");
            cmbSaveOption.Items.Add("EML");
            cmbSaveOption.Items.Add("EMLx");
            cmbSaveOption.Items.Add("MSG");
            cmbSaveOption.Items.Add("MBOX");
            cmbSaveOption.Items.Add("Office 365");
            cmbSaveOption.Items.Add("NSF(Lotus Notes)");
            cmbSaveOption.Items.Add("HTML");
            cmbSaveOption.Items.Add("RTF");
            cmbSaveOption.Items.Add("DOC");

            // Selecting index 0 raises cmbSaveOption_SelectedIndexChanged. That handler hides
            // pnlOffice, which Load itself never hides, and disables cmbNameFormat until a format
            // that needs naming is chosen.
            cmbSaveOption.SelectedIndex = 0;
            // As with the output list, index 0 is a prompt. The other texts must match the
            // comparisons in cmbNameFormat_SelectedIndexChanged.
            cmbNameFormat.Items.Add("Please select File Naming options...");
            cmbNameFormat.Items.Add("Original File Name");
            cmbNameFormat.Items.Add("Subject");
            cmbNameFormat.Items.Add("Subject + Date(DD - MM - YYYY)");
            cmbNameFormat.Items.Add("From + Subject + Date(YYYY - MM - DD)");
            cmbNameFormat.Items.Add("Date(DD - MM - YYYY) + From + Subject");
            cmbNameFormat.Items.Add("Date(YYYY - MM - DD) + From + Subject");
            cmbNameFormat.Items.Add("Date(MM - DD - YYYY) + From + Subject");
            cmbNameFormat.Items.Add("Date(YYYY - MM - DD) + Subject");

            // The resulting SelectedIndexChanged finds no matching text for the prompt, so
            // global_var.nameFormat is not touched.
            cmbNameFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs both when rdbFolder gains its check and when it loses it to another data-type
        /// radio. On leaving mails, the output combo is forced back to its prompt, so its handler
        /// hides every format panel. The combo is then locked, since contacts and calendars use the
        /// checkboxes instead.
        /// </summary>
        private void rdbFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbFolder.Checked == true)
            {
                chkbCsv.Enabled = false;
                chkbOutlook.Enabled = false;
                chkbVcf.Enabled = false;
                chkbIcs.Enabled = false;
                label3.Enabled = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                cmbSaveOption.Enabled = true;
                cmbNameFormat.Enabled = true;
            }
            else
            {
                chkbCsv.Enabled = true;
                chkbOutlook.Enabled = true;
                chkbVcf.Enabled = true;
                chkbIcs.Enabled = true;
                label3.Enabled = true;
                cmbSaveOption.SelectedIndex = 0;
                cmbSaveOption.Enabled = false;
            }
        }

        /// <summary>
        /// Checking Outlook contacts by default also clears VCF and CSV through
        /// chkbOutlook_CheckedChanged. On leaving contacts, all three boxes are cleared. This
        /// matters because btnConvert_Click reads them whatever data type is chosen, and a stale
        /// tick would override the mail or calendar format.
        /// </summary>
        private void rdbContact_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbContact.Checked == true)
            {
                chkbIcs.Enabled = false;
                chkbOutlook.Checked = true;
            }
            else
            {
                chkbIcs.Enabled = true;
                chkbOutlook.Checked = false;
                chkbVcf.Checked = false;
                chkbCsv.Checked = false;
            }
        }

        /// <summary>
        /// ICS is the only calendar output, so it is ticked automatically and the contact formats
        /// are disabled. Unticking it on leave matters because btnConvert_Click gives chkbIcs the
        /// last word over outputFormat.
        /// </summary>
        private void rdbCalender_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbCalender.Checked == true)
            {
                chkbCsv.Enabled = false;
                chkbOutlook.Enabled = false;
                chkbVcf.Enabled = false;
                label3.Enabled = false;
                chkbIcs.Checked = true;
            }
            else
            {
                chkbCsv.Enabled = true;
                chkbOutlook.Enabled = true;
                chkbVcf.Enabled = true;
                label3.Enabled = true;
                chkbIcs.Checked = false;
            }
        }

        /// <summary>
        /// This handler and the next two make the contact checkboxes behave like a radio group:
        /// ticking one clears the other two. Unticking does nothing, so all three can end up empty,
        /// which btnConvert_Click rejects. The nested unchecks re-enter these handlers, but those
        /// act only on true, so the calls stop there.
        /// </summary>
        private void chkbOutlook_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbOutlook.Checked == true)
            {
                chkbCsv.Checked = false;
                chkbVcf.Checked = false;
            }
        }

        private void chkbVcf_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbVcf.Checked == true)
            {
                chkbOutlook.Checked = false;
                chkbCsv.Checked = false;
            }
        }

        private void chkbCsv_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbCsv.Checked == true)
            {
                chkbOutlook.Checked = false;
                chkbVcf.Checked = false;
            }
        }

        /// <summary>
        /// txtDest is read-only, so this dialog is the only way the user can fill the destination
        /// that btnConvert_Click requires for every format except Office 365. When the user presses
        /// OK, SelectedPath is copied into txtDest; Cancel keeps the destination already chosen.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog desdir = new FolderBrowserDialog();
            desdir.Description = "OLM Export - Select Folder";
            if (desdir.ShowDialog() == DialogResult.OK)
                txtDest.Text = desdir.SelectedPath;
        }

        /// <summary>
        /// The size box and unit list are used only when splitting, and btnConvert_Click reads them
        /// only while chkbSplit is ticked.
        /// </summary>
        private void chkbSplit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbSplit.Checked == true)
            {
                label10.Enabled = true;
                num_updwn.Enabled = true;
                mb_size.Enabled = true;
            }
            else
            {
                label10.Enabled = false;
                num_updwn.Enabled = false;
                mb_size.Enabled = false;
            }
        }

        /// <summary>
        /// A file naming scheme applies only when each mail becomes its own PDF; one merged PDF
        /// needs none. rdbSnglPdf has no handler of its own. Choosing it unchecks this radio, and
        /// that change lands here.
        /// </summary>
        private void rdbMultiPdf_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbMultiPdf.Checked == true)
                cmbNameFormat.Enabled = true;
            else
                cmbNameFormat.Enabled = false;
        }

        /// <summary>
        /// Each data type has its own checks, and any failure returns before outputFormat and the
        /// other settings are written. Only dataType may already have changed. The destination
        /// check comes after these per-type checks and is skipped for Office 365.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (rdbFolder.Checked == true)
            {
                global_var.dataType = "Mails";

                if (cmbSaveOption.SelectedIndex == 0)
                {
                    MessageBox.Show("Please select a output format...", "BelvoTo OLM Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (cmbSaveOption.Text == "EML" || cmbSaveOption.Text == "EMLx" || cmbSaveOption.Text == "MSG" || (cmbSaveOption.Text == "PDF" && rdbMultiPdf.Checked == true) || cmbSaveOption.Text == "HTML" || cmbSaveOption.Text == "RTF" || cmbSaveOption.Text == "DOC")
                {
                    // These formats produce one file per item and so need a naming scheme. PDF
                    // needs one only when separate files are chosen. PST, MBOX and NSF pass
                    // without this check.
                    if (cmbNameFormat.SelectedIndex == 0)
                    {
                        MessageBox.Show("Please select a file naming option...", "BelvoTo OLM Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (cmbSaveOption.Text == "Office 365")
                {
                    if (txtbId.Text == "" || txtbPass.Text == "")
                    {
                        MessageBox.Show("Please provide a user id or password", "BelvoTo OLM Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                        String server_url = ConfigurationManager.AppSettings["Office365Url"];
                        String user_domain = "";
                        String user_id = txtbId.Text;
                        String user_password = txtbPass.Text;

                        // The domain stays empty, so the login id alone identifies the account,
                        // together with the password, to the Office 365 EWS endpoint configured above.
                        NetworkCredential credentials = new NetworkCredential(user_id, user_password, user_domain);
                        // Reachability is tested before any login attempt, so an offline machine
                        // gets the connection message instead of a credential error.
                        Boolean connection = PingTest();
                        if (connection == true)
                        {
                            try
                            {
                                // The client stored in global_var.client is what later code uses
                                // for the upload. Any exception from GetEWSClient is reported as
                                // bad credentials, whatever its cause.
                                global_var.client = EWSClient.GetEWSClient(server_url, credentials);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Invalid User id or Password...", "BelvoTo OLM Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please check your internate connection", "BelvoTo OLM Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
            }
            else if (rdbContact.Checked == true)
            {
                global_var.dataType = "Contacts";

                if (chkbOutlook.Checked == false && chkbVcf.Checked == false && chkbCsv.Checked == false)
                {
                    MessageBox.Show("Please select a output format...", "BelvoTo OLM Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (rdbCalender.Checked == true)
            {
                global_var.dataType = "Calendars";

                if (chkbIcs.Checked == false)
                {
                    MessageBox.Show("Please select a output format...", "BelvoTo OLM Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // When the destination is missing, only the message is shown. Because everything else
            // sits in the else branch, no settings are stored and no progress form opens.
            if (txtDest.Text == "" && cmbSaveOption.Text != "Office 365")
                MessageBox.Show("Please select the destination path", "BelvoTo OLM Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // Maps display text to the codes read elsewhere; for example, "NSF(Lotus Notes)"
                // is stored as "NSF". For contacts and calendars the combo sits on its prompt, so
                // no branch matches and outputFormat keeps its previous value until the checkbox
                // lines below set it.
                if (cmbSaveOption.Text == "PST")
                    global_var.outputFormat = "PST";
                else if (cmbSaveOption.Text == "PDF")
                    global_var.outputFormat = "PDF";
                else if (cmbSaveOption.Text == "EML")
                    global_var.outputFormat = "EML";
                else if (cmbSaveOption.Text == "EMLx")
                    global_var.outputFormat = "EMLx";
                else if (cmbSaveOption.Text == "MSG")
                    global_var.outputFormat = "MSG";
                else if (cmbSaveOption.Text == "MBOX")
                    global_var.outputFormat = "MBOX";
                else if (cmbSaveOption.Text == "Office 365")
                    global_var.outputFormat = "Office 365";
                else if (cmbSaveOption.Text == "NSF(Lotus Notes)")
                    global_var.outputFormat = "NSF";
                else if (cmbSaveOption.Text == "HTML")
                    global_var.outputFormat = "HTML";
                else if (cmbSaveOption.Text == "RTF")
                    global_var.outputFormat = "RTF";
                else if (cmbSaveOption.Text == "DOC")
                    global_var.outputFormat = "DOC";

                // The separate-file and split controls live in pnlPstNsf, but they are read for
                // every format, including ones where that panel is hidden.
                if (chkbSeparate.Checked == true)
                    global_var.separateFile = true;
                else
                    global_var.separateFile = false;

                if (chkbSplit.Checked == true)
                {
                    global_var.split = true;
                    // Joins the number and the unit with one space. For example, the designer
                    // defaults 100 and "MB" give "100 MB".
                    global_var.splitSize = num_updwn.Value.ToString() + " " + mb_size.SelectedItem.ToString();
                }
                else
                    global_var.split = false;

                // The designer checks one radio in each pair (rdbEmbd, rdbMultiPdf), and radios in
                // a pair cannot both be cleared, so these else-if chains always assign a value.
                if (rdbEmbd.Checked == true)
                    global_var.embedAttch = true;
                else if (rdbNotEmbd.Checked == true)
                    global_var.embedAttch = false;

                if (rdbSnglPdf.Checked == true)
                    global_var.mergdPdf = true;
                else if (rdbMultiPdf.Checked == true)
                    global_var.mergdPdf = false;

                // Contact checkboxes are cleared whenever Contacts is left, so they can only be
                // ticked here for a contact export. They then replace the combo-derived value with
                // "Outlook_Con", "VCF" or "CSV".
                if (chkbOutlook.Checked == true)
                    global_var.outputFormat = "Outlook_Con";
                else if (chkbVcf.Checked == true)
                    global_var.outputFormat = "VCF";
                else if (chkbCsv.Checked == true)
                    global_var.outputFormat = "CSV";

                // Checked last, so ICS wins over anything set above. chkbIcs is ticked only while
                // Calendars is selected.
                if (chkbIcs.Checked == true)
                    global_var.outputFormat = "ICS";

                // destPath is stored even for Office 365, where txtDest may be empty. ShowDialog
                // blocks until Form_progress closes, and nothing here shows this form again
                // afterwards.
                global_var.destPath = txtDest.Text;
                this.Hide();
                Form_progress pro = new Form_progress();
                pro.ShowDialog();
            }
        }

        /// <summary>
        /// Sends a single ICMP echo to the configured PingAddress and treats only IPStatus.Success as
        /// connected. Any other status, such as a timeout, returns false.
        /// </summary>
        public bool PingTest()
        {
            Ping pingSender = new Ping();
            PingReply reply = pingSender.Send(IPAddress.Parse(ConfigurationManager.AppSettings["PingAddress"]));

            if (reply.Status == IPStatus.Success)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Stores a short code in global_var.nameFormat as soon as the selection changes, which is
        /// why btnConvert_Click never sets it. For example, "Date(YYYY - MM - DD) + Subject"
        /// becomes "Date+Sub(y_m_d)". The prompt text matches no branch and leaves the old code in
        /// place.
        /// </summary>
        private void cmbNameFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNameFormat.Text == "Original File Name")
                global_var.nameFormat = "Original";
            else if (cmbNameFormat.Text == "Subject")
                global_var.nameFormat = "Subject";
            else if (cmbNameFormat.Text == "Subject + Date(DD - MM - YYYY)")
                global_var.nameFormat = "Sub + Date(d_m_y)";
            else if (cmbNameFormat.Text == "From + Subject + Date(YYYY - MM - DD)")
                global_var.nameFormat = "F+S+D(y_m_d)";
            else if (cmbNameFormat.Text == "Date(DD - MM - YYYY) + From + Subject")
                global_var.nameFormat = "D+F+S(d_m_y)";
            else if (cmbNameFormat.Text == "Date(YYYY - MM - DD) + From + Subject")
                global_var.nameFormat = "D+F+S(y_m_d)";
            else if (cmbNameFormat.Text == "Date(MM - DD - YYYY) + From + Subject")
                global_var.nameFormat = "D+F+S(m_d_y)";
            else if (cmbNameFormat.Text == "Date(YYYY - MM - DD) + Subject")
                global_var.nameFormat = "Date+Sub(y_m_d)";
        }

        private void cmbSaveOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also reached whenever rdbFolder is unchecked, because that handler resets the index
            // to 0. This branch hides all four option panels and re-enables the destination that
            // Office 365 disables.
            if (cmbSaveOption.SelectedIndex == 0)
            {
                pnlPdf.Visible = false;
                pnlAttach.Visible = false;
                pnlPstNsf.Visible = false;
                pnlOffice.Visible = false;
                cmbNameFormat.Enabled = false;
                cmbNameFormat.Visible = true;
                btnBrowse.Enabled = true;
                txtDest.Enabled = true;
            }
            else if (cmbSaveOption.Text == "PST")
            {
                // pnlPdf, pnlPstNsf and pnlOffice are laid out almost on top of each other. Each
                // branch turns on the panel it needs and turns off the others it lists.
                pnlPstNsf.Visible = true;
                cmbNameFormat.Visible = false;
                pnlOffice.Visible = false;
                pnlPdf.Visible = false;
                pnlAttach.Visible = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                txtDest.Enabled = true;
                label6.Enabled = true;
                // PST and NSF share pnlPstNsf, so the checkbox captions are rewritten for
                // whichever format is picked. The global_var fields they feed are the same for
                // both.
                chkbSplit.Text = "Split Option for PST file(s) ";
                chkbSeparate.Text = "Create Separate PST File for Each OLM file";
            }
            else if (cmbSaveOption.Text == "PDF")
            {
                pnlOffice.Visible = false;
                pnlPstNsf.Visible = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                cmbNameFormat.Visible = true;
                txtDest.Enabled = true;
                pnlPdf.Visible = true;
                pnlAttach.Visible = true;

                // Mirrors rdbMultiPdf_CheckedChanged. That handler fires only on a change, so
                // switching back to PDF with the radio already set would otherwise leave the
                // naming combo in whatever state the previous format left it.
                if (rdbMultiPdf.Checked == true)
                    cmbNameFormat.Enabled = true;
                else
                    cmbNameFormat.Enabled = false;
            }
            else if (cmbSaveOption.Text == "EML")
            {
                pnlOffice.Visible = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                cmbNameFormat.Visible = true;
                cmbNameFormat.Enabled = true;
                txtDest.Enabled = true;
            }
            else if (cmbSaveOption.Text == "EMLx")
            {
                pnlOffice.Visible = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                cmbNameFormat.Visible = true;
                cmbNameFormat.Enabled = true;
                txtDest.Enabled = true;
            }
            else if (cmbSaveOption.Text == "MSG")
            {
                pnlOffice.Visible = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                cmbNameFormat.Visible = true;
                cmbNameFormat.Enabled = true;
                txtDest.Enabled = true;
            }
            else if (cmbSaveOption.Text == "MBOX")
            {
                pnlOffice.Visible = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                // MBOX leaves the naming combo visible but disabled, matching btnConvert_Click,
                // which asks for no naming scheme with MBOX.
                cmbNameFormat.Enabled = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                cmbNameFormat.Visible = true;
                txtDest.Enabled = true;
            }
            else if (cmbSaveOption.Text == "Office 365")
            {
                // Office 365 shows the id and password panel and disables the destination
                // controls. This matches btnConvert_Click, which skips the destination check for
                // this format and validates the credentials instead.
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                cmbNameFormat.Visible = false;
                cmbNameFormat.Enabled = false;
                txtDest.Enabled = false;
                btnBrowse.Enabled = false;
                label6.Enabled = false;
                pnlOffice.Visible = true;
                txtDest.Enabled = false;
            }
            else if (cmbSaveOption.Text == "NSF(Lotus Notes)")
            {
                // Same panel as PST, with the naming combo hidden because btnConvert_Click
                // requires no naming scheme for NSF.
                pnlOffice.Visible = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = true;
                cmbNameFormat.Visible = false;
                cmbNameFormat.Enabled = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                txtDest.Enabled = true;
                chkbSplit.Text = "Split Option for NSF file(s) ";
                chkbSeparate.Text = "Create Separate NSF File for Each OLM file";
            }
            else if (cmbSaveOption.Text == "HTML")
            {
                // HTML, RTF and DOC, like EML, EMLx and MSG above, need only the naming combo and
                // a destination. This matches the group btnConvert_Click checks for a naming
                // choice.
                pnlOffice.Visible = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                cmbNameFormat.Visible = true;
                cmbNameFormat.Enabled = true;
                txtDest.Enabled = true;
            }
            else if (cmbSaveOption.Text == "RTF")
            {
                pnlOffice.Visible = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                cmbNameFormat.Visible = true;
                cmbNameFormat.Enabled = true;
                txtDest.Enabled = true;
            }
            else if (cmbSaveOption.Text == "DOC")
            {
                pnlOffice.Visible = false;
                pnlAttach.Visible = false;
                pnlPdf.Visible = false;
                pnlPstNsf.Visible = false;
                txtDest.Enabled = true;
                btnBrowse.Enabled = true;
                label6.Enabled = true;
                cmbNameFormat.Visible = true;
                cmbNameFormat.Enabled = true;
                txtDest.Enabled = true;
            }
        }
    }
}
