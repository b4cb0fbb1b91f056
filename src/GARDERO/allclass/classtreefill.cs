/*
 * Reads the bfrw table of a SQLite database and presents its task rows in three ways: it can fill
 * a ListView, return a field-by-record string array, or bind a DataTable to a DataGridView. Each
 * method gets its connection from connclass and keeps the connection, command and reader in the
 * shared public fields. It then reads every row in descending id order and closes the reader and
 * connection in finally. Errors are shown in a MessageBox instead of being thrown, and the caller
 * gets an empty or zero result.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
namespace GARDERO.allclass
{
    class classtreefill
    {
        /// <summary>
        /// 从数据库中列数据
        /// </summary>
        /// <param name="obj"></param>
        public void filllistview(object obj)
        {
            try
            {
                connclass oc = new connclass();
                oledCon = oc.oledcon();

                oledCon.Open();
                int j = 0;
                string strSQLcom = " select beifname,beifwj,beifmb,zhixtime,iszip,baocdays,beifzq,addtime,id " +
                                   " from bfrw order by id desc ";
                oledcmd = new SQLiteCommand(oledCon);
                oledcmd.CommandText = strSQLcom;
                oleRed = oledcmd.ExecuteReader();
                // The cast comes after the query has run, so passing anything other than a
                // ListView throws here, and the catch only shows the message.
                ListView lvqqlliebiao = (ListView)obj;
                lvqqlliebiao.Items.Clear();
                while (oleRed.Read())
                {
                    // j is incremented before the item is built, so numbering starts at 1; with
                    // ids 7, 5 and 2 the item for id 7 is numbered 1.
                    j++;
                    ListViewItem newitems = new ListViewItem(j.ToString());
                    newitems.SubItems.Add(oleRed[0].ToString().Trim());
                    newitems.SubItems.Add(oleRed[1].ToString().Trim());
                    newitems.SubItems.Add(oleRed[2].ToString().Trim());
                    newitems.SubItems.Add(oleRed[3].ToString().Trim());
                    string copymode;
                    // Only the exact text "1" in iszip selects the first label; empty, DBNull or
                    // any other value gives the second.
                    if (oleRed[4].ToString().Trim() == "1")
                    {
                        copymode = "ZIP压缩";
                    }
                    else
                    {
                        copymode = "直接COPY";
                    }
                    newitems.SubItems.Add(copymode);
                    newitems.SubItems.Add(oleRed[5].ToString().Trim());
                    newitems.SubItems.Add(oleRed[6].ToString().Trim());
                    newitems.SubItems.Add(oleRed[7].ToString().Trim());
                    lvqqlliebiao.Items.Add(newitems);
                }
                oleRed.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This also covers the path where an exception skipped the Close inside try, so
                // the connection is released either way.
                oleRed?.Close();
                oledCon?.Close();
            }
        }


        /// <summary>
        /// 从数据库中列数据
        /// </summary>
        /// <param name="allang"></param>
        public string[,] getrwarr(int allang)
        {
            // This is created outside try, so a negative allang throws to the caller instead of
            // reaching the MessageBox; the array is replaced after the query anyway.
            string[,] rwarr = new string[allang, allang];
            string[,] emptyarr = new string[0, 0];
            try
            {
                int j = 0;
                connclass oc = new connclass();
                oledCon = oc.oledcon();
                oledCon.Open();
                string strSQLcom = " select beifname,beifwj,beifmb,zhixtime,iszip,baocdays,beifzq,addtime,id,bend,ftpip,ftpuser,wjorml,ftppwd,ftpnum,lastbftime " +
                                   " from bfrw order by id desc ";
                oledcmd = new SQLiteCommand(oledCon);
                oledcmd.CommandText = strSQLcom;
                oleRed = oledcmd.ExecuteReader();
                // Both dimensions become allang*14, so allang=2 gives 28 by 28 and holds up to 28
                // records; more records, or allang 0 with any row, raise an index error that the
                // catch turns into the 0 by 0 emptyarr.
                rwarr = new string[allang * 14, allang*14];
                while (oleRed.Read())
                {
                    // The field index is the first dimension and the record index the second, so
                    // rwarr[0, j] is beifname of the j-th record in descending id order.
                    rwarr[0, j] = oleRed["beifname"].ToString().Trim();
                    rwarr[1, j] = oleRed["beifwj"].ToString().Trim();
                    // Slots do not follow the SELECT list order: slot 2 holds wjorml and slot 12
                    // holds beifmb, so callers must use these positions; slot 13 and entries past
                    // the last record stay null.
                    rwarr[2, j] = oleRed["wjorml"].ToString().Trim();
                    rwarr[3, j] = oleRed["zhixtime"].ToString().Trim();
                    rwarr[4, j] = oleRed["baocdays"].ToString().Trim();
                    rwarr[5, j] = oleRed["beifzq"].ToString().Trim();
                    rwarr[6, j] = oleRed["bend"].ToString().Trim();
                    rwarr[7, j] = oleRed["ftpip"].ToString().Trim();
                    rwarr[8, j] = oleRed["ftpuser"].ToString().Trim();
                    rwarr[9, j] = oleRed["ftppwd"].ToString().Trim();
                    rwarr[10, j] = oleRed["ftpnum"].ToString().Trim();
                    rwarr[11, j] = oleRed["id"].ToString().Trim();
                    rwarr[12, j] = oleRed["beifmb"].ToString().Trim();
                    j++;
                }
                oleRed.Close();
                // The finally block still runs after this return and closes the reader and
                // connection.
                return rwarr;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return emptyarr;
            }
            finally
            {
                oleRed?.Close();
                oledCon?.Close();
            }
        }

        /// <summary>
        /// 将从数据库获取的数据附加到datagrid
        /// </summary>
        /// <param name="obj"></param>
        public int filldatagrid(object obj)
        {
            try
            {
                connclass oc = new connclass();
                oledCon = oc.oledcon();
                DataGridView dataGrid1 = (DataGridView)obj;
                oledCon.Open();
                // The method returns the number of records bound, or 0 on error, so an empty table
                // and a failure both return 0.
                int j = 0;
                string strSQLcom = " select beifname,beifwj,beifmb,zhixtime,iszip,baocdays,beifzq,lastbftime,id,bend,ftpip,ftpuser,wjorml,ftppwd,ftpnum " +
                                   " from bfrw order by id desc ";
                oledcmd = new SQLiteCommand(oledCon);
                oledcmd.CommandText = strSQLcom;
                oleRed = oledcmd.ExecuteReader();

                // A new table each call, so that a second call refills the grid. The eight values
                // passed to Rows.Add below must stay in this column order.
                dt_beifrw = new DataTable();
                dt_beifrw.Columns.Add("备份任务名称");
                dt_beifrw.Columns.Add("备份文件或目录");
                dt_beifrw.Columns.Add("备份到");
                dt_beifrw.Columns.Add("执行时间");
                dt_beifrw.Columns.Add("保存天数");
                dt_beifrw.Columns.Add("执行周期");
                dt_beifrw.Columns.Add("最后备份时间");
                dt_beifrw.Columns.Add("ID");

                while (oleRed.Read())
                {
                    j++;
                    // Positional indexes follow this method's own SELECT list, which differs from
                    // the other two methods: index 7 is lastbftime here, and 9 to 11 are bend,
                    // ftpip and ftpuser.
                    string beifname = oleRed[0].ToString().Trim();
                    string beifwj = oleRed[1].ToString().Trim();
                    string beifmb = oleRed[2].ToString().Trim();
                    string bend = oleRed[9].ToString().Trim();
                    string ftpip = oleRed[10].ToString().Trim();
                    string ftpuser = oleRed[11].ToString().Trim();
                    string beifdao;
                    // For "本地计算机" with bend D:\bak the destination text is 本地计算机[D:\bak]; for
                    // "FTP服务器" it combines ftpip and ftpuser, and ftppwd is never shown.
                    if (beifmb == "本地计算机")
                    {
                        beifdao = beifmb + "[" + bend + "]";
                    }
                    else if (beifmb == "FTP服务器")
                    {
                        beifdao = beifmb + "[IP=" + ftpip + "],[FTPUSER=" + ftpuser + "]";
                    }
                    else
                    {
                        beifdao = "1";
                    }
                    string zhixtime = oleRed[3].ToString().Trim();
                    string baocdays = oleRed[5].ToString().Trim();
                    string beifzq = oleRed[6].ToString().Trim();
                    string lastbftime = oleRed[7].ToString().Trim();
                    string id = oleRed[8].ToString().Trim();
                    dt_beifrw.Rows.Add(beifname
                        , beifwj
                        , beifdao
                        , zhixtime
                        , baocdays
                        , beifzq
                        , lastbftime
                        , id);

                }
                oleRed.Close();

                //设置数据表为控件的数据源
                dataGrid1.DataSource = dt_beifrw;
                //设置列宽
                dataGrid1.Columns[0].MinimumWidth = 130;
                // These indexes assume the grid generated its columns from the eight DataTable
                // columns in order; index 7 is ID, which stays in the bound data but is hidden.
                dataGrid1.Columns[1].MinimumWidth = 130;
                dataGrid1.Columns[2].MinimumWidth = 130;
                dataGrid1.Columns[3].MinimumWidth = 80;
                dataGrid1.Columns[4].MinimumWidth = 60;
                dataGrid1.Columns[5].MinimumWidth = 60;
                dataGrid1.Columns[6].MinimumWidth = 120;
                dataGrid1.Columns[7].MinimumWidth = 120;
                dataGrid1.Columns[7].Visible = false; 
                // j equals the number of rows added to dt_beifrw.
                return j;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }
            finally
            {
                oleRed?.Close();
                oledCon?.Close();
            }
        }
        /////////////////////////////帮助具体函数//////////////////////////////////////
        public SQLiteCommand oledcmd = null;
        /// <summary>
        /// All three methods share these fields: each call replaces oledCon, oledcmd and oleRed,
        /// and its finally closes the reader and connection it opened.
        /// </summary>
        public SQLiteConnection oledCon = null;
        public IDataReader oleRed = null;
        public SQLiteDataReader oldcount = null;
        /// <summary>
        /// This is replaced on every filldatagrid call and holds the table most recently bound to a
        /// grid.
        /// </summary>
        public DataTable dt_beifrw = new DataTable();
    }
}
