using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

using GARDERO.allclass;

namespace GARDERO
{
    //主窗口：备份任务列表
    public partial class main : Form
    {
        classtreefill classauto = new classtreefill();

        public main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs a count query and returns the named column as text.
        /// </summary>
        public string getrwcount(string sql, string column)
        {
            // Stays "0" when the query returns no row; if it returns several rows, the value from
            // the last one is kept.
            string countre = "0";
            connclass tclass = new connclass();
            SQLiteConnection thiscon = tclass.oledcon();
            thiscon.Open();
            SQLiteCommand thiscom = new SQLiteCommand(sql, thiscon);
            IDataReader ithisread = thiscom.ExecuteReader();
            while (ithisread.Read())
            {
                countre = ithisread[column].ToString().Trim();
            }
            thiscon.Close();
            return countre;
        }

        //窗口加载
        private void main_Load(object sender, EventArgs e)
        {
            // A missing database is created from the schema beside it, through connclass so that
            // it carries the password.
            string dbfile = Application.StartupPath + "\\config\\filebackup";
            if (!File.Exists(dbfile))
            {
                SQLiteConnection con = new connclass().oledcon();
                con.Open();
                new SQLiteCommand(File.ReadAllText(dbfile + ".sql"), con).ExecuteNonQuery();
                con.Close();
            }

            // filldatagrid returns the number of tasks it loaded, and that count also sizes the
            // task array handed to get_zip below.
            int allrw = classauto.filldatagrid(beifrw);  //初始化数据表
            tabControl1.TabPages[0].Text = "备份任务[" + allrw + "]个";
            label_countrw.Text = "2个备份任务内免费,超过两个请到官网购买,目前共有任务[" + allrw + "]个";

            //初始化自动压缩类
            get_zip zipclass = new get_zip();
            zipclass.thisallrw = allrw;
            // The task array is built from the same count as thisallrw, so the two agree when
            // check_rw starts.
            zipclass.thisrwarr = classauto.getrwarr(allrw);
            zipclass.check_rw();
        }

        //增加备份任务
        private void button_add_Click(object sender, EventArgs e)
        {
            new add_new_renw(this).ShowDialog(this);
        }

        //编辑选中的备份任务
        private void button_edit_Click(object sender, EventArgs e)
        {
            // Without a current cell there is no task row to edit, so the click does nothing.
            if (beifrw.CurrentCell != null)
            {
                new editrow(this).ShowDialog(this);
            }
        }
    }
}
