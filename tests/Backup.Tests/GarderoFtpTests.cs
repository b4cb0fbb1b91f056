/*
 * Runs the backup application's FTP features against a real FTP server. Each test's constructor
 * starts pyftpdlib through python3 on a free loopback port, serving the ftproot folder under the
 * test's temp folder to one user with write access. Tests insert FTP tasks straight into the
 * database with FtpTask or Insert, then reopen the main form so it loads them. They wait for the
 * scheduler through RunsBy and then read the served folder on disk through Remote. Dispose stops
 * the server before the base class deletes the temp folder that holds its root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using GARDERO;
using Xunit;

namespace Backup.Tests
{
    public class GarderoFtpTests : GarderoTest
    {
        const string User = "backup", Password = "secret";
        /// <summary>
        /// root is the folder the server serves, so every upload shows up under it on disk; file is
        /// the single source file a.txt, holding "a".
        /// </summary>
        readonly string root, source, file;
        readonly int port;
        readonly Process server;

        public GarderoFtpTests()
        {
            root = Directory.CreateDirectory(Path.Combine(temp, "ftproot")).FullName;
            source = Directory.CreateDirectory(Path.Combine(temp, "src")).FullName;
            file = Path.Combine(source, "a.txt");
            File.WriteAllText(file, "a");
            port = FreePort();
            // -w gives the user write permission and -d names the served folder, which is quoted
            // so a temp path with spaces stays one argument.
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -u {User} -P {Password} -d \"{root}\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            // Both redirected streams are read asynchronously so the server never blocks on a full
            // pipe while it logs each command.
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            // The constructor fails unless something accepts a connection on the port within 10
            // seconds, so no test runs before the server is listening.
            Assert.True(Ui.WaitUntil(() => Accepts(port), 10));
        }

        public override void Dispose()
        {
            // The server is killed and waited for before base.Dispose deletes temp, which holds
            // the served folder.
            server.Kill();
            server.WaitForExit();
            base.Dispose();
        }

        static int FreePort()
        {
            // Port 0 lets the system choose an unused port, which is read back and released again
            // so the server, or a test that wants a closed port, can use it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int free = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return free;
        }

        /// <summary>
        /// True when a TCP connection to the port succeeds; the client is closed at once, and a
        /// refused connection's SocketException gives false.
        /// </summary>
        static bool Accepts(int at)
        {
            try { using (new TcpClient("127.0.0.1", at)) return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>
        /// With FolderFor, a path such as /tmp/x/src maps to root/-tmp-x-src, the folder where the
        /// uploads of that path are looked for.
        /// </summary>
        string Remote(string path) => FolderFor(root, path);

        /// <summary>
        /// Inserts an FTP task due three seconds from now, pointed at the test server with the
        /// right login; bend is passed through unchanged and days sets the kept days.
        /// </summary>
        void FtpTask(string path, string wjorml, string bend, string days = "1") =>
            Insert("ftp", path, wjorml, Soon(3), bend, days: days, target: "FTP服务器", ftpip: "127.0.0.1", ftpuser: User, ftppwd: Password, ftpnum: port.ToString());

        [Fact]
        public void CheckButtonTestsTheServerInBothDialogs()
        {
            // One task is inserted and the form reopened so the grid has a row when editrow opens.
            Insert("task", file, "1", Soon(3600), temp);
            Reopen();
            // Both dialogs have the same controls and test button, so the same steps run on each.
            foreach (Form dialog in new Form[] { new add_new_renw(form), new editrow(form) })
            {
                dialog.Show();
                RichTextBox hints = Ui.Control<RichTextBox>(dialog, "richTextBox4");
                TextBox ip = Ui.Control<TextBox>(dialog, "textBox_ftpip"), pwd = Ui.Control<TextBox>(dialog, "textBox_ftppwd"), dk = Ui.Control<TextBox>(dialog, "textBox_duank");
                Ui.Control<TextBox>(dialog, "textBox_ftpuser").Text = User;
                // An address of three parts is refused with a message box before any connection is
                // made, and Ui records the box's text.
                ip.Text = "127.0.0";
                Ui.Click(dialog, "button_ftptest_Click");
                Assert.Equal("请输入正确的IP地址！", ui.Messages.Last());

                ip.Text = "127.0.0.1";
                dk.Text = port.ToString();
                pwd.Text = Password;
                // The hint box is cleared before each click so each assertion sees only that
                // click's output.
                hints.Text = "";
                Ui.Click(dialog, "button_ftptest_Click");
                Assert.Equal("目录alritro.net20121229214623创建成功，FTP配置生效！\n目录alritro.net20121229214623删除成功，FTP可以正常使用！\n", hints.Text);
                // The check creates a directory on the server and removes it again, so the served
                // root is left with no directories.
                Assert.Empty(Directory.GetDirectories(root));

                pwd.Text = "wrong";
                hints.Text = "";
                Ui.Click(dialog, "button_ftptest_Click");
                Assert.StartsWith("FTP配置失败", hints.Text);

                pwd.Text = Password;
                // A fresh free port has no server behind it, so the connection fails with the same
                // prefix as a wrong password.
                dk.Text = FreePort().ToString();
                hints.Text = "";
                Ui.Click(dialog, "button_ftptest_Click");
                Assert.StartsWith("FTP配置失败", hints.Text);
                dialog.Dispose();
            }
        }

        [Fact]
        public void FileTaskIsUploadedAtItsTimeAndItsLocalCopyRemoved()
        {
            string staging = Directory.CreateDirectory(Path.Combine(temp, "staging")).FullName;
            FtpTask(file, "1", staging);
            // A task whose login fails reports it, and gets no time of a last backup.
            string other = Path.Combine(source, "b.txt");
            File.WriteAllText(other, "b");
            // With the wrong password the server refuses the login; 530 is the FTP reply for a
            // login that failed, and it reaches the recorded messages.
            Insert("wrong", other, "1", Soon(3), staging, target: "FTP服务器", ftpip: "127.0.0.1", ftpuser: User, ftppwd: "wrong", ftpnum: port.ToString());
            Reopen();
            Assert.True(RunsBy(1));
            Assert.Contains(ui.Messages, m => m.Contains("530"));
            Assert.Equal("", Last(2));

            // The local copy is removed once the upload is done.
            string archive = Assert.Single(Archives(Remote(source), 1, names => Directory.GetFiles(staging, "a.txt$*", SearchOption.AllDirectories).Length == 0));
            // The 14 digits between $ and .7z are a yyyyMMddHHmmss stamp.
            Assert.Matches(@"^a\.txt\$\d{14}\.7z$", archive);
            Assert.Contains("a.txt", Listing(Path.Combine(Remote(source), archive)));
        }

        [Fact]
        public void FolderTaskIsBuiltInTempZipAndUploadedAtItsTime()
        {
            // With an empty bend, the folder archive is looked for in temp_zip beside the
            // application, and it must be gone from there once uploaded.
            string tempZip = Path.Combine(Application.StartupPath, "temp_zip");
            FtpTask(source, "2", "");
            Reopen();
            Assert.True(RunsBy(1));

            string archive = Assert.Single(Archives(Remote(source), 1, names => Directory.GetFiles(tempZip, "src$*", SearchOption.AllDirectories).Length == 0));
            Assert.Matches(@"^src\$\d{14}\.7z$", archive);
            Assert.Contains("a.txt", Listing(Path.Combine(Remote(source), archive)));
        }

        [Fact]
        public void RemoteArchivesOlderThanTheKeptDaysAreDeleted()
        {
            string folder = Directory.CreateDirectory(Remote(source)).FullName;
            // The age is only in the names: all three files are written now, so the stamp in the
            // name decides. With days 2, the stamp from three days ago is past the limit and the
            // one from one day ago is not.
            string old = "a.txt$" + DateTime.Now.AddDays(-3).ToString("yyyyMMddHHmmss") + ".7z";
            string recent = "a.txt$" + DateTime.Now.AddDays(-1).ToString("yyyyMMddHHmmss") + ".7z";
            File.WriteAllText(Path.Combine(folder, old), "x");
            File.WriteAllText(Path.Combine(folder, recent), "x");
            // A file that is no archive of this task is left as it is.
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "x");
            FtpTask(file, "1", Directory.CreateDirectory(Path.Combine(temp, "staging")).FullName, days: "2");
            Reopen();
            Assert.True(RunsBy(1));

            // Three files remain: the recent archive, notes.txt and the archive this run uploads,
            // while the old one must be gone.
            string[] left = Archives(folder, 3, names => !names.Contains(old));
            Assert.Contains(recent, left);
            Assert.Contains("notes.txt", left);
        }
    }
}
