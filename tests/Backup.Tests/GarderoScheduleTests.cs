/*
 * Exercises the scheduler that turns due tasks into 7z archives in a local target folder. Each
 * test builds src, holding a.txt and sub/b.md, and an empty dst. It inserts tasks or adds them
 * through the dialogs, reopens the main form and waits with RunsBy for a task's lastbftime to
 * change. Archives land in a folder under dst that FolderFor names after the source path. Each
 * archive is named after its source, followed by a $ and a 14-digit stamp. Two tests drive get_zip
 * directly instead of waiting on the main form.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GARDERO;
using GARDERO.allclass;
using Xunit;

namespace Backup.Tests
{
    public class GarderoScheduleTests : GarderoTest
    {
        readonly string source, file, target;

        public GarderoScheduleTests()
        {
            source = Directory.CreateDirectory(Path.Combine(temp, "src")).FullName;
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            file = Path.Combine(source, "a.txt");
            File.WriteAllText(file, "a");
            File.WriteAllText(Path.Combine(source, "sub", "b.md"), "b");
            target = Directory.CreateDirectory(Path.Combine(temp, "dst")).FullName;
        }

        /// <summary>
        /// Folder("/tmp/x/src") is dst/-tmp-x-src, where the archives of that path are expected.
        /// </summary>
        string Folder(string path) => FolderFor(target, path);

        [Fact]
        public void FileTaskIsArchivedAtItsEditedTimeAndNotAtTheOld()
        {
            // Due in three seconds, this task would run at the old time if the edit were lost; the
            // edit moves it to seven seconds from now.
            Insert("file", file, "1", Soon(3), target);
            Reopen();
            // editrow loads the grid's current row, so row 0, the only task, is selected first.
            form.beifrw.CurrentCell = form.beifrw.Rows[0].Cells[0];
            editrow edit = new editrow(form);
            edit.Show();
            DateTime edited = DateTime.Now.AddSeconds(7);
            Ui.Control<DateTimePicker>(edit, "dateTimePicker_zhixtime").Value = edited;
            Ui.Click(edit, "button_savepz_Click");
            Assert.Equal("备份任务修改成功", ui.Messages.Last());
            Assert.True(RunsBy(1));

            string archive = Assert.Single(Archives(Folder(source), 1));
            Assert.Matches(@"^a\.txt\$\d{14}\.7z$", archive);
            // Stamped in the edited second (or the next, for a tick at its very end), not four seconds before.
            Assert.InRange(DateTime.ParseExact(archive.Substring(6, 14), "yyyyMMddHHmmss", null), edited.AddSeconds(-1), edited.AddSeconds(1));
            Assert.Contains("a.txt", Listing(Path.Combine(Folder(source), archive)));
        }

        [Fact]
        public void FolderTaskIsArchivedAtItsTime()
        {
            // A task without a time is passed over and keeps no other task from running.
            Insert("no time", file, "1", "", target);
            // Inserted second, this task has id 2, which RunsBy waits on.
            Insert("folder", source, "2", Soon(3), target);
            Reopen();
            Assert.True(RunsBy(2));

            string archive = Assert.Single(Archives(Folder(source), 1));
            Assert.Matches(@"^src\$\d{14}\.7z$", archive);
            string listing = Listing(Path.Combine(Folder(source), archive));
            Assert.Contains("a.txt", listing);
            // 7z lists the nested file with a forward slash, so this shows the subfolder is kept
            // inside the archive.
            Assert.Contains("sub/b.md", listing);
        }

        [Fact]
        public void ArchivesOlderThanTheKeptDaysArePrunedFirst()
        {
            string folder = Directory.CreateDirectory(Folder(source)).FullName;
            // All three names carry 2020 stamps, so only the write times set below tell them
            // apart: old and other are three days old, recent is twelve hours old, and two days
            // are kept.
            string old = Path.Combine(folder, "a.txt$20200101000000.7z"), recent = Path.Combine(folder, "a.txt$20200102000000.7z"), other = Path.Combine(folder, "c.txt$20200101000000.7z");
            foreach (string made in new[] { old, recent, other }) File.WriteAllText(made, "x");
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-3));
            File.SetLastWriteTime(other, DateTime.Now.AddDays(-3));
            File.SetLastWriteTime(recent, DateTime.Now.AddHours(-12));
            Insert("file", file, "1", Soon(3), target, days: "2");
            Reopen();
            Assert.True(RunsBy(1));

            // Three files remain: recent, other (an archive of c.txt, not of this task) and the
            // new archive, while old must be gone.
            string[] left = Archives(folder, 3, names => !names.Contains(Path.GetFileName(old)));
            Assert.Contains(Path.GetFileName(recent), left);
            Assert.Contains(Path.GetFileName(other), left);
        }

        [Fact]
        public void TaskRunsAgainOnlyOnceItsPeriodHasPassed()
        {
            // Last reads the stored text back, so these strings are compared with it as they are.
            string hourAgo = DateTime.Now.AddHours(-1).ToString(), twoDaysAgo = DateTime.Now.AddDays(-2).ToString();
            string other = Path.Combine(source, "c.txt");
            File.WriteAllText(other, "c");
            Insert("recent", file, "1", Soon(3), target, period: "1", last: hourAgo);
            // Due a second after the others, this task runs once the three-second tasks have had
            // their time, so waiting on it covers them too.
            Insert("due", other, "1", Soon(4), target, period: "1", last: twoDaysAgo);
            // A folder that is gone is not backed up, so it gets no time of a last backup.
            Insert("gone", Path.Combine(temp, "gone"), "2", Soon(3), target);
            Reopen();
            // RunsBy is given the inserted time because this task's lastbftime does not start
            // empty.
            Assert.True(RunsBy(2, twoDaysAgo));

            // Only c.txt is archived, because a.txt was backed up an hour ago, within its one-day
            // period.
            Assert.Equal(new[] { "c.txt" }, Archives(Folder(source), 1).Select(n => n.Split('$')[0]));
            // The skipped task keeps the time of its last backup.
            Assert.Equal(hourAgo, Last(1));
            Assert.Equal("", Last(3));
            Assert.Empty(Archives(Folder(Path.Combine(temp, "gone"))));
        }

        [Fact]
        public void OnlyTheTwoNewestTasksAddedRunWithoutALicence()
        {
            DateTime start = DateTime.Now;
            // The three tasks are added through the dialog in turn, so they get ids 1 to 3 and
            // fall due 5, 6 and 7 seconds after start.
            for (int i = 1; i <= 3; i++)
            {
                string made = Path.Combine(source, i + ".txt");
                File.WriteAllText(made, "x");
                add_new_renw add = new add_new_renw(form);
                add.Show();
                Ui.Control<TextBox>(add, "textBox_beifmc").Text = "task" + i;
                // Pick answers the file dialog that button1_Click opens, and then the folder
                // dialog of button_bendll_Click.
                ui.Pick = made;
                Ui.Click(add, "button1_Click");
                ui.Pick = target;
                Ui.Click(add, "button_bendll_Click");
                Ui.Control<DateTimePicker>(add, "dateTimePicker_zhixtime").Value = start.AddSeconds(4 + i);
                Ui.Click(add, "button_savepz_Click");
            }
            Assert.Equal(3, ui.Messages.Count(m => m == "备份任务增加成功"));
            // Task 3 is due last; once it and task 2 have run, task 1's time has passed, and three
            // more seconds show it never ran.
            Assert.True(RunsBy(3));
            Assert.True(RunsBy(2));
            Assert.False(Ui.WaitUntil(() => Last(1) != "", 3));

            Assert.Equal(new[] { "2.txt", "3.txt" }, Archives(Folder(source), 2).Select(n => n.Split('$')[0]));
        }

        [Fact]
        public void ATimeThatPassesBetweenTwoTicksStillRunsOnce()
        {
            // get_zip is driven by hand: its fields are set as the test needs them, and theout is
            // called with null sender and arguments in place of ticks.
            get_zip zip = new get_zip();
            Insert("file", file, "1", Soon(1), target);
            zip.thisallrw = 1;
            zip.database_allrws = 2;
            zip.thisrwarr = new classtreefill().getrwarr(1);
            // The next check comes two and a half seconds later, past the task's second.
            System.Threading.Thread.Sleep(2500);
            // Each pass of WaitUntil calls theout once, until the task's lastbftime is written.
            Assert.True(Ui.WaitUntil(() => { zip.theout(null, null); return Last(1) != ""; }));
            // One more call after the run must not make a second archive.
            zip.theout(null, null);
            Assert.Single(Archives(Folder(source)));
        }

        [Fact]
        public void FolderNameComesFromThePathWithOrWithoutADrive()
        {
            get_zip zip = new get_zip();
            // The drive's colon is dropped and each separator becomes '-', so D:\data\x gives
            // D-data-x and /data/x gives -data-x.
            Assert.Equal("D-data-x", zip.create_directory(@"D:\data\x"));
            Assert.Equal("-data-x", zip.create_directory("/data/x"));
        }
    }
}
