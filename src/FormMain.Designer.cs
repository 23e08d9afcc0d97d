namespace dummyReader
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRun = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonPlayPause = new System.Windows.Forms.Button();
            this.imageListControls = new System.Windows.Forms.ImageList(this.components);
            this.buttonReadNow = new System.Windows.Forms.Button();
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxFtpDir = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxFtpPassword = new System.Windows.Forms.TextBox();
            this.textBoxFtpUserid = new System.Windows.Forms.TextBox();
            this.textBoxFtpUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonTestFTPConnect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateTimePickerExpiry = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownDatafeedInterval = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxFlowURL = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonURL = new System.Windows.Forms.Button();
            this.buttonTestDBConnect = new System.Windows.Forms.Button();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.timerDatafeed = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerDatafeed = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageListValidation = new System.Windows.Forms.ImageList(this.components);
            this.timerDaily = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxFTPStatus = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readTodaysLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportABugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contactSelveTraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.clearTodaysLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLogsDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl.SuspendLayout();
            this.tabPageRun.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFTPStatus)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageRun);
            this.tabControl.Controls.Add(this.tabPageSetup);
            this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.Location = new System.Drawing.Point(0, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(506, 444);
            this.tabControl.TabIndex = 2;
            // 
            // tabPageRun
            // 
            this.tabPageRun.BackColor = System.Drawing.Color.White;
            this.tabPageRun.Controls.Add(this.groupBox2);
            this.tabPageRun.Controls.Add(this.groupBox4);
            this.tabPageRun.Location = new System.Drawing.Point(4, 33);
            this.tabPageRun.Name = "tabPageRun";
            this.tabPageRun.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRun.Size = new System.Drawing.Size(498, 407);
            this.tabPageRun.TabIndex = 0;
            this.tabPageRun.Text = "Run";
            this.tabPageRun.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxStatus);
            this.groupBox2.Location = new System.Drawing.Point(18, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(468, 252);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Status";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStatus.Location = new System.Drawing.Point(18, 42);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(429, 188);
            this.textBoxStatus.TabIndex = 0;
            this.textBoxStatus.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonPlayPause);
            this.groupBox4.Controls.Add(this.buttonReadNow);
            this.groupBox4.Controls.Add(this.textBoxClock);
            this.groupBox4.Location = new System.Drawing.Point(18, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(468, 114);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Countdown";
            // 
            // buttonPlayPause
            // 
            this.buttonPlayPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPlayPause.ImageIndex = 3;
            this.buttonPlayPause.ImageList = this.imageListControls;
            this.buttonPlayPause.Location = new System.Drawing.Point(219, 47);
            this.buttonPlayPause.Name = "buttonPlayPause";
            this.buttonPlayPause.Size = new System.Drawing.Size(38, 36);
            this.buttonPlayPause.TabIndex = 5;
            this.buttonPlayPause.UseVisualStyleBackColor = true;
            this.buttonPlayPause.Click += new System.EventHandler(this.buttonPlayPause_Click);
            // 
            // imageListControls
            // 
            this.imageListControls.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListControls.ImageStream")));
            this.imageListControls.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListControls.Images.SetKeyName(0, "");
            this.imageListControls.Images.SetKeyName(1, "");
            this.imageListControls.Images.SetKeyName(2, "");
            this.imageListControls.Images.SetKeyName(3, "");
            this.imageListControls.Images.SetKeyName(4, "");
            // 
            // buttonReadNow
            // 
            this.buttonReadNow.Enabled = false;
            this.buttonReadNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReadNow.Location = new System.Drawing.Point(314, 43);
            this.buttonReadNow.Name = "buttonReadNow";
            this.buttonReadNow.Size = new System.Drawing.Size(116, 44);
            this.buttonReadNow.TabIndex = 3;
            this.buttonReadNow.Text = "Read Now";
            this.buttonReadNow.UseVisualStyleBackColor = true;
            this.buttonReadNow.Click += new System.EventHandler(this.buttonReadNow_Click);
            // 
            // textBoxClock
            // 
            this.textBoxClock.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClock.Location = new System.Drawing.Point(35, 43);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.ReadOnly = true;
            this.textBoxClock.Size = new System.Drawing.Size(161, 44);
            this.textBoxClock.TabIndex = 0;
            this.textBoxClock.TabStop = false;
            this.textBoxClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.BackColor = System.Drawing.Color.White;
            this.tabPageSetup.Controls.Add(this.groupBox5);
            this.tabPageSetup.Controls.Add(this.groupBox1);
            this.tabPageSetup.Controls.Add(this.groupBox3);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 33);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Size = new System.Drawing.Size(498, 407);
            this.tabPageSetup.TabIndex = 2;
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBoxFtpDir);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.textBoxFtpPassword);
            this.groupBox5.Controls.Add(this.textBoxFtpUserid);
            this.groupBox5.Controls.Add(this.textBoxFtpUrl);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.buttonTestFTPConnect);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(14, 180);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(470, 148);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "FTP";
            // 
            // textBoxFtpDir
            // 
            this.textBoxFtpDir.BackColor = System.Drawing.Color.White;
            this.textBoxFtpDir.Location = new System.Drawing.Point(78, 111);
            this.textBoxFtpDir.Name = "textBoxFtpDir";
            this.textBoxFtpDir.Size = new System.Drawing.Size(255, 22);
            this.textBoxFtpDir.TabIndex = 3;
            this.textBoxFtpDir.TextChanged += new System.EventHandler(this.textBoxFtpDir_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(9, 111);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 45;
            this.label11.Text = "Directory";
            // 
            // textBoxFtpPassword
            // 
            this.textBoxFtpPassword.BackColor = System.Drawing.Color.White;
            this.textBoxFtpPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxFtpPassword.Location = new System.Drawing.Point(78, 82);
            this.textBoxFtpPassword.Name = "textBoxFtpPassword";
            this.textBoxFtpPassword.PasswordChar = '*';
            this.textBoxFtpPassword.Size = new System.Drawing.Size(255, 22);
            this.textBoxFtpPassword.TabIndex = 2;
            this.textBoxFtpPassword.Text = "password_placeholder";
            this.textBoxFtpPassword.TextChanged += new System.EventHandler(this.textBoxFtpPassword_TextChanged);
            // 
            // textBoxFtpUserid
            // 
            this.textBoxFtpUserid.BackColor = System.Drawing.Color.White;
            this.textBoxFtpUserid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxFtpUserid.Location = new System.Drawing.Point(78, 53);
            this.textBoxFtpUserid.Name = "textBoxFtpUserid";
            this.textBoxFtpUserid.Size = new System.Drawing.Size(255, 22);
            this.textBoxFtpUserid.TabIndex = 1;
            this.textBoxFtpUserid.TextChanged += new System.EventHandler(this.textBoxFtpUserid_TextChanged);
            // 
            // textBoxFtpUrl
            // 
            this.textBoxFtpUrl.BackColor = System.Drawing.Color.White;
            this.textBoxFtpUrl.Location = new System.Drawing.Point(78, 24);
            this.textBoxFtpUrl.Name = "textBoxFtpUrl";
            this.textBoxFtpUrl.Size = new System.Drawing.Size(255, 22);
            this.textBoxFtpUrl.TabIndex = 0;
            this.textBoxFtpUrl.TextChanged += new System.EventHandler(this.textBoxFtpUrl_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 42;
            this.label1.Text = "Userid";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(9, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 43;
            this.label2.Text = "Password";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(9, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 16);
            this.label3.TabIndex = 41;
            this.label3.Text = "Server";
            // 
            // buttonTestFTPConnect
            // 
            this.buttonTestFTPConnect.BackColor = System.Drawing.Color.White;
            this.buttonTestFTPConnect.Location = new System.Drawing.Point(350, 87);
            this.buttonTestFTPConnect.Name = "buttonTestFTPConnect";
            this.buttonTestFTPConnect.Size = new System.Drawing.Size(108, 46);
            this.buttonTestFTPConnect.TabIndex = 37;
            this.buttonTestFTPConnect.Text = "Test Connection";
            this.buttonTestFTPConnect.UseVisualStyleBackColor = true;
            this.buttonTestFTPConnect.Click += new System.EventHandler(this.buttonTestFTPConnect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dateTimePickerExpiry);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.numericUpDownDatafeedInterval);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 335);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 62);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datafeed";
            // 
            // dateTimePickerExpiry
            // 
            this.dateTimePickerExpiry.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerExpiry.Location = new System.Drawing.Point(351, 24);
            this.dateTimePickerExpiry.Name = "dateTimePickerExpiry";
            this.dateTimePickerExpiry.ShowUpDown = true;
            this.dateTimePickerExpiry.Size = new System.Drawing.Size(102, 22);
            this.dateTimePickerExpiry.TabIndex = 9;
            this.dateTimePickerExpiry.ValueChanged += new System.EventHandler(this.dateTimePickerExpiry_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(214, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(134, 16);
            this.label12.TabIndex = 8;
            this.label12.Text = "Expire the next day at";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(9, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 16);
            this.label15.TabIndex = 6;
            this.label15.Text = "Read every";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(143, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 16);
            this.label16.TabIndex = 7;
            this.label16.Text = "minutes";
            // 
            // numericUpDownDatafeedInterval
            // 
            this.numericUpDownDatafeedInterval.BackColor = System.Drawing.Color.White;
            this.numericUpDownDatafeedInterval.Location = new System.Drawing.Point(90, 25);
            this.numericUpDownDatafeedInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.Name = "numericUpDownDatafeedInterval";
            this.numericUpDownDatafeedInterval.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownDatafeedInterval.TabIndex = 2;
            this.numericUpDownDatafeedInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownDatafeedInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.ValueChanged += new System.EventHandler(this.numericUpDownDatafeedInterval_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxFlowURL);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.buttonURL);
            this.groupBox3.Controls.Add(this.buttonTestDBConnect);
            this.groupBox3.Controls.Add(this.textBoxMysqlDatabase);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxMysqlPassword);
            this.groupBox3.Controls.Add(this.textBoxMysqlUserid);
            this.groupBox3.Controls.Add(this.textBoxMysqlServer);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(14, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(470, 162);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MySQL";
            // 
            // textBoxFlowURL
            // 
            this.textBoxFlowURL.BackColor = System.Drawing.Color.White;
            this.textBoxFlowURL.Location = new System.Drawing.Point(78, 17);
            this.textBoxFlowURL.Name = "textBoxFlowURL";
            this.textBoxFlowURL.Size = new System.Drawing.Size(255, 22);
            this.textBoxFlowURL.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(9, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 16);
            this.label5.TabIndex = 52;
            this.label5.Text = "Flow URL";
            // 
            // buttonURL
            // 
            this.buttonURL.BackColor = System.Drawing.Color.White;
            this.buttonURL.Location = new System.Drawing.Point(350, 17);
            this.buttonURL.Name = "buttonURL";
            this.buttonURL.Size = new System.Drawing.Size(108, 45);
            this.buttonURL.TabIndex = 51;
            this.buttonURL.Text = "Get DB Info from Flow URL";
            this.buttonURL.UseVisualStyleBackColor = true;
            this.buttonURL.Click += new System.EventHandler(this.buttonURL_Click);
            // 
            // buttonTestDBConnect
            // 
            this.buttonTestDBConnect.BackColor = System.Drawing.Color.White;
            this.buttonTestDBConnect.Location = new System.Drawing.Point(350, 105);
            this.buttonTestDBConnect.Name = "buttonTestDBConnect";
            this.buttonTestDBConnect.Size = new System.Drawing.Size(108, 46);
            this.buttonTestDBConnect.TabIndex = 52;
            this.buttonTestDBConnect.Text = "Test Connection";
            this.buttonTestDBConnect.UseVisualStyleBackColor = true;
            this.buttonTestDBConnect.Click += new System.EventHandler(this.buttonTestDBConnect_Click);
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(78, 73);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(255, 22);
            this.textBoxMysqlDatabase.TabIndex = 2;
            this.textBoxMysqlDatabase.TextChanged += new System.EventHandler(this.textBoxMysqlDatabase_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(9, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 16);
            this.label8.TabIndex = 35;
            this.label8.Text = "Database";
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(78, 129);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.PasswordChar = '*';
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(255, 22);
            this.textBoxMysqlPassword.TabIndex = 4;
            this.textBoxMysqlPassword.Text = "password_placeholder";
            this.textBoxMysqlPassword.TextChanged += new System.EventHandler(this.textBoxMysqlPassword_TextChanged);
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlUserid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(78, 101);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(255, 22);
            this.textBoxMysqlUserid.TabIndex = 3;
            this.textBoxMysqlUserid.TextChanged += new System.EventHandler(this.textBoxMysqlUserid_TextChanged);
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlServer.Location = new System.Drawing.Point(78, 45);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(255, 22);
            this.textBoxMysqlServer.TabIndex = 1;
            this.textBoxMysqlServer.TextChanged += new System.EventHandler(this.textBoxMysqlServer_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 32;
            this.label4.Text = "Userid";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(9, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 16);
            this.label6.TabIndex = 33;
            this.label6.Text = "Password";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 31;
            this.label7.Text = "Server";
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLoading.Controls.Add(this.pictureBoxLoading);
            this.panelLoading.Location = new System.Drawing.Point(0, 0);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(0, 0);
            this.panelLoading.TabIndex = 4;
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.Image")));
            this.pictureBoxLoading.Location = new System.Drawing.Point(119, 128);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(255, 257);
            this.pictureBoxLoading.TabIndex = 0;
            this.pictureBoxLoading.TabStop = false;
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "green_light.png");
            this.imageListStatus.Images.SetKeyName(1, "red_light.png");
            this.imageListStatus.Images.SetKeyName(2, "add.png");
            this.imageListStatus.Images.SetKeyName(3, "delete.png");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(60, 481);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 24);
            this.label10.TabIndex = 5;
            this.label10.Text = "Database Connection";
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.ErrorImage = null;
            this.pictureBoxDBStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDBStatus.Image")));
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(22, 477);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxDBStatus.TabIndex = 7;
            this.pictureBoxDBStatus.TabStop = false;
            // 
            // timerDatafeed
            // 
            this.timerDatafeed.Interval = 1000;
            this.timerDatafeed.Tick += new System.EventHandler(this.timerDatafeed_Tick);
            // 
            // bgWorkerDatafeed
            // 
            this.bgWorkerDatafeed.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDatafeed_DoWork);
            this.bgWorkerDatafeed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDatafeed_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // imageListValidation
            // 
            this.imageListValidation.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListValidation.ImageStream")));
            this.imageListValidation.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListValidation.Images.SetKeyName(0, "dummy.png");
            this.imageListValidation.Images.SetKeyName(1, "greenLight.png");
            this.imageListValidation.Images.SetKeyName(2, "redLight.png");
            // 
            // timerDaily
            // 
            this.timerDaily.Enabled = true;
            this.timerDaily.Interval = 86400000;
            this.timerDaily.Tick += new System.EventHandler(this.timerDaily_Tick);
            // 
            // pictureBoxFTPStatus
            // 
            this.pictureBoxFTPStatus.ErrorImage = null;
            this.pictureBoxFTPStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFTPStatus.Image")));
            this.pictureBoxFTPStatus.Location = new System.Drawing.Point(290, 477);
            this.pictureBoxFTPStatus.Name = "pictureBoxFTPStatus";
            this.pictureBoxFTPStatus.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxFTPStatus.TabIndex = 9;
            this.pictureBoxFTPStatus.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(328, 481);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(148, 24);
            this.label9.TabIndex = 8;
            this.label9.Text = "FTP Connection";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(502, 24);
            this.menuStrip.TabIndex = 10;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readTodaysLogToolStripMenuItem,
            this.clearTodaysLogToolStripMenuItem,
            this.openLogsDirectoryToolStripMenuItem,
            this.toolStripSeparator1,
            this.reportABugToolStripMenuItem,
            this.contactSelveTraToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // readTodaysLogToolStripMenuItem
            // 
            this.readTodaysLogToolStripMenuItem.Name = "readTodaysLogToolStripMenuItem";
            this.readTodaysLogToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.readTodaysLogToolStripMenuItem.Text = "Read Today\'s Log...";
            this.readTodaysLogToolStripMenuItem.Click += new System.EventHandler(this.readTodaysLogToolStripMenuItem_Click);
            // 
            // reportABugToolStripMenuItem
            // 
            this.reportABugToolStripMenuItem.Name = "reportABugToolStripMenuItem";
            this.reportABugToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.reportABugToolStripMenuItem.Text = "Report a bug...";
            this.reportABugToolStripMenuItem.Click += new System.EventHandler(this.reportABugToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
            // 
            // contactSelveTraToolStripMenuItem
            // 
            this.contactSelveTraToolStripMenuItem.Name = "contactSelveTraToolStripMenuItem";
            this.contactSelveTraToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.contactSelveTraToolStripMenuItem.Text = "Contact SelveTra...";
            this.contactSelveTraToolStripMenuItem.Click += new System.EventHandler(this.contactSelveTraToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(201, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 518);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(502, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.MediumBlue;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // clearTodaysLogToolStripMenuItem
            // 
            this.clearTodaysLogToolStripMenuItem.Name = "clearTodaysLogToolStripMenuItem";
            this.clearTodaysLogToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.clearTodaysLogToolStripMenuItem.Text = "Clear Today\'s Log";
            this.clearTodaysLogToolStripMenuItem.Click += new System.EventHandler(this.clearTodaysLogToolStripMenuItem_Click);
            // 
            // openLogsDirectoryToolStripMenuItem
            // 
            this.openLogsDirectoryToolStripMenuItem.Name = "openLogsDirectoryToolStripMenuItem";
            this.openLogsDirectoryToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.openLogsDirectoryToolStripMenuItem.Text = "Open Logs Directory...";
            this.openLogsDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openLogsDirectoryToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(502, 540);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pictureBoxFTPStatus);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pictureBoxDBStatus);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Loto Québec Reader";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageRun.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPageSetup.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panelLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFTPStatus)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageRun;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonTestDBConnect;
        private System.Windows.Forms.TextBox textBoxMysqlDatabase;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox textBoxMysqlPassword;
        public System.Windows.Forms.TextBox textBoxMysqlUserid;
        private System.Windows.Forms.TextBox textBoxMysqlServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.PictureBox pictureBoxDBStatus;
        private System.Windows.Forms.Timer timerDatafeed;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDownDatafeedInterval;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxClock;
        private System.ComponentModel.BackgroundWorker bgWorkerDatafeed;
        private System.Windows.Forms.Button buttonReadNow;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.PictureBox pictureBoxLoading;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ImageList imageListValidation;
        private System.Windows.Forms.Timer timerDaily;
        private System.Windows.Forms.PictureBox pictureBoxFTPStatus;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readTodaysLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportABugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactSelveTraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button buttonTestFTPConnect;
        private System.Windows.Forms.TextBox textBoxFtpDir;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox textBoxFtpPassword;
        public System.Windows.Forms.TextBox textBoxFtpUserid;
        private System.Windows.Forms.TextBox textBoxFtpUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePickerExpiry;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button buttonPlayPause;
        private System.Windows.Forms.ImageList imageListControls;
        private System.Windows.Forms.TextBox textBoxFlowURL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonURL;
        private System.Windows.Forms.ToolStripMenuItem clearTodaysLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLogsDirectoryToolStripMenuItem;
    }
}
