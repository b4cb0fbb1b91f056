using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FileBackup;

partial class MainForm
{
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        PanelControl = new Panel();
        LabelHeader = new Label();
        PictureBoxMain = new PictureBox();
        ButtonClose = new Button();
        ButtonMinimize = new Button();
        ButtonChooseSourceDir = new Button();
        TrackBarTime = new TrackBar();
        LabelHours = new Label();
        LabelSrcDir = new Label();
        groupBoxSource = new GroupBox();
        ButtonClearSource = new Button();
        ProgressBarMain = new ProgressBar();
        LabelProgress = new Label();
        BgWorker = new BackgroundWorker();
        RadioButtonHours = new RadioButton();
        RadioButtonDays = new RadioButton();
        GroupBoxDestination = new GroupBox();
        ButtonClearDestination = new Button();
        LabelDestDir = new Label();
        ButtonChooseDestinationDir = new Button();
        ButtonStartStopCopy = new Button();
        NotifyIcon = new NotifyIcon(components);
        ChBoxZip = new CheckBox();
        TimerMain = new Timer(components);
        LabelMinutes = new Label();
        Label1 = new Label();
        LabelSeconds = new Label();
        radioButton2 = new RadioButton();
        GroupBoxCompression = new GroupBox();
        RadioButtonCompressionFastest = new RadioButton();
        RadioButtonCompressionMaximum = new RadioButton();
        RadioButtonCompressionFast = new RadioButton();
        RadioButtonCompressionOptimal = new RadioButton();
        TBoxPassword = new TextBox();
        LabelPassword = new Label();
        GroupBoxOptions = new GroupBox();
        PanelOptions = new Panel();
        PanelExcludeFiles = new Panel();
        Chevron_ChBoxExclude = new Label();
        ChBoxExclude = new CheckBox();
        PanelZip = new Panel();
        Chevron_ChBoxZip = new Label();
        PanelZipControls = new Panel();
        PanelBorder = new Panel();
        ButtonSaveDeleteSettings = new Button();
        ToolTipMain = new ToolTip(components);
        LabelNumberOfFiles = new Label();
        LabelNumberOfFolders = new Label();
        LabelTotalSize = new Label();
        PanelCopyStats = new Panel();
        LabelSavedSettings = new Label();
        ComboBoxAllUserSettings = new ComboBox();
        TimerPanelMove = new Timer(components);
        TimerTimeMove = new Timer(components);
        PanelControl.SuspendLayout();
        ((ISupportInitialize)PictureBoxMain).BeginInit();
        ((ISupportInitialize)TrackBarTime).BeginInit();
        groupBoxSource.SuspendLayout();
        GroupBoxDestination.SuspendLayout();
        GroupBoxCompression.SuspendLayout();
        GroupBoxOptions.SuspendLayout();
        PanelOptions.SuspendLayout();
        PanelExcludeFiles.SuspendLayout();
        PanelZip.SuspendLayout();
        PanelZipControls.SuspendLayout();
        PanelCopyStats.SuspendLayout();
        SuspendLayout();
        // 
        // PanelControl
        // 
        PanelControl.BackColor = Color.FromArgb(17, 17, 27);
        PanelControl.Controls.Add(LabelHeader);
        PanelControl.Controls.Add(PictureBoxMain);
        PanelControl.Controls.Add(ButtonClose);
        PanelControl.Controls.Add(ButtonMinimize);
        PanelControl.Dock = DockStyle.Top;
        PanelControl.Location = new Point(0, 0);
        PanelControl.Name = "PanelControl";
        PanelControl.Size = new Size(610, 23);
        PanelControl.TabIndex = 0;
        PanelControl.MouseDown += PanelControl_MouseDown;
        PanelControl.MouseMove += PanelControl_MouseMove;
        PanelControl.MouseUp += PanelControl_MouseUp;
        // 
        // LabelHeader
        // 
        LabelHeader.Font = new Font("SF Mono", 12F, FontStyle.Regular, GraphicsUnit.Point);
        LabelHeader.ForeColor = Color.Silver;
        LabelHeader.Location = new Point(29, 1);
        LabelHeader.Name = "LabelHeader";
        LabelHeader.Size = new Size(156, 20);
        LabelHeader.TabIndex = 16;
        LabelHeader.Text = "Files Backup";
        LabelHeader.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PictureBoxMain
        // 
        PictureBoxMain.Image = Properties.Resources.synchronization;
        PictureBoxMain.Location = new Point(3, 1);
        PictureBoxMain.Name = "PictureBoxMain";
        PictureBoxMain.Size = new Size(22, 22);
        PictureBoxMain.SizeMode = PictureBoxSizeMode.Zoom;
        PictureBoxMain.TabIndex = 16;
        PictureBoxMain.TabStop = false;
        // 
        // ButtonClose
        // 
        ButtonClose.BackColor = Color.FromArgb(17, 17, 27);
        ButtonClose.FlatAppearance.BorderColor = Color.FromArgb(80, 58, 58);
        ButtonClose.FlatAppearance.BorderSize = 0;
        ButtonClose.FlatAppearance.MouseOverBackColor = Color.DarkRed;
        ButtonClose.FlatStyle = FlatStyle.Flat;
        ButtonClose.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        ButtonClose.ForeColor = Color.White;
        ButtonClose.Location = new Point(583, 0);
        ButtonClose.Name = "ButtonClose";
        ButtonClose.Size = new Size(27, 23);
        ButtonClose.TabIndex = 1;
        ButtonClose.Text = "X";
        ButtonClose.UseVisualStyleBackColor = false;
        ButtonClose.Click += ButtonClose_Click;
        // 
        // ButtonMinimize
        // 
        ButtonMinimize.BackColor = Color.FromArgb(17, 17, 27);
        ButtonMinimize.FlatAppearance.BorderColor = Color.FromArgb(25, 25, 37);
        ButtonMinimize.FlatAppearance.BorderSize = 0;
        ButtonMinimize.FlatAppearance.MouseOverBackColor = Color.FromArgb(25, 25, 37);
        ButtonMinimize.FlatStyle = FlatStyle.Flat;
        ButtonMinimize.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        ButtonMinimize.ForeColor = Color.White;
        ButtonMinimize.Location = new Point(554, 0);
        ButtonMinimize.Name = "ButtonMinimize";
        ButtonMinimize.Size = new Size(27, 23);
        ButtonMinimize.TabIndex = 0;
        ButtonMinimize.Text = "-";
        ButtonMinimize.UseVisualStyleBackColor = false;
        ButtonMinimize.Click += ButtonMinimize_Click;
        // 
        // ButtonChooseSourceDir
        // 
        ButtonChooseSourceDir.BackColor = Color.FromArgb(17, 17, 27);
        ButtonChooseSourceDir.Cursor = Cursors.Hand;
        ButtonChooseSourceDir.FlatAppearance.BorderSize = 0;
        ButtonChooseSourceDir.FlatStyle = FlatStyle.Flat;
        ButtonChooseSourceDir.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        ButtonChooseSourceDir.ForeColor = Color.White;
        ButtonChooseSourceDir.Location = new Point(6, 76);
        ButtonChooseSourceDir.Name = "ButtonChooseSourceDir";
        ButtonChooseSourceDir.Size = new Size(93, 26);
        ButtonChooseSourceDir.TabIndex = 2;
        ButtonChooseSourceDir.Text = "Choose ✔\uFE0F";
        ButtonChooseSourceDir.UseVisualStyleBackColor = false;
        ButtonChooseSourceDir.Click += ButtonChooseSourceDir_Click;
        // 
        // TrackBarTime
        // 
        TrackBarTime.AutoSize = false;
        TrackBarTime.Location = new Point(14, 48);
        TrackBarTime.Maximum = 72;
        TrackBarTime.Name = "TrackBarTime";
        TrackBarTime.Size = new Size(185, 28);
        TrackBarTime.TabIndex = 3;
        TrackBarTime.TickStyle = TickStyle.None;
        ToolTipMain.SetToolTip(TrackBarTime, "Files modified before this hours/days ago won't be copied!");
        TrackBarTime.Scroll += TrackBarTime_Scroll;
        // 
        // LabelHours
        // 
        LabelHours.Font = new Font("SF Mono", 15F, FontStyle.Regular, GraphicsUnit.Point);
        LabelHours.ForeColor = Color.White;
        LabelHours.Location = new Point(13, 23);
        LabelHours.Name = "LabelHours";
        LabelHours.Size = new Size(185, 24);
        LabelHours.TabIndex = 4;
        LabelHours.Text = "Time:";
        LabelHours.TextAlign = ContentAlignment.MiddleCenter;
        ToolTipMain.SetToolTip(LabelHours, "Files modified before this hours/days ago won't be copied!");
        // 
        // LabelSrcDir
        // 
        LabelSrcDir.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        LabelSrcDir.ForeColor = Color.Silver;
        LabelSrcDir.Location = new Point(6, 24);
        LabelSrcDir.Name = "LabelSrcDir";
        LabelSrcDir.Size = new Size(369, 46);
        LabelSrcDir.TabIndex = 5;
        LabelSrcDir.Text = "Please select source directory";
        // 
        // groupBoxSource
        // 
        groupBoxSource.Controls.Add(ButtonClearSource);
        groupBoxSource.Controls.Add(LabelSrcDir);
        groupBoxSource.Controls.Add(ButtonChooseSourceDir);
        groupBoxSource.Font = new Font("SF Mono", 14F, FontStyle.Regular, GraphicsUnit.Point);
        groupBoxSource.ForeColor = Color.White;
        groupBoxSource.Location = new Point(6, 27);
        groupBoxSource.Name = "groupBoxSource";
        groupBoxSource.Size = new Size(381, 107);
        groupBoxSource.TabIndex = 6;
        groupBoxSource.TabStop = false;
        groupBoxSource.Text = "Source";
        // 
        // ButtonClearSource
        // 
        ButtonClearSource.BackColor = Color.FromArgb(130, 17, 17, 27);
        ButtonClearSource.Cursor = Cursors.Hand;
        ButtonClearSource.FlatAppearance.BorderSize = 0;
        ButtonClearSource.FlatStyle = FlatStyle.Flat;
        ButtonClearSource.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        ButtonClearSource.ForeColor = Color.White;
        ButtonClearSource.Location = new Point(291, 76);
        ButtonClearSource.Name = "ButtonClearSource";
        ButtonClearSource.Size = new Size(84, 26);
        ButtonClearSource.TabIndex = 6;
        ButtonClearSource.Text = "Clear ❌";
        ButtonClearSource.UseVisualStyleBackColor = false;
        ButtonClearSource.Click += ButtonClearSource_Click;
        // 
        // ProgressBarMain
        // 
        ProgressBarMain.ForeColor = SystemColors.ControlDarkDark;
        ProgressBarMain.Location = new Point(6, 365);
        ProgressBarMain.Name = "ProgressBarMain";
        ProgressBarMain.Size = new Size(291, 10);
        ProgressBarMain.Style = ProgressBarStyle.Continuous;
        ProgressBarMain.TabIndex = 7;
        // 
        // LabelProgress
        // 
        LabelProgress.AutoSize = true;
        LabelProgress.Font = new Font("SF Mono", 13F, FontStyle.Regular, GraphicsUnit.Point);
        LabelProgress.ForeColor = Color.White;
        LabelProgress.Location = new Point(6, 338);
        LabelProgress.Name = "LabelProgress";
        LabelProgress.Size = new Size(76, 21);
        LabelProgress.TabIndex = 8;
        LabelProgress.Text = "00.00%";
        // 
        // BgWorker
        // 
        BgWorker.WorkerReportsProgress = true;
        BgWorker.WorkerSupportsCancellation = true;
        BgWorker.DoWork += BgWorker_DoWork;
        BgWorker.ProgressChanged += BgWorker_ProgressChanged;
        BgWorker.RunWorkerCompleted += BgWorker_RunWorkerCompleted;
        // 
        // RadioButtonHours
        // 
        RadioButtonHours.AutoSize = true;
        RadioButtonHours.Checked = true;
        RadioButtonHours.Cursor = Cursors.Hand;
        RadioButtonHours.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        RadioButtonHours.ForeColor = Color.White;
        RadioButtonHours.Location = new Point(39, 72);
        RadioButtonHours.Name = "RadioButtonHours";
        RadioButtonHours.Size = new Size(70, 20);
        RadioButtonHours.TabIndex = 9;
        RadioButtonHours.TabStop = true;
        RadioButtonHours.Text = "Hours";
        RadioButtonHours.UseVisualStyleBackColor = true;
        RadioButtonHours.CheckedChanged += TimeModeChange;
        // 
        // RadioButtonDays
        // 
        RadioButtonDays.AutoSize = true;
        RadioButtonDays.Cursor = Cursors.Hand;
        RadioButtonDays.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        RadioButtonDays.ForeColor = Color.White;
        RadioButtonDays.Location = new Point(119, 72);
        RadioButtonDays.Name = "RadioButtonDays";
        RadioButtonDays.Size = new Size(61, 20);
        RadioButtonDays.TabIndex = 10;
        RadioButtonDays.Text = "Days";
        RadioButtonDays.UseVisualStyleBackColor = true;
        RadioButtonDays.CheckedChanged += TimeModeChange;
        // 
        // GroupBoxDestination
        // 
        GroupBoxDestination.Controls.Add(ButtonClearDestination);
        GroupBoxDestination.Controls.Add(LabelDestDir);
        GroupBoxDestination.Controls.Add(ButtonChooseDestinationDir);
        GroupBoxDestination.Font = new Font("SF Mono", 14F, FontStyle.Regular, GraphicsUnit.Point);
        GroupBoxDestination.ForeColor = Color.White;
        GroupBoxDestination.Location = new Point(6, 135);
        GroupBoxDestination.Name = "GroupBoxDestination";
        GroupBoxDestination.Size = new Size(381, 107);
        GroupBoxDestination.TabIndex = 7;
        GroupBoxDestination.TabStop = false;
        GroupBoxDestination.Text = "Destination";
        // 
        // ButtonClearDestination
        // 
        ButtonClearDestination.BackColor = Color.FromArgb(130, 17, 17, 27);
        ButtonClearDestination.Cursor = Cursors.Hand;
        ButtonClearDestination.FlatAppearance.BorderSize = 0;
        ButtonClearDestination.FlatStyle = FlatStyle.Flat;
        ButtonClearDestination.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        ButtonClearDestination.ForeColor = Color.White;
        ButtonClearDestination.Location = new Point(291, 75);
        ButtonClearDestination.Name = "ButtonClearDestination";
        ButtonClearDestination.Size = new Size(84, 26);
        ButtonClearDestination.TabIndex = 7;
        ButtonClearDestination.Text = "Clear ❌";
        ButtonClearDestination.UseVisualStyleBackColor = false;
        ButtonClearDestination.Click += ButtonClearDestination_Click;
        // 
        // LabelDestDir
        // 
        LabelDestDir.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        LabelDestDir.ForeColor = Color.Silver;
        LabelDestDir.Location = new Point(6, 26);
        LabelDestDir.Name = "LabelDestDir";
        LabelDestDir.Size = new Size(369, 46);
        LabelDestDir.TabIndex = 5;
        LabelDestDir.Text = "Please select destination directory";
        // 
        // ButtonChooseDestinationDir
        // 
        ButtonChooseDestinationDir.BackColor = Color.FromArgb(17, 17, 27);
        ButtonChooseDestinationDir.Cursor = Cursors.Hand;
        ButtonChooseDestinationDir.FlatAppearance.BorderSize = 0;
        ButtonChooseDestinationDir.FlatStyle = FlatStyle.Flat;
        ButtonChooseDestinationDir.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        ButtonChooseDestinationDir.ForeColor = Color.White;
        ButtonChooseDestinationDir.Location = new Point(6, 75);
        ButtonChooseDestinationDir.Name = "ButtonChooseDestinationDir";
        ButtonChooseDestinationDir.Size = new Size(93, 26);
        ButtonChooseDestinationDir.TabIndex = 2;
        ButtonChooseDestinationDir.Text = "Change ✔\uFE0F";
        ButtonChooseDestinationDir.UseVisualStyleBackColor = false;
        ButtonChooseDestinationDir.Click += ButtonChooseDestinationDir_Click;
        // 
        // ButtonStartStopCopy
        // 
        ButtonStartStopCopy.BackColor = Color.FromArgb(17, 17, 27);
        ButtonStartStopCopy.Cursor = Cursors.Hand;
        ButtonStartStopCopy.FlatAppearance.BorderSize = 0;
        ButtonStartStopCopy.FlatStyle = FlatStyle.Flat;
        ButtonStartStopCopy.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        ButtonStartStopCopy.ForeColor = Color.White;
        ButtonStartStopCopy.Location = new Point(303, 357);
        ButtonStartStopCopy.Name = "ButtonStartStopCopy";
        ButtonStartStopCopy.Size = new Size(84, 26);
        ButtonStartStopCopy.TabIndex = 6;
        ButtonStartStopCopy.Text = "Start";
        ButtonStartStopCopy.UseVisualStyleBackColor = false;
        ButtonStartStopCopy.Click += ButtonStartStopCopy_Click;
        // 
        // NotifyIcon
        // 
        NotifyIcon.Text = "notifyIcon1";
        NotifyIcon.Visible = true;
        NotifyIcon.MouseClick += NotifyIcon_MouseClick;
        // 
        // ChBoxZip
        // 
        ChBoxZip.Cursor = Cursors.Hand;
        ChBoxZip.Font = new Font("SF Mono", 9F, FontStyle.Regular, GraphicsUnit.Point);
        ChBoxZip.ForeColor = Color.White;
        ChBoxZip.Location = new Point(9, 3);
        ChBoxZip.Name = "ChBoxZip";
        ChBoxZip.Size = new Size(47, 17);
        ChBoxZip.TabIndex = 12;
        ChBoxZip.Text = "Zip";
        ChBoxZip.UseVisualStyleBackColor = true;
        ChBoxZip.CheckedChanged += CloseOptionPanel;
        // 
        // TimerMain
        // 
        TimerMain.Interval = 1000;
        TimerMain.Tick += TimerMain_Tick;
        // 
        // LabelMinutes
        // 
        LabelMinutes.AutoSize = true;
        LabelMinutes.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        LabelMinutes.ForeColor = Color.FromArgb(10, 255, 255, 255);
        LabelMinutes.Location = new Point(303, 338);
        LabelMinutes.Name = "LabelMinutes";
        LabelMinutes.Size = new Size(34, 16);
        LabelMinutes.TabIndex = 13;
        LabelMinutes.Text = "(00";
        // 
        // Label1
        // 
        Label1.AutoSize = true;
        Label1.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        Label1.ForeColor = Color.FromArgb(10, 255, 255, 255);
        Label1.Location = new Point(336, 338);
        Label1.Name = "Label1";
        Label1.Size = new Size(16, 16);
        Label1.TabIndex = 14;
        Label1.Text = ":";
        // 
        // LabelSeconds
        // 
        LabelSeconds.AutoSize = true;
        LabelSeconds.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        LabelSeconds.ForeColor = Color.FromArgb(10, 255, 255, 255);
        LabelSeconds.Location = new Point(352, 338);
        LabelSeconds.Name = "LabelSeconds";
        LabelSeconds.Size = new Size(34, 16);
        LabelSeconds.TabIndex = 15;
        LabelSeconds.Text = "00)";
        // 
        // radioButton2
        // 
        radioButton2.AutoSize = true;
        radioButton2.Location = new Point(6, 59);
        radioButton2.Name = "radioButton2";
        radioButton2.Size = new Size(88, 18);
        radioButton2.TabIndex = 2;
        radioButton2.Text = "Max(size)";
        radioButton2.UseVisualStyleBackColor = true;
        // 
        // GroupBoxCompression
        // 
        GroupBoxCompression.Controls.Add(RadioButtonCompressionFastest);
        GroupBoxCompression.Controls.Add(RadioButtonCompressionMaximum);
        GroupBoxCompression.Controls.Add(RadioButtonCompressionFast);
        GroupBoxCompression.Controls.Add(RadioButtonCompressionOptimal);
        GroupBoxCompression.Font = new Font("SF Mono", 9F, FontStyle.Regular, GraphicsUnit.Point);
        GroupBoxCompression.ForeColor = Color.White;
        GroupBoxCompression.Location = new Point(22, 3);
        GroupBoxCompression.Name = "GroupBoxCompression";
        GroupBoxCompression.Size = new Size(180, 58);
        GroupBoxCompression.TabIndex = 16;
        GroupBoxCompression.TabStop = false;
        GroupBoxCompression.Text = "Compression methods";
        // 
        // RadioButtonCompressionFastest
        // 
        RadioButtonCompressionFastest.AutoSize = true;
        RadioButtonCompressionFastest.Cursor = Cursors.Hand;
        RadioButtonCompressionFastest.Font = new Font("SF Mono", 8F, FontStyle.Regular, GraphicsUnit.Point);
        RadioButtonCompressionFastest.ForeColor = Color.Silver;
        RadioButtonCompressionFastest.Location = new Point(101, 34);
        RadioButtonCompressionFastest.Name = "RadioButtonCompressionFastest";
        RadioButtonCompressionFastest.Size = new Size(74, 17);
        RadioButtonCompressionFastest.TabIndex = 3;
        RadioButtonCompressionFastest.Text = "Fastest";
        RadioButtonCompressionFastest.UseVisualStyleBackColor = true;
        // 
        // RadioButtonCompressionMaximum
        // 
        RadioButtonCompressionMaximum.AutoSize = true;
        RadioButtonCompressionMaximum.Cursor = Cursors.Hand;
        RadioButtonCompressionMaximum.Font = new Font("SF Mono", 8F, FontStyle.Regular, GraphicsUnit.Point);
        RadioButtonCompressionMaximum.ForeColor = Color.Silver;
        RadioButtonCompressionMaximum.Location = new Point(6, 34);
        RadioButtonCompressionMaximum.Name = "RadioButtonCompressionMaximum";
        RadioButtonCompressionMaximum.Size = new Size(74, 17);
        RadioButtonCompressionMaximum.TabIndex = 2;
        RadioButtonCompressionMaximum.Text = "MinSize";
        RadioButtonCompressionMaximum.UseVisualStyleBackColor = true;
        RadioButtonCompressionMaximum.CheckedChanged += Compression_Changed;
        // 
        // RadioButtonCompressionFast
        // 
        RadioButtonCompressionFast.AutoSize = true;
        RadioButtonCompressionFast.Cursor = Cursors.Hand;
        RadioButtonCompressionFast.Font = new Font("SF Mono", 8F, FontStyle.Regular, GraphicsUnit.Point);
        RadioButtonCompressionFast.ForeColor = Color.Silver;
        RadioButtonCompressionFast.Location = new Point(101, 15);
        RadioButtonCompressionFast.Name = "RadioButtonCompressionFast";
        RadioButtonCompressionFast.Size = new Size(53, 17);
        RadioButtonCompressionFast.TabIndex = 1;
        RadioButtonCompressionFast.Text = "Fast";
        RadioButtonCompressionFast.UseVisualStyleBackColor = true;
        RadioButtonCompressionFast.CheckedChanged += Compression_Changed;
        // 
        // RadioButtonCompressionOptimal
        // 
        RadioButtonCompressionOptimal.AutoSize = true;
        RadioButtonCompressionOptimal.Checked = true;
        RadioButtonCompressionOptimal.Cursor = Cursors.Hand;
        RadioButtonCompressionOptimal.Font = new Font("SF Mono", 8F, FontStyle.Regular, GraphicsUnit.Point);
        RadioButtonCompressionOptimal.ForeColor = Color.Silver;
        RadioButtonCompressionOptimal.Location = new Point(6, 15);
        RadioButtonCompressionOptimal.Name = "RadioButtonCompressionOptimal";
        RadioButtonCompressionOptimal.Size = new Size(74, 17);
        RadioButtonCompressionOptimal.TabIndex = 0;
        RadioButtonCompressionOptimal.TabStop = true;
        RadioButtonCompressionOptimal.Text = "Optimal";
        RadioButtonCompressionOptimal.UseVisualStyleBackColor = true;
        RadioButtonCompressionOptimal.CheckedChanged += Compression_Changed;
        // 
        // TBoxPassword
        // 
        TBoxPassword.Font = new Font("SF Mono", 8F, FontStyle.Regular, GraphicsUnit.Point);
        TBoxPassword.Location = new Point(76, 63);
        TBoxPassword.Name = "TBoxPassword";
        TBoxPassword.Size = new Size(126, 20);
        TBoxPassword.TabIndex = 9;
        TBoxPassword.TextChanged += TBoxPassword_TextChanged;
        // 
        // LabelPassword
        // 
        LabelPassword.AutoSize = true;
        LabelPassword.Font = new Font("SF Mono", 9F, FontStyle.Regular, GraphicsUnit.Point);
        LabelPassword.ForeColor = Color.Silver;
        LabelPassword.Location = new Point(22, 69);
        LabelPassword.Name = "LabelPassword";
        LabelPassword.Size = new Size(49, 14);
        LabelPassword.TabIndex = 8;
        LabelPassword.Text = "pass?:";
        LabelPassword.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // GroupBoxOptions
        // 
        GroupBoxOptions.Controls.Add(PanelOptions);
        GroupBoxOptions.Controls.Add(PanelBorder);
        GroupBoxOptions.Controls.Add(ButtonSaveDeleteSettings);
        GroupBoxOptions.Controls.Add(LabelHours);
        GroupBoxOptions.Controls.Add(TrackBarTime);
        GroupBoxOptions.Controls.Add(RadioButtonHours);
        GroupBoxOptions.Controls.Add(RadioButtonDays);
        GroupBoxOptions.Font = new Font("SF Mono", 14F, FontStyle.Regular, GraphicsUnit.Point);
        GroupBoxOptions.ForeColor = Color.White;
        GroupBoxOptions.Location = new Point(393, 27);
        GroupBoxOptions.Name = "GroupBoxOptions";
        GroupBoxOptions.Size = new Size(212, 356);
        GroupBoxOptions.TabIndex = 17;
        GroupBoxOptions.TabStop = false;
        GroupBoxOptions.Text = "Options";
        // 
        // PanelOptions
        // 
        PanelOptions.Controls.Add(PanelExcludeFiles);
        PanelOptions.Controls.Add(PanelZip);
        PanelOptions.Location = new Point(3, 115);
        PanelOptions.Name = "PanelOptions";
        PanelOptions.Size = new Size(206, 201);
        PanelOptions.TabIndex = 24;
        // 
        // PanelExcludeFiles
        // 
        PanelExcludeFiles.BackColor = Color.FromArgb(17, 17, 27);
        PanelExcludeFiles.Controls.Add(Chevron_ChBoxExclude);
        PanelExcludeFiles.Controls.Add(ChBoxExclude);
        PanelExcludeFiles.Dock = DockStyle.Top;
        PanelExcludeFiles.Location = new Point(0, 20);
        PanelExcludeFiles.MaximumSize = new Size(206, 168);
        PanelExcludeFiles.MinimumSize = new Size(166, 20);
        PanelExcludeFiles.Name = "PanelExcludeFiles";
        PanelExcludeFiles.Size = new Size(206, 20);
        PanelExcludeFiles.TabIndex = 24;
        // 
        // Chevron_ChBoxExclude
        // 
        Chevron_ChBoxExclude.Location = new Point(183, -1);
        Chevron_ChBoxExclude.Name = "Chevron_ChBoxExclude";
        Chevron_ChBoxExclude.Size = new Size(23, 21);
        Chevron_ChBoxExclude.TabIndex = 14;
        Chevron_ChBoxExclude.Text = "▷";
        Chevron_ChBoxExclude.Click += OpenOrClosePanel;
        // 
        // ChBoxExclude
        // 
        ChBoxExclude.Cursor = Cursors.Hand;
        ChBoxExclude.Font = new Font("SF Mono", 9F, FontStyle.Regular, GraphicsUnit.Point);
        ChBoxExclude.ForeColor = Color.White;
        ChBoxExclude.Location = new Point(9, 2);
        ChBoxExclude.Name = "ChBoxExclude";
        ChBoxExclude.Size = new Size(117, 17);
        ChBoxExclude.TabIndex = 13;
        ChBoxExclude.Text = "Exclude files";
        ChBoxExclude.UseVisualStyleBackColor = true;
        ChBoxExclude.CheckedChanged += CloseOptionPanel;
        // 
        // PanelZip
        // 
        PanelZip.BackColor = Color.FromArgb(17, 17, 27);
        PanelZip.Controls.Add(Chevron_ChBoxZip);
        PanelZip.Controls.Add(PanelZipControls);
        PanelZip.Controls.Add(ChBoxZip);
        PanelZip.Dock = DockStyle.Top;
        PanelZip.Location = new Point(0, 0);
        PanelZip.MaximumSize = new Size(500, 112);
        PanelZip.MinimumSize = new Size(166, 20);
        PanelZip.Name = "PanelZip";
        PanelZip.Size = new Size(206, 20);
        PanelZip.TabIndex = 23;
        // 
        // Chevron_ChBoxZip
        // 
        Chevron_ChBoxZip.Location = new Point(183, 0);
        Chevron_ChBoxZip.Name = "Chevron_ChBoxZip";
        Chevron_ChBoxZip.Size = new Size(23, 21);
        Chevron_ChBoxZip.TabIndex = 13;
        Chevron_ChBoxZip.Text = "▷";
        Chevron_ChBoxZip.Click += OpenOrClosePanel;
        // 
        // PanelZipControls
        // 
        PanelZipControls.Controls.Add(TBoxPassword);
        PanelZipControls.Controls.Add(GroupBoxCompression);
        PanelZipControls.Controls.Add(LabelPassword);
        PanelZipControls.Location = new Point(0, 22);
        PanelZipControls.Name = "PanelZipControls";
        PanelZipControls.Size = new Size(206, 90);
        PanelZipControls.TabIndex = 4;
        // 
        // PanelBorder
        // 
        PanelBorder.BackColor = Color.FromArgb(100, 255, 255, 255);
        PanelBorder.Location = new Point(6, 105);
        PanelBorder.Name = "PanelBorder";
        PanelBorder.Size = new Size(200, 1);
        PanelBorder.TabIndex = 22;
        // 
        // ButtonSaveDeleteSettings
        // 
        ButtonSaveDeleteSettings.BackColor = Color.FromArgb(17, 17, 27);
        ButtonSaveDeleteSettings.Cursor = Cursors.Hand;
        ButtonSaveDeleteSettings.FlatAppearance.BorderSize = 0;
        ButtonSaveDeleteSettings.FlatStyle = FlatStyle.Flat;
        ButtonSaveDeleteSettings.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        ButtonSaveDeleteSettings.ForeColor = Color.White;
        ButtonSaveDeleteSettings.Location = new Point(6, 322);
        ButtonSaveDeleteSettings.Name = "ButtonSaveDeleteSettings";
        ButtonSaveDeleteSettings.Size = new Size(200, 26);
        ButtonSaveDeleteSettings.TabIndex = 21;
        ButtonSaveDeleteSettings.Text = "Save Settings";
        ButtonSaveDeleteSettings.UseVisualStyleBackColor = false;
        ButtonSaveDeleteSettings.Click += ButtonSaveDeleteSettings_Click;
        // 
        // ToolTipMain
        // 
        ToolTipMain.AutomaticDelay = 250;
        ToolTipMain.BackColor = Color.FromArgb(17, 17, 27);
        ToolTipMain.ForeColor = Color.White;
        // 
        // LabelNumberOfFiles
        // 
        LabelNumberOfFiles.AutoSize = true;
        LabelNumberOfFiles.Font = new Font("SF Mono", 9F, FontStyle.Regular, GraphicsUnit.Point);
        LabelNumberOfFiles.ForeColor = Color.Silver;
        LabelNumberOfFiles.Location = new Point(3, 3);
        LabelNumberOfFiles.Name = "LabelNumberOfFiles";
        LabelNumberOfFiles.Size = new Size(119, 14);
        LabelNumberOfFiles.TabIndex = 7;
        LabelNumberOfFiles.Text = "Number of files:";
        LabelNumberOfFiles.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // LabelNumberOfFolders
        // 
        LabelNumberOfFolders.AutoSize = true;
        LabelNumberOfFolders.Font = new Font("SF Mono", 9F, FontStyle.Regular, GraphicsUnit.Point);
        LabelNumberOfFolders.ForeColor = Color.Silver;
        LabelNumberOfFolders.Location = new Point(3, 19);
        LabelNumberOfFolders.Name = "LabelNumberOfFolders";
        LabelNumberOfFolders.Size = new Size(133, 14);
        LabelNumberOfFolders.TabIndex = 18;
        LabelNumberOfFolders.Text = "Number of folders:";
        LabelNumberOfFolders.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // LabelTotalSize
        // 
        LabelTotalSize.AutoSize = true;
        LabelTotalSize.Font = new Font("SF Mono", 9F, FontStyle.Regular, GraphicsUnit.Point);
        LabelTotalSize.ForeColor = Color.Silver;
        LabelTotalSize.Location = new Point(3, 35);
        LabelTotalSize.Name = "LabelTotalSize";
        LabelTotalSize.Size = new Size(84, 14);
        LabelTotalSize.TabIndex = 19;
        LabelTotalSize.Text = "Total size:";
        LabelTotalSize.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PanelCopyStats
        // 
        PanelCopyStats.Controls.Add(LabelNumberOfFiles);
        PanelCopyStats.Controls.Add(LabelTotalSize);
        PanelCopyStats.Controls.Add(LabelNumberOfFolders);
        PanelCopyStats.Location = new Point(6, 248);
        PanelCopyStats.Name = "PanelCopyStats";
        PanelCopyStats.Size = new Size(179, 56);
        PanelCopyStats.TabIndex = 20;
        // 
        // LabelSavedSettings
        // 
        LabelSavedSettings.AutoSize = true;
        LabelSavedSettings.Font = new Font("SF Mono", 10F, FontStyle.Regular, GraphicsUnit.Point);
        LabelSavedSettings.ForeColor = Color.Silver;
        LabelSavedSettings.Location = new Point(191, 248);
        LabelSavedSettings.Name = "LabelSavedSettings";
        LabelSavedSettings.Size = new Size(178, 16);
        LabelSavedSettings.TabIndex = 20;
        LabelSavedSettings.Text = "All saved settings:";
        LabelSavedSettings.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // ComboBoxAllUserSettings
        // 
        ComboBoxAllUserSettings.BackColor = Color.FromArgb(17, 17, 27);
        ComboBoxAllUserSettings.DropDownStyle = ComboBoxStyle.DropDownList;
        ComboBoxAllUserSettings.Font = new Font("Consolas", 8F, FontStyle.Regular, GraphicsUnit.Point);
        ComboBoxAllUserSettings.ForeColor = Color.White;
        ComboBoxAllUserSettings.FormattingEnabled = true;
        ComboBoxAllUserSettings.Location = new Point(191, 267);
        ComboBoxAllUserSettings.MinimumSize = new Size(173, 0);
        ComboBoxAllUserSettings.Name = "ComboBoxAllUserSettings";
        ComboBoxAllUserSettings.Size = new Size(196, 21);
        ComboBoxAllUserSettings.TabIndex = 21;
        ComboBoxAllUserSettings.SelectedIndexChanged += ComboBoxAllUserSettings_SelectedIndexChanged;
        // 
        // TimerPanelMove
        // 
        TimerPanelMove.Interval = 1;
        TimerPanelMove.Tick += TimerPanelMove_Tick;
        // 
        // TimerTimeMove
        // 
        TimerTimeMove.Interval = 1;
        TimerTimeMove.Tick += TimerTimeMove_Tick;
        // 
        // MainForm
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(27, 27, 37);
        ClientSize = new Size(610, 387);
        Controls.Add(ComboBoxAllUserSettings);
        Controls.Add(LabelSavedSettings);
        Controls.Add(PanelCopyStats);
        Controls.Add(GroupBoxOptions);
        Controls.Add(LabelSeconds);
        Controls.Add(Label1);
        Controls.Add(LabelMinutes);
        Controls.Add(ButtonStartStopCopy);
        Controls.Add(GroupBoxDestination);
        Controls.Add(LabelProgress);
        Controls.Add(ProgressBarMain);
        Controls.Add(groupBoxSource);
        Controls.Add(PanelControl);
        FormBorderStyle = FormBorderStyle.None;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "MainForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "MainForm";
        Load += MainForm_Load;
        PanelControl.ResumeLayout(false);
        ((ISupportInitialize)PictureBoxMain).EndInit();
        ((ISupportInitialize)TrackBarTime).EndInit();
        groupBoxSource.ResumeLayout(false);
        GroupBoxDestination.ResumeLayout(false);
        GroupBoxCompression.ResumeLayout(false);
        GroupBoxCompression.PerformLayout();
        GroupBoxOptions.ResumeLayout(false);
        GroupBoxOptions.PerformLayout();
        PanelOptions.ResumeLayout(false);
        PanelExcludeFiles.ResumeLayout(false);
        PanelZip.ResumeLayout(false);
        PanelZipControls.ResumeLayout(false);
        PanelZipControls.PerformLayout();
        PanelCopyStats.ResumeLayout(false);
        PanelCopyStats.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private Panel PanelControl;
    private Button ButtonMinimize;
    private Button ButtonClose;
    private Button ButtonChooseSourceDir;
    private TrackBar TrackBarTime;
    private Label LabelHours;
    private Label LabelSrcDir;
    private GroupBox groupBoxSource;
    private ProgressBar ProgressBarMain;
    private Label LabelProgress;
    private BackgroundWorker BgWorker;
    private RadioButton RadioButtonHours;
    private RadioButton RadioButtonDays;
    private GroupBox GroupBoxDestination;
    private Label LabelDestDir;
    private Button ButtonChooseDestinationDir;
    private Button ButtonStartStopCopy;
    private NotifyIcon NotifyIcon;
    private CheckBox ChBoxZip;
    private Button ButtonClearSource;
    private Button ButtonClearDestination;
    private Timer TimerMain;
    private Label LabelMinutes;
    private Label Label1;
    private Label LabelSeconds;
    private PictureBox PictureBoxMain;
    private Label LabelHeader;
    private RadioButton radioButton2;
    private GroupBox GroupBoxCompression;
    private RadioButton RadioButtonCompressionMaximum;
    private RadioButton RadioButtonCompressionFast;
    private RadioButton RadioButtonCompressionOptimal;
    private GroupBox GroupBoxOptions;
    private ToolTip ToolTipMain;
    private Label LabelNumberOfFiles;
    private Label LabelNumberOfFolders;
    private Label LabelTotalSize;
    private Panel PanelCopyStats;
    private Button ButtonSaveDeleteSettings;
    private Label LabelSavedSettings;
    private ComboBox ComboBoxAllUserSettings;
    private Panel PanelBorder;
    private TextBox TBoxPassword;
    private Label LabelPassword;
    private RadioButton RadioButtonCompressionFastest;
    private Panel PanelZipControls;
    private Panel PanelZip;
    private Panel PanelOptions;
    private Timer TimerPanelMove;
    private Timer TimerTimeMove;
    private Label Chevron_ChBoxZip;
    private Panel PanelExcludeFiles;
    private Label Chevron_ChBoxExclude;
    private CheckBox ChBoxExclude;
}
