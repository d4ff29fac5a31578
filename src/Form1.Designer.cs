namespace PDFSplitMerge
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Creates the controls of the main window: four tabs (Files, Properties, Security, Hot
		/// directory), a row of buttons under them, the timers of the hot directory and the tray icon.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnPassword = new System.Windows.Forms.ColumnHeader();
			this.columnPages = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnPath = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.enterPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonAddFolder = new System.Windows.Forms.Button();
			this.groupBoxAction = new System.Windows.Forms.GroupBox();
			this.RadioMerge = new System.Windows.Forms.RadioButton();
			this.RadioSplit = new System.Windows.Forms.RadioButton();
			this.RadioRemove = new System.Windows.Forms.RadioButton();
			this.groupBoxMethod = new System.Windows.Forms.GroupBox();
			this.radioAll = new System.Windows.Forms.RadioButton();
			this.radioOdd = new System.Windows.Forms.RadioButton();
			this.radioEven = new System.Windows.Forms.RadioButton();
			this.radioPart = new System.Windows.Forms.RadioButton();
			this.textBoxCustom = new System.Windows.Forms.TextBox();
			this.labelPagesPerFile = new System.Windows.Forms.Label();
			this.numericPagesPerFile = new System.Windows.Forms.NumericUpDown();
			this.groupBoxOutput = new System.Windows.Forms.GroupBox();
			this.checkBoxOpen = new System.Windows.Forms.CheckBox();
			this.checkBoxSeparateFolder = new System.Windows.Forms.CheckBox();
			this.checkBoxBookmark = new System.Windows.Forms.CheckBox();
			this.checkBoxCreateBookmark = new System.Windows.Forms.CheckBox();
			this.labelSavepath = new System.Windows.Forms.Label();
			this.textBoxSavepath = new System.Windows.Forms.TextBox();
			this.buttonStart = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.checkBoxMeta = new System.Windows.Forms.CheckBox();
			this.panelMeta = new System.Windows.Forms.Panel();
			this.labelAuthor = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelSubject = new System.Windows.Forms.Label();
			this.labelKeyword = new System.Windows.Forms.Label();
			this.txtAuthor = new System.Windows.Forms.TextBox();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.txtKeyword = new System.Windows.Forms.TextBox();
			this.checkBoxADDSecurity = new System.Windows.Forms.CheckBox();
			this.panelSecurity = new System.Windows.Forms.Panel();
			this.checkBoxUserPassword = new System.Windows.Forms.CheckBox();
			this.txtUserPassword = new System.Windows.Forms.TextBox();
			this.checkBoxRestrictions = new System.Windows.Forms.CheckBox();
			this.txtOwnerPassword = new System.Windows.Forms.TextBox();
			this.panelRestrictions = new System.Windows.Forms.Panel();
			this.checkBoxPrinting = new System.Windows.Forms.CheckBox();
			this.radioLowPrinting = new System.Windows.Forms.RadioButton();
			this.radioHighPrinting = new System.Windows.Forms.RadioButton();
			this.checkBoxCopying = new System.Windows.Forms.CheckBox();
			this.checkBoxCopyingAccessibility = new System.Windows.Forms.CheckBox();
			this.checkBoxModifying = new System.Windows.Forms.CheckBox();
			this.checkBoxFFilling = new System.Windows.Forms.CheckBox();
			this.checkBoxCommenting = new System.Windows.Forms.CheckBox();
			this.checkBoxAssemble = new System.Windows.Forms.CheckBox();
			this.checkBoxHotDirectory = new System.Windows.Forms.CheckBox();
			this.panelHotDir = new System.Windows.Forms.Panel();
			this.labelInputDir = new System.Windows.Forms.Label();
			this.txtInputDir = new System.Windows.Forms.TextBox();
			this.btnInputDir = new System.Windows.Forms.Button();
			this.btnOpenInDir = new System.Windows.Forms.Button();
			this.labelOutputDir = new System.Windows.Forms.Label();
			this.txtOutputDir = new System.Windows.Forms.TextBox();
			this.btnOutputDir = new System.Windows.Forms.Button();
			this.btnOpenOutDir = new System.Windows.Forms.Button();
			this.btnHotDir_Help = new System.Windows.Forms.Button();
			this.buttonRestore = new System.Windows.Forms.Button();
			this.buttonMinimize = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonAbout = new System.Windows.Forms.Button();
			this.buttonBuy = new System.Windows.Forms.Button();
			this.timerHotDir = new System.Windows.Forms.Timer(this.components);
			this.timerFileCheck = new System.Windows.Forms.Timer(this.components);
			this.timerRestartPool = new System.Windows.Forms.Timer(this.components);
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStripTray = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.openInputFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openOutputFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.numericPagesPerFile)).BeginInit();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Size = new System.Drawing.Size(624, 440);
			this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
			this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
			//
			// tabPage1: the files and the job
			//
			this.tabPage1.Text = "Files";
			this.tabPage1.Controls.Add(this.listView1);
			this.tabPage1.Controls.Add(this.buttonAddFolder);
			this.tabPage1.Controls.Add(this.groupBoxAction);
			this.tabPage1.Controls.Add(this.groupBoxMethod);
			this.tabPage1.Controls.Add(this.groupBoxOutput);
			this.tabPage1.Controls.Add(this.labelSavepath);
			this.tabPage1.Controls.Add(this.textBoxSavepath);
			this.tabPage1.Controls.Add(this.buttonStart);
			this.tabPage1.Controls.Add(this.progressBar1);
			//
			// listView1: password state, pages, file name, path
			//
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnPassword, this.columnPages, this.columnName, this.columnPath});
			this.listView1.ContextMenuStrip = this.contextMenuStripList;
			this.listView1.FullRowSelect = true;
			this.listView1.LabelEdit = false;
			this.listView1.Location = new System.Drawing.Point(8, 8);
			this.listView1.Size = new System.Drawing.Size(600, 170);
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			this.columnPassword.Text = "Password";
			this.columnPassword.Width = 80;
			this.columnPages.Text = "Pages";
			this.columnPages.Width = 50;
			this.columnName.Text = "File name";
			this.columnName.Width = 180;
			this.columnPath.Text = "Path";
			this.columnPath.Width = 280;
			this.contextMenuStripList.Items.Add(this.enterPasswordToolStripMenuItem);
			this.enterPasswordToolStripMenuItem.Text = "Enter password";
			this.enterPasswordToolStripMenuItem.Click += new System.EventHandler(this.enterPasswordToolStripMenuItem_Click);
			//
			// buttonAddFolder
			//
			this.buttonAddFolder.Location = new System.Drawing.Point(8, 184);
			this.buttonAddFolder.Size = new System.Drawing.Size(100, 25);
			this.buttonAddFolder.Text = "Add folder...";
			this.buttonAddFolder.Click += new System.EventHandler(this.buttonAddFolder_Click);
			//
			// groupBoxAction
			//
			this.groupBoxAction.Controls.Add(this.RadioMerge);
			this.groupBoxAction.Controls.Add(this.RadioSplit);
			this.groupBoxAction.Controls.Add(this.RadioRemove);
			this.groupBoxAction.Location = new System.Drawing.Point(8, 215);
			this.groupBoxAction.Size = new System.Drawing.Size(140, 100);
			this.groupBoxAction.Text = "Action";
			this.RadioMerge.Checked = true;
			this.RadioMerge.Location = new System.Drawing.Point(10, 20);
			this.RadioMerge.Text = "Merge";
			this.RadioSplit.Location = new System.Drawing.Point(10, 45);
			this.RadioSplit.Text = "Split";
			this.RadioRemove.Location = new System.Drawing.Point(10, 70);
			this.RadioRemove.Text = "Remove";
			//
			// groupBoxMethod
			//
			this.groupBoxMethod.Controls.Add(this.radioAll);
			this.groupBoxMethod.Controls.Add(this.radioOdd);
			this.groupBoxMethod.Controls.Add(this.radioEven);
			this.groupBoxMethod.Controls.Add(this.radioPart);
			this.groupBoxMethod.Controls.Add(this.textBoxCustom);
			this.groupBoxMethod.Controls.Add(this.labelPagesPerFile);
			this.groupBoxMethod.Controls.Add(this.numericPagesPerFile);
			this.groupBoxMethod.Location = new System.Drawing.Point(156, 215);
			this.groupBoxMethod.Size = new System.Drawing.Size(300, 100);
			this.groupBoxMethod.Text = "Pages";
			this.radioAll.Checked = true;
			this.radioAll.Location = new System.Drawing.Point(10, 20);
			this.radioAll.Size = new System.Drawing.Size(140, 24);
			this.radioAll.Text = "All (Remove: blank)";
			this.radioOdd.Location = new System.Drawing.Point(10, 45);
			this.radioOdd.Text = "Odd pages";
			this.radioEven.Location = new System.Drawing.Point(10, 70);
			this.radioEven.Text = "Even pages";
			this.radioPart.Location = new System.Drawing.Point(150, 20);
			this.radioPart.Size = new System.Drawing.Size(140, 24);
			this.radioPart.Text = "Pages (e.g. 1,3-5):";
			this.radioPart.CheckedChanged += new System.EventHandler(this.radioPart_CheckedChanged);
			this.textBoxCustom.Enabled = false;
			this.textBoxCustom.Location = new System.Drawing.Point(150, 45);
			this.textBoxCustom.Size = new System.Drawing.Size(140, 20);
			this.labelPagesPerFile.Location = new System.Drawing.Point(150, 72);
			this.labelPagesPerFile.Size = new System.Drawing.Size(85, 20);
			this.labelPagesPerFile.Text = "Pages per file:";
			this.numericPagesPerFile.Location = new System.Drawing.Point(240, 70);
			this.numericPagesPerFile.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericPagesPerFile.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericPagesPerFile.Size = new System.Drawing.Size(50, 20);
			this.numericPagesPerFile.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// groupBoxOutput
			//
			this.groupBoxOutput.Controls.Add(this.checkBoxOpen);
			this.groupBoxOutput.Controls.Add(this.checkBoxSeparateFolder);
			this.groupBoxOutput.Controls.Add(this.checkBoxBookmark);
			this.groupBoxOutput.Controls.Add(this.checkBoxCreateBookmark);
			this.groupBoxOutput.Location = new System.Drawing.Point(464, 215);
			this.groupBoxOutput.Size = new System.Drawing.Size(144, 100);
			this.groupBoxOutput.Text = "Output";
			this.checkBoxOpen.Location = new System.Drawing.Point(8, 16);
			this.checkBoxOpen.Size = new System.Drawing.Size(130, 20);
			this.checkBoxOpen.Text = "Open folder";
			this.checkBoxOpen.CheckedChanged += new System.EventHandler(this.checkBoxOpen_CheckedChanged);
			this.checkBoxSeparateFolder.Location = new System.Drawing.Point(8, 36);
			this.checkBoxSeparateFolder.Size = new System.Drawing.Size(130, 20);
			this.checkBoxSeparateFolder.Text = "Folder per file";
			this.checkBoxSeparateFolder.CheckedChanged += new System.EventHandler(this.checkBoxSeparateFolder_CheckedChanged);
			this.checkBoxBookmark.Location = new System.Drawing.Point(8, 56);
			this.checkBoxBookmark.Size = new System.Drawing.Size(130, 20);
			this.checkBoxBookmark.Text = "Keep bookmarks";
			this.checkBoxBookmark.CheckedChanged += new System.EventHandler(this.checkBoxBookmark_CheckedChanged);
			this.checkBoxCreateBookmark.Enabled = false;
			this.checkBoxCreateBookmark.Location = new System.Drawing.Point(8, 76);
			this.checkBoxCreateBookmark.Size = new System.Drawing.Size(130, 20);
			this.checkBoxCreateBookmark.Text = "Bookmark per file";
			//
			// textBoxSavepath: the merged file, or the folder of the other jobs
			//
			this.labelSavepath.Location = new System.Drawing.Point(8, 328);
			this.labelSavepath.Size = new System.Drawing.Size(60, 20);
			this.labelSavepath.Text = "Save to:";
			this.textBoxSavepath.Location = new System.Drawing.Point(70, 325);
			this.textBoxSavepath.Size = new System.Drawing.Size(538, 20);
			this.buttonStart.Location = new System.Drawing.Point(8, 356);
			this.buttonStart.Size = new System.Drawing.Size(100, 30);
			this.buttonStart.Text = "Start";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			this.progressBar1.Location = new System.Drawing.Point(116, 360);
			this.progressBar1.Size = new System.Drawing.Size(492, 22);
			this.progressBar1.Visible = false;
			this.progressBar1.Click += new System.EventHandler(this.progressBar1_Click);
			//
			// tabPage2: document properties
			//
			this.tabPage2.Text = "Properties";
			this.tabPage2.Controls.Add(this.checkBoxMeta);
			this.tabPage2.Controls.Add(this.panelMeta);
			this.checkBoxMeta.Location = new System.Drawing.Point(8, 8);
			this.checkBoxMeta.Size = new System.Drawing.Size(400, 20);
			this.checkBoxMeta.Text = "Keep the properties of the source file";
			this.checkBoxMeta.CheckedChanged += new System.EventHandler(this.checkBoxMeta_CheckedChanged);
			this.panelMeta.Controls.Add(this.labelAuthor);
			this.panelMeta.Controls.Add(this.txtAuthor);
			this.panelMeta.Controls.Add(this.labelTitle);
			this.panelMeta.Controls.Add(this.txtTitle);
			this.panelMeta.Controls.Add(this.labelSubject);
			this.panelMeta.Controls.Add(this.txtSubject);
			this.panelMeta.Controls.Add(this.labelKeyword);
			this.panelMeta.Controls.Add(this.txtKeyword);
			this.panelMeta.Location = new System.Drawing.Point(8, 35);
			this.panelMeta.Size = new System.Drawing.Size(600, 130);
			this.labelAuthor.Location = new System.Drawing.Point(5, 8);
			this.labelAuthor.Text = "Author:";
			this.txtAuthor.Location = new System.Drawing.Point(110, 5);
			this.txtAuthor.Size = new System.Drawing.Size(400, 20);
			this.labelTitle.Location = new System.Drawing.Point(5, 38);
			this.labelTitle.Text = "Title:";
			this.txtTitle.Location = new System.Drawing.Point(110, 35);
			this.txtTitle.Size = new System.Drawing.Size(400, 20);
			this.labelSubject.Location = new System.Drawing.Point(5, 68);
			this.labelSubject.Text = "Subject:";
			this.txtSubject.Location = new System.Drawing.Point(110, 65);
			this.txtSubject.Size = new System.Drawing.Size(400, 20);
			this.labelKeyword.Location = new System.Drawing.Point(5, 98);
			this.labelKeyword.Text = "Keywords:";
			this.txtKeyword.Location = new System.Drawing.Point(110, 95);
			this.txtKeyword.Size = new System.Drawing.Size(400, 20);
			//
			// tabPage3: passwords and permissions
			//
			this.tabPage3.Text = "Security";
			this.tabPage3.Controls.Add(this.checkBoxADDSecurity);
			this.tabPage3.Controls.Add(this.panelSecurity);
			this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
			this.checkBoxADDSecurity.Location = new System.Drawing.Point(8, 8);
			this.checkBoxADDSecurity.Size = new System.Drawing.Size(200, 20);
			this.checkBoxADDSecurity.Text = "Add security";
			this.checkBoxADDSecurity.CheckedChanged += new System.EventHandler(this.checkBoxADDSecurity_CheckedChanged);
			this.panelSecurity.Controls.Add(this.checkBoxUserPassword);
			this.panelSecurity.Controls.Add(this.txtUserPassword);
			this.panelSecurity.Controls.Add(this.checkBoxRestrictions);
			this.panelSecurity.Controls.Add(this.txtOwnerPassword);
			this.panelSecurity.Controls.Add(this.panelRestrictions);
			this.panelSecurity.Enabled = false;
			this.panelSecurity.Location = new System.Drawing.Point(8, 35);
			this.panelSecurity.Size = new System.Drawing.Size(600, 300);
			this.checkBoxUserPassword.Location = new System.Drawing.Point(5, 5);
			this.checkBoxUserPassword.Size = new System.Drawing.Size(160, 20);
			this.checkBoxUserPassword.Text = "Password to open:";
			this.checkBoxUserPassword.CheckedChanged += new System.EventHandler(this.checkBoxUserPassword_CheckedChanged_1);
			this.txtUserPassword.Enabled = false;
			this.txtUserPassword.Location = new System.Drawing.Point(170, 5);
			this.txtUserPassword.Size = new System.Drawing.Size(200, 20);
			this.checkBoxRestrictions.Location = new System.Drawing.Point(5, 35);
			this.checkBoxRestrictions.Size = new System.Drawing.Size(160, 20);
			this.checkBoxRestrictions.Text = "Owner password:";
			this.checkBoxRestrictions.CheckedChanged += new System.EventHandler(this.checkBoxRestrictions_CheckedChanged);
			this.txtOwnerPassword.Enabled = false;
			this.txtOwnerPassword.Location = new System.Drawing.Point(170, 35);
			this.txtOwnerPassword.Size = new System.Drawing.Size(200, 20);
			this.panelRestrictions.Controls.Add(this.checkBoxPrinting);
			this.panelRestrictions.Controls.Add(this.radioLowPrinting);
			this.panelRestrictions.Controls.Add(this.radioHighPrinting);
			this.panelRestrictions.Controls.Add(this.checkBoxCopying);
			this.panelRestrictions.Controls.Add(this.checkBoxCopyingAccessibility);
			this.panelRestrictions.Controls.Add(this.checkBoxModifying);
			this.panelRestrictions.Controls.Add(this.checkBoxFFilling);
			this.panelRestrictions.Controls.Add(this.checkBoxCommenting);
			this.panelRestrictions.Controls.Add(this.checkBoxAssemble);
			this.panelRestrictions.Enabled = false;
			this.panelRestrictions.Location = new System.Drawing.Point(5, 65);
			this.panelRestrictions.Size = new System.Drawing.Size(580, 220);
			this.checkBoxPrinting.Location = new System.Drawing.Point(5, 5);
			this.checkBoxPrinting.Size = new System.Drawing.Size(200, 20);
			this.checkBoxPrinting.Text = "Allow printing";
			this.checkBoxPrinting.CheckedChanged += new System.EventHandler(this.checkBoxPrinting_CheckedChanged);
			this.radioLowPrinting.Enabled = false;
			this.radioLowPrinting.Location = new System.Drawing.Point(25, 28);
			this.radioLowPrinting.Size = new System.Drawing.Size(120, 20);
			this.radioLowPrinting.Text = "Low resolution";
			this.radioHighPrinting.Checked = true;
			this.radioHighPrinting.Enabled = false;
			this.radioHighPrinting.Location = new System.Drawing.Point(150, 28);
			this.radioHighPrinting.Size = new System.Drawing.Size(120, 20);
			this.radioHighPrinting.Text = "High resolution";
			this.checkBoxCopying.Location = new System.Drawing.Point(5, 55);
			this.checkBoxCopying.Size = new System.Drawing.Size(250, 20);
			this.checkBoxCopying.Text = "Allow copying";
			this.checkBoxCopying.CheckedChanged += new System.EventHandler(this.checkBoxCopying_CheckedChanged);
			this.checkBoxCopyingAccessibility.Location = new System.Drawing.Point(5, 80);
			this.checkBoxCopyingAccessibility.Size = new System.Drawing.Size(250, 20);
			this.checkBoxCopyingAccessibility.Text = "Allow copying for accessibility";
			this.checkBoxModifying.Location = new System.Drawing.Point(5, 105);
			this.checkBoxModifying.Size = new System.Drawing.Size(250, 20);
			this.checkBoxModifying.Text = "Allow modifying";
			this.checkBoxModifying.CheckedChanged += new System.EventHandler(this.checkBoxModifying_CheckedChanged);
			this.checkBoxFFilling.Location = new System.Drawing.Point(5, 130);
			this.checkBoxFFilling.Size = new System.Drawing.Size(250, 20);
			this.checkBoxFFilling.Text = "Allow form filling";
			this.checkBoxCommenting.Location = new System.Drawing.Point(5, 155);
			this.checkBoxCommenting.Size = new System.Drawing.Size(250, 20);
			this.checkBoxCommenting.Text = "Allow commenting";
			this.checkBoxAssemble.Location = new System.Drawing.Point(5, 180);
			this.checkBoxAssemble.Size = new System.Drawing.Size(250, 20);
			this.checkBoxAssemble.Text = "Allow assembling";
			//
			// tabPage4: hot directory
			//
			this.tabPage4.Text = "Hot directory";
			this.tabPage4.Controls.Add(this.checkBoxHotDirectory);
			this.tabPage4.Controls.Add(this.panelHotDir);
			this.checkBoxHotDirectory.Location = new System.Drawing.Point(8, 8);
			this.checkBoxHotDirectory.Size = new System.Drawing.Size(300, 20);
			this.checkBoxHotDirectory.Text = "Watch a hot directory";
			this.checkBoxHotDirectory.CheckedChanged += new System.EventHandler(this.checkBoxHotDirectory_CheckedChanged);
			this.panelHotDir.Controls.Add(this.labelInputDir);
			this.panelHotDir.Controls.Add(this.txtInputDir);
			this.panelHotDir.Controls.Add(this.btnInputDir);
			this.panelHotDir.Controls.Add(this.btnOpenInDir);
			this.panelHotDir.Controls.Add(this.labelOutputDir);
			this.panelHotDir.Controls.Add(this.txtOutputDir);
			this.panelHotDir.Controls.Add(this.btnOutputDir);
			this.panelHotDir.Controls.Add(this.btnOpenOutDir);
			this.panelHotDir.Controls.Add(this.btnHotDir_Help);
			this.panelHotDir.Enabled = false;
			this.panelHotDir.Location = new System.Drawing.Point(8, 35);
			this.panelHotDir.Size = new System.Drawing.Size(600, 110);
			this.labelInputDir.Location = new System.Drawing.Point(5, 8);
			this.labelInputDir.Size = new System.Drawing.Size(90, 20);
			this.labelInputDir.Text = "Input folder:";
			this.txtInputDir.Location = new System.Drawing.Point(100, 5);
			this.txtInputDir.Size = new System.Drawing.Size(330, 20);
			this.btnInputDir.Location = new System.Drawing.Point(440, 3);
			this.btnInputDir.Size = new System.Drawing.Size(75, 25);
			this.btnInputDir.Text = "Browse...";
			this.btnInputDir.Click += new System.EventHandler(this.btnInputDir_Click);
			this.btnOpenInDir.Location = new System.Drawing.Point(520, 3);
			this.btnOpenInDir.Size = new System.Drawing.Size(75, 25);
			this.btnOpenInDir.Text = "Open";
			this.btnOpenInDir.Click += new System.EventHandler(this.btnOpenInDir_Click);
			this.labelOutputDir.Location = new System.Drawing.Point(5, 38);
			this.labelOutputDir.Size = new System.Drawing.Size(90, 20);
			this.labelOutputDir.Text = "Output:";
			this.txtOutputDir.Location = new System.Drawing.Point(100, 35);
			this.txtOutputDir.Size = new System.Drawing.Size(330, 20);
			this.btnOutputDir.Location = new System.Drawing.Point(440, 33);
			this.btnOutputDir.Size = new System.Drawing.Size(75, 25);
			this.btnOutputDir.Text = "Browse...";
			this.btnOutputDir.Click += new System.EventHandler(this.btnOutputDir_Click);
			this.btnOpenOutDir.Location = new System.Drawing.Point(520, 33);
			this.btnOpenOutDir.Size = new System.Drawing.Size(75, 25);
			this.btnOpenOutDir.Text = "Open";
			this.btnOpenOutDir.Click += new System.EventHandler(this.btnOpenOutDir_Click);
			this.btnHotDir_Help.Location = new System.Drawing.Point(5, 70);
			this.btnHotDir_Help.Size = new System.Drawing.Size(120, 25);
			this.btnHotDir_Help.Text = "How it works";
			this.btnHotDir_Help.Click += new System.EventHandler(this.btnHotDir_Help_Click);
			//
			// the row of buttons under the tabs
			//
			this.buttonRestore.Location = new System.Drawing.Point(8, 456);
			this.buttonRestore.Size = new System.Drawing.Size(120, 28);
			this.buttonRestore.Text = "Restore defaults";
			this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
			this.buttonMinimize.Location = new System.Drawing.Point(134, 456);
			this.buttonMinimize.Size = new System.Drawing.Size(120, 28);
			this.buttonMinimize.Text = "Minimize to tray";
			this.buttonMinimize.Click += new System.EventHandler(this.buttonMinimize_Click);
			this.buttonHelp.Location = new System.Drawing.Point(386, 456);
			this.buttonHelp.Size = new System.Drawing.Size(78, 28);
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			this.buttonAbout.Location = new System.Drawing.Point(470, 456);
			this.buttonAbout.Size = new System.Drawing.Size(78, 28);
			this.buttonAbout.Text = "About";
			this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
			this.buttonBuy.Location = new System.Drawing.Point(554, 456);
			this.buttonBuy.Size = new System.Drawing.Size(78, 28);
			this.buttonBuy.Text = "Buy";
			this.buttonBuy.Click += new System.EventHandler(this.buttonBuy_Click);
			//
			// timers of the hot directory, all stopped at start
			//
			this.timerHotDir.Interval = 1000;
			this.timerHotDir.Tick += new System.EventHandler(this.timerHotDir_Tick);
			this.timerFileCheck.Interval = 3000;
			this.timerFileCheck.Tick += new System.EventHandler(this.timerFileCheck_Tick);
			this.timerRestartPool.Interval = 60000;
			this.timerRestartPool.Tick += new System.EventHandler(this.timerRestartPool_Tick);
			//
			// notifyIcon1 and its tray menu
			//
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStripTray;
			this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
			this.notifyIcon1.Text = "PDF Split & Merge";
			this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
			this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
			this.contextMenuStripTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.openToolStripMenuItem1, this.openInputFolderToolStripMenuItem,
				this.openOutputFolderToolStripMenuItem, this.exitToolStripMenuItem});
			this.openToolStripMenuItem1.Text = "Open";
			this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
			this.openInputFolderToolStripMenuItem.Text = "Open input folder";
			this.openInputFolderToolStripMenuItem.Click += new System.EventHandler(this.btnOpenInDir_Click);
			this.openOutputFolderToolStripMenuItem.Text = "Open output folder";
			this.openOutputFolderToolStripMenuItem.Click += new System.EventHandler(this.btnOpenOutDir_Click);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			//
			// saveFileDialog1
			//
			this.saveFileDialog1.Filter = "PDF files (*.pdf)|*.pdf";
			//
			// Form1
			//
			this.ClientSize = new System.Drawing.Size(640, 492);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonRestore);
			this.Controls.Add(this.buttonMinimize);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonAbout);
			this.Controls.Add(this.buttonBuy);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Text = "PDF Split & Merge (Trial version)";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.numericPagesPerFile)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnPassword;
		private System.Windows.Forms.ColumnHeader columnPages;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnPath;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripList;
		private System.Windows.Forms.ToolStripMenuItem enterPasswordToolStripMenuItem;
		private System.Windows.Forms.Button buttonAddFolder;
		private System.Windows.Forms.GroupBox groupBoxAction;
		private System.Windows.Forms.RadioButton RadioMerge;
		private System.Windows.Forms.RadioButton RadioSplit;
		private System.Windows.Forms.RadioButton RadioRemove;
		private System.Windows.Forms.GroupBox groupBoxMethod;
		private System.Windows.Forms.RadioButton radioAll;
		private System.Windows.Forms.RadioButton radioOdd;
		private System.Windows.Forms.RadioButton radioEven;
		private System.Windows.Forms.RadioButton radioPart;
		private System.Windows.Forms.TextBox textBoxCustom;
		private System.Windows.Forms.Label labelPagesPerFile;
		private System.Windows.Forms.NumericUpDown numericPagesPerFile;
		private System.Windows.Forms.GroupBox groupBoxOutput;
		private System.Windows.Forms.CheckBox checkBoxOpen;
		private System.Windows.Forms.CheckBox checkBoxSeparateFolder;
		private System.Windows.Forms.CheckBox checkBoxBookmark;
		private System.Windows.Forms.CheckBox checkBoxCreateBookmark;
		private System.Windows.Forms.Label labelSavepath;
		private System.Windows.Forms.TextBox textBoxSavepath;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.CheckBox checkBoxMeta;
		private System.Windows.Forms.Panel panelMeta;
		private System.Windows.Forms.Label labelAuthor;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelSubject;
		private System.Windows.Forms.Label labelKeyword;
		private System.Windows.Forms.TextBox txtAuthor;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.TextBox txtKeyword;
		private System.Windows.Forms.CheckBox checkBoxADDSecurity;
		private System.Windows.Forms.Panel panelSecurity;
		private System.Windows.Forms.CheckBox checkBoxUserPassword;
		private System.Windows.Forms.TextBox txtUserPassword;
		private System.Windows.Forms.CheckBox checkBoxRestrictions;
		private System.Windows.Forms.TextBox txtOwnerPassword;
		private System.Windows.Forms.Panel panelRestrictions;
		private System.Windows.Forms.CheckBox checkBoxPrinting;
		private System.Windows.Forms.RadioButton radioLowPrinting;
		private System.Windows.Forms.RadioButton radioHighPrinting;
		private System.Windows.Forms.CheckBox checkBoxCopying;
		private System.Windows.Forms.CheckBox checkBoxCopyingAccessibility;
		private System.Windows.Forms.CheckBox checkBoxModifying;
		private System.Windows.Forms.CheckBox checkBoxFFilling;
		private System.Windows.Forms.CheckBox checkBoxCommenting;
		private System.Windows.Forms.CheckBox checkBoxAssemble;
		private System.Windows.Forms.CheckBox checkBoxHotDirectory;
		private System.Windows.Forms.Panel panelHotDir;
		private System.Windows.Forms.Label labelInputDir;
		private System.Windows.Forms.TextBox txtInputDir;
		private System.Windows.Forms.Button btnInputDir;
		private System.Windows.Forms.Button btnOpenInDir;
		private System.Windows.Forms.Label labelOutputDir;
		private System.Windows.Forms.TextBox txtOutputDir;
		private System.Windows.Forms.Button btnOutputDir;
		private System.Windows.Forms.Button btnOpenOutDir;
		private System.Windows.Forms.Button btnHotDir_Help;
		private System.Windows.Forms.Button buttonRestore;
		private System.Windows.Forms.Button buttonMinimize;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonAbout;
		private System.Windows.Forms.Button buttonBuy;
		private System.Windows.Forms.Timer timerHotDir;
		private System.Windows.Forms.Timer timerFileCheck;
		private System.Windows.Forms.Timer timerRestartPool;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripTray;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem openInputFolderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openOutputFolderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip2;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
