using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARDERO;
using GARDERO.allclass;

namespace Backup.Tests
{
    /// <summary>
    /// Each GARDERO test starts from a new database, which main creates in this output folder.
    /// </summary>
    public abstract class GarderoTest : IDisposable
    {
        protected readonly string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "gdtest-" + Guid.NewGuid().ToString("N"))).FullName;
        internal readonly Ui ui = new Ui();
        protected main form;

        protected static string Database => Path.Combine(Application.StartupPath, "config", "filebackup");

        protected GarderoTest()
        {
            File.Delete(Database);
            form = Open();
        }

        protected main Open()
        {
            main opened = new main();
            opened.Show();
            return opened;
        }

        protected void Reopen()
        {
            form.Dispose();
            form = Open();
        }

        protected static void Insert(string name, string path, string wjorml, string time, string bend, string days = "1", string period = "1",
            string target = "本地计算机", string ftpip = "0", string ftpuser = "0", string ftppwd = "0", string ftpnum = "0", string last = "")
        {
            using (SQLiteConnection con = new connclass().oledcon())
            {
                con.Open();
                SQLiteCommand cmd = new SQLiteCommand("insert into bfrw(beifname,beifwj,wjorml,zhixtime,bend,baocdays,beifzq,beifmb,ftpip,ftpuser,ftppwd,ftpnum,lastbftime,iszip) " +
                    "values(@name,@path,@wjorml,@time,@bend,@days,@period,@target,@ftpip,@ftpuser,@ftppwd,@ftpnum,@last,'1')", con);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@path", path);
                cmd.Parameters.AddWithValue("@wjorml", wjorml);
                cmd.Parameters.AddWithValue("@time", time);
                cmd.Parameters.AddWithValue("@bend", bend);
                cmd.Parameters.AddWithValue("@days", days);
                cmd.Parameters.AddWithValue("@period", period);
                cmd.Parameters.AddWithValue("@target", target);
                cmd.Parameters.AddWithValue("@ftpip", ftpip);
                cmd.Parameters.AddWithValue("@ftpuser", ftpuser);
                cmd.Parameters.AddWithValue("@ftppwd", ftppwd);
                cmd.Parameters.AddWithValue("@ftpnum", ftpnum);
                cmd.Parameters.AddWithValue("@last", last);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The task's lastbftime, which the scheduler writes when a backup is done.</summary>
        protected static string Last(int id)
        {
            using (SQLiteConnection con = new connclass().oledcon())
            {
                con.Open();
                SQLiteCommand cmd = new SQLiteCommand("select lastbftime from bfrw where id=@id", con);
                cmd.Parameters.AddWithValue("@id", id);
                return cmd.ExecuteScalar().ToString();
            }
        }

        /// <summary>Waits until the scheduler has written the task's lastbftime over the given one.</summary>
        protected static bool RunsBy(int id, string before = "") => Ui.WaitUntil(() => Last(id) != before, 15);

        /// <summary>The folder under the given one that is named after the path: its separators turned into '-'.</summary>
        protected static string FolderFor(string under, string path) => Path.Combine(under, path.Replace('/', '-'));

        protected static string[] Archives(string folder) =>
            Directory.Exists(folder) ? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];

        /// <summary>A time of day this many seconds from now, as the dialogs store it.</summary>
        protected static string Soon(int seconds) => DateTime.Now.AddSeconds(seconds).ToLongTimeString();

        /// <summary>Waits until the folder holds this many archives that pass the check, and returns them.</summary>
        protected static string[] Archives(string folder, int count, Func<string[], bool> check = null)
        {
            string[] names = null;
            Xunit.Assert.True(Ui.WaitUntil(() => (names = Archives(folder)).Length == count && (check == null || check(names)), 15));
            return names;
        }

        /// <summary>The names that `7z l` lists in the archive, once 7z has written it in full.</summary>
        protected static string Listing(string archive)
        {
            string output = "";
            Ui.WaitUntil(() =>
            {
                System.Diagnostics.Process list = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("7z", "l \"" + archive + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                output = list.StandardOutput.ReadToEnd();
                list.WaitForExit();
                return list.ExitCode == 0;
            }, 15);
            return output;
        }

        protected static string Cell(main window, int row, int column) => window.beifrw.Rows[row].Cells[column].Value.ToString();

        public virtual void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Dispose();
            ui.Dispose();
            Directory.Delete(temp, true);
        }
    }
}
