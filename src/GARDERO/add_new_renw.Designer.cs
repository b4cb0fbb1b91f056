using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARDERO
{
	public partial class add_new_renw : System.Windows.Forms.Form
	{
		private TabControl tabControl1;
		private TabPage jibpz;
		private GroupBox groupBox4;
		private RichTextBox richTextBox1;
		private GroupBox groupBox_jibpz;
		private TextBox textBox_wjorml;
		private Button button_wjj;
		private ComboBox comboBox_beifd;
		private Label label3;
		private Button button1;
		private TextBox textBox_befwj;
		private TextBox textBox_beifmc;
		private Label label2;
		private Label label1;
		private TabPage ftppz;
		private GroupBox groupBox5;
		private RichTextBox richTextBox2;
		private GroupBox groupBox2;
		private DateTimePicker dateTimePicker_zhixtime;
		private Label label9;
		private RadioButton radio_buys;
		private RadioButton radio_yas;
		private Label label_zhixzq;
		private TextBox textBox_zhouq;
		private Label label_baocdays;
		private TextBox textBox_baocdays;
		private Label label6;
		private Label label5;
		private Label label4;
		private TabPage beifbd;
		private GroupBox groupBox6;
		private RichTextBox richTextBox3;
		private GroupBox groupBox1;
		private TextBox textBox_bend;
		private Label label11;
		private Button button_bendll;
		private TabPage beifftp;
		private GroupBox groupBox7;
		private RichTextBox richTextBox4;
		private GroupBox groupBox3;
		private Label label18;
		private Button button_ftptest;
		private Label label17;
		private Label label16;
		private Label label15;
		private TextBox textBox_duank;
		private Label label14;
		private TextBox textBox_ftppwd;
		private TextBox textBox_ftpuser;
		private TextBox textBox_ftpip;
		private Label label13;
		private Label label12;
		private Label label10;
		private Button button4;
		private Button button_savepz;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(add_new_renw));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.jibpz = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.groupBox_jibpz = new System.Windows.Forms.GroupBox();
			this.textBox_wjorml = new System.Windows.Forms.TextBox();
			this.button_wjj = new System.Windows.Forms.Button();
			this.comboBox_beifd = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.textBox_befwj = new System.Windows.Forms.TextBox();
			this.textBox_beifmc = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ftppz = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dateTimePicker_zhixtime = new System.Windows.Forms.DateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.radio_buys = new System.Windows.Forms.RadioButton();
			this.radio_yas = new System.Windows.Forms.RadioButton();
			this.label_zhixzq = new System.Windows.Forms.Label();
			this.textBox_zhouq = new System.Windows.Forms.TextBox();
			this.label_baocdays = new System.Windows.Forms.Label();
			this.textBox_baocdays = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.beifbd = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.richTextBox3 = new System.Windows.Forms.RichTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox_bend = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.button_bendll = new System.Windows.Forms.Button();
			this.beifftp = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.richTextBox4 = new System.Windows.Forms.RichTextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.button_ftptest = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.textBox_duank = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox_ftppwd = new System.Windows.Forms.TextBox();
			this.textBox_ftpuser = new System.Windows.Forms.TextBox();
			this.textBox_ftpip = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.button_savepz = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.jibpz.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox_jibpz.SuspendLayout();
			this.ftppz.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.beifbd.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.beifftp.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.jibpz);
			this.tabControl1.Controls.Add(this.ftppz);
			this.tabControl1.Controls.Add(this.beifbd);
			this.tabControl1.Controls.Add(this.beifftp);
			this.tabControl1.Location = new System.Drawing.Point(2, 4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(453, 291);
			this.tabControl1.TabIndex = 2;
			// 
			// jibpz
			// 
			this.jibpz.Controls.Add(this.groupBox4);
			this.jibpz.Controls.Add(this.groupBox_jibpz);
			this.jibpz.Location = new System.Drawing.Point(4, 21);
			this.jibpz.Name = "jibpz";
			this.jibpz.Padding = new System.Windows.Forms.Padding(3);
			this.jibpz.Size = new System.Drawing.Size(445, 266);
			this.jibpz.TabIndex = 0;
			this.jibpz.Text = "基本配置";
			this.jibpz.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.richTextBox1);
			this.groupBox4.Location = new System.Drawing.Point(3, 111);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(439, 149);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "操作提示：";
			// 
			// richTextBox1
			// 
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.Location = new System.Drawing.Point(3, 17);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(433, 129);
			this.richTextBox1.TabIndex = 2;
			this.richTextBox1.Text = "";
			// 
			// groupBox_jibpz
			// 
			this.groupBox_jibpz.Controls.Add(this.textBox_wjorml);
			this.groupBox_jibpz.Controls.Add(this.button_wjj);
			this.groupBox_jibpz.Controls.Add(this.comboBox_beifd);
			this.groupBox_jibpz.Controls.Add(this.label3);
			this.groupBox_jibpz.Controls.Add(this.button1);
			this.groupBox_jibpz.Controls.Add(this.textBox_befwj);
			this.groupBox_jibpz.Controls.Add(this.textBox_beifmc);
			this.groupBox_jibpz.Controls.Add(this.label2);
			this.groupBox_jibpz.Controls.Add(this.label1);
			this.groupBox_jibpz.Location = new System.Drawing.Point(3, 6);
			this.groupBox_jibpz.Name = "groupBox_jibpz";
			this.groupBox_jibpz.Size = new System.Drawing.Size(439, 99);
			this.groupBox_jibpz.TabIndex = 0;
			this.groupBox_jibpz.TabStop = false;
			this.groupBox_jibpz.Text = "基本备份配置";
			// 
			// textBox_wjorml
			// 
			this.textBox_wjorml.Location = new System.Drawing.Point(319, 71);
			this.textBox_wjorml.Name = "textBox_wjorml";
			this.textBox_wjorml.Size = new System.Drawing.Size(27, 21);
			this.textBox_wjorml.TabIndex = 10;
			this.textBox_wjorml.Visible = false;
			// 
			// button_wjj
			// 
			this.button_wjj.Location = new System.Drawing.Point(376, 45);
			this.button_wjj.Name = "button_wjj";
			this.button_wjj.Size = new System.Drawing.Size(51, 21);
			this.button_wjj.TabIndex = 9;
			this.button_wjj.Text = "备目录";
			this.button_wjj.UseVisualStyleBackColor = true;
			this.button_wjj.Click += new System.EventHandler(this.button_wjj_Click);
			// 
			// comboBox_beifd
			// 
			this.comboBox_beifd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_beifd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.comboBox_beifd.FormattingEnabled = true;
			this.comboBox_beifd.Items.AddRange(new object[] {
			"本地计算机",
			"FTP服务器"});
			this.comboBox_beifd.Location = new System.Drawing.Point(68, 71);
			this.comboBox_beifd.Name = "comboBox_beifd";
			this.comboBox_beifd.Size = new System.Drawing.Size(90, 20);
			this.comboBox_beifd.TabIndex = 8;
			this.comboBox_beifd.SelectedIndexChanged += new System.EventHandler(this.comboBox_beifd_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(19, 74);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 7;
			this.label3.Text = "备份到：";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(319, 45);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(51, 21);
			this.button1.TabIndex = 6;
			this.button1.Text = "备文件";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// textBox_befwj
			// 
			this.textBox_befwj.Location = new System.Drawing.Point(68, 45);
			this.textBox_befwj.MaxLength = 500;
			this.textBox_befwj.Name = "textBox_befwj";
			this.textBox_befwj.ReadOnly = true;
			this.textBox_befwj.Size = new System.Drawing.Size(245, 21);
			this.textBox_befwj.TabIndex = 4;
			// 
			// textBox_beifmc
			// 
			this.textBox_beifmc.Location = new System.Drawing.Point(68, 18);
			this.textBox_beifmc.MaxLength = 100;
			this.textBox_beifmc.Name = "textBox_beifmc";
			this.textBox_beifmc.Size = new System.Drawing.Size(359, 21);
			this.textBox_beifmc.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "备份文件：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "任务名称：";
			// 
			// ftppz
			// 
			this.ftppz.Controls.Add(this.groupBox5);
			this.ftppz.Controls.Add(this.groupBox2);
			this.ftppz.Location = new System.Drawing.Point(4, 21);
			this.ftppz.Name = "ftppz";
			this.ftppz.Padding = new System.Windows.Forms.Padding(3);
			this.ftppz.Size = new System.Drawing.Size(445, 266);
			this.ftppz.TabIndex = 1;
			this.ftppz.Text = "扩展配置";
			this.ftppz.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.richTextBox2);
			this.groupBox5.Location = new System.Drawing.Point(3, 140);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(438, 121);
			this.groupBox5.TabIndex = 17;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "操作提示：";
			// 
			// richTextBox2
			// 
			this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox2.Location = new System.Drawing.Point(3, 17);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.Size = new System.Drawing.Size(432, 101);
			this.richTextBox2.TabIndex = 2;
			this.richTextBox2.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.dateTimePicker_zhixtime);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.radio_buys);
			this.groupBox2.Controls.Add(this.radio_yas);
			this.groupBox2.Controls.Add(this.label_zhixzq);
			this.groupBox2.Controls.Add(this.textBox_zhouq);
			this.groupBox2.Controls.Add(this.label_baocdays);
			this.groupBox2.Controls.Add(this.textBox_baocdays);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(3, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(439, 128);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "扩展配置";
			// 
			// dateTimePicker_zhixtime
			// 
			this.dateTimePicker_zhixtime.CustomFormat = "HH时mm分ss秒";
			this.dateTimePicker_zhixtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_zhixtime.Location = new System.Drawing.Point(78, 99);
			this.dateTimePicker_zhixtime.Name = "dateTimePicker_zhixtime";
			this.dateTimePicker_zhixtime.ShowUpDown = true;
			this.dateTimePicker_zhixtime.Size = new System.Drawing.Size(106, 21);
			this.dateTimePicker_zhixtime.TabIndex = 16;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(7, 103);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 12);
			this.label9.TabIndex = 14;
			this.label9.Text = "执行时间：";
			// 
			// radio_buys
			// 
			this.radio_buys.AutoSize = true;
			this.radio_buys.Location = new System.Drawing.Point(155, 20);
			this.radio_buys.Name = "radio_buys";
			this.radio_buys.Size = new System.Drawing.Size(59, 16);
			this.radio_buys.TabIndex = 13;
			this.radio_buys.Text = "不压缩";
			this.radio_buys.UseVisualStyleBackColor = true;
			this.radio_buys.CheckedChanged += new System.EventHandler(this.radio_buys_CheckedChanged);
			// 
			// radio_yas
			// 
			this.radio_yas.AutoSize = true;
			this.radio_yas.Checked = true;
			this.radio_yas.Location = new System.Drawing.Point(78, 21);
			this.radio_yas.Name = "radio_yas";
			this.radio_yas.Size = new System.Drawing.Size(71, 16);
			this.radio_yas.TabIndex = 12;
			this.radio_yas.TabStop = true;
			this.radio_yas.Text = "自动压缩";
			this.radio_yas.UseVisualStyleBackColor = true;
			this.radio_yas.Click += new System.EventHandler(this.radio_yas_Click);
			// 
			// label_zhixzq
			// 
			this.label_zhixzq.AutoSize = true;
			this.label_zhixzq.Location = new System.Drawing.Point(126, 75);
			this.label_zhixzq.Name = "label_zhixzq";
			this.label_zhixzq.Size = new System.Drawing.Size(149, 12);
			this.label_zhixzq.TabIndex = 11;
			this.label_zhixzq.Text = "每[1]天执行一次备份任务;";
			// 
			// textBox_zhouq
			// 
			this.textBox_zhouq.Location = new System.Drawing.Point(78, 72);
			this.textBox_zhouq.MaxLength = 50;
			this.textBox_zhouq.Name = "textBox_zhouq";
			this.textBox_zhouq.Size = new System.Drawing.Size(42, 21);
			this.textBox_zhouq.TabIndex = 10;
			this.textBox_zhouq.Text = "1";
			this.textBox_zhouq.TextChanged += new System.EventHandler(this.textBox_zhouq_TextChanged);
			this.textBox_zhouq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_zhouq_KeyPress);
			// 
			// label_baocdays
			// 
			this.label_baocdays.AutoSize = true;
			this.label_baocdays.Location = new System.Drawing.Point(126, 49);
			this.label_baocdays.Name = "label_baocdays";
			this.label_baocdays.Size = new System.Drawing.Size(197, 12);
			this.label_baocdays.TabIndex = 9;
			this.label_baocdays.Text = "备份压缩包大于[1]天数后自动删除!";
			// 
			// textBox_baocdays
			// 
			this.textBox_baocdays.Location = new System.Drawing.Point(78, 45);
			this.textBox_baocdays.MaxLength = 50;
			this.textBox_baocdays.Name = "textBox_baocdays";
			this.textBox_baocdays.Size = new System.Drawing.Size(42, 21);
			this.textBox_baocdays.TabIndex = 8;
			this.textBox_baocdays.Text = "1";
			this.textBox_baocdays.TextChanged += new System.EventHandler(this.textBox_baocdays_TextChanged);
			this.textBox_baocdays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_baocdays_KeyPress);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 25);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 6;
			this.label6.Text = "压缩配置：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 75);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 4;
			this.label5.Text = "执行周期：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 49);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "保存天数：";
			// 
			// beifbd
			// 
			this.beifbd.Controls.Add(this.groupBox6);
			this.beifbd.Controls.Add(this.groupBox1);
			this.beifbd.Location = new System.Drawing.Point(4, 21);
			this.beifbd.Name = "beifbd";
			this.beifbd.Size = new System.Drawing.Size(445, 266);
			this.beifbd.TabIndex = 2;
			this.beifbd.Text = "备份到本地";
			this.beifbd.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.richTextBox3);
			this.groupBox6.Location = new System.Drawing.Point(3, 127);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(439, 136);
			this.groupBox6.TabIndex = 12;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "操作提示：";
			// 
			// richTextBox3
			// 
			this.richTextBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox3.Location = new System.Drawing.Point(3, 17);
			this.richTextBox3.Name = "richTextBox3";
			this.richTextBox3.Size = new System.Drawing.Size(433, 116);
			this.richTextBox3.TabIndex = 2;
			this.richTextBox3.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBox_bend);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.button_bendll);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(439, 118);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "备份到本地";
			// 
			// textBox_bend
			// 
			this.textBox_bend.Location = new System.Drawing.Point(68, 15);
			this.textBox_bend.MaxLength = 500;
			this.textBox_bend.Name = "textBox_bend";
			this.textBox_bend.ReadOnly = true;
			this.textBox_bend.Size = new System.Drawing.Size(296, 21);
			this.textBox_bend.TabIndex = 9;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 19);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 12);
			this.label11.TabIndex = 11;
			this.label11.Text = "本地目录：";
			// 
			// button_bendll
			// 
			this.button_bendll.Location = new System.Drawing.Point(370, 16);
			this.button_bendll.Name = "button_bendll";
			this.button_bendll.Size = new System.Drawing.Size(63, 20);
			this.button_bendll.TabIndex = 10;
			this.button_bendll.Text = "指定目录";
			this.button_bendll.UseVisualStyleBackColor = true;
			this.button_bendll.Click += new System.EventHandler(this.button_bendll_Click);
			// 
			// beifftp
			// 
			this.beifftp.Controls.Add(this.groupBox7);
			this.beifftp.Controls.Add(this.groupBox3);
			this.beifftp.Location = new System.Drawing.Point(4, 21);
			this.beifftp.Name = "beifftp";
			this.beifftp.Size = new System.Drawing.Size(445, 266);
			this.beifftp.TabIndex = 3;
			this.beifftp.Text = "备份到FTP";
			this.beifftp.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.richTextBox4);
			this.groupBox7.Location = new System.Drawing.Point(3, 141);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(439, 122);
			this.groupBox7.TabIndex = 13;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "操作提示：";
			// 
			// richTextBox4
			// 
			this.richTextBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox4.Location = new System.Drawing.Point(3, 17);
			this.richTextBox4.Name = "richTextBox4";
			this.richTextBox4.Size = new System.Drawing.Size(433, 102);
			this.richTextBox4.TabIndex = 2;
			this.richTextBox4.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.button_ftptest);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.textBox_duank);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.textBox_ftppwd);
			this.groupBox3.Controls.Add(this.textBox_ftpuser);
			this.groupBox3.Controls.Add(this.textBox_ftpip);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Location = new System.Drawing.Point(3, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(439, 132);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "备份到FTP服务器";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(240, 106);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(137, 12);
			this.label18.TabIndex = 12;
			this.label18.Text = "要求有读写权限才能备份";
			// 
			// button_ftptest
			// 
			this.button_ftptest.Location = new System.Drawing.Point(129, 102);
			this.button_ftptest.Name = "button_ftptest";
			this.button_ftptest.Size = new System.Drawing.Size(105, 21);
			this.button_ftptest.TabIndex = 11;
			this.button_ftptest.Text = "检测读写权限";
			this.button_ftptest.UseVisualStyleBackColor = true;
			this.button_ftptest.Click += new System.EventHandler(this.button_ftptest_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(240, 78);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(143, 12);
			this.label17.TabIndex = 10;
			this.label17.Text = "例：bkuser_back_2012_)(";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(240, 51);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(95, 12);
			this.label16.TabIndex = 9;
			this.label16.Text = "例：bkuser_back";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(240, 24);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(95, 12);
			this.label15.TabIndex = 8;
			this.label15.Text = "例：192.168.1.2";
			// 
			// textBox_duank
			// 
			this.textBox_duank.Location = new System.Drawing.Point(78, 102);
			this.textBox_duank.MaxLength = 50;
			this.textBox_duank.Name = "textBox_duank";
			this.textBox_duank.Size = new System.Drawing.Size(45, 21);
			this.textBox_duank.TabIndex = 7;
			this.textBox_duank.Text = "21";
			this.textBox_duank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_duank_KeyPress);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 105);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(65, 12);
			this.label14.TabIndex = 6;
			this.label14.Text = "端 口 号：";
			// 
			// textBox_ftppwd
			// 
			this.textBox_ftppwd.Location = new System.Drawing.Point(78, 75);
			this.textBox_ftppwd.MaxLength = 100;
			this.textBox_ftppwd.Name = "textBox_ftppwd";
			this.textBox_ftppwd.Size = new System.Drawing.Size(156, 21);
			this.textBox_ftppwd.TabIndex = 5;
			// 
			// textBox_ftpuser
			// 
			this.textBox_ftpuser.Location = new System.Drawing.Point(78, 48);
			this.textBox_ftpuser.MaxLength = 100;
			this.textBox_ftpuser.Name = "textBox_ftpuser";
			this.textBox_ftpuser.Size = new System.Drawing.Size(156, 21);
			this.textBox_ftpuser.TabIndex = 4;
			// 
			// textBox_ftpip
			// 
			this.textBox_ftpip.Location = new System.Drawing.Point(78, 21);
			this.textBox_ftpip.MaxLength = 50;
			this.textBox_ftpip.Name = "textBox_ftpip";
			this.textBox_ftpip.Size = new System.Drawing.Size(156, 21);
			this.textBox_ftpip.TabIndex = 3;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 78);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 12);
			this.label13.TabIndex = 2;
			this.label13.Text = "密    码：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(7, 51);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 12);
			this.label12.TabIndex = 1;
			this.label12.Text = "用 户 名：";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(7, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(65, 12);
			this.label10.TabIndex = 0;
			this.label10.Text = "服务器IP：";
			// 
			// button4
			// 
			this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button4.Location = new System.Drawing.Point(379, 301);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 23);
			this.button4.TabIndex = 5;
			this.button4.Text = "关闭窗口";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click_1);
			// 
			// button_savepz
			// 
			this.button_savepz.Location = new System.Drawing.Point(298, 301);
			this.button_savepz.Name = "button_savepz";
			this.button_savepz.Size = new System.Drawing.Size(75, 23);
			this.button_savepz.TabIndex = 4;
			this.button_savepz.Text = "保存配置";
			this.button_savepz.UseVisualStyleBackColor = true;
			this.button_savepz.Click += new System.EventHandler(this.button_savepz_Click);
			// 
			// add_new_renw
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button4;
			this.ClientSize = new System.Drawing.Size(457, 326);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button_savepz);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "add_new_renw";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "增加备份任务";
			this.Load += new System.EventHandler(this.add_new_renw_Load);
			this.tabControl1.ResumeLayout(false);
			this.jibpz.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox_jibpz.ResumeLayout(false);
			this.groupBox_jibpz.PerformLayout();
			this.ftppz.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.beifbd.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.beifftp.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
