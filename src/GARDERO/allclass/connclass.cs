/*
 * Builds SQLite connections to the password-protected file config\filebackup under the
 * application's startup folder.
 */
using System.Data.SQLite;
using System.Windows.Forms;

namespace GARDERO.allclass
{
    class connclass
    {
        public string connstrs;
        public SQLiteConnection oledcon()
        {
            SQLiteConnection con = new SQLiteConnection();
            SQLiteConnectionStringBuilder cbs = new SQLiteConnectionStringBuilder();
            cbs.DataSource = Application.StartupPath + "\\config\\filebackup";//设置要连接的文件
            cbs.Password = "DB_PASSWORD_PLACEHOLDER";//设置连接密码
            con.ConnectionString = cbs.ToString();//设置con的连接字符串

            // Returned unopened; each caller in get_zip opens it and closes it when done.
            return con;
        }
      
    }
}
