/*
 * Drives a borderless backup window. The user picks source and destination folders, an age limit
 * on the trackbar in hours or days, optional extension exclusions and optional zip compression.
 * Start then runs a BackgroundWorker that either copies matching files into a dated folder under
 * the destination or writes them into a dated zip archive. Control state is copied into fields on
 * the form's thread at Start, the worker reads those fields, and the progress and completion
 * handlers update the display on the form's thread. Saved settings come from UserSettings and are
 * listed in the combo box with an id suffix that the selection handler parses back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using static System.IO.File;
using static System.Math;

#pragma warning disable IDE0060

namespace FileBackup;

public partial class MainForm : Form
{

    #region FIELDS

    public static bool DEV_MODE { get; } = true;
    
    #region Collections
    
    /// <summary>
    /// Full paths of every folder and file under the source, filled at the start of each run. Its
    /// count is the progress total in both copy and zip mode.
    /// </summary>
    private readonly List<string> backupItems = new List<string>();
    /// <summary>
    /// Each string is one row of exclusion checkboxes, split at ";" by LoadAllExtensionCheckBoxes.
    /// Entries keep the leading dot so they compare equal to FileInfo.Extension.
    /// </summary>
    private readonly List<string> allExtensions = new List<string> { ".txt;.docx;.env", ".jpeg;.png;.jpg", ".mp3;.mp4;.wav", ".ico;.ini;.gif", ".exe;.zip;.rar", ".js;.html;.css" };
    /// <summary>
    /// Extensions ticked for exclusion. The worker tests file extensions against it only when
    /// excludeChosen is set, with an ordinal, case-sensitive comparison.
    /// </summary>
    private readonly List<string> chosenExtensions = new List<string>();
    /// <summary>
    /// Replaced by UserSettings.ReadSettings at load, and left empty if reading fails.
    /// </summary>
    private List<UserSettings> allUserSettings = new List<UserSettings>();
    
    #endregion

    #region Strings
    
    private string sourceDir = "";
    private string destDir = @"C:\Users\jdoe\Desktop";
    private string backupFolder = "";
    /// <summary>
    /// Holds the Text of the time radio button raised last, "Hours" or "Days". The worker builds
    /// its age span from it.
    /// </summary>
    private string timeMode = "Hours";
    private readonly string backupFolderName = "";
    
    #endregion

    #region Time
    
    /// <summary>
    /// Age limit taken from the trackbar, from 0 to 72. A value of 0 disables the age filter.
    /// </summary>
    private int maximumModTime = 0;
    
    #endregion

    #region Numbers
    
    /// <summary>
    /// Incremented by the worker for each file and read by the progress handler to set the bar and
    /// the percentage.
    /// </summary>
    private int itemsTransferred = 0;
    private int minutesPassed = 0;
    private int secondsPassed = 0;
    /// <summary>
    /// Highest ID among saved settings. A new setting gets the next value, which keeps IDs unique
    /// among settings added through the save button.
    /// </summary>
    private int greatestSettingIndex = 0;
    /// <summary>
    /// ID of the setting picked in the combo box, or -1 when none is picked. It decides whether the
    /// save button deletes or saves.
    /// </summary>
    private int selectedSettingId = -1;
    /// <summary>
    /// Target value that TimerTimeMove walks the trackbar toward.
    /// </summary>
    private int newSettingTimeValue = 0;
    
    #endregion

    #region Booleans
    
    /// <summary>
    /// Set on cancel, both by the Stop click and by the worker when it sees the pending request.
    /// The completion handler reads it before anything else and clears it.
    /// </summary>
    private bool transferStopped = false;
    // Zip and "Exclude files" as they were at Start, read on the form's thread for the worker.
    private bool zipChosen = false;
    private bool excludeChosen = false;
    
    #endregion

    #region ENUMs
    
    /// <summary>
    /// Level chosen by the compression radios and passed to each archive entry.
    /// </summary>
    CompressionLevel compressionLevel = CompressionLevel.Optimal;
    
    #endregion

    #region OTHER

    /// <summary>
    /// Option panel last resized by a chevron or checkbox handler.
    /// </summary>
    private Panel chBoxParentPanel = new Panel();
    
    #endregion

    #region Dragging Window
    
    bool mouseMoving = false;
    /// <summary>
    /// Cursor offset inside the title panel at mouse down. The window keeps this offset while it is
    /// dragged.
    /// </summary>
    Point firstMouseLocation;
    
    #endregion

    #endregion

    #region FORM STUFF
    
    public MainForm()
    {
        Font = new Font("Segoe UI", 9F);
        InitializeComponent();
    }

    /// <summary>
    /// The initial label uses the designer's trackbar value. Every option panel is collapsed to its
    /// minimum height before the extension checkboxes are added to the exclude panel. Calling the
    /// password handler once colours the label for the empty box.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        maximumModTime = TrackBarTime.Value;
        if(maximumModTime == 0) { LabelHours.Text = "All time"; }
        else { LabelHours.Text = $"{timeMode}: {TrackBarTime.Value}"; }
        LabelDestDir.Text = destDir;
        try
        {
            allUserSettings = UserSettings.ReadSettings();
        }
        catch(Exception ex)
        {
            // A settings file that cannot be read is reported, and the program starts without
            // its settings; a save then writes the file anew.
            MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }
        foreach(Control panel in PanelOptions.Controls)
        {
            panel.Size = panel.MinimumSize;
        }
        if(allUserSettings.Count > 0)
        {
            // Seeding from the largest stored ID keeps the next ++greatestSettingIndex above every
            // existing ID.
            greatestSettingIndex = allUserSettings.Max(el => el.ID);
            RefreshUserSettings();
        }
        LoadAllExtensionCheckBoxes();
        TBoxPassword_TextChanged(sender, e);
    }

    /// <summary>
    /// One button both starts and stops a run. Stopping only requests cancellation, and the worker
    /// checks the request before each item. The current copy or zip entry therefore finishes first,
    /// and RunWorkerCompleted does the reset.
    /// </summary>
    private void ButtonStartStopCopy_Click(object sender, EventArgs e)
    {
        if(BgWorker.IsBusy)
        {
            BgWorker.CancelAsync();
            transferStopped = true;
        }
        else
        {
            if(sourceDir == "")
            {
                MessageBox.Show("You have to enter source directory!","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
            secondsPassed = 0;
            minutesPassed = 0;
            // The trackbar value and both checkboxes are copied into fields here, on the form's
            // thread. The worker then reads fixed values even if the user changes the controls
            // mid-run.
            maximumModTime = TrackBarTime.Value;
            zipChosen = ChBoxZip.Checked;
            excludeChosen = ChBoxExclude.Checked;
            ButtonStartStopCopy.Text = "Stop";
            // TimerMain only counts seconds. The elapsed-time labels are repainted from
            // ProgressChanged, so they change only while items are reported.
            TimerMain.Start();
            BgWorker.RunWorkerAsync();
        }
    }
    
    /// <summary>
    /// Click is raised after the checkbox has toggled, so Checked is already the new state. Setting
    /// Checked from code raises no Click, which is why loading a setting refills chosenExtensions
    /// itself.
    /// </summary>
    private void ExtensionCheckBox_Click(object sender,EventArgs e)
    {
        CheckBox chBox = (CheckBox)sender;
        if(chBox.Checked)
        {
            chosenExtensions.Add(chBox.Text);
        }
        else
        {
            chosenExtensions.Remove(chBox.Text);
        }
    }

    /// <summary>
    /// Rows start at y=27, and each row is 23 px lower (18 height plus a 5 gap). The sixth row
    /// therefore sits at y=142, inside the exclude panel's 168 px maximum height. Within a row the
    /// third box sits at x = 27 + 2*59 = 145. Each row gets one random semi-transparent colour.
    /// </summary>
    private void LoadAllExtensionCheckBoxes()
    {
        Point initialLocation = new(27, 27);
        int width = 54;
        int height = 18;
        int spaceBetweenHor = 5;
        int spaceBetweenVer = 5;
        Random rng = new Random();
        foreach(var ext in allExtensions)
        {
            List<string> splitEx = ext.Split(";").ToList();
            Color panelColor = Color.FromArgb(100, rng.Next(255), rng.Next(255), rng.Next(255));
            foreach(var splitExt in splitEx)
            {
                CheckBox chBoxExtension = new CheckBox
                {
                    Size = new(width, height), 
                    BackColor = panelColor,
                    Location = new(initialLocation.X + splitEx.IndexOf(splitExt) * (spaceBetweenHor + width), initialLocation.Y),
                    Text = splitExt,
                    Font = new("SF Mono", 7)
                };
                PanelExcludeFiles.Controls.Add(chBoxExtension);
                chBoxExtension.Click += ExtensionCheckBox_Click;
            }
            initialLocation = new(initialLocation.X,initialLocation.Y + spaceBetweenVer  + height);
        }
    }

    /// <summary>
    /// The chevron's name after "_" is the name of its checkbox; "Chevron_ChBoxZip" gives
    /// "ChBoxZip". Every other option panel is collapsed, this panel's height is toggled, and then
    /// its checkbox is ticked. Ticking an unticked box raises CloseOptionPanel, which leaves that
    /// panel at its maximum size.
    /// </summary>
    private void OpenOrClosePanel(object sender, EventArgs e)
	{
		chBoxParentPanel = (Panel)((Label)sender).Parent!;
        string[] splitName = ((Label)sender).Name.Split("_");
        string panelName = splitName[1];
        foreach(Control ctrl in PanelOptions.Controls)
        {
            if(ctrl.Name != chBoxParentPanel.Name)
            {
                ctrl.Size = ctrl.MinimumSize;
            }
            else
            {
                foreach(Control control in ctrl.Controls)
                {
                    if(control.Name == panelName)
                    {
                        OpenOrClosePanel((CheckBox)control, (Label)sender);
                        ((CheckBox)control).Checked = true;
                    }
                }
            }
        }

    }
    
    /// <summary>
    /// Toggles the checkbox's parent between its maximum and minimum height and swaps the chevron
    /// arrow to match.
    /// </summary>
    private static void OpenOrClosePanel(CheckBox chBox, Label label)
    {
        if(!(chBox.Parent!.Height == chBox.Parent.MaximumSize.Height))
        {
            chBox.Parent.Height = chBox.Parent.MaximumSize.Height;
            label.Text = "▽";
        }
        else
        {
            chBox.Parent.Height = chBox.Parent.MinimumSize.Height;
            label.Text = "▷";
        }
    }
    
    /// <summary>
    /// Wired to CheckedChanged of the Zip and "Exclude files" boxes. Ticking collapses all option
    /// panels and opens this box's panel to full size, so only one panel is open at a time.
    /// Unticking collapses just this panel.
    /// </summary>
    private void CloseOptionPanel(object sender,EventArgs e)
    {
        chBoxParentPanel = (Panel)((CheckBox)sender).Parent!;
        if(((CheckBox)sender).Checked == true)
        {
            foreach(Control parent in PanelOptions.Controls)
            {
                parent.Size = parent.MinimumSize;
            }
            chBoxParentPanel.Size = chBoxParentPanel.MaximumSize;
        }
        else
        {
            chBoxParentPanel.Size = chBoxParentPanel.MinimumSize;
        }
    }

    /// <summary>
    /// Divides by 1024 until the value is below 1024 or the last suffix is reached. For example,
    /// 1536 gives "1.50 KB" and 3 * 1024^4 gives "3.00 TB". Larger sizes stay in TB.
    /// </summary>
    private static string GetFileSizeString(long size)
    {
        string[] suffixes = {"B", "KB", "MB", "GB", "TB"};
        int counter = 0;
        double sizeValue = size;
        while(sizeValue >= 1024 && counter < suffixes.Length - 1)
        {
            sizeValue /= 1024;
            counter++;
        }
        return string.Format("{0:0.00} {1}", sizeValue, suffixes[counter]);
    }

    /// <summary>
    /// Each item ends in " - id: N", which ComboBoxAllUserSettings_SelectedIndexChanged parses back
    /// into the ID, so both formats must keep that suffix. A setting without a name shows its two
    /// paths instead.
    /// </summary>
    private void RefreshUserSettings()
    {
        ComboBoxAllUserSettings.Items.Clear();
        foreach(UserSettings setting in allUserSettings)
        {
            if(setting.Name == "")
            {
                ComboBoxAllUserSettings.Items.Add($"{setting.SourcePath} -- {setting.DestinationPath} - id: {setting.ID}");
                continue;
            }
            ComboBoxAllUserSettings.Items.Add($"{setting.Name} - id: {setting.ID}");
        }
    }

    /// <summary>
    /// Runs after a cancelled run. It stops the timer, zeroes the counters and the display, and
    /// informs the user.
    /// </summary>
    private void ResetAllTransferValues()
    {
        LabelMinutes.Text = "(00";
        LabelSeconds.Text = "00)";
        TimerMain.Stop();
        secondsPassed = 0;
        minutesPassed = 0;
        LabelProgress.Text = "00.00%";
        ProgressBarMain.Value = 0;
        MessageBox.Show("Your transfer has been terminated!","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
    }

    /// <summary>
    /// Two settings count as the same when source, destination, compression level, time value and
    /// time mode all match. Name and excluded extensions are not compared.
    /// </summary>
    private bool SettingAlreadyExists(UserSettings setting)
    {
        foreach(UserSettings userSetting in allUserSettings)
        {
            if(userSetting.SourcePath == setting.SourcePath && userSetting.DestinationPath == setting.DestinationPath && userSetting.CompressionLevel == setting.CompressionLevel && userSetting.TimeValue == setting.TimeValue && userSetting.TimeMode == setting.TimeMode) { return true; }
        }
        return false;
    }

    /// <summary>
    /// Pads to two digits: 7 gives "07", 12 gives "12".
    /// </summary>
    private static string FormatTime(int time) => time < 10 ? $"0{time}" : time.ToString();
    #endregion

    #region MOUSE_EVENTS
    private void ButtonChooseSourceDir_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog open = new FolderBrowserDialog();
        // Cancelling the dialog keeps the previous source.
        if(open.ShowDialog() == DialogResult.OK)
        {
            sourceDir = open.SelectedPath;
            LabelSrcDir.Text = sourceDir;
        }
    }

    private void ButtonChooseDestinationDir_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog open = new FolderBrowserDialog();
        if(open.ShowDialog() == DialogResult.OK)
        {
            destDir = open.SelectedPath;
            LabelDestDir.Text = destDir;
        }
    }

    /// <summary>
    /// Emptying sourceDir is what makes Start refuse to run.
    /// </summary>
    private void ButtonClearSource_Click(object sender, EventArgs e)
    {
        LabelSrcDir.Text = "Please select source directory";
        sourceDir = "";
    }

    private void ButtonClearDestination_Click(object sender, EventArgs e)
    {
        LabelDestDir.Text = "Please select destination directory";
        destDir = "";
    }

    /// <summary>
    /// For example, "Daily - id: 12" splits at " - " into "Daily" and "id: 12", and splitting the
    /// last piece at ": " gives "12". Taking the last piece keeps a name or path that contains " -
    /// " from breaking the parse.
    /// </summary>
    private void ComboBoxAllUserSettings_SelectedIndexChanged(object sender, EventArgs e)
    {
        int settingID = int.Parse(ComboBoxAllUserSettings.Items[ComboBoxAllUserSettings.SelectedIndex].ToString()!.Split(" - ").Last().Split(": ")[1]);
        UserSettings? settingClicked = allUserSettings.Find(el => el.ID == settingID);
        if(settingClicked == null) return;
        LabelSrcDir.Text = settingClicked.SourcePath;
        sourceDir = settingClicked.SourcePath;
        
        LabelDestDir.Text = settingClicked.DestinationPath;
        destDir = settingClicked.DestinationPath;
        (settingClicked.TimeMode == "Hours" ? RadioButtonHours : RadioButtonDays).Checked = true;
        // The trackbar is not set directly. TimerTimeMove steps it toward this value and updates
        // the label on the way.
        newSettingTimeValue = settingClicked.TimeValue;
        TimerTimeMove.Start();
        // Ticking or unticking Exclude and Zip raises CloseOptionPanel, so the panel of the box
        // set last can end up open.
        ChBoxExclude.Checked = settingClicked.ExcludedExtensions.Count > 0;
        chosenExtensions.Clear();
        chosenExtensions.AddRange(settingClicked.ExcludedExtensions);
        // Checkbox states are set from the setting's list. Code-set Checked raises no Click, so
        // chosenExtensions was filled above instead. The "Exclude files" box itself is skipped by
        // its text.
        foreach(object control in PanelExcludeFiles.Controls)
        {
            if(control is CheckBox chBox)
            {
                if(chBox.Text != "Exclude files")
                    chBox.Checked = settingClicked.ExcludedExtensions.Contains(chBox.Text);
            }
        }
        // NoCompression marks a setting saved without zip. Fastest selects the Fast radio, and any
        // other level selects Optimal.
        ChBoxZip.Checked = !(settingClicked.CompressionLevel == CompressionLevel.NoCompression);
        if(settingClicked.CompressionLevel == CompressionLevel.Fastest) RadioButtonCompressionFast.Checked = true;
        else RadioButtonCompressionOptimal.Checked = true;

        selectedSettingId = settingClicked.ID;
        ButtonSaveDeleteSettings.Text = "Delete setting";
    }

    /// <summary>
    /// With a setting selected, the button deletes it through UserSettings.DeleteSetting. Otherwise
    /// it builds a new setting from the current state and writes the whole list.
    /// </summary>
    private void ButtonSaveDeleteSettings_Click(object sender, EventArgs e)
    {
        if(selectedSettingId != -1)
        {
            UserSettings.DeleteSetting(allUserSettings, selectedSettingId, true, true);
            RefreshUserSettings();
            selectedSettingId = -1;
            ButtonSaveDeleteSettings.Text = "Save settings";
            MessageBox.Show("Settings deleted!","Message",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }
        else
        {
            if(sourceDir == "" || destDir == "" || timeMode == "") { MessageBox.Show("You have to make the setting in order to save the setting!","You can't save this setting!",MessageBoxButtons.OK,MessageBoxIcon.Warning); }
            else
            {
                // An empty name is accepted, and RefreshUserSettings then shows the paths instead.
                string name = Microsoft.VisualBasic.Interaction.InputBox("Enter a name for the setting.\nThis is not required, if you don't, the source directory along with the destination directory will be displayed in the combo box where you can find your previously saved settings!","Enter a name for your new setting!");
                // An unticked Zip is stored as NoCompression, which is how loading tells zip on
                // from off.
                CompressionLevel compressionLevelToUse = ChBoxZip.Checked ? compressionLevel : CompressionLevel.NoCompression;
                
                // The excluded list is copied, so later ticks in chosenExtensions do not change
                // the stored setting. With Exclude unticked, an empty list is stored.
                UserSettings newSetting = new UserSettings(compressionLevelToUse, timeMode, destDir, sourceDir, TrackBarTime.Value, ++greatestSettingIndex, name, ChBoxExclude.Checked ? new List<string>(chosenExtensions) : new List<string>());

                if(SettingAlreadyExists(newSetting))
                {
                    MessageBox.Show("This setting already exists!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                allUserSettings.Add(newSetting);
                UserSettings.WriteSettings(allUserSettings);
                RefreshUserSettings();
                
                MessageBox.Show("Settings saved!","Message",MessageBoxButtons.OK,MessageBoxIcon.Information);
                selectedSettingId = -1;
                ButtonSaveDeleteSettings.Text = "Save settings";
            }
        }
    }
    #endregion

    #region BACKGROUND_WORKER
    /// <summary>
    /// Runs on a worker thread and reads only fields set before the run. Any exception thrown here
    /// reaches RunWorkerCompleted as e.Error.
    /// </summary>
    private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // The name is built from the weekday abbreviation, the day of the month and the month
        // abbreviation. A second run on the same day reuses the name, and the delete below
        // replaces the earlier backup.
        backupFolder = Path.Combine(destDir,$"backup_{DateTime.Now.ToString("ddd")}-{DateTime.Now.Day}-{DateTime.Now.ToString("MMM")}");
        if(Directory.Exists(backupFolder))
        {
            Directory.Delete(backupFolder,true);
        }
        Directory.CreateDirectory(backupFolder);
        
        backupItems.Clear();
        itemsTransferred = 0;
        // Folders are listed before files, and both count toward the progress total.
        backupItems.AddRange(Directory.GetDirectories(sourceDir, "*", SearchOption.AllDirectories));
        backupItems.AddRange(Directory.GetFiles(sourceDir, "*", SearchOption.AllDirectories));
        TimeSpan maxModTimeSpan;
        
        // For example, Hours with a value of 24 skips anything last written more than 24 hours
        // ago.
        if(timeMode == "Hours") maxModTimeSpan = TimeSpan.FromHours(maximumModTime);
        else maxModTimeSpan = TimeSpan.FromDays(maximumModTime);

        #region ZIP
        
        if(zipChosen)
        {
            // The archive lands beside where the backup folder would have been, in destDir.
            // In zip mode the freshly created backup folder is removed again; only the archive is
            // written.
            Directory.Delete(backupFolder, true);
            
            string fileName = $"backup_{DateTime.Now.ToString("ddd")}-{DateTime.Now.Day}-{DateTime.Now.ToString("MMM")}";
            var archivePath = Path.Combine(destDir, fileName + ".zip");
            if(File.Exists(archivePath))
            {
                File.Delete(archivePath);
            }
            using(ZipArchive archive = System.IO.Compression.ZipFile.Open(archivePath,ZipArchiveMode.Create))
            {
                // The archive walks the source again rather than using backupItems.
                foreach(var item in Directory.EnumerateFileSystemEntries(sourceDir,"*",SearchOption.AllDirectories))
                {
                    if(BgWorker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        transferStopped = true;
                        return;
                    }

                    // The extra +1 drops the separator after sourceDir, as in the copy branch
                    // below, so entry names are relative.
                    string entryName = item.Substring(sourceDir.Length + 1);
                    FileInfo fi = new FileInfo(item);
                    TimeSpan timePassedSinceEdit = DateTime.Now - fi.LastWriteTime;
                    
                    // Folders are filtered by age like files, using their own last-write time.
                    if(maximumModTime != 0 && timePassedSinceEdit > maxModTimeSpan) continue;
                    if(GetAttributes(item).HasFlag(FileAttributes.Directory))
                    {
                        // Folder entries end in "/" and are added even when empty. They do not
                        // count in itemsTransferred.
                        archive.CreateEntry(entryName + "/");
                    }
                    else if(excludeChosen && chosenExtensions.Contains(fi.Extension)) continue;
                    else
                    {
                        // Only files count as transferred, and exclusions apply only to files.
                        itemsTransferred++;
                        archive.CreateEntryFromFile(item, entryName, compressionLevel);
                    }
                    // Progress is reported after each folder entry and each added file. Skipped
                    // items report nothing.
                    BgWorker.ReportProgress(0);
                }
            }
             
        }
        #endregion
        
        else
        {
            foreach(var item in backupItems)
            {
                
                if(BgWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    transferStopped = true;
                    return;
                }
                
                FileInfo fi = new FileInfo(item);
                TimeSpan timePassedSinceEdit = DateTime.Now - fi.LastWriteTime;
                
                // Folder paths in backupItems stop here. Folders are created only when a copied
                // file needs them, so empty folders are not recreated.
                if(!File.Exists(item)) continue;
                if(maximumModTime != 0 && timePassedSinceEdit > maxModTimeSpan) continue;
                if(excludeChosen && chosenExtensions.Contains(fi.Extension)) continue;

                // For example, source C:\src and item C:\src\a\b.txt give a\b.txt under the backup
                // folder.
                string targetPath = Path.Combine(backupFolder,item.Substring(sourceDir.Length + 1));
                string? targetDir = Path.GetDirectoryName(targetPath);
                if(!Directory.Exists(targetDir))
                {
                    Directory.CreateDirectory(targetDir!);
                }
                                
                // An existing target file is overwritten.
                File.Copy(item, targetPath,true);
                itemsTransferred++;
                BgWorker.ReportProgress(0);
            }
        }
        
    }

    private void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // A cancelled run resets the timer and progress display here, on the form's thread, and
        // restores the button text and the flag.
        if(transferStopped == true) 
        {
            ResetAllTransferValues();
            ButtonStartStopCopy.Text = "Start";
            transferStopped = false;
            return;
        }
        if(e.Error != null)
        {
            // A run that failed, e.g. on a source folder that is gone, is reported instead of
            // the completion prompt.
            ButtonStartStopCopy.Text = "Start";
            TimerMain.Stop();
            MessageBox.Show(e.Error.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            return;
        }
        ButtonStartStopCopy.Text = "Start";
        // On success the bar and the label are set to full, whatever the counted items were.
        ProgressBarMain.Value = ProgressBarMain.Maximum;
        LabelProgress.Text = "100.00%";
        TimerMain.Stop();
        
        // Statistics are counted from the backup folder on disk, so only copy mode updates them.
        // In zip mode the labels keep their previous text.
        if(!zipChosen)
        {
            LabelNumberOfFiles.Text = "Number of files: " + Directory.GetFiles(backupFolder, "*", SearchOption.AllDirectories).Length.ToString();
            LabelNumberOfFolders.Text = "Number of folders: " + Directory.GetDirectories(backupFolder, "*", SearchOption.AllDirectories).Length.ToString();
            long totalSize = 0;
            foreach (string file in Directory.GetFiles(backupFolder, "*", SearchOption.AllDirectories))
            {
                totalSize += new FileInfo(file).Length;
            }
            LabelTotalSize.Text = "Total size: " + GetFileSizeString(totalSize);
        }
        
        if(MessageBox.Show("Backup complete!\nWould you like to open the directory to which the files were copied to?", "Copy end!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // Opens Explorer at destDir combined with backupFolderName.
            Process.Start("explorer.exe", Path.Combine(destDir, backupFolderName));
        }
    }

    /// <summary>
    /// Runs on the form's thread. For example, 3 items transferred of 12 listed gives 25.00%. The
    /// bar's maximum is set on each report because backupItems is known only after the worker has
    /// listed the source.
    /// </summary>
    private void BgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        ProgressBarMain.Minimum = 0;
        ProgressBarMain.Maximum = backupItems.Count;
        ProgressBarMain.Value = itemsTransferred;
        LabelProgress.Text = ((float)itemsTransferred / backupItems.Count * 100.0f).ToString("0.00") + "%";
        
        LabelSeconds.Text = FormatTime(secondsPassed) + ")";
        LabelMinutes.Text = "(" + FormatTime(minutesPassed);
    }
    #endregion
    /// <summary>
    /// Both radio buttons are wired here. timeMode takes the sender's text, whether the sender was
    /// just checked or unchecked.
    /// </summary>
    private void TimeModeChange(object sender, EventArgs e)
    {
        timeMode = ((RadioButton)sender).Text;
        LabelHours.Text = TrackBarTime.Value == 0 ? "All time" : $"{timeMode}: {TrackBarTime.Value}";

    }

    /// <summary>
    /// A value of 0 reads "All time", matching the worker's treatment of 0 as no limit.
    /// </summary>
    private void TrackBarTime_Scroll(object sender, EventArgs e)
    {
        LabelHours.Text = TrackBarTime.Value == 0 ? "All time" : $"{timeMode}: {TrackBarTime.Value}";
    }

    /// <summary>
    /// With a 1000 ms interval this counts elapsed seconds and rolls 59 into the next minute.
    /// </summary>
    private void TimerMain_Tick(object sender, EventArgs e)
    {
        if(secondsPassed == 59)
        {
            minutesPassed++;
            secondsPassed = 0;
        }
        else { secondsPassed++; }
    }

    private void TimerPanelMove_Tick(object sender, EventArgs e)
    {

    }

    private void TimerTimeMove_Tick(object sender, EventArgs e)
    {
        // The trackbar steps by 2 toward an even target and by 1 toward an odd one; the last step
        // is cut to the distance left, so the value lands on the target.
        int increaseDecreaseByOrOne = Min(newSettingTimeValue % 2 == 0 ? 2 : 1, Abs(newSettingTimeValue - TrackBarTime.Value));
        
        // For example, from 3 to a target of 10 the steps are 2, 2, 2 and then 1, visiting 5, 7, 9
        // and 10; the next tick finds the values equal and stops the timer. Scroll is raised only
        // by user input, so the label handler is called directly.
        if(TrackBarTime.Value < newSettingTimeValue)
        {
	        TrackBarTime.Value += increaseDecreaseByOrOne;
	        TrackBarTime_Scroll(sender, e);
        }
        else if(TrackBarTime.Value > newSettingTimeValue) 
        {
	        TrackBarTime.Value -= increaseDecreaseByOrOne;
	        TrackBarTime_Scroll(sender, e);
        }
        else TimerTimeMove.Stop();
    }

    private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
    {
        // Clicking the tray icon restores a minimized window.
        WindowState = FormWindowState.Normal;
    }

    /// <summary>
    /// Reads the radios in the order Fast, MinSize, Optimal, and the first checked one sets the
    /// level. Fast sets Fastest, while MinSize and Optimal both set Optimal. With none checked, the
    /// level is left unchanged.
    /// </summary>
    private void Compression_Changed(object sender, EventArgs e)
    {
        if (RadioButtonCompressionFast.Checked)
        {
            compressionLevel = CompressionLevel.Fastest;
        }
        else if (RadioButtonCompressionMaximum.Checked)
        {
            compressionLevel = CompressionLevel.Optimal;
        }
        else if (RadioButtonCompressionOptimal.Checked)
        {
            compressionLevel = CompressionLevel.Optimal;
        }
    }

    /// <summary>
    /// For example, "abcdefgh1" is 8 to 11 long (+1), has a digit (+1) and has letters (+1),
    /// scoring 3 for LimeGreen. "abcdefgh" scores 2 for Orange. Fewer than 8 characters gives
    /// IndianRed, and an empty box gives Red.
    /// </summary>
    private void TBoxPassword_TextChanged(object sender, EventArgs e)
    {
        string password = TBoxPassword.Text;

        if(string.IsNullOrEmpty(password))
        {
            // Set strength to lowest if no password is entered
            LabelPassword.ForeColor = Color.Red;
            return;
        }

        int score = 0;

        // Check password length
        if(password.Length < 8)
        {
            LabelPassword.ForeColor = Color.IndianRed;
            return;
        }
        if(password.Length < 12)
        {
            score += 1;
        }
        else
        {
            score += 2;
        }

        // Check for numbers
        if(password.Any(c => char.IsDigit(c)))
        {
            score += 1;
        }

        // Check for letters
        if(password.Any(c => char.IsLetter(c)))
        {
            score += 1;
        }
        
        // Check for special characters
        if(password.Any(c => !char.IsLetterOrDigit(c)))
        {
            score += 1;
        }

        // Determine password strength based on score
        if(score < 2)
        {
            LabelPassword.ForeColor = Color.IndianRed;
        }
        else if(score < 3)
        {
            LabelPassword.ForeColor = Color.Orange;
        }
        else
        {
            LabelPassword.ForeColor = Color.LimeGreen;
        }
    }
    
    /// <summary>
    /// The borderless window is dragged by its title panel. The offset inside the panel at mouse
    /// down is subtracted from the cursor's screen position on each move, so the grabbed point
    /// stays under the cursor.
    /// </summary>
    private void PanelControl_MouseDown(object sender, MouseEventArgs e)
    {
        firstMouseLocation = new Point(e.X, e.Y);
        mouseMoving = true;
    }
    
    private void PanelControl_MouseMove(object sender, MouseEventArgs e)
    {
        if(mouseMoving)
        {
            // PointToScreen belongs to the form. The panel is docked at the form's top-left, so
            // its coordinates equal the form's client coordinates.
            Point pointMoved = PointToScreen(e.Location);
            Location = new Point(pointMoved.X - firstMouseLocation.X, pointMoved.Y - firstMouseLocation.Y);
        }
    }
    
    private void PanelControl_MouseUp(object sender, MouseEventArgs e)
    {
        mouseMoving = false;
    }
    
    private void ButtonMinimize_Click(object sender, EventArgs e)
    {
        WindowState = FormWindowState.Minimized;
    }
    
    private void ButtonClose_Click(object sender, EventArgs e)
    {
        Close();
    }
}
