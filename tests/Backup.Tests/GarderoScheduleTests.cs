using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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

        string Folder(string path) => FolderFor(target, path);

        [Fact]
        public void FileTaskIsArchivedAtItsTime()
        {
            Insert("file", file, "1", Soon(3), target);
            Reopen();
            Assert.True(RunsBy(1));

            string archive = Assert.Single(Archives(Folder(source)));
            Assert.Matches(@"^a\.txt\$\d{14}\.7z$", archive);
            Assert.Contains("a.txt", Listing(Path.Combine(Folder(source), archive)));
        }

        [Fact]
        public void FolderTaskIsArchivedAtItsTime()
        {
            Insert("folder", source, "2", Soon(3), target);
            Reopen();
            Assert.True(RunsBy(1));

            string archive = Assert.Single(Archives(Folder(source)));
            Assert.Matches(@"^src\$\d{14}\.7z$", archive);
            string listing = Listing(Path.Combine(Folder(source), archive));
            Assert.Contains("a.txt", listing);
            Assert.Contains("sub/b.md", listing);
        }

        [Fact]
        public void ArchivesOlderThanTheKeptDaysArePrunedFirst()
        {
            string folder = Directory.CreateDirectory(Folder(source)).FullName;
            string old = Path.Combine(folder, "a.txt$20200101000000.7z"), recent = Path.Combine(folder, "a.txt$20200102000000.7z"), other = Path.Combine(folder, "c.txt$20200101000000.7z");
            foreach (string made in new[] { old, recent, other }) File.WriteAllText(made, "x");
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-3));
            File.SetLastWriteTime(other, DateTime.Now.AddDays(-3));
            File.SetLastWriteTime(recent, DateTime.Now.AddHours(-12));
            Insert("file", file, "1", Soon(3), target, days: "2");
            Reopen();
            Assert.True(RunsBy(1));

            string[] left = Archives(folder);
            Assert.Equal(3, left.Length);
            Assert.DoesNotContain(Path.GetFileName(old), left);
            Assert.Contains(Path.GetFileName(recent), left);
            Assert.Contains(Path.GetFileName(other), left);
        }

        [Fact]
        public void TaskRunsAgainOnlyOnceItsPeriodHasPassed()
        {
            string hourAgo = DateTime.Now.AddHours(-1).ToString(), twoDaysAgo = DateTime.Now.AddDays(-2).ToString();
            string other = Path.Combine(source, "c.txt");
            File.WriteAllText(other, "c");
            Insert("recent", file, "1", Soon(3), target, period: "1", last: hourAgo);
            Insert("due", other, "1", Soon(4), target, period: "1", last: twoDaysAgo);
            Reopen();
            Assert.True(RunsBy(1, hourAgo));
            Assert.True(RunsBy(2, twoDaysAgo));

            Assert.Equal(new[] { "c.txt" }, Archives(Folder(source)).Select(n => n.Split('$')[0]));
            Assert.True(Convert.ToDateTime(Last(1)) > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void OnlyTheFirstTwoTasksRunWithoutALicence()
        {
            for (int i = 1; i <= 3; i++)
            {
                string made = Path.Combine(source, i + ".txt");
                File.WriteAllText(made, "x");
                Insert("task" + i, made, "1", Soon(2 + i), target);
            }
            Reopen();
            Assert.True(RunsBy(3));
            Assert.True(RunsBy(2));
            Assert.False(Ui.WaitUntil(() => Last(1) != "", 3));

            Assert.Equal(new[] { "2.txt", "3.txt" }, Archives(Folder(source)).Select(n => n.Split('$')[0]));
        }

        [Fact]
        public void FolderNameComesFromThePathWithOrWithoutADrive()
        {
            get_zip zip = new get_zip();
            Assert.Equal("D-data-x", zip.create_directory(@"D:\data\x"));
            Assert.Equal("-data-x", zip.create_directory("/data/x"));
        }
    }
}
