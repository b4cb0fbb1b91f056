using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileBackup;
using Xunit;

namespace Backup.Tests
{
    /// <summary>
    /// Each test gets its own temporary folder, its own source tree and an opened form, and Dispose
    /// removes them all, so tests never see each other's files or settings.
    /// </summary>
    public class FileBackupTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps concurrent or repeated runs from sharing a folder.
        /// </summary>
        readonly string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fbtest-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly string source, dest;
        readonly Ui ui = new Ui();
        MainForm form;

        public FileBackupTests()
        {
            // DEV_MODE's settings file is pointed into this test's own folder.
            typeof(UserSettings).GetProperty("SettingsPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(temp, "userSettings.xml"));
            source = Directory.CreateDirectory(Path.Combine(temp, "src")).FullName;
            dest = Directory.CreateDirectory(Path.Combine(temp, "dst")).FullName;
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            File.WriteAllText(Path.Combine(source, "b.png"), "bb");
            File.WriteAllText(Path.Combine(source, "sub", "c.md"), "ccc");
            File.WriteAllText(Path.Combine(source, "old.txt"), "old");
            // old.txt is three days old, so any age filter shorter than that leaves it out while
            // the other files pass.
            File.SetLastWriteTime(Path.Combine(source, "old.txt"), DateTime.Now.AddDays(-3));
            form = Open();
        }

        MainForm Open()
        {
            MainForm opened = new MainForm();
            opened.Show();
            return opened;
        }

        public void Dispose()
        {
            form.Dispose();
            ui.Dispose();
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// The name of today's backup folder or zip: short day name, day of month without padding,
        /// and short month name, all in the current culture. A run that crosses midnight would be
        /// looked up under the wrong name.
        /// </summary>
        static string BackupName => $"backup_{DateTime.Now.ToString("ddd")}-{DateTime.Now.Day}-{DateTime.Now.ToString("MMM")}";

        void Choose(string button, string folder)
        {
            // A null Pick stands for a folder choice that yields nothing, which must leave the
            // earlier choice in place.
            ui.Pick = folder;
            Ui.Click(form, button);
        }

        void ClickBox(Control parent, string text) =>
            Ui.Call(parent.Controls.OfType<CheckBox>().First(c => c.Text == text), "OnClick", EventArgs.Empty);

        void RunBackup(Action started = null)
        {
            BackgroundWorker worker = Ui.Control<BackgroundWorker>(form, "BgWorker");
            // Completion messages are counted before the click, so a message left by an earlier
            // run is not taken for this run's.
            int done = ui.Messages.Count(m => m.StartsWith("Backup complete!"));
            Ui.Click(form, "ButtonStartStopCopy_Click");
            // The callback runs straight after Start, while the worker may still be busy, so it
            // can change settings in the middle of a run.
            started?.Invoke();
            Assert.True(Ui.WaitUntil(() => !worker.IsBusy && ui.Messages.Count(m => m.StartsWith("Backup complete!")) > done));
        }

        static string[] Files(string folder) =>
            Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToArray();

        [Fact]
        public void StartShowsPanelsAndExtensionBoxes()
        {
            Assert.True(form.Visible);
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            string[] boxes = Ui.Control<Panel>(form, "PanelExcludeFiles").Controls.OfType<CheckBox>().Select(c => c.Text).ToArray();
            Assert.Contains(".png", boxes);
            // The exclusion panel is expected to hold exactly 19 extension boxes.
            Assert.Equal(19, boxes.Length);
            Assert.Equal("All time", Ui.Control<Label>(form, "LabelHours").Text);
        }

        [Fact]
        public void ChooseAndClearSourceAndDestination()
        {
            Choose("ButtonChooseSourceDir_Click", source);
            Choose("ButtonChooseDestinationDir_Click", dest);
            Assert.Equal(source, Ui.Control<Label>(form, "LabelSrcDir").Text);
            Assert.Equal(dest, Ui.Control<Label>(form, "LabelDestDir").Text);

            Choose("ButtonChooseSourceDir_Click", null);
            Assert.Equal(source, Ui.Get(form, "sourceDir"));

            Ui.Click(form, "ButtonClearSource_Click");
            Ui.Click(form, "ButtonClearDestination_Click");
            Assert.Equal("Please select source directory", Ui.Control<Label>(form, "LabelSrcDir").Text);
            Assert.Equal("", Ui.Get(form, "sourceDir"));
            Assert.Equal("", Ui.Get(form, "destDir"));
        }

        [Fact]
        public void AgeFilterLabelFollowsTrackBarAndMode()
        {
            TrackBar bar = Ui.Control<TrackBar>(form, "TrackBarTime");
            Label label = Ui.Control<Label>(form, "LabelHours");
            bar.Value = 5;
            // Setting Value in code does not raise Scroll, so the handler is called directly.
            // Changing the radio button below updates the label with no scroll at all.
            Ui.Click(form, "TrackBarTime_Scroll");
            Assert.Equal("Hours: 5", label.Text);
            Ui.Control<RadioButton>(form, "RadioButtonDays").Checked = true;
            Assert.Equal("Days: 5", label.Text);
            bar.Value = 0;
            Ui.Click(form, "TrackBarTime_Scroll");
            Assert.Equal("All time", label.Text);
        }

        [Fact]
        public void CopyLeavesOutExcludedAndOldFilesAndShowsFigures()
        {
            Choose("ButtonChooseSourceDir_Click", source);
            Choose("ButtonChooseDestinationDir_Click", dest);
            Ui.Control<CheckBox>(form, "ChBoxExclude").Checked = true;
            ClickBox(Ui.Control<Panel>(form, "PanelExcludeFiles"), ".png");
            // In hours mode 24 means the last 24 hours, which leaves out the three-day-old
            // old.txt.
            Ui.Control<TrackBar>(form, "TrackBarTime").Value = 24;

            RunBackup();

            Assert.Equal(new[] { "a.txt", "sub/c.md" }, Files(Path.Combine(dest, BackupName)));
            Assert.Equal("Number of files: 2", Ui.Control<Label>(form, "LabelNumberOfFiles").Text);
            Assert.Equal("Number of folders: 1", Ui.Control<Label>(form, "LabelNumberOfFolders").Text);
            // 4 bytes is a.txt (1) plus sub/c.md (3). b.png (2) is excluded by extension and
            // old.txt (3) by age.
            Assert.Equal("Total size: 4.00 B", Ui.Control<Label>(form, "LabelTotalSize").Text);
            Assert.Equal("100.00%", Ui.Control<Label>(form, "LabelProgress").Text);

            // "Exclude files" unticked switches the exclusions off; the next run's time starts
            // again at (00:00), here after a first run of half a minute.
            Ui.Set(form, "secondsPassed", 30);
            Ui.Control<CheckBox>(form, "ChBoxExclude").Checked = false;
            RunBackup();
            // The second run writes into the same folder as the first. b.png now appears, but
            // old.txt is still left out by the 24-hour filter.
            Assert.Equal(new[] { "a.txt", "b.png", "sub/c.md" }, Files(Path.Combine(dest, BackupName)));
            Assert.Equal("(00", Ui.Control<Label>(form, "LabelMinutes").Text);
            // Below 30 shows the counter was reset instead of carrying on from the first run.
            Assert.True((int)Ui.Get(form, "secondsPassed") < 30);
        }

        [Fact]
        public void ZipWritesAnExtractableArchiveIntoTheDestination()
        {
            Choose("ButtonChooseSourceDir_Click", source);
            Choose("ButtonChooseDestinationDir_Click", dest);
            Ui.Control<CheckBox>(form, "ChBoxZip").Checked = true;
            Ui.Control<RadioButton>(form, "RadioButtonCompressionFast").Checked = true;
            Ui.Control<CheckBox>(form, "ChBoxExclude").Checked = true;
            ClickBox(Ui.Control<Panel>(form, "PanelExcludeFiles"), ".png");

            // Zip unticked once the run has started leaves that run a zip.
            RunBackup(() => Ui.Control<CheckBox>(form, "ChBoxZip").Checked = false);

            Assert.Equal(new[] { BackupName + ".zip" }, Files(dest));
            string extracted = Path.Combine(temp, "x");
            ZipFile.ExtractToDirectory(Path.Combine(dest, BackupName + ".zip"), extracted);
            // old.txt is in the archive because the bar stays at 0 ("All time"). Only .png is
            // excluded.
            Assert.Equal(new[] { "a.txt", "old.txt", "sub/c.md" }, Files(extracted));
        }

        [Fact]
        public void StartAgainDuringARunStopsIt()
        {
            // Three hundred extra files keep the run busy long enough for the second click to land
            // while it is still going.
            for (int i = 0; i < 300; i++) File.WriteAllText(Path.Combine(source, "sub", i + ".txt"), "x");
            Choose("ButtonChooseSourceDir_Click", source);
            Choose("ButtonChooseDestinationDir_Click", dest);
            BackgroundWorker worker = Ui.Control<BackgroundWorker>(form, "BgWorker");

            Ui.Click(form, "ButtonStartStopCopy_Click");
            Ui.Click(form, "ButtonStartStopCopy_Click");

            Assert.True(Ui.WaitUntil(() => !worker.IsBusy && ui.Messages.Contains("Your transfer has been terminated!")));
            Assert.True(Ui.WaitUntil(() => Ui.Control<Button>(form, "ButtonStartStopCopy").Text == "Start"));
            Assert.Equal("00.00%", Ui.Control<Label>(form, "LabelProgress").Text);
            Assert.DoesNotContain(ui.Messages, m => m.StartsWith("Backup complete!"));
        }

        [Fact]
        public void StartWithoutOrWithAMissingSourceIsRefused()
        {
            Ui.Click(form, "ButtonStartStopCopy_Click");
            Assert.Equal(new[] { "You have to enter source directory!" }, ui.Messages);
            Assert.False(Ui.Control<BackgroundWorker>(form, "BgWorker").IsBusy);

            // A source folder gone by the time of Start is reported, not taken for a backup.
            Choose("ButtonChooseSourceDir_Click", source);
            Choose("ButtonChooseDestinationDir_Click", dest);
            Directory.Delete(source, true);
            Ui.Click(form, "ButtonStartStopCopy_Click");
            // Two messages: the earlier refusal and the report about the missing folder.
            Assert.True(Ui.WaitUntil(() => ui.Messages.Count == 2));
            Assert.Contains(Path.GetFileName(source), ui.Messages.Last());
            Assert.Equal("Start", Ui.Control<Button>(form, "ButtonStartStopCopy").Text);
        }

        [Fact]
        public void SavedSettingIsRestoredAndDeleted()
        {
            Choose("ButtonChooseSourceDir_Click", source);
            Choose("ButtonChooseDestinationDir_Click", dest);
            Ui.Control<RadioButton>(form, "RadioButtonDays").Checked = true;
            Ui.Control<TrackBar>(form, "TrackBarTime").Value = 6;
            Ui.Control<CheckBox>(form, "ChBoxExclude").Checked = true;
            Panel extensions = Ui.Control<Panel>(form, "PanelExcludeFiles");
            ClickBox(extensions, ".png");
            ui.Input = "Docs";
            Ui.Click(form, "ButtonSaveDeleteSettings_Click");
            Assert.Equal("Settings saved!", ui.Messages.Last());
            Ui.Click(form, "ButtonSaveDeleteSettings_Click");
            Assert.Equal("This setting already exists!", ui.Messages.Last());
            // Clicks after the save leave the saved setting as it was.
            ClickBox(extensions, ".txt");
            Assert.Equal(new[] { ".png" }, ((List<UserSettings>)Ui.Get(form, "allUserSettings")).Single().ExcludedExtensions);
            Assert.Equal("Docs", UserSettings.ReadSettings().Single().Name);

            form.Dispose();
            form = Open();
            extensions = Ui.Control<Panel>(form, "PanelExcludeFiles");
            ClickBox(extensions, ".txt");
            ComboBox combo = Ui.Control<ComboBox>(form, "ComboBoxAllUserSettings");
            // The first saved setting gets id 1.
            Assert.Equal(new object[] { "Docs - id: 1" }, combo.Items.Cast<object>().ToArray());
            TrackBar bar = Ui.Control<TrackBar>(form, "TrackBarTime");
            Timer move = Ui.Control<Timer>(form, "TimerTimeMove");
            // The bar moves to the saved 6 from below and, picked again, from above.
            bar.Value = 5;
            combo.SelectedIndex = 0;
            Assert.True(Ui.WaitUntil(() => !move.Enabled));
            Assert.Equal(6, bar.Value);
            bar.Value = 9;
            // Setting SelectedIndex to the index it already has raises no SelectedIndexChanged, so
            // the handler is called directly to make the bar move again.
            Ui.Click(form, "ComboBoxAllUserSettings_SelectedIndexChanged");
            Assert.True(Ui.WaitUntil(() => !move.Enabled));
            Assert.Equal(6, bar.Value);

            Assert.Equal(dest, Ui.Control<Label>(form, "LabelDestDir").Text);
            Assert.True(Ui.Control<RadioButton>(form, "RadioButtonDays").Checked);
            Assert.True(extensions.Controls.OfType<CheckBox>().Single(c => c.Text == ".png").Checked);
            Assert.False(extensions.Controls.OfType<CheckBox>().Single(c => c.Text == ".txt").Checked);
            Assert.Equal("Delete setting", Ui.Control<Button>(form, "ButtonSaveDeleteSettings").Text);

            // The restored filter is six days and the restored exclusion is .png alone.
            RunBackup();
            // Six days takes in the three-day-old old.txt, while b.png stays excluded.
            Assert.Equal(new[] { "a.txt", "old.txt", "sub/c.md" }, Files(Path.Combine(dest, BackupName)));

            Ui.Click(form, "ButtonSaveDeleteSettings_Click");
            Assert.Equal("Settings deleted!", ui.Messages.Last());
            Assert.Empty(combo.Items);
            Assert.Empty(UserSettings.ReadSettings());
            Assert.Equal("Save settings", Ui.Control<Button>(form, "ButtonSaveDeleteSettings").Text);

            // A settings file that cannot be read is reported at start, not taken for an empty one.
            File.WriteAllText(Path.Combine(temp, "userSettings.xml"), "<ArrayOfUserSettings><UserSettings>");
            form.Dispose();
            form = Open();
            Assert.StartsWith("There is an error in XML document", ui.Messages.Last());
            // After the read error the form still builds all 19 extension boxes.
            Assert.Equal(19, Ui.Control<Panel>(form, "PanelExcludeFiles").Controls.OfType<CheckBox>().Count());
        }

        [Fact]
        public void CompletionPromptYesOpensTheDestination()
        {
            string bin = Directory.CreateDirectory(Path.Combine(temp, "bin")).FullName;
            string opened = Path.Combine(temp, "opened");
            // A shell script named explorer.exe, placed first on PATH, writes down the arguments
            // the app starts it with. This relies on a Unix-like system with /bin/sh and chmod.
            File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$*\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // ':' is the Unix PATH separator.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Choose("ButtonChooseSourceDir_Click", source);
                Choose("ButtonChooseDestinationDir_Click", dest);
                ui.Reply = DialogResult.Yes;
                RunBackup();
                // The wait needs non-empty content because the file can exist before the script
                // has finished writing it.
                Assert.True(Ui.WaitUntil(() => File.Exists(opened) && File.ReadAllText(opened) != ""));
                Assert.Equal(dest, File.ReadAllText(opened).Trim());
            }
            finally
            {
                // PATH is process-wide, so it is restored even when an assertion fails, to keep it
                // from reaching other tests.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void PasswordColourFollowsStrength()
        {
            TextBox box = Ui.Control<TextBox>(form, "TBoxPassword");
            Label label = Ui.Control<Label>(form, "LabelPassword");
            Assert.Equal(Color.Red, label.ForeColor);
            box.Text = "abc";
            Assert.Equal(Color.IndianRed, label.ForeColor);
            box.Text = "abcdefgh";
            Assert.Equal(Color.Orange, label.ForeColor);
            box.Text = "abcdefgh1!";
            Assert.Equal(Color.LimeGreen, label.ForeColor);
        }

        [Fact]
        public void PanelsOpenAndCloseAndTheWindowMovesAndCloses()
        {
            Panel zip = Ui.Control<Panel>(form, "PanelZip");
            Panel exclude = Ui.Control<Panel>(form, "PanelExcludeFiles");
            Label chevron = Ui.Control<Label>(form, "Chevron_ChBoxZip");
            Ui.Call(form, "OpenOrClosePanel", chevron, EventArgs.Empty);
            // Opening a panel through its chevron also ticks its box. Opening the exclusion panel
            // then closes the zip panel, so only one is open at a time.
            Assert.Equal(zip.MaximumSize.Height, zip.Height);
            Assert.True(Ui.Control<CheckBox>(form, "ChBoxZip").Checked);
            Ui.Control<CheckBox>(form, "ChBoxExclude").Checked = true;
            Assert.Equal(exclude.MaximumSize.Height, exclude.Height);
            Assert.Equal(zip.MinimumSize.Height, zip.Height);
            Ui.Control<CheckBox>(form, "ChBoxExclude").Checked = false;
            Assert.Equal(exclude.MinimumSize.Height, exclude.Height);

            Point start = form.Location;
            // Dragging from (10,10) to (60,40) is meant to move the window. The test only checks
            // that its location changed.
            Ui.Call(form, "PanelControl_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Ui.Call(form, "PanelControl_MouseMove", form, new MouseEventArgs(MouseButtons.Left, 0, 60, 40, 0));
            Ui.Call(form, "PanelControl_MouseUp", form, new MouseEventArgs(MouseButtons.Left, 1, 60, 40, 0));
            Assert.NotEqual(start, form.Location);

            Ui.Click(form, "ButtonClose_Click");
            // Closing leaves the form not visible.
            Assert.False(form.Visible);
        }
    }
}
