using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileBackup;
using Xunit;

namespace Backup.Tests
{
    public class FileBackupTests : IDisposable
    {
        readonly string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fbtest-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly MainForm form;

        public FileBackupTests()
        {
            // DEV_MODE's settings file is pointed into this test's own folder.
            typeof(UserSettings).GetProperty("SettingsPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(temp, "userSettings.xml"));
            form = new MainForm();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(temp, true);
        }

        [Fact]
        public void StartShowsPanelsAndExtensionBoxes()
        {
            Assert.True(form.Visible);
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Panel exclude = Ui.Control<Panel>(form, "PanelExcludeFiles");
            string[] boxes = exclude.Controls.OfType<CheckBox>().Select(c => c.Text).ToArray();
            Assert.Contains(".png", boxes);
            Assert.Equal(19, boxes.Length);
            Assert.Equal("All time", Ui.Control<Label>(form, "LabelHours").Text);
        }
    }
}
