#pragma warning disable 1591

namespace ElvaVex
{
	partial class Form_Export
	{
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Export));
            this.pnlPdf = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.rdbMultiPdf = new System.Windows.Forms.RadioButton();
            this.rdbSnglPdf = new System.Windows.Forms.RadioButton();
            this.chkbSeparate = new System.Windows.Forms.CheckBox();
            this.num_updwn = new System.Windows.Forms.NumericUpDown();
            this.mb_size = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkbSplit = new System.Windows.Forms.CheckBox();
            this.pnlPstNsf = new System.Windows.Forms.Panel();
            this.pnlAttach = new System.Windows.Forms.Panel();
            this.rdbNotEmbd = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.rdbEmbd = new System.Windows.Forms.RadioButton();
            this.chkbIcs = new System.Windows.Forms.CheckBox();
            this.chkbCsv = new System.Windows.Forms.CheckBox();
            this.chkbOutlook = new System.Windows.Forms.CheckBox();
            this.rdbContact = new System.Windows.Forms.RadioButton();
            this.rdbFolder = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDest = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.rdbCalender = new System.Windows.Forms.RadioButton();
            this.chkbVcf = new System.Windows.Forms.CheckBox();
            this.cmbNameFormat = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSaveOption = new System.Windows.Forms.ComboBox();
            this.pnlOffice = new System.Windows.Forms.Panel();
            this.txtbPass = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtbId = new System.Windows.Forms.TextBox();
            this.pnlPdf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_updwn)).BeginInit();
            this.pnlPstNsf.SuspendLayout();
            this.pnlAttach.SuspendLayout();
            this.pnlOffice.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPdf
            // 
            this.pnlPdf.Controls.Add(this.label8);
            this.pnlPdf.Controls.Add(this.rdbMultiPdf);
            this.pnlPdf.Controls.Add(this.rdbSnglPdf);
            this.pnlPdf.Location = new System.Drawing.Point(53, 80);
            this.pnlPdf.Name = "pnlPdf";
            this.pnlPdf.Size = new System.Drawing.Size(573, 40);
            this.pnlPdf.TabIndex = 116;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(7, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 17);
            this.label8.TabIndex = 82;
            this.label8.Text = "Saving PDF :";
            // 
            // rdbMultiPdf
            // 
            this.rdbMultiPdf.AutoSize = true;
            this.rdbMultiPdf.Checked = true;
            this.rdbMultiPdf.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdbMultiPdf.Location = new System.Drawing.Point(96, 11);
            this.rdbMultiPdf.Name = "rdbMultiPdf";
            this.rdbMultiPdf.Size = new System.Drawing.Size(272, 21);
            this.rdbMultiPdf.TabIndex = 83;
            this.rdbMultiPdf.TabStop = true;
            this.rdbMultiPdf.Text = "Save Separated PDF Files for each emails";
            this.rdbMultiPdf.UseVisualStyleBackColor = true;
            this.rdbMultiPdf.CheckedChanged += new System.EventHandler(this.rdbMultiPdf_CheckedChanged);
            // 
            // rdbSnglPdf
            // 
            this.rdbSnglPdf.AutoSize = true;
            this.rdbSnglPdf.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdbSnglPdf.Location = new System.Drawing.Point(372, 11);
            this.rdbSnglPdf.Name = "rdbSnglPdf";
            this.rdbSnglPdf.Size = new System.Drawing.Size(198, 21);
            this.rdbSnglPdf.TabIndex = 84;
            this.rdbSnglPdf.Text = "Save All Emails in Single PDF";
            this.rdbSnglPdf.UseVisualStyleBackColor = true;
            // 
            // chkbSeparate
            // 
            this.chkbSeparate.AutoSize = true;
            this.chkbSeparate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbSeparate.Location = new System.Drawing.Point(17, 3);
            this.chkbSeparate.Name = "chkbSeparate";
            this.chkbSeparate.Size = new System.Drawing.Size(242, 21);
            this.chkbSeparate.TabIndex = 90;
            this.chkbSeparate.Text = "Create Separate PST File for Each file";
            this.chkbSeparate.UseVisualStyleBackColor = true;
            // 
            // num_updwn
            // 
            this.num_updwn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_updwn.Location = new System.Drawing.Point(123, 64);
            this.num_updwn.Name = "num_updwn";
            this.num_updwn.Size = new System.Drawing.Size(76, 20);
            this.num_updwn.TabIndex = 55;
            this.num_updwn.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // mb_size
            // 
            this.mb_size.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mb_size.FormattingEnabled = true;
            this.mb_size.ItemHeight = 13;
            this.mb_size.Items.AddRange(new object[] {
            "MB",
            "GB"});
            this.mb_size.Location = new System.Drawing.Point(208, 63);
            this.mb_size.Name = "mb_size";
            this.mb_size.Size = new System.Drawing.Size(44, 21);
            this.mb_size.TabIndex = 54;
            this.mb_size.Text = "MB";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(30, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 17);
            this.label10.TabIndex = 53;
            this.label10.Text = "Split file after";
            // 
            // chkbSplit
            // 
            this.chkbSplit.AutoSize = true;
            this.chkbSplit.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkbSplit.Location = new System.Drawing.Point(17, 32);
            this.chkbSplit.Name = "chkbSplit";
            this.chkbSplit.Size = new System.Drawing.Size(181, 21);
            this.chkbSplit.TabIndex = 0;
            this.chkbSplit.Text = "Split Option for PST file(s) ";
            this.chkbSplit.UseVisualStyleBackColor = true;
            this.chkbSplit.CheckedChanged += new System.EventHandler(this.chkbSplit_CheckedChanged);
            // 
            // pnlPstNsf
            // 
            this.pnlPstNsf.Controls.Add(this.chkbSeparate);
            this.pnlPstNsf.Controls.Add(this.num_updwn);
            this.pnlPstNsf.Controls.Add(this.mb_size);
            this.pnlPstNsf.Controls.Add(this.label10);
            this.pnlPstNsf.Controls.Add(this.chkbSplit);
            this.pnlPstNsf.Location = new System.Drawing.Point(54, 81);
            this.pnlPstNsf.Name = "pnlPstNsf";
            this.pnlPstNsf.Size = new System.Drawing.Size(301, 114);
            this.pnlPstNsf.TabIndex = 117;
            // 
            // pnlAttach
            // 
            this.pnlAttach.Controls.Add(this.rdbNotEmbd);
            this.pnlAttach.Controls.Add(this.label9);
            this.pnlAttach.Controls.Add(this.rdbEmbd);
            this.pnlAttach.Location = new System.Drawing.Point(53, 163);
            this.pnlAttach.Name = "pnlAttach";
            this.pnlAttach.Size = new System.Drawing.Size(598, 33);
            this.pnlAttach.TabIndex = 115;
            // 
            // rdbNotEmbd
            // 
            this.rdbNotEmbd.AutoSize = true;
            this.rdbNotEmbd.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdbNotEmbd.Location = new System.Drawing.Point(320, 3);
            this.rdbNotEmbd.Name = "rdbNotEmbd";
            this.rdbNotEmbd.Size = new System.Drawing.Size(266, 21);
            this.rdbNotEmbd.TabIndex = 87;
            this.rdbNotEmbd.Text = "Save Attachments in Separated Folder  ";
            this.rdbNotEmbd.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(19, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 17);
            this.label9.TabIndex = 85;
            this.label9.Text = "Attachments :";
            // 
            // rdbEmbd
            // 
            this.rdbEmbd.AutoSize = true;
            this.rdbEmbd.Checked = true;
            this.rdbEmbd.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdbEmbd.Location = new System.Drawing.Point(113, 4);
            this.rdbEmbd.Name = "rdbEmbd";
            this.rdbEmbd.Size = new System.Drawing.Size(193, 21);
            this.rdbEmbd.TabIndex = 86;
            this.rdbEmbd.TabStop = true;
            this.rdbEmbd.Text = "Embed Attachments in PDF";
            this.rdbEmbd.UseVisualStyleBackColor = true;
            // 
            // chkbIcs
            // 
            this.chkbIcs.AutoSize = true;
            this.chkbIcs.Enabled = false;
            this.chkbIcs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbIcs.ForeColor = System.Drawing.Color.Black;
            this.chkbIcs.Image = ((System.Drawing.Image)(resources.GetObject("chkbIcs.Image")));
            this.chkbIcs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkbIcs.Location = new System.Drawing.Point(49, 352);
            this.chkbIcs.Margin = new System.Windows.Forms.Padding(4);
            this.chkbIcs.Name = "chkbIcs";
            this.chkbIcs.Padding = new System.Windows.Forms.Padding(9);
            this.chkbIcs.Size = new System.Drawing.Size(127, 38);
            this.chkbIcs.TabIndex = 107;
            this.chkbIcs.Text = "ICS Format";
            this.chkbIcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkbIcs.UseVisualStyleBackColor = true;
            // 
            // chkbCsv
            // 
            this.chkbCsv.AutoSize = true;
            this.chkbCsv.Enabled = false;
            this.chkbCsv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbCsv.ForeColor = System.Drawing.Color.Black;
            this.chkbCsv.Image = ((System.Drawing.Image)(resources.GetObject("chkbCsv.Image")));
            this.chkbCsv.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkbCsv.Location = new System.Drawing.Point(394, 239);
            this.chkbCsv.Margin = new System.Windows.Forms.Padding(4);
            this.chkbCsv.Name = "chkbCsv";
            this.chkbCsv.Padding = new System.Windows.Forms.Padding(9);
            this.chkbCsv.Size = new System.Drawing.Size(133, 38);
            this.chkbCsv.TabIndex = 104;
            this.chkbCsv.Text = "CSV Format";
            this.chkbCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkbCsv.UseVisualStyleBackColor = true;
            this.chkbCsv.CheckedChanged += new System.EventHandler(this.chkbCsv_CheckedChanged);
            // 
            // chkbOutlook
            // 
            this.chkbOutlook.AutoSize = true;
            this.chkbOutlook.Enabled = false;
            this.chkbOutlook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbOutlook.ForeColor = System.Drawing.Color.Black;
            this.chkbOutlook.Image = ((System.Drawing.Image)(resources.GetObject("chkbOutlook.Image")));
            this.chkbOutlook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkbOutlook.Location = new System.Drawing.Point(49, 239);
            this.chkbOutlook.Margin = new System.Windows.Forms.Padding(4);
            this.chkbOutlook.Name = "chkbOutlook";
            this.chkbOutlook.Padding = new System.Windows.Forms.Padding(9);
            this.chkbOutlook.Size = new System.Drawing.Size(163, 38);
            this.chkbOutlook.TabIndex = 103;
            this.chkbOutlook.Text = "Outlook Contacts";
            this.chkbOutlook.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkbOutlook.UseVisualStyleBackColor = true;
            this.chkbOutlook.CheckedChanged += new System.EventHandler(this.chkbOutlook_CheckedChanged);
            // 
            // rdbContact
            // 
            this.rdbContact.AutoSize = true;
            this.rdbContact.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbContact.Location = new System.Drawing.Point(41, 214);
            this.rdbContact.Name = "rdbContact";
            this.rdbContact.Size = new System.Drawing.Size(138, 24);
            this.rdbContact.TabIndex = 101;
            this.rdbContact.Text = "Export Contacts";
            this.rdbContact.UseVisualStyleBackColor = true;
            this.rdbContact.CheckedChanged += new System.EventHandler(this.rdbContact_CheckedChanged);
            // 
            // rdbFolder
            // 
            this.rdbFolder.AutoSize = true;
            this.rdbFolder.Checked = true;
            this.rdbFolder.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFolder.Location = new System.Drawing.Point(41, 11);
            this.rdbFolder.Name = "rdbFolder";
            this.rdbFolder.Size = new System.Drawing.Size(151, 24);
            this.rdbFolder.TabIndex = 92;
            this.rdbFolder.TabStop = true;
            this.rdbFolder.Text = "Export All Folders";
            this.rdbFolder.UseVisualStyleBackColor = true;
            this.rdbFolder.CheckedChanged += new System.EventHandler(this.rdbFolder_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label4.Location = new System.Drawing.Point(14, 196);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(637, 13);
            this.label4.TabIndex = 114;
            this.label4.Text = "_________________________________________________________________________________" +
    "_________________________";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label7.Location = new System.Drawing.Point(14, 386);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(637, 13);
            this.label7.TabIndex = 112;
            this.label7.Text = "_________________________________________________________________________________" +
    "_________________________";
            // 
            // txtDest
            // 
            this.txtDest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDest.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtDest.Location = new System.Drawing.Point(189, 414);
            this.txtDest.Multiline = true;
            this.txtDest.Name = "txtDest";
            this.txtDest.ReadOnly = true;
            this.txtDest.Size = new System.Drawing.Size(331, 26);
            this.txtDest.TabIndex = 110;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(537, 414);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(79, 26);
            this.btnBrowse.TabIndex = 109;
            this.btnBrowse.Text = "Browse ";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnConvert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConvert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConvert.FlatAppearance.BorderSize = 0;
            this.btnConvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvert.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnConvert.ForeColor = System.Drawing.Color.Black;
            this.btnConvert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConvert.Location = new System.Drawing.Point(289, 451);
            this.btnConvert.Margin = new System.Windows.Forms.Padding(4);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(89, 36);
            this.btnConvert.TabIndex = 111;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = false;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(49, 416);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 20);
            this.label6.TabIndex = 108;
            this.label6.Text = "Destination Path :";
            // 
            // rdbCalender
            // 
            this.rdbCalender.AutoSize = true;
            this.rdbCalender.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCalender.Location = new System.Drawing.Point(41, 326);
            this.rdbCalender.Name = "rdbCalender";
            this.rdbCalender.Size = new System.Drawing.Size(145, 24);
            this.rdbCalender.TabIndex = 106;
            this.rdbCalender.Text = "Export Calenders";
            this.rdbCalender.UseVisualStyleBackColor = true;
            this.rdbCalender.CheckedChanged += new System.EventHandler(this.rdbCalender_CheckedChanged);
            // 
            // chkbVcf
            // 
            this.chkbVcf.AutoSize = true;
            this.chkbVcf.Enabled = false;
            this.chkbVcf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbVcf.ForeColor = System.Drawing.Color.Black;
            this.chkbVcf.Image = ((System.Drawing.Image)(resources.GetObject("chkbVcf.Image")));
            this.chkbVcf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkbVcf.Location = new System.Drawing.Point(234, 239);
            this.chkbVcf.Margin = new System.Windows.Forms.Padding(4);
            this.chkbVcf.Name = "chkbVcf";
            this.chkbVcf.Padding = new System.Windows.Forms.Padding(9);
            this.chkbVcf.Size = new System.Drawing.Size(141, 38);
            this.chkbVcf.TabIndex = 102;
            this.chkbVcf.Text = "VCF or vCard";
            this.chkbVcf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkbVcf.UseVisualStyleBackColor = true;
            this.chkbVcf.CheckedChanged += new System.EventHandler(this.chkbVcf_CheckedChanged);
            // 
            // cmbNameFormat
            // 
            this.cmbNameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNameFormat.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNameFormat.FormattingEnabled = true;
            this.cmbNameFormat.Location = new System.Drawing.Point(206, 128);
            this.cmbNameFormat.Name = "cmbNameFormat";
            this.cmbNameFormat.Size = new System.Drawing.Size(256, 23);
            this.cmbNameFormat.TabIndex = 100;
            this.cmbNameFormat.SelectedIndexChanged += new System.EventHandler(this.cmbNameFormat_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(60, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 17);
            this.label2.TabIndex = 99;
            this.label2.Text = "File Naming Options :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(45, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 17);
            this.label1.TabIndex = 93;
            this.label1.Text = "Select Output Formats :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(421, 266);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(230, 30);
            this.label3.TabIndex = 120;
            this.label3.Text = "(Supported by Thunderbird, Windows Live\r\nMail, Yahoo Mail, Gmail)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label5.Location = new System.Drawing.Point(15, 299);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(637, 13);
            this.label5.TabIndex = 121;
            this.label5.Text = "_________________________________________________________________________________" +
    "_________________________";
            // 
            // cmbSaveOption
            // 
            this.cmbSaveOption.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbSaveOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveOption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSaveOption.FormattingEnabled = true;
            this.cmbSaveOption.Location = new System.Drawing.Point(206, 43);
            this.cmbSaveOption.Name = "cmbSaveOption";
            this.cmbSaveOption.Size = new System.Drawing.Size(256, 23);
            this.cmbSaveOption.TabIndex = 122;
            this.cmbSaveOption.SelectedIndexChanged += new System.EventHandler(this.cmbSaveOption_SelectedIndexChanged);
            // 
            // pnlOffice
            // 
            this.pnlOffice.Controls.Add(this.txtbPass);
            this.pnlOffice.Controls.Add(this.label11);
            this.pnlOffice.Controls.Add(this.label12);
            this.pnlOffice.Controls.Add(this.label13);
            this.pnlOffice.Controls.Add(this.txtbId);
            this.pnlOffice.Location = new System.Drawing.Point(55, 81);
            this.pnlOffice.Name = "pnlOffice";
            this.pnlOffice.Size = new System.Drawing.Size(366, 113);
            this.pnlOffice.TabIndex = 124;
            // 
            // txtbPass
            // 
            this.txtbPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbPass.Location = new System.Drawing.Point(96, 72);
            this.txtbPass.Name = "txtbPass";
            this.txtbPass.PasswordChar = '*';
            this.txtbPass.Size = new System.Drawing.Size(200, 21);
            this.txtbPass.TabIndex = 122;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(4, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(261, 17);
            this.label11.TabIndex = 118;
            this.label11.Text = "Please put Office 365 Login details below :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(21, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 17);
            this.label12.TabIndex = 119;
            this.label12.Text = "Login Id :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(21, 74);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 17);
            this.label13.TabIndex = 120;
            this.label13.Text = "Password :";
            // 
            // txtbId
            // 
            this.txtbId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbId.Location = new System.Drawing.Point(96, 33);
            this.txtbId.Name = "txtbId";
            this.txtbId.Size = new System.Drawing.Size(200, 21);
            this.txtbId.TabIndex = 121;
            // 
            // Form_Export
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 511);
            this.Controls.Add(this.pnlOffice);
            this.Controls.Add(this.cmbSaveOption);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlPstNsf);
            this.Controls.Add(this.pnlAttach);
            this.Controls.Add(this.chkbIcs);
            this.Controls.Add(this.chkbCsv);
            this.Controls.Add(this.chkbOutlook);
            this.Controls.Add(this.rdbContact);
            this.Controls.Add(this.rdbFolder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDest);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.rdbCalender);
            this.Controls.Add(this.chkbVcf);
            this.Controls.Add(this.cmbNameFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlPdf);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Export";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BelvoTo OLM Export";
            this.Load += new System.EventHandler(this.Form_Export_Load);
            this.pnlPdf.ResumeLayout(false);
            this.pnlPdf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_updwn)).EndInit();
            this.pnlPstNsf.ResumeLayout(false);
            this.pnlPstNsf.PerformLayout();
            this.pnlAttach.ResumeLayout(false);
            this.pnlAttach.PerformLayout();
            this.pnlOffice.ResumeLayout(false);
            this.pnlOffice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Panel pnlPdf;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rdbMultiPdf;
        private System.Windows.Forms.RadioButton rdbSnglPdf;
        private System.Windows.Forms.CheckBox chkbSeparate;
        private System.Windows.Forms.NumericUpDown num_updwn;
        private System.Windows.Forms.ComboBox mb_size;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkbSplit;
        private System.Windows.Forms.Panel pnlPstNsf;
        private System.Windows.Forms.Panel pnlAttach;
        private System.Windows.Forms.RadioButton rdbNotEmbd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdbEmbd;
        internal System.Windows.Forms.CheckBox chkbIcs;
        internal System.Windows.Forms.CheckBox chkbCsv;
        internal System.Windows.Forms.CheckBox chkbOutlook;
        private System.Windows.Forms.RadioButton rdbContact;
        private System.Windows.Forms.RadioButton rdbFolder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDest;
        internal System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdbCalender;
        internal System.Windows.Forms.CheckBox chkbVcf;
        private System.Windows.Forms.ComboBox cmbNameFormat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbSaveOption;
        private System.Windows.Forms.Panel pnlOffice;
        internal System.Windows.Forms.TextBox txtbPass;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.TextBox txtbId;
    }
}

#pragma warning restore 1591
