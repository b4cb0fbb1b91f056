/*
 * Edits one stored backup task. On load it reads the main window's selected grid row to get the
 * task id, fetches that row from the bfrw SQLite table and fills the tabs, keeping the id and the
 * grid row index in hidden text boxes. The destination combo box swaps which of the local and FTP
 * tabs is attached, key filters hold the day, period and port boxes to digits, and an FTP button
 * probes write access by creating and removing a test directory. Saving validates fields tab by
 * tab, refuses a path or run time already used by another task, updates the row, then refreshes
 * the main grid, rebuilds the compression task list and reselects the edited row.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GARDERO.allclass;
using ftpclass;

namespace GARDERO
{
    //编辑备份任务窗口
    public partial class editrow : Form
    {
        /// <summary>
        /// Matches a string made only of the digits 0 to 9, at least one; the key filters test it
        /// against a single typed character, so exactly the keys 0 to 9 pass it.
        /// </summary>
        public Regex regex = new Regex("^[0-9]*[0-9][0-9]*$"); //字符型检查帮助类
        /// <summary>
        /// Used after a successful save to refill the main grid and to build the task array handed
        /// to get_zip.
        /// </summary>
        classtreefill classauto = new classtreefill(); //树目录初始化，

        /// <summary>
        /// Main window that opened this form; Load reads its grid selection, and the save path
        /// writes back to its grid, first tab title and count label.
        /// </summary>
        private main frm1;
        /// <summary>
        /// Holds the ExecuteNonQuery result of the update; it stays 0 until a save reaches the
        /// database, and being public it can be read after the form closes.
        /// </summary>
        public int rsresult = 0; //增加或编辑任务时影响的行数，如果为0则表示失败
        /// <summary>
        /// Set from filldatagrid's return value after a successful update and shown as the task
        /// count in the main window.
        /// </summary>
        public int add_beifrw = 0; //判断出添加或编辑后的帮助任务条数
   
        /// <summary>
        /// The main form must be passed in, because Load dereferences it to find the selected task.
        /// </summary>
        public editrow(main frm)
        {
            frm1 = frm;
            InitializeComponent();
        }

        // 监听 备份目标选择框的改变，显示或隐藏操作提示信息
        private void comboBox_beifd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only one destination tab is attached at a time: setting Parent to null removes a
            // page from the tab control and setting it back re-adds it at the end. Load's
            // SelectedIndex assignments raise this event too, so the tabs match the stored
            // destination before the form shows.
            if (this.comboBox_beifd.Text.Trim() == "本地计算机")
            {
                this.beifftp.Parent = null;
                this.beifbd.Parent = this.tabControl1;
                this.richTextBox3.Text = "如备份内容较大，任务间时间间隔要足够长，否则系统会占用大量CPU压缩、COPY、删除数据而影响系统性能或备份失败!\n";
            }
            else if (this.comboBox_beifd.Text.Trim() == "FTP服务器")
            {
                this.beifftp.Parent = this.tabControl1;
                this.beifbd.Parent = null;
                this.richTextBox4.Text = "如备份到远程FTP，任务间隔时间一定要足够长，否则系统会占用大量CPU压缩、上传、删除数据而影响系统性能或备份失败!\n";
            }            
        }

        /// <summary>
        /// button4 is also the form's CancelButton, so Esc goes through the same close.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps the explanatory label in step with the typed number; Load's assignment of the
        /// stored value fires this as well.
        /// </summary>
        private void textBox_baocdays_TextChanged(object sender, EventArgs e)
        {
            this.label_baocdays.Text = "备份压缩包大于[" + this.textBox_baocdays.Text.Trim() + "]天数后自动删除!";
        }

        private void textBox_zhouq_TextChanged(object sender, EventArgs e)
        {
            this.label_zhixzq.Text = "每[" + this.textBox_zhouq.Text.Trim() + "]天执行一次备份任务;";
        }

        /// <summary>
        /// A key passes when it is a digit and the box holds fewer than three characters, or when
        /// it is Backspace (code 8). With "12" a third digit passes, with "123" a fourth is
        /// dropped. Any other key, other control keys included, is swallowed and a notice is
        /// appended to the extended-settings tips.
        /// </summary>
        private void textBox_baocdays_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判断输入的是否是数字 ，
            if (!((this.regex.IsMatch(e.KeyChar.ToString()) && this.textBox_baocdays.Text.Length < 3) || (Convert.ToInt16(e.KeyChar) == (int)Keys.Back)))
            {
                e.Handled = true;
                this.richTextBox2.AppendText("\n保存天数不能大于3位，且必须为半角数字！\n");
            }
        }

        /// <summary>
        /// Same three-character digit filter as the keeping-days box, with its own notice.
        /// </summary>
        private void textBox_zhouq_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判断输入的是否是数字 ，
            if (!((this.regex.IsMatch(e.KeyChar.ToString()) && this.textBox_zhouq.Text.Length < 3) || (Convert.ToInt16(e.KeyChar) == (int)Keys.Back)))
            {
                e.Handled = true;
                this.richTextBox2.AppendText("\n执行周期不能大于3位，且必须为半角数字！\n");
            }
        }

        //选择备份的文件
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofg = new OpenFileDialog();

            if (ofg.ShowDialog() == DialogResult.OK)
            {
                this.textBox_befwj.Text = ofg.FileName;
                // Marks the source as a single file; the folder picker writes 2, and the value is
                // saved unchanged to the wjorml column.
                this.textBox_wjorml.Text = "1";               
            }
        }

        //选择备份的目录
        private void button_wjj_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fld = new FolderBrowserDialog();
            
            if (fld.ShowDialog() == DialogResult.OK)
            {
                this.textBox_befwj.Text = fld.SelectedPath;
                this.textBox_wjorml.Text = "2";
            }
        }

        //选择备份到本地的目录
        private void button_bendll_Click(object sender, EventArgs e)
        {
            // Cancelling leaves the previous local directory in place; the box is read-only, so
            // this picker is the only way to change it.
            FolderBrowserDialog fld = new FolderBrowserDialog();

            if (fld.ShowDialog() == DialogResult.OK)
            {
                this.textBox_bend.Text = fld.SelectedPath;
            }
        }

        //保存修改后的备份任务
        private void button_savepz_Click(object sender, EventArgs e)
        {
            //基本配置检查=========
            string beifname = textBox_beifmc.Text.Trim();
            // Checks run in tab order, and each failure selects the tab holding the bad field,
            // focuses that field and returns before any database work.
            if (beifname == "")
            {
                MessageBox.Show("请填写备份任务名称");
                this.tabControl1.SelectTab("jibpz");
                this.textBox_beifmc.Focus();
                return;
            }

            string beifwj = textBox_befwj.Text.Trim();
            if (beifwj == "")
            {
                MessageBox.Show("请选择备份文件或目录");
                this.tabControl1.SelectTab("jibpz");
                this.textBox_befwj.Focus();
                return;
            }

            string wjorml = textBox_wjorml.Text.Trim();
            string radio_yas = this.radio_yas.Text.Trim();      //两个单选项
            string radio_buys = this.radio_buys.Text.Trim();
            // Empty text, which the KeyPress filter lets Backspace leave, counts as below 0 and
            // gets the message below; the filter limits typed input to at most three digits.
            int baocdays = int.TryParse(textBox_baocdays.Text.Trim(), out int typeddays) ? typeddays : -1;

            // With a failed parse mapped to -1, this single test catches both empty text and a
            // negative value loaded from the database, such as "-5".
            if (baocdays < 0)
            {
                MessageBox.Show("保存天数不能小于0");
                this.tabControl1.SelectTab("ftppz");
                this.textBox_baocdays.Focus();
                return;
            }

            string beifzq = textBox_zhouq.Text.Trim();
            // The period is saved as the trimmed text, so only whether it parses is checked here;
            // "0" passes.
            if (!int.TryParse(beifzq, out _))
            {
                MessageBox.Show("执行周期不能大于3位，且必须为半角数字！");
                this.tabControl1.SelectTab("ftppz");
                this.textBox_zhouq.Focus();
                return;
            }
            // Saved as a time-of-day string in the current culture's long time format; Load turns
            // it back with Convert.ToDateTime, and the duplicate check compares this exact text.
            string zhixtime = dateTimePicker_zhixtime.Value.ToLongTimeString();
            string beibmb = comboBox_beifd.Text.Trim();  //备份目标 "本地计算机，FTP服务器"

            //获取备份到本地的设置
            string bend = textBox_bend.Text.Trim();

            //初始化FTP配置
            string ftpip = textBox_ftpip.Text.Trim();
            string ftpuser = textBox_ftpuser.Text.Trim();
            string ftppwd = textBox_ftppwd.Text.Trim();
            string ftpnum = textBox_duank.Text.Trim();

            //如果没有备份地，提示
            if (beibmb == "本地计算机")
            {
                // For a local target the four FTP values are replaced by "0" before saving; for an
                // FTP target the local directory text is saved as it stands.
                ftpip = "0";
                ftpuser = "0";
                ftppwd = "0";
                ftpnum = "0";

                bend = textBox_bend.Text.Trim();
                if (bend == "")
                {
                    MessageBox.Show("本地目录未选择！");
                    this.tabControl1.SelectTab("beifbd");
                    this.textBox_bend.Focus();
                    return;
                }
                else
                {
                    this.richTextBox3.Text = "备份目录建议空间要足够大，并定期做磁盘整理！\n";
                }
            }
            else if (beibmb == "FTP服务器")
            {
                ftpip = textBox_ftpip.Text.Trim();
                ftpuser = textBox_ftpuser.Text.Trim();
                ftppwd = textBox_ftppwd.Text.Trim();
                ftpnum = textBox_duank.Text.Trim();

                //FTP基本设置配置
                if (ftpip == "")
                {
                    MessageBox.Show("请填写FTP的IP地址！");
                    this.tabControl1.SelectTab("beifftp");
                    this.textBox_ftpip.Focus();
                    return;
                }

                if (ftpuser == "")
                {
                    MessageBox.Show("请填写FTP的用户名！");
                    this.tabControl1.SelectTab("beifftp");
                    this.textBox_ftpuser.Focus();
                    return;
                }

                if (ftppwd == "")
                {
                    MessageBox.Show("请填写FTP的密码！");
                    this.tabControl1.SelectTab("beifftp");
                    this.textBox_ftppwd.Focus();
                    return;
                }
            }
            else
            {
                // An empty destination gets a prompt; the combo box is a drop-down list that Load
                // always gives an index, so this normally is not reached.
                if (beibmb == "")
                {
                    MessageBox.Show("请选择备份到！");
                    this.comboBox_beifd.Focus();
                    return;
                }
            }

            // Comes from the hidden box filled in Load; it is empty when Load found no matching
            // row, and then nothing is written.
            string rwid = this.rwid.Text.Trim();

            if (rwid == "")
            {
                MessageBox.Show("任务编辑错误,请重新编辑！");
            }
            else
            {
                //=======开始修改到数据库====

                //初始化连接类
                connclass conn = new connclass();

                //初始化连接
                SQLiteConnection cn = null;

                //连接连接
                cn = conn.oledcon();

                //连接开启
                cn.Open();

                //==检查时间是否已经存在
                string countsql = "select count(id) as countid from bfrw where (beifwj='" + beifwj.Replace("'", "''") + "' or zhixtime='" + zhixtime.Replace("'", "''") + "') and id<>'" + rwid.Replace("'", "''") + "'";
                // Counts other tasks (id differs) sharing either the source path or the run time,
                // and its string result is parsed. For example, editing task 3 to the time already
                // used by task 5 gives 1, and the update is refused.
                string countre = frm1.getrwcount(countsql, "countid");

                if (int.Parse(countre) > 0)
                {
                    MessageBox.Show("1、备份文件：" + beifwj + "!\n2、或备份时间：" + zhixtime + "已经存在，系统不允许重复，否则无法正常运行！");
                }
                else
                {
                    //======计算完成
                    SQLiteCommand insertcmd = new SQLiteCommand("update bfrw "+
                                                         "set beifname=@beifname,"+
                                                             "beifwj=@beifwj,"+ 
                                                             "beifmb=@beifmb,"+
                                                             "zhixtime=@zhixtime,"+
                                                             "ftpip=@ftpip,"+
                                                             "ftpuser=@ftpuser,"+
                                                             "ftppwd=@ftppwd,"+
                                                             "fbemail='',"+
                                                             "emailusername='',"+
                                                             "emailpwd='',"+
                                                             "isyanz='',"+
                                                             "isssl='',"+
                                                             "smtpnum='',"+
                                                             "iszip='1',"+
                                                             "baocdays=@baocdays,"+
                                                             "ftpnum=@ftpnum,"+
                                                             "wjorml=@wjorml,"+
                                                             "beifzq=@beifzq," +
                                                             "bend=@bend where id=@id", cn);
                    // Every edited value is bound as a parameter; iszip is always written as 1 and
                    // the mail-related columns are cleared.
                    insertcmd.Parameters.AddWithValue("@beifname", beifname);
                    insertcmd.Parameters.AddWithValue("@beifwj", beifwj);
                    insertcmd.Parameters.AddWithValue("@beifmb", beibmb);
                    insertcmd.Parameters.AddWithValue("@zhixtime", zhixtime);
                    insertcmd.Parameters.AddWithValue("@ftpip", ftpip);
                    insertcmd.Parameters.AddWithValue("@ftpuser", ftpuser);
                    insertcmd.Parameters.AddWithValue("@ftppwd", ftppwd);
                    // The parsed number is written back as text, so a typed "007" is stored as
                    // "7".
                    insertcmd.Parameters.AddWithValue("@baocdays", baocdays.ToString());
                    insertcmd.Parameters.AddWithValue("@ftpnum", ftpnum);
                    insertcmd.Parameters.AddWithValue("@wjorml", wjorml);
                    insertcmd.Parameters.AddWithValue("@beifzq", beifzq);
                    insertcmd.Parameters.AddWithValue("@bend", bend);
                    insertcmd.Parameters.AddWithValue("@id", rwid);

                    rsresult = insertcmd.ExecuteNonQuery();
                    
                    // Zero affected rows, such as when no row has this id, skips the refresh and
                    // leaves the form open with no message.
                    if (rsresult > 0)
                    {
                        MessageBox.Show("备份任务修改成功", "修改成功");

                        //=======关闭开始=====                 
                        add_beifrw = classauto.filldatagrid(frm1.beifrw);  //初始化数据表

                        //初始化自动压缩类，主要是重新获取压缩任务数组
                        get_zip zipclass = new get_zip();
                        // get_zip receives the refreshed count and the task array built from it,
                        // so check_rw runs on the task list read after the update.
                        zipclass.thisallrw = add_beifrw;  //总任务数
                        zipclass.thisrwarr = classauto.getrwarr(add_beifrw);  //压缩任务

                        //执行压缩与删除
                        zipclass.check_rw();

                        //设置备份任务选中换行
                        // Row 0, which the refilled grid selects, is unselected first, then the
                        // edited row is selected by the index captured in Load, so this assumes
                        // the refilled grid keeps its row order.
                        frm1.beifrw.Rows[0].Selected = false;
                        frm1.beifrw.Rows[int.Parse(this.select_hang.Text)].Selected = true;

                        //备份盘里的标题
                        frm1.tabControl1.TabPages[0].Text = "备份任务[" + add_beifrw + "]个"; //根据全局变量显示任务条数
                        // Both main-window captions show the refreshed count.
                        frm1.label_countrw.Text = "2个备份任务内免费,超过两个请到官网购买,目前共有任务[" + add_beifrw + "]个";

                        cn.Close();
                        this.Close();
                        //======关闭结束======
                    }
                }
                // Reached on every path through the database block, including the duplicate case
                // and a zero-row update.
                cn.Close();
            }             
        }


        //压缩按钮 选择的时候改变状态
        private void radio_buys_CheckedChanged(object sender, EventArgs e)
        {
            // Whatever changes the no-compression option, this handler forces compression back on;
            // Load also disables that button, so compression is the only choice.
            this.radio_yas.Checked = true;
            this.radio_buys.Checked = false;

            this.richTextBox2.AppendText("\n目前只支持压缩备份！\n");
        }

        private void radio_yas_Click(object sender, EventArgs e)
        {
            // Clicking the compression option only appends a tip; it is already the checked
            // default.
            this.richTextBox2.AppendText("\n暂时只支持压缩后备份！\n");
        }

        //如端口写错，则弹出提示
        private void textBox_duank_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判断输入的是否是数字 ，
            if (!((this.regex.IsMatch(e.KeyChar.ToString()) && this.textBox_duank.Text.Length < 5) || (Convert.ToInt16(e.KeyChar) == (int)Keys.Back)))
            {
                // Same filter as the day boxes but allowing up to five digits; the port text is
                // not checked again on save.
                e.Handled = true;
                this.richTextBox2.AppendText("\n端口必须为半角数字，不能大于5位！\n");
            }
        }

        //窗口加载
        private void editrow_Load(object sender, EventArgs e)
        {
            //初始化
            comboBox_beifd.SelectedIndex = 0;
            // By here the index-0 assignment has already run the destination handler, so one
            // destination tab is hidden even if the stored value matches neither item; the basic
            // tab is shown first.
            this.tabControl1.SelectTab("jibpz");

            //设置压缩选择框为不可以选
            radio_buys.Enabled = false;

            //初始化提醒
            richTextBox1.Text = "备份本地，建议备份到其他独立的盘片硬盘上，备份到FTP建议备份到局域网FTP，外网由于网速等原因数据传递时间不好估计！\n";
            richTextBox2.Text = "保存周期建议每天执行一次，各任务间根据备份内容大小要给足够的时间间隔，否则会大量占用CPU与内存！\n";
            richTextBox4.Text = "建议使用局域网FTP服务器，以保证备份成功率与备份速度！\n";

            //将主程序中的选择任务ID 获取到,在修改后选回全局变量
            int sel_hang = frm1.beifrw.CurrentCell.RowIndex;
            // Column 7 of the current row is read as the task id for the query; the row index
            // itself goes to the hidden select_hang box so the save path can reselect that row.
            string rw_id = frm1.beifrw.Rows[sel_hang].Cells[7].Value.ToString(); //这里的选择方式编辑与主程序里直接编辑方式并不一样，数据表这里是全选的

            //将全局主程序行的下标传到这里
            this.select_hang.Text = sel_hang.ToString();

            //====从数据库中获取备份信息
            SQLiteConnection con = null;               //数据库连接字符
            SQLiteCommand cmd = null;
            IDataReader dr = null;

            connclass conn = new connclass();                  //实例化数据库帮助类连接帮助类

            con = conn.oledcon();

            //打开数据库
            con.Open();       

            // Column order here fixes the reader indexes used below, 0 for beifname through 14 for
            // wjorml.
            string selsql="select "+
                          "beifname,"+
                          "beifwj,"+
                          "beifmb,"+
                          "zhixtime,"+
                          "iszip,"+
                          "baocdays,"+
                          "beifzq,"+
                          "addtime,"+
                          "id,"+
                          "ftpip,"+
                          "ftpuser,"+
                          "ftppwd,"+
                          "ftpnum,"+
                          "bend,"+
                          "wjorml "+
                          "from bfrw "+
                          "where id=@id";

            cmd = new SQLiteCommand(con);        //实例化命令对像，用来执行查询，更新等
            cmd.CommandText = selsql;
            cmd.Parameters.AddWithValue("@id", rw_id);
            // If no row matches, every field keeps its designer default and rwid stays empty,
            // which the save path reports; if several matched, the last one's values would remain.
            dr = cmd.ExecuteReader();
            
            //基本配置==============
            while (dr.Read())
            {
                //任务名称
                string beifmc = dr[0].ToString().Trim();
                textBox_beifmc.Text=beifmc;

                //备份文件
                string beifwj = dr[1].ToString().Trim();
                textBox_befwj.Text=beifwj;

                //备份目标
                string beifmb = dr[2].ToString().Trim();
                if (beifmb == "本地计算机")
                {
                    comboBox_beifd.SelectedIndex = 0;
                }
                else if (beifmb == "FTP服务器")
                {
                    // Each assignment raises the destination handler, swapping the visible tab to
                    // match the stored target.
                    comboBox_beifd.SelectedIndex = 1;
                }

                //执行时间
                string zhxtime = dr[3].ToString().Trim();
                // Parsing a time-only string yields that time on today's date; the picker's custom
                // format shows only the time part.
                dateTimePicker_zhixtime.Value=Convert.ToDateTime(zhxtime);

                string iszip = dr[4].ToString().Trim();

                //备份天数
                string baocdays = dr[5].ToString().Trim();
                textBox_baocdays.Text=baocdays;

                //执行周期
                string beifzq = dr[6].ToString().Trim();
                textBox_zhouq.Text = beifzq;

                //添加时间
                string addtime = dr[7].ToString().Trim();

                //备份任务id
                string id = dr[8].ToString().Trim();
                // Kept in the hidden box so the save path can target this row in both the
                // duplicate check and the update.
                this.rwid.Text=id;

                //ftp设置
                string ftpip = dr[9].ToString().Trim();
                this.textBox_ftpip.Text=ftpip;

                string ftpuser = dr[10].ToString().Trim();
                this.textBox_ftpuser.Text=ftpuser;

                string ftppwd = dr[11].ToString().Trim();
                this.textBox_ftppwd.Text=ftppwd;

                string ftpdknum = dr[12].ToString().Trim();
                this.textBox_duank.Text=ftpdknum;

                //备份本地目录
                string bend = dr[13].ToString().Trim();
                this.textBox_bend.Text=bend;

                //备份文件或目录..
                string wjorml = dr[14].ToString().Trim();
                this.textBox_wjorml.Text=wjorml;
            }

            dr.Close();   
            con.Close();
        }

        private void button_ftptest_Click(object sender, EventArgs e)
        {
            string ftpip = textBox_ftpip.Text.Trim();
            string[] ipleth = ftpip.Split('.');

            // At least four dot-separated parts are required; "192.168.1" has three and is
            // rejected, and a host name with fewer than three dots never reaches the FTP test.
            if (ipleth.Length < 4)
            {
                MessageBox.Show("请输入正确的IP地址！");
            }
            else
            {
                string ftpuser = textBox_ftpuser.Text.Trim();
                string ftppwd = textBox_ftppwd.Text.Trim();
                string ftpduk = textBox_duank.Text.Trim();

                // Fixed directory name used only as a probe for write access on the server.
                string testpath = "alritro.net20121229214623";
                try
                {
                    ftpclient ftpClient = new ftpclient(new Uri("ftp://" + ftpip + ":" + ftpduk + ""), ftpuser, ftppwd);

                    // Only a probe directory that does not already exist is created and removed;
                    // if it already exists, nothing is appended to the tips.
                    if (!ftpClient.DirectoryExist(testpath))
                    {
                        if (ftpClient.MakeDirectory(testpath))
                        {
                            this.richTextBox4.AppendText("目录alritro.net20121229214623创建成功，FTP配置生效！\n");
                            // Removing the directory right after creating it checks delete rights
                            // as well as write rights and leaves the server as it was found.
                            if (ftpClient.RemoveDirectory(testpath))
                            {
                                this.richTextBox4.AppendText("目录alritro.net20121229214623删除成功，FTP可以正常使用！\n");
                            }
                            else
                            {
                                this.richTextBox4.AppendText("目录alritro.net20121229214623删除失败，请检查FTP配置！\n");
                            }
                        }
                        else
                        {
                            this.richTextBox4.AppendText("目录alritro.net20121229214623创建失败，请检查FTP配置！\n");
                        }
                    }
                    
                }
                catch (Exception)
                {
                    this.richTextBox4.AppendText("FTP配置失败，请通过IE等测试FTP的IP、用户名、密码、端口、生效后再进行测试！\n");
                }
            }
        }
    }
}
