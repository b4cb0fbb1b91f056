/*
 * Tests the main form's task list and the add and edit dialogs: how tasks are listed and counted,
 * which field each failed save names, how duplicates are refused, and how the number boxes filter
 * keys. Tasks are inserted into the fresh database or added through add_new_renw, and the form is
 * reopened to list them. Each dialog's private controls and handlers are reached by name through
 * Ui. Messages shown in boxes are read from ui.Messages in the order they appeared. Task times lie
 * hours ahead so that no scheduled run interferes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARDERO;
using GARDERO.allclass;
using Xunit;

namespace Backup.Tests
{
    public class GarderoTaskTests : GarderoTest
    {
        readonly string file, folder, target;

        public GarderoTaskTests()
        {
            file = Path.Combine(temp, "a.txt");
            File.WriteAllText(file, "a");
            folder = Directory.CreateDirectory(Path.Combine(temp, "src")).FullName;
            target = Directory.CreateDirectory(Path.Combine(temp, "dst")).FullName;
        }

        /// <summary>
        /// A time of day the given number of hours ahead, so a task inserted with it is not due
        /// while the test runs.
        /// </summary>
        static string Later(int hours) => DateTime.Now.AddHours(hours).ToLongTimeString();

        static T Get<T>(Form dialog, string name) => Ui.Control<T>(dialog, name);

        void Save(Form dialog) => Ui.Click(dialog, "button_savepz_Click");

        // Emptied with Backspace, the days and the period box each stop the save with a message.
        void EmptyNumberBoxesAreRefused(Form dialog)
        {
            // Messages from before the call are counted so only this call's two are compared and
            // then removed, leaving the caller's list as it was.
            int before = ui.Messages.Count;
            foreach (TextBox box in new[] { Get<TextBox>(dialog, "textBox_baocdays"), Get<TextBox>(dialog, "textBox_zhouq") })
            {
                // Each box is restored after its save, so the second save fails only on the second
                // box.
                string kept = box.Text;
                box.Text = "";
                Save(dialog);
                box.Text = kept;
            }
            Assert.Equal(new[] { "保存天数不能小于0", "执行周期不能大于3位，且必须为半角数字！" }, ui.Messages.Skip(before));
            ui.Messages.RemoveRange(before, 2);
        }

        // The target box sits on the first tab, which a user opens before changing it.
        static void Target(Form dialog, int index)
        {
            // Index 1 makes a save ask for the FTP fields and index 0 for the local folder, as the
            // checks below show.
            Get<TabControl>(dialog, "tabControl1").SelectedIndex = 0;
            Get<ComboBox>(dialog, "comboBox_beifd").SelectedIndex = index;
        }

        [Fact]
        public void StartListsTasksNewestFirstWithTheirCount()
        {
            // The first 15 bytes of the newly created database are not the plain SQLite header
            // text.
            byte[] head = File.ReadAllBytes(Database).Take(15).ToArray();
            Assert.NotEqual("SQLite format 3", System.Text.Encoding.ASCII.GetString(head));
            Assert.Equal("备份任务[0]个", form.tabControl1.TabPages[0].Text);

            // Inserted first, older has the lower id, yet the grid lists newer above it.
            Insert("older", file, "1", Later(2), target);
            Insert("newer", folder, "2", Later(3), target);
            Reopen();

            Assert.Equal(2, form.beifrw.Rows.Count);
            Assert.Equal("newer", Cell(form, 0, 0));
            Assert.Equal("older", Cell(form, 1, 0));
            // Column 2 shows the target with the bend folder in brackets.
            Assert.Equal("本地计算机[" + target + "]", Cell(form, 0, 2));
            Assert.Equal("备份任务[2]个", form.tabControl1.TabPages[0].Text);
            Assert.Equal("2个备份任务内免费,超过两个请到官网购买,目前共有任务[2]个", form.label_countrw.Text);

            // The list fills again on the same grid, and each read closes its connection.
            classtreefill fill = (classtreefill)Ui.Get(form, "classauto");
            // filldatagrid returns the row count, and the grid holds 2 rows rather than 4, so a
            // refill replaces the rows instead of adding to them.
            Assert.Equal(2, fill.filldatagrid(form.beifrw));
            Assert.Equal(2, form.beifrw.Rows.Count);
            Assert.Equal(System.Data.ConnectionState.Closed, fill.oledCon.State);
            fill.getrwarr(2);
            Assert.Equal(System.Data.ConnectionState.Closed, fill.oledCon.State);
            fill.filllistview(new ListView());
            Assert.Equal(System.Data.ConnectionState.Closed, fill.oledCon.State);
        }

        [Fact]
        public void ButtonsOpenTheAddAndEditDialogs()
        {
            // Even with no task, the add button opens a modal dialog, which Ui records by its
            // title and closes.
            Ui.Click(form, "button_add_Click");
            Insert("task", file, "1", Later(2), target);
            Reopen();
            // Edit needs a row, so a task is inserted and the form reopened first.
            Ui.Click(form, "button_edit_Click");
            Assert.Equal(new[] { "增加备份任务", "编辑备份任务" }, ui.Messages);
        }

        [Fact]
        public void AddedTaskIsSavedListedAndCounted()
        {
            add_new_renw add = new add_new_renw(form);
            add.Show();
            Get<TextBox>(add, "textBox_beifmc").Text = "docs";
            // Pick answers the folder dialog of button_wjj_Click and then the one of
            // button_bendll_Click.
            ui.Pick = folder;
            Ui.Click(add, "button_wjj_Click");
            ui.Pick = target;
            Ui.Click(add, "button_bendll_Click");
            Get<TextBox>(add, "textBox_baocdays").Text = "7";
            Get<TextBox>(add, "textBox_zhouq").Text = "2";
            Get<DateTimePicker>(add, "dateTimePicker_zhixtime").Value = DateTime.Today.AddHours(5);

            Save(add);

            Assert.Equal("备份任务增加成功", ui.Messages.Last());
            // A successful save closes and disposes the dialog.
            Assert.True(add.IsDisposed);
            // The six columns hold name, source, target, time, kept days and period, in that
            // order.
            Assert.Equal(new[] { "docs", folder, "本地计算机[" + target + "]", DateTime.Today.AddHours(5).ToLongTimeString(), "7", "2" },
                Enumerable.Range(0, 6).Select(c => Cell(form, 0, c)));
            Assert.Equal("备份任务[1]个", form.tabControl1.TabPages[0].Text);
            Assert.Contains("目前共有任务[1]个", form.label_countrw.Text);
        }

        [Fact]
        public void AddChecksEachFieldAndRefusesADuplicate()
        {
            // The first task is at 9:00 on the file; two save attempts below collide with it, one
            // on time and one on path.
            Insert("first", file, "1", DateTime.Today.AddHours(9).ToLongTimeString(), target);
            add_new_renw add = new add_new_renw(form);
            add.Show();
            // Each save below has one more field filled than the one before, so the refusals come
            // in order: name, source, local folder, then FTP address, user and password.
            Save(add);
            Get<TextBox>(add, "textBox_beifmc").Text = "second";
            Save(add);
            ui.Pick = folder;
            Ui.Click(add, "button_wjj_Click");
            Save(add);
            // Switching to the FTP target replaces the local-folder check with the FTP checks.
            Target(add, 1);
            Save(add);
            Get<TextBox>(add, "textBox_ftpip").Text = "127.0.0.1";
            Save(add);
            Get<TextBox>(add, "textBox_ftpuser").Text = "user";
            Save(add);
            Target(add, 0);
            ui.Pick = target;
            Ui.Click(add, "button_bendll_Click");
            EmptyNumberBoxesAreRefused(add);
            // Same time as the first task, with another source, is refused as a duplicate.
            Get<DateTimePicker>(add, "dateTimePicker_zhixtime").Value = DateTime.Today.AddHours(9);
            Save(add);
            // The same file as the first task at another time is refused too, so time and source
            // are each checked.
            ui.Pick = file;
            Ui.Click(add, "button1_Click");
            Get<DateTimePicker>(add, "dateTimePicker_zhixtime").Value = DateTime.Today.AddHours(10);
            Save(add);

            Assert.Equal(new[] { "请填写备份任务名称", "请选择备份文件或目录", "本地目录未选择！", "请填写FTP的IP地址！", "请填写FTP的用户名！", "请填写FTP的密码！" },
                ui.Messages.Take(6));
            Assert.Equal(2, ui.Messages.Skip(6).Count(m => m.Contains("已经存在，系统不允许重复")));
            // Eight messages in all: six field messages and two duplicates, since the number-box
            // messages were removed.
            Assert.Equal(8, ui.Messages.Count);
            // Nothing named second was saved.
            Assert.Equal("0", form.getrwcount("select count(id) as countid from bfrw where beifname='second'", "countid"));
        }

        [Fact]
        public void EditShowsTheSelectedTaskAndSavesItsChanges()
        {
            Insert("older", file, "1", DateTime.Today.AddHours(6).ToLongTimeString(), target, days: "4", period: "3");
            Insert("newer", folder, "2", Later(3), target);
            Reopen();
            // Rows are listed newest first, so row 1 is the older task.
            form.beifrw.CurrentCell = form.beifrw.Rows[1].Cells[0];
            editrow edit = new editrow(form);
            edit.Show();

            Assert.Equal("older", Get<TextBox>(edit, "textBox_beifmc").Text);
            Assert.Equal(file, Get<TextBox>(edit, "textBox_befwj").Text);
            Assert.Equal("4", Get<TextBox>(edit, "textBox_baocdays").Text);
            // The period is echoed in the label text as well as in its box.
            Assert.Equal("每[3]天执行一次备份任务;", Get<Label>(edit, "label_zhixzq").Text);
            Assert.Equal(target, Get<TextBox>(edit, "textBox_bend").Text);

            Get<TextBox>(edit, "textBox_beifmc").Text = "renamed";
            Save(edit);

            Assert.Equal("备份任务修改成功", ui.Messages.Last());
            Assert.Equal("renamed", Cell(form, 1, 0));
            // Kept days and time stay as loaded when only the name changes.
            Assert.Equal("4", Cell(form, 1, 4));
            Assert.Equal(DateTime.Today.AddHours(6).ToLongTimeString(), Cell(form, 1, 3));
            Assert.Equal("备份任务[2]个", form.tabControl1.TabPages[0].Text);
        }

        [Fact]
        public void EditChecksFieldsAndDuplicatesOfOtherTasksOnly()
        {
            string other = DateTime.Today.AddHours(7).ToLongTimeString();
            Insert("older", file, "1", Later(2), target);
            Insert("newer", folder, "2", other, target);
            Reopen();
            // The older task is edited; its own time and path do not count as duplicates of
            // itself, as the last save shows.
            form.beifrw.CurrentCell = form.beifrw.Rows[1].Cells[0];
            editrow edit = new editrow(form);
            edit.Show();
            EmptyNumberBoxesAreRefused(edit);
            TextBox name = Get<TextBox>(edit, "textBox_beifmc");
            name.Text = "";
            Save(edit);
            name.Text = "older";
            // With the name back, the FTP target is chosen with an address but no user, so the
            // save stops at the user.
            Target(edit, 1);
            Get<TextBox>(edit, "textBox_ftpip").Text = "127.0.0.1";
            Get<TextBox>(edit, "textBox_ftpuser").Text = "";
            Save(edit);
            Target(edit, 0);
            // 7:00 is the newer task's time, so the save is refused as a duplicate.
            Get<DateTimePicker>(edit, "dateTimePicker_zhixtime").Value = DateTime.Today.AddHours(7);
            Save(edit);
            Assert.Equal(new[] { "请填写备份任务名称", "请填写FTP的用户名！" }, ui.Messages.Take(2));
            Assert.Contains("已经存在，系统不允许重复", ui.Messages[2]);

            // At 8:00 no other task collides, so the save goes through although the name and path
            // are still this task's own.
            Get<DateTimePicker>(edit, "dateTimePicker_zhixtime").Value = DateTime.Today.AddHours(8);
            Save(edit);
            Assert.Equal("备份任务修改成功", ui.Messages.Last());
            Assert.Equal(DateTime.Today.AddHours(8).ToLongTimeString(), Cell(form, 1, 3));
        }

        [Fact]
        public void NumberBoxesTakeDigitsOnlyAndEchoTheirValues()
        {
            Insert("task", file, "1", Later(2), target);
            Reopen();
            foreach (Form dialog in new Form[] { new add_new_renw(form), new editrow(form) })
            {
                dialog.Show();
                RichTextBox hints = Get<RichTextBox>(dialog, "richTextBox2");
                TextBox days = Get<TextBox>(dialog, "textBox_baocdays");
                // Raises the text box's protected OnKeyPress through reflection and reports
                // whether the dialog's handler marked the key handled, which means the key is
                // refused.
                bool Refused(TextBox box, char key)
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key);
                    Ui.Call(box, "OnKeyPress", press);
                    return press.Handled;
                }
                Assert.False(Refused(days, '5'));
                // A letter is refused, and the hint box gets the days message.
                Assert.True(Refused(days, 'x'));
                Assert.Contains("保存天数不能大于3位，且必须为半角数字！", hints.Text);
                days.Text = "123";
                // With three digits in the box a fourth is refused, but Backspace still passes so
                // the value can be shortened.
                Assert.True(Refused(days, '4'));
                Assert.False(Refused(days, '\b'));
                // The label echoes the box's value as it changes.
                Assert.Equal("备份压缩包大于[123]天数后自动删除!", Get<Label>(dialog, "label_baocdays").Text);

                TextBox period = Get<TextBox>(dialog, "textBox_zhouq");
                Assert.True(Refused(period, '-'));
                Assert.Contains("执行周期不能大于3位，且必须为半角数字！", hints.Text);
                period.Text = "9";
                Assert.Equal("每[9]天执行一次备份任务;", Get<Label>(dialog, "label_zhixzq").Text);

                TextBox port = Get<TextBox>(dialog, "textBox_duank");
                port.Text = "2121";
                // A fifth digit is taken after four, but at five digits the next is refused, so a
                // port has at most five digits.
                Assert.False(Refused(port, '0'));
                port.Text = "21210";
                Assert.True(Refused(port, '1'));
                Assert.Contains("端口必须为半角数字，不能大于5位！", hints.Text);
                dialog.Dispose();
            }
        }
    }
}
