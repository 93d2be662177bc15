namespace Renmemex {
	partial class Form1 {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(Form1) );
			this.edBuffer = new System.Windows.Forms.TextBox();
			this.closeApp = new System.Windows.Forms.Button();
			this.nextCykle = new System.Windows.Forms.Button();
			this.lbTester = new System.Windows.Forms.Label();
			this.fileSaveButton = new System.Windows.Forms.Button();
			this.lister = new System.Windows.Forms.ListBox();
			this.checkDump = new System.Windows.Forms.CheckBox();
			this.processTimer = new System.Windows.Forms.Timer( this.components );
			this.edSerial = new System.Windows.Forms.TextBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.grp_colors = new System.Windows.Forms.TextBox();
			this.edIndex = new System.Windows.Forms.TextBox();
			this.edEngine = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.edClass0 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.edCorrect = new System.Windows.Forms.TextBox();
			this.edHint = new System.Windows.Forms.TextBox();
			this.edClass1 = new System.Windows.Forms.TextBox();
			this.edFmt = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.inpText = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.inpFreq = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.filenewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setOptionsToolStripMenuParameters = new System.Windows.Forms.ToolStripMenuItem();
			this.setColorToolStripMenuParameters = new System.Windows.Forms.ToolStripMenuItem();
			this.setPreferencesToolStripMenuParameters = new System.Windows.Forms.ToolStripMenuItem();
			this.setFontToolStripMenuParameters = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuParameters = new System.Windows.Forms.ToolStripMenuItem();
			this.goPreviousButton = new System.Windows.Forms.Button();
			this.goNextButton = new System.Windows.Forms.Button();
			this.deleteItemButton = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.edLesson = new System.Windows.Forms.TextBox();
			this.edProfile = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.AppStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// edBuffer
			// 
			this.edBuffer.Font = new System.Drawing.Font( "굴림", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)) );
			this.edBuffer.Location = new System.Drawing.Point( 27, 622 );
			this.edBuffer.Name = "edBuffer";
			this.edBuffer.Size = new System.Drawing.Size( 120, 19 );
			this.edBuffer.TabIndex = 1;
			this.edBuffer.Visible = false;
			// 
			// closeApp
			// 
			this.closeApp.Location = new System.Drawing.Point( 847, 480 );
			this.closeApp.Name = "closeApp";
			this.closeApp.Size = new System.Drawing.Size( 100, 28 );
			this.closeApp.TabIndex = 2;
			this.closeApp.Text = "Close";
			this.closeApp.UseVisualStyleBackColor = true;
			this.closeApp.Click += new System.EventHandler( this.CloseAppClick );
			// 
			// nextCykle
			// 
			this.nextCykle.Location = new System.Drawing.Point( 991, 480 );
			this.nextCykle.Name = "nextCykle";
			this.nextCykle.Size = new System.Drawing.Size( 100, 28 );
			this.nextCykle.TabIndex = 3;
			this.nextCykle.Text = "Test";
			this.nextCykle.UseVisualStyleBackColor = true;
			this.nextCykle.Click += new System.EventHandler( this.NextCykleClick );
			// 
			// lbTester
			// 
			this.lbTester.AutoSize = true;
			this.lbTester.BackColor = System.Drawing.Color.Transparent;
			this.lbTester.Font = new System.Drawing.Font( "맑은 고딕", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)) );
			this.lbTester.ForeColor = System.Drawing.Color.Gold;
			this.lbTester.Location = new System.Drawing.Point( 403, 106 );
			this.lbTester.Name = "lbTester";
			this.lbTester.Size = new System.Drawing.Size( 16, 16 );
			this.lbTester.TabIndex = 12;
			this.lbTester.Text = "   ";
			this.lbTester.Click += new System.EventHandler( this.lbTesterClick );
			// 
			// fileSaveButton
			// 
			this.fileSaveButton.Location = new System.Drawing.Point( 233, 375 );
			this.fileSaveButton.Name = "fileSaveButton";
			this.fileSaveButton.Size = new System.Drawing.Size( 69, 23 );
			this.fileSaveButton.TabIndex = 13;
			this.fileSaveButton.Text = "Save";
			this.fileSaveButton.UseVisualStyleBackColor = true;
			this.fileSaveButton.Click += new System.EventHandler( this.FileSaveButtonClick );
			// 
			// lister
			// 
			this.lister.FormattingEnabled = true;
			this.lister.ItemHeight = 12;
			this.lister.Location = new System.Drawing.Point( 9, 132 );
			this.lister.Name = "lister";
			this.lister.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lister.Size = new System.Drawing.Size( 249, 208 );
			this.lister.TabIndex = 14;
			this.lister.SelectedIndexChanged += new System.EventHandler( this.ListerSelectedIndexChanged );
			this.lister.DoubleClick += new System.EventHandler( this.ListerDoubleClick );
			// 
			// checkDump
			// 
			this.checkDump.AutoSize = true;
			this.checkDump.Location = new System.Drawing.Point( 9, 108 );
			this.checkDump.Name = "checkDump";
			this.checkDump.Size = new System.Drawing.Size( 170, 16 );
			this.checkDump.TabIndex = 15;
			this.checkDump.Text = "Console Dump (only for debug)";
			this.checkDump.UseVisualStyleBackColor = true;
			this.checkDump.CheckedChanged += new System.EventHandler( this.CheckDumpCheckedChanged );
			// 
			// processTimer
			// 
			this.processTimer.Interval = 1000;
			this.processTimer.Tick += new System.EventHandler( this.ProcessTimerTick );
			// 
			// edSerial
			// 
			this.edSerial.Location = new System.Drawing.Point( 652, 47 );
			this.edSerial.Name = "edSerial";
			this.edSerial.ReadOnly = true;
			this.edSerial.Size = new System.Drawing.Size( 135, 22 );
			this.edSerial.TabIndex = 16;
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point( 129, 375 );
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size( 98, 23 );
			this.AddButton.TabIndex = 17;
			this.AddButton.Text = "Add New Entry\r\n";
			this.AddButton.UseVisualStyleBackColor = true;
			this.AddButton.Click += new System.EventHandler( this.AddButtonClick );
			// 
			// grp_colors
			// 
			this.grp_colors.BackColor = System.Drawing.Color.LightSteelBlue;
			this.grp_colors.Font = new System.Drawing.Font( "맑은 고딕", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)) );
			this.grp_colors.Location = new System.Drawing.Point( 9, 82 );
			this.grp_colors.Name = "grp_colors";
			this.grp_colors.ReadOnly = true;
			this.grp_colors.Size = new System.Drawing.Size( 249, 19 );
			this.grp_colors.TabIndex = 18;
			// 
			// edIndex
			// 
			this.edIndex.Location = new System.Drawing.Point( 348, 47 );
			this.edIndex.Name = "edIndex";
			this.edIndex.ReadOnly = true;
			this.edIndex.Size = new System.Drawing.Size( 298, 22 );
			this.edIndex.TabIndex = 19;
			// 
			// edEngine
			// 
			this.edEngine.Location = new System.Drawing.Point( 348, 75 );
			this.edEngine.Name = "edEngine";
			this.edEngine.ReadOnly = true;
			this.edEngine.Size = new System.Drawing.Size( 298, 22 );
			this.edEngine.TabIndex = 20;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label1.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold );
			this.label1.Location = new System.Drawing.Point( 324, 50 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 23, 16 );
			this.label1.TabIndex = 21;
			this.label1.Text = "Ⓘ";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label2.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold );
			this.label2.Location = new System.Drawing.Point( 324, 78 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 24, 16 );
			this.label2.TabIndex = 22;
			this.label2.Text = "Ⓔ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point( 654, 35 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 133, 15 );
			this.label3.TabIndex = 23;
			this.label3.Text = "Serial Number";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point( 431, 35 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 218, 15 );
			this.label4.TabIndex = 24;
			this.label4.Text = "Instructions";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point( 91, 35 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 165, 15 );
			this.label5.TabIndex = 25;
			this.label5.Text = "Notes";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// edClass0
			// 
			this.edClass0.Location = new System.Drawing.Point( 784, 75 );
			this.edClass0.Name = "edClass0";
			this.edClass0.ReadOnly = true;
			this.edClass0.Size = new System.Drawing.Size( 126, 22 );
			this.edClass0.TabIndex = 26;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label6.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold );
			this.label6.Location = new System.Drawing.Point( 754, 78 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 24, 16 );
			this.label6.TabIndex = 28;
			this.label6.Text = "Ⓕ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label7.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold );
			this.label7.Location = new System.Drawing.Point( 676, 112 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 24, 16 );
			this.label7.TabIndex = 30;
			this.label7.Text = "Ⓗ";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edCorrect
			// 
			this.edCorrect.BackColor = System.Drawing.Color.LightSkyBlue;
			this.edCorrect.Location = new System.Drawing.Point( 706, 264 );
			this.edCorrect.Name = "edCorrect";
			this.edCorrect.ReadOnly = true;
			this.edCorrect.Size = new System.Drawing.Size( 180, 22 );
			this.edCorrect.TabIndex = 32;
			// 
			// edHint
			// 
			this.edHint.Location = new System.Drawing.Point( 348, 110 );
			this.edHint.Name = "edHint";
			this.edHint.ReadOnly = true;
			this.edHint.Size = new System.Drawing.Size( 298, 22 );
			this.edHint.TabIndex = 33;
			// 
			// edClass1
			// 
			this.edClass1.Location = new System.Drawing.Point( 833, 132 );
			this.edClass1.Name = "edClass1";
			this.edClass1.ReadOnly = true;
			this.edClass1.Size = new System.Drawing.Size( 77, 22 );
			this.edClass1.TabIndex = 34;
			// 
			// edFmt
			// 
			this.edFmt.Location = new System.Drawing.Point( 616, 110 );
			this.edFmt.Name = "edFmt";
			this.edFmt.ReadOnly = true;
			this.edFmt.Size = new System.Drawing.Size( 211, 22 );
			this.edFmt.TabIndex = 35;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label13.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold );
			this.label13.Location = new System.Drawing.Point( 324, 137 );
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size( 23, 16 );
			this.label13.TabIndex = 38;
			this.label13.Text = "Ⓢ";
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label14.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold );
			this.label14.Location = new System.Drawing.Point( 677, 136 );
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size( 24, 16 );
			this.label14.TabIndex = 39;
			this.label14.Text = "Ⓒ";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// inpText
			// 
			this.inpText.Location = new System.Drawing.Point( 367, 331 );
			this.inpText.Name = "inpText";
			this.inpText.Size = new System.Drawing.Size( 533, 22 );
			this.inpText.TabIndex = 43;
			this.inpText.Text = "SkyWorld째";
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label10.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold );
			this.label10.Location = new System.Drawing.Point( 324, 162 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 23, 16 );
			this.label10.TabIndex = 46;
			this.label10.Text = "Ⓕ";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label9.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold );
			this.label9.Location = new System.Drawing.Point( 324, 109 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 23, 16 );
			this.label9.TabIndex = 45;
			this.label9.Text = "Ⓝ";
			// 
			// inpFreq
			// 
			this.inpFreq.Location = new System.Drawing.Point( 348, 159 );
			this.inpFreq.Name = "inpFreq";
			this.inpFreq.Size = new System.Drawing.Size( 298, 22 );
			this.inpFreq.TabIndex = 44;
			this.inpFreq.Text = "1";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font( "맑은 고딕", 9F );
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point( 669, 265 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 39, 19 );
			this.label11.TabIndex = 47;
			this.label11.Text = "정답:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.Color.YellowGreen;
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size( 20, 20 );
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.filenewToolStripMenuItem,
            this.setupToolStripMenuItem} );
			this.menuStrip1.Location = new System.Drawing.Point( 0, 0 );
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size( 1113, 28 );
			this.menuStrip1.TabIndex = 48;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// filenewToolStripMenuItem
			// 
			this.filenewToolStripMenuItem.Name = "filenewToolStripMenuItem";
			this.filenewToolStripMenuItem.Size = new System.Drawing.Size( 40, 24 );
			this.filenewToolStripMenuItem.Text = "File";
			this.filenewToolStripMenuItem.CheckedChanged += new System.EventHandler( this.FilenewToolStripMenuItemCheckedChanged );
			this.filenewToolStripMenuItem.Click += new System.EventHandler( this.FilenewToolStripMenuItemClick );
			// 
			// setupToolStripMenuItem
			// 
			this.setupToolStripMenuItem.BackColor = System.Drawing.Color.YellowGreen;
			this.setupToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.setOptionsToolStripMenuParameters,
            this.setColorToolStripMenuParameters,
            this.setFontToolStripMenuParameters,
            this.setPreferencesToolStripMenuParameters,
            this.languageToolStripMenuParameters} );
			this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
			this.setupToolStripMenuItem.Size = new System.Drawing.Size( 56, 24 );
			this.setupToolStripMenuItem.Text = "Setup";
			// 
			// setOptionsToolStripMenuParameters
			// 
			this.setOptionsToolStripMenuParameters.BackColor = System.Drawing.Color.YellowGreen;
			this.setOptionsToolStripMenuParameters.ForeColor = System.Drawing.Color.DarkGreen;
			this.setOptionsToolStripMenuParameters.Name = "setOptionsToolStripMenuParameters";
			this.setOptionsToolStripMenuParameters.Size = new System.Drawing.Size( 217, 26 );
			this.setOptionsToolStripMenuParameters.Text = "Table of Contents";
			this.setOptionsToolStripMenuParameters.Click += new System.EventHandler( this.SetOptionsToolStripMenuParametersClick );
			// 
			// setColorToolStripMenuParameters
			// 
			this.setColorToolStripMenuParameters.BackColor = System.Drawing.Color.YellowGreen;
			this.setColorToolStripMenuParameters.ForeColor = System.Drawing.Color.DarkGreen;
			this.setColorToolStripMenuParameters.Name = "setColorToolStripMenuParameters";
			this.setColorToolStripMenuParameters.Size = new System.Drawing.Size( 217, 26 );
			this.setColorToolStripMenuParameters.Text = "Color";
			this.setColorToolStripMenuParameters.Click += new System.EventHandler( this.SetColorToolStripMenuParametersClick );
			// 
			// setPreferencesToolStripMenuParameters
			// 
			this.setPreferencesToolStripMenuParameters.BackColor = System.Drawing.Color.YellowGreen;
			this.setPreferencesToolStripMenuParameters.ForeColor = System.Drawing.Color.DarkGreen;
			this.setPreferencesToolStripMenuParameters.Name = "setPreferencesToolStripMenuParameters";
			this.setPreferencesToolStripMenuParameters.Size = new System.Drawing.Size( 217, 26 );
			this.setPreferencesToolStripMenuParameters.Text = "Preferences";
			this.setPreferencesToolStripMenuParameters.Click += new System.EventHandler( this.SetPreferencesToolStripMenuParametersClick );
			// 
			// setFontToolStripMenuParameters
			// 
			this.setFontToolStripMenuParameters.BackColor = System.Drawing.Color.YellowGreen;
			this.setFontToolStripMenuParameters.ForeColor = System.Drawing.Color.DarkGreen;
			this.setFontToolStripMenuParameters.Name = "setFontToolStripMenuParameters";
			this.setFontToolStripMenuParameters.Size = new System.Drawing.Size( 217, 26 );
			this.setFontToolStripMenuParameters.Text = "Font";
			this.setFontToolStripMenuParameters.Click += new System.EventHandler( this.SetFontToolStripMenuParametersClick );
			// 
			// languageToolStripMenuParameters
			// 
			this.languageToolStripMenuParameters.BackColor = System.Drawing.Color.YellowGreen;
			this.languageToolStripMenuParameters.ForeColor = System.Drawing.Color.DarkGreen;
			this.languageToolStripMenuParameters.Name = "languageToolStripMenuParameters";
			this.languageToolStripMenuParameters.Size = new System.Drawing.Size( 217, 26 );
			this.languageToolStripMenuParameters.Text = "Language";
			this.languageToolStripMenuParameters.Click += new System.EventHandler( this.LanguageToolStripMenuParametersClick );
			// 
			// goPreviousButton
			// 
			this.goPreviousButton.Location = new System.Drawing.Point( 503, 480 );
			this.goPreviousButton.Name = "goPreviousButton";
			this.goPreviousButton.Size = new System.Drawing.Size( 159, 28 );
			this.goPreviousButton.TabIndex = 50;
			this.goPreviousButton.Text = "Previous";
			this.goPreviousButton.UseVisualStyleBackColor = true;
			this.goPreviousButton.Click += new System.EventHandler( this.GoPreviousButtonClick );
			// 
			// goNextButton
			// 
			this.goNextButton.Location = new System.Drawing.Point( 675, 480 );
			this.goNextButton.Name = "goNextButton";
			this.goNextButton.Size = new System.Drawing.Size( 159, 28 );
			this.goNextButton.TabIndex = 51;
			this.goNextButton.Text = "Next >>";
			this.goNextButton.UseVisualStyleBackColor = true;
			this.goNextButton.Click += new System.EventHandler( this.GoNextButtonClick );
			// 
			// deleteItemButton
			// 
			this.deleteItemButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.deleteItemButton.Font = new System.Drawing.Font( "굴림", 9.375F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)) );
			this.deleteItemButton.Location = new System.Drawing.Point( 9, 375 );
			this.deleteItemButton.Name = "deleteItemButton";
			this.deleteItemButton.Size = new System.Drawing.Size( 96, 23 );
			this.deleteItemButton.TabIndex = 52;
			this.deleteItemButton.Text = "Delete Item";
			this.deleteItemButton.UseVisualStyleBackColor = true;
			this.deleteItemButton.Click += new System.EventHandler( this.DeleteItemButtonClick );
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font( "Malgun Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
			this.label15.Location = new System.Drawing.Point( 312, 191 );
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size( 35, 12 );
			this.label15.TabIndex = 56;
			this.label15.Text = "Lesson";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edLesson
			// 
			this.edLesson.Location = new System.Drawing.Point( 348, 187 );
			this.edLesson.Name = "edLesson";
			this.edLesson.Size = new System.Drawing.Size( 50, 22 );
			this.edLesson.TabIndex = 55;
			// 
			// edProfile
			// 
			this.edProfile.BackColor = System.Drawing.Color.LightSkyBlue;
			this.edProfile.Font = new System.Drawing.Font( "맑은 고딕", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)) );
			this.edProfile.Location = new System.Drawing.Point( 417, 186 );
			this.edProfile.Name = "edProfile";
			this.edProfile.Size = new System.Drawing.Size( 81, 24 );
			this.edProfile.TabIndex = 54;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font( "Malgun Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
			this.label8.Location = new System.Drawing.Point( 283, 116 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 200, 12 );
			this.label8.TabIndex = 57;
			this.label8.Text = "CW   ACew   QX   a *cw   x qx   y *qx";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size( 20, 20 );
			this.statusStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.AppStatus} );
			this.statusStrip1.Location = new System.Drawing.Point( 0, 510 );
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size( 1113, 22 );
			this.statusStrip1.TabIndex = 58;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// AppStatus
			// 
			this.AppStatus.AutoSize = false;
			this.AppStatus.BackColor = System.Drawing.Color.YellowGreen;
			this.AppStatus.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.AppStatus.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.AppStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.AppStatus.Name = "AppStatus";
			this.AppStatus.Size = new System.Drawing.Size( 700, 17 );
			this.AppStatus.Text = "Status";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Wheat;
			this.ClientSize = new System.Drawing.Size( 1113, 532 );
			this.Controls.Add( this.statusStrip1 );
			this.Controls.Add( this.label8 );
			this.Controls.Add( this.label15 );
			this.Controls.Add( this.edLesson );
			this.Controls.Add( this.edProfile );
			this.Controls.Add( this.deleteItemButton );
			this.Controls.Add( this.goNextButton );
			this.Controls.Add( this.goPreviousButton );
			this.Controls.Add( this.label11 );
			this.Controls.Add( this.label10 );
			this.Controls.Add( this.label9 );
			this.Controls.Add( this.inpFreq );
			this.Controls.Add( this.inpText );
			this.Controls.Add( this.label14 );
			this.Controls.Add( this.label13 );
			this.Controls.Add( this.edFmt );
			this.Controls.Add( this.edClass1 );
			this.Controls.Add( this.edHint );
			this.Controls.Add( this.edCorrect );
			this.Controls.Add( this.label7 );
			this.Controls.Add( this.label6 );
			this.Controls.Add( this.edClass0 );
			this.Controls.Add( this.label5 );
			this.Controls.Add( this.label4 );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.edEngine );
			this.Controls.Add( this.edIndex );
			this.Controls.Add( this.grp_colors );
			this.Controls.Add( this.AddButton );
			this.Controls.Add( this.edSerial );
			this.Controls.Add( this.checkDump );
			this.Controls.Add( this.lister );
			this.Controls.Add( this.fileSaveButton );
			this.Controls.Add( this.lbTester );
			this.Controls.Add( this.nextCykle );
			this.Controls.Add( this.closeApp );
			this.Controls.Add( this.edBuffer );
			this.Controls.Add( this.menuStrip1 );
			this.Font = new System.Drawing.Font( "맑은 고딕", 9F );
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "Renmemex Translator";
			this.Load += new System.EventHandler( this.Form1Load );
			this.menuStrip1.ResumeLayout( false );
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout( false );
			this.statusStrip1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
		private System.Windows.Forms.ToolStripStatusLabel AppStatus;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox edLesson;
		private System.Windows.Forms.TextBox edProfile;
		private System.Windows.Forms.Button deleteItemButton;
		private System.Windows.Forms.Button goNextButton;
		private System.Windows.Forms.Button goPreviousButton;
		private System.Windows.Forms.ToolStripMenuItem setFontToolStripMenuParameters;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuParameters;
		private System.Windows.Forms.TextBox inpText;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox inpFreq;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ToolStripMenuItem setOptionsToolStripMenuParameters;
		private System.Windows.Forms.ToolStripMenuItem setColorToolStripMenuParameters;
		private System.Windows.Forms.ToolStripMenuItem setPreferencesToolStripMenuParameters;
		private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem filenewToolStripMenuItem;
		
		void FilenewToolStripMenuItemCheckedChanged(object sender, System.EventArgs e) {
		}
		
		void FilenewToolStripMenuItemClick(object sender, System.EventArgs e) {
		}
		private System.Windows.Forms.TextBox edFmt;
		private System.Windows.Forms.TextBox edClass1;
		private System.Windows.Forms.TextBox edHint;
		private System.Windows.Forms.TextBox edCorrect;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox edClass0;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edEngine;
		private System.Windows.Forms.TextBox edIndex;
		private System.Windows.Forms.TextBox grp_colors;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.TextBox edSerial;
		private System.Windows.Forms.Timer processTimer;
		private System.Windows.Forms.CheckBox checkDump;
		private System.Windows.Forms.ListBox lister;
		private System.Windows.Forms.Button fileSaveButton;
		private System.Windows.Forms.Label lbTester;
		private System.Windows.Forms.Button nextCykle;
		private System.Windows.Forms.Button closeApp;
		private System.Windows.Forms.TextBox edBuffer;
	}
}
