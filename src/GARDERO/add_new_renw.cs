using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data.Sql;
using System.Text.RegularExpressions;
using GARDERO.allclass;

namespace GARDERO
{
	public partial class add_new_renw : System.Windows.Forms.Form
	{
		public Regex regex = new Regex("^[0-9]*[0-9][0-9]*$");
		private allclass.classtreefill classauto = new allclass.classtreefill();
		public int add_beifrw = 0;
		public int rsresult;
		private main frm1;

		public add_new_renw(main frm)
		{
			frm1 = frm;
			InitializeComponent();
		}
		private void add_new_renw_Load(object sender, System.EventArgs e)
		{
			this.comboBox_beifd.SelectedIndex = 0;
			tabControl1.SelectTab("jibpz");
			radio_buys.Enabled = false;
			richTextBox1.Text = "备份本地，建议备份到其他独立的盘片硬盘上，备份到FTP建议备份到局域网FTP，外网由于网速等原因数据传递时间不好估计！\n";
			richTextBox2.Text = "保存周期建议每天执行一次，各任务间根据备份内容大小要给足够的时间间隔，否则会大量占用CPU与内存！\n";
			richTextBox4.Text = "建议使用局域网FTP服务器，以保证备份成功率与备份速度！\n";
			richTextBox3.Text = "本地备份，建议备份到非操作系统盘符，或者另一块独立硬盘，以保证数据安全性！\n";
		}
		private void label2_Click(object sender, System.EventArgs e)
		{
		}
		private void comboBox_beifd_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.comboBox_beifd.Text.Trim() == "本地计算机")
			{
				this.beifftp.Parent = null;
				this.beifbd.Parent = this.tabControl1;
				this.richTextBox3.Text = "如备份内容较大，任务间时间间隔要足够长，否则系统会占用大量CPU压缩、COPY、删除数据而影响系统性能或备份失败!\n";
			}
			else
			{
				if (this.comboBox_beifd.Text.Trim() == "FTP服务器")
				{
					this.beifftp.Parent = this.tabControl1;
					this.beifbd.Parent = null;
					this.richTextBox4.Text = "如备份到远程FTP，任务间隔时间一定要足够长，否则系统会占用大量CPU压缩、上传、删除数据而影响系统性能或备份失败!\n";
				}
			}
		}
		private void button4_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void textBox_baocdays_TextChanged(object sender, System.EventArgs e)
		{
			this.label_baocdays.Text = "备份压缩包大于[" + this.textBox_baocdays.Text.Trim() + "]天数后自动删除!";
		}
		private void textBox_zhouq_TextChanged(object sender, System.EventArgs e)
		{
			this.label_zhixzq.Text = "每[" + this.textBox_zhouq.Text.Trim() + "]天执行一次备份任务;";
		}
		private void textBox_baocdays_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!((regex.IsMatch(e.KeyChar.ToString()) && this.textBox_baocdays.Text.Length < 3) || Convert.ToInt16(e.KeyChar) == (int)Keys.Back))
			{
				e.Handled = true;//值不显示 
				this.richTextBox2.AppendText("\n保存天数不能大于3位，且必须为半角数字！\n");
			}
		}
		private void textBox_zhouq_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!((regex.IsMatch(e.KeyChar.ToString()) && this.textBox_zhouq.Text.Length < 3) || Convert.ToInt16(e.KeyChar) == (int)Keys.Back))
			{
				e.Handled = true;//值不显示 
				this.richTextBox2.AppendText("\n执行周期不能大于3位，且必须为半角数字！\n");
			}
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				this.textBox_befwj.Text = ofd.FileName;
				this.textBox_wjorml.Text = "1";
			}
		}
		private void button_wjj_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				this.textBox_befwj.Text = dialog.SelectedPath;
				this.textBox_wjorml.Text = "2";
			}
		}
		private void button_bendll_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				this.textBox_bend.Text = dialog.SelectedPath;
			}
		}

		private void button_savepz_Click(object sender, System.EventArgs e)
		{
			string thisbeifmc = this.textBox_beifmc.Text.Trim();
			if (thisbeifmc == "")
			{
				System.Windows.Forms.MessageBox.Show("请填写备份任务名称");
				this.tabControl1.SelectTab("jibpz");
				this.textBox_beifmc.Focus();
			}
			else
			{
				string thisbeifwj = this.textBox_befwj.Text.Trim();
				if (thisbeifwj == "")
				{
					System.Windows.Forms.MessageBox.Show("请选择备份文件或目录");
					this.tabControl1.SelectTab("jibpz");
					this.textBox_befwj.Focus();
				}
				else
				{
					string thiswjorml = this.textBox_wjorml.Text.Trim();
					string thisisyanz = this.radio_yas.Text.Trim();
					string thisisbys = this.radio_buys.Text.Trim();

					// An empty box counts as below 0, so it gets the message below.
					int thisbacdays = int.TryParse(this.textBox_baocdays.Text.Trim(), out int typeddays) ? typeddays : -1;
					if (thisbacdays < 0)
					{
						System.Windows.Forms.MessageBox.Show("保存天数不能小于0");
						this.tabControl1.SelectTab("ftppz");
						this.textBox_baocdays.Focus();
					}
					else
					{
						string thiszhouq = this.textBox_zhouq.Text.Trim();
						if (!int.TryParse(thiszhouq, out _))
						{
							System.Windows.Forms.MessageBox.Show("执行周期不能大于3位，且必须为半角数字！");
							this.tabControl1.SelectTab("ftppz");
							this.textBox_zhouq.Focus();
							return;
						}

						string thiszhixtime = this.dateTimePicker_zhixtime.Value.ToLongTimeString();

						string thisbeifd = this.comboBox_beifd.Text.Trim();
						string thisbend = this.textBox_bend.Text.Trim();
						string thisftpip = this.textBox_ftpip.Text.Trim();
						string thisftpuser = this.textBox_ftpuser.Text.Trim();
						string thisftppwd = this.textBox_ftppwd.Text.Trim();
						string thisftpdk = this.textBox_duank.Text.Trim();
						if (thisbeifd == "本地计算机")
						{
							thisftpip = "";
							thisftpuser = "";
							thisftppwd = "";
							thisbend = this.textBox_bend.Text.Trim();
							if (thisbend == "")
							{
								System.Windows.Forms.MessageBox.Show("本地目录未选择！");
								this.tabControl1.SelectTab("beifbd");
								this.textBox_bend.Focus();
								return;
							}
							this.richTextBox3.Text = "备份目录建议空间要足够大，并定期做磁盘整理！\n";
						}
						else
						{
							if (thisbeifd == "FTP服务器")
							{
								thisftpip = this.textBox_ftpip.Text.Trim();
								thisftpuser = this.textBox_ftpuser.Text.Trim();
								thisftppwd = this.textBox_ftppwd.Text.Trim();
								thisftpdk = this.textBox_duank.Text.Trim();
								if (thisftpip == "")
								{
									System.Windows.Forms.MessageBox.Show("请填写FTP的IP地址！");
									this.tabControl1.SelectTab("beifftp");
									this.textBox_ftpip.Focus();
									return;
								}
								if (thisftpuser == "")
								{
									System.Windows.Forms.MessageBox.Show("请填写FTP的用户名！");
									this.tabControl1.SelectTab("beifftp");
									this.textBox_ftpuser.Focus();
									return;
								}
								if (thisftppwd == "")
								{
									System.Windows.Forms.MessageBox.Show("请填写FTP的密码！");
									this.tabControl1.SelectTab("beifftp");
									this.textBox_ftppwd.Focus();
									return;
								}
							}
							else
							{
								if (thisbeifd == "")
								{
									System.Windows.Forms.MessageBox.Show("请选择备份到！");
									this.comboBox_beifd.Focus();
									return;
								}
							}
						}
						connclass dbobj = new connclass();
						SQLiteConnection dbcon = dbobj.oledcon();//返回icon对象函数
						dbcon.Open();
						string sqlcount = "select count(id) as countid from bfrw where beifwj='" + thisbeifwj.Replace("'", "''") + "' or zhixtime='" + thiszhixtime.Replace("'", "''") + "'";
						string rscount = frm1.getrwcount(sqlcount, "countid");
						if (int.Parse(rscount) > 0)
						{
							System.Windows.Forms.MessageBox.Show("1、备份文件：" + thisbeifwj + "!\n2、或备份时间：" + thiszhixtime + "已经存在，系统不允许重复，否则无法正常运行！");
						}
						else
						{
							//增加任务

							string sql = "insert into bfrw([beifname],[beifwj],[beifmb],[zhixtime],[ftpip],[ftpuser],[ftppwd],[fbemail],[emailusername],[emailpwd],[isyanz],[isssl],[smtpnum],[iszip],[baocdays],[addtime],[ftpnum],[wjorml],[beifzq],[bend]) values("
								+ "@beifname,@beifwj,@beifmb,@zhixtime,@ftpip,@ftpuser,@ftppwd,'','','','','','','1',@baocdays,@addtime,@ftpnum,@wjorml,@beifzq,@bend)";
							SQLiteCommand cmd = new SQLiteCommand(sql, dbcon);
							cmd.Parameters.AddWithValue("@beifname", thisbeifmc);
							cmd.Parameters.AddWithValue("@beifwj", thisbeifwj);
							cmd.Parameters.AddWithValue("@beifmb", thisbeifd);
							cmd.Parameters.AddWithValue("@zhixtime", thiszhixtime);
							cmd.Parameters.AddWithValue("@ftpip", thisftpip);
							cmd.Parameters.AddWithValue("@ftpuser", thisftpuser);
							cmd.Parameters.AddWithValue("@ftppwd", thisftppwd);
							cmd.Parameters.AddWithValue("@baocdays", thisbacdays.ToString());
							cmd.Parameters.AddWithValue("@addtime", System.DateTime.Now.ToString());
							cmd.Parameters.AddWithValue("@ftpnum", thisftpdk);
							cmd.Parameters.AddWithValue("@wjorml", thiswjorml);
							cmd.Parameters.AddWithValue("@beifzq", thiszhouq);
							cmd.Parameters.AddWithValue("@bend", thisbend);
							rsresult = cmd.ExecuteNonQuery();
							if (rsresult > 0)
							{
								System.Windows.Forms.MessageBox.Show("备份任务增加成功", "增加成功");
								add_beifrw = classauto.filldatagrid(frm1.beifrw);
								allclass.get_zip checkzip = new allclass.get_zip();
								checkzip.thisallrw = add_beifrw;
								checkzip.thisrwarr = this.classauto.getrwarr(add_beifrw);
								checkzip.check_rw();
								frm1.tabControl1.TabPages[0].Text = "备份任务[" + add_beifrw + "]个";
								frm1.label_countrw.Text = "2个备份任务内免费,超过两个请到官网购买,目前共有任务[" + add_beifrw + "]个";
								dbcon.Close();
								this.Close();
							}
						}
						dbcon.Close();

					}
				}
			}
		}
		private void radio_buys_CheckedChanged(object sender, System.EventArgs e)
		{
			this.radio_yas.Checked = true;
			this.radio_buys.Checked = false;
			this.richTextBox2.AppendText("\n目前只支持压缩备份！\n");
		}
		private void radio_yas_Click(object sender, System.EventArgs e)
		{
			this.richTextBox2.AppendText("\n暂时只支持压缩后备份！\n");
		}
		private void textBox_duank_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!((regex.IsMatch(e.KeyChar.ToString()) && this.textBox_duank.Text.Length < 5) || Convert.ToInt16(e.KeyChar) == (int)Keys.Back))
			{
				e.Handled = true;//值不显示 
				this.richTextBox2.AppendText("\n端口必须为半角数字，不能大于5位！\n");
			}
		}
		private void button4_Click_1(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void button_ftptest_Click(object sender, System.EventArgs e)
		{
			//检测FTP是否正确
			string thisftpip = this.textBox_ftpip.Text.Trim();

			string[] strfarr = thisftpip.Split('.');
			if (strfarr.Length < 4)
			{
				System.Windows.Forms.MessageBox.Show("请输入正确的IP地址！");
			}
			else
			{
				string thisftpuser = this.textBox_ftpuser.Text.Trim();
				string thisftppwd = this.textBox_ftppwd.Text.Trim();
				string thisftpdk = this.textBox_duank.Text.Trim();
				string thisftpml = "alritro.net20121229214623";
				try
				{
					ftpclass.ftpclient ftputil = new ftpclass.ftpclient(new Uri("ftp://" + thisftpip + ":" + thisftpdk), thisftpuser, thisftppwd);
					if (!ftputil.DirectoryExist(thisftpml))
					{
						if (ftputil.MakeDirectory(thisftpml))
						{
							richTextBox4.AppendText("目录alritro.net20121229214623创建成功，FTP配置生效！\n");
							if (ftputil.RemoveDirectory(thisftpml))
							{
								richTextBox4.AppendText("目录alritro.net20121229214623删除成功，FTP可以正常使用！\n");
							}
							else
							{
								richTextBox4.AppendText("目录alritro.net20121229214623删除失败，请检查FTP配置！\n");
							}
						}
						else
						{
							richTextBox4.AppendText("目录alritro.net20121229214623创建失败，请检查FTP配置！\n");
						}
					}
				}
				catch (Exception)
				{
					richTextBox4.AppendText("FTP配置失败，请通过IE等测试FTP的IP、用户名、密码、端口、生效后再进行测试！\n");
				}
			}
		}
	}
}
