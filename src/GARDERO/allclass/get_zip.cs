/*
 * Runs scheduled backups of a file or a folder into 7z archives, kept on a local disk or uploaded
 * to an FTP server. check_rw sets how many tasks the license allows, from a code tied to this CPU,
 * then starts a one-second timer whose ticks call theout. theout walks the task table in
 * thisrwarr, and for each task whose daily time has passed since the last check, copies that row
 * into the shared fields and runs runzip on a thread it waits for. runzip skips the task unless
 * its backup cycle has elapsed since lastbftime in the bfrw table, then compresses, prunes
 * archives older than the keep days, uploads for FTP, and records the new time. thisrwarr and
 * thisallrw must be filled before ticks can do any work.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GARDERO.miscclass;
using ftpclass;
using System.Timers;
using System.Data.SQLite;

namespace GARDERO.allclass
{
    class get_zip
    {
        public int tempi=0;
        /// <summary>
        /// How many columns of thisrwarr are tasks to check; theout lowers it to database_allrws
        /// before each pass.
        /// </summary>
        public int thisallrw;
        /// <summary>
        /// Number of tasks the license allows, set by check_rw from the decoded count or from the
        /// default.
        /// </summary>
        public int database_allrws;
        /// <summary>
        /// First index is the field, second the task: 0 name, 1 source path, 2 kind (1 file, 2
        /// folder), 3 daily time, 4 days to keep, 5 cycle in days, 6 local folder, 7 FTP host, 8
        /// user, 9 password, 10 port, 11 id, 12 destination kind.
        /// </summary>
        public string[,] thisrwarr; //获取的需要执行的任务
        public string beifmc_;
        public string bfurls_;
        public string zhixtime_;
        public string bdurls_;
        public string ftpip_;
        public string ftpuser_;
        public string ftppwd_;
        public string ftpnum_;
        public string rwid_;
        
        /// <summary>
        /// Either 本地计算机 for a local backup or FTP服务器 for an upload; any other value makes runzip do
        /// nothing.
        /// </summary>
        public string bendorftp_;
        public string lastbftime_;
        /// <summary>
        /// Days an archive is kept before delfile or check_ftp_file treats it as expired.
        /// </summary>
        public int baocdays_;
        /// <summary>
        /// Days that must pass after lastbftime before runzip backs up again.
        /// </summary>
        public int beifzhouq_;
        public int wjorml_;
        /// <summary>
        /// The yyyyMMddHHmmss stamp put after '$' in each archive name; getfiledatetime parses it
        /// back to judge the age of FTP archives.
        /// </summary>
        public string this_nyrsfm;
        /// <summary>
        /// fi, FileModify and file_daoqdate are written by delfile for the file it is checking.
        /// </summary>
        public FileInfo fi;
        public DateTime FileModify;
        public DateTime file_daoqdate;

        /// <summary>
        /// Destination when a task has no local folder; runzip creates it on demand.
        /// </summary>
        public string temp_zip= Application.StartupPath + @"\temp_zip";
        public string err_zip;

        /// <summary>
        /// One compressor serves every task; check_rw sets the 7z library path before the timer
        /// starts.
        /// </summary>
        public SevenZip.SevenZipCompressor compressor = new SevenZip.SevenZipCompressor();
        public string mysql_update1;
        
        /// <summary>
        /// Id of the task theout hands to runzip, used in the lastbftime update once a backup
        /// succeeds.
        /// </summary>
        public string run_rwid_;
        // The one scheduler that runs; each check_rw stops the one before it.
        static System.Timers.Timer aTimer;
        // Held by the tick that is checking or running the tasks, so that only one runs at a time.
        static object running = new object();
        // The time up to which the tasks' times have been checked.
        DateTime lastcheck = DateTime.Now;
        public void getzip()
        {
            
        }

    

   
    
        //验证激活码
        public void check_rw()
        {
            //获取CPU信息
            getcpu h = new getcpu();
            // The string the license code must decode to.
            string cpudm = h.get_cpunum();

            //判断是否授权
            string ontstrdm = "";//每个授权加密的码
            string database_allrws_ = "";//授权的备份数量
            connclass tclass = new connclass();
            SQLiteConnection thiscon = tclass.oledcon();
            thiscon.Open();
            // If several rows match, the last one read wins; with none, ontstrdm stays empty and
            // the default count is used.
            SQLiteCommand thiscom = new SQLiteCommand("select * from temp where only1='alritro.net'", thiscon);
            IDataReader ithisread = thiscom.ExecuteReader();
            while (ithisread.Read())
            {
               
                ontstrdm = ithisread["other2"].ToString().Trim();
                database_allrws_ = ithisread["other3"].ToString().Trim();
            }
            thiscon.Close();

            encode thiscoder = new encode();
            // A license counts only if its decoded code equals this CPU's string; then the backup
            // count is decoded too, and int.Parse throws if that is not a number.
            if (ontstrdm != "" && thiscoder.b64anddaoz_(ontstrdm)==cpudm)
            {
                database_allrws = int.Parse(thiscoder.b64anddaoz_(database_allrws_));
            }
            else
            {
                all thiszz = new all();
                database_allrws = thiszz.default_rws;
            }
            // Must be set before any compression, which happens only from the timer started below.
            SevenZip.SevenZipBase.SetLibraryPath(Application.StartupPath + "\\config\\7z.dll");
            aTimer?.Dispose();
            // Ticks come every second on pool threads and can overlap, which is why theout takes
            // the running lock.
            aTimer = new System.Timers.Timer(1000);
            aTimer.Elapsed += new ElapsedEventHandler(theout);
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
            
           
        }
        /// <summary>
        /// Runs the given query and returns the trimmed lastbftime of the last row read, or an
        /// empty string when no row matches; the query must select that column.
        /// </summary>
        public string getonebyid(string mysql)
        {
            string backdt0 = "";
            //操作数据库

            connclass tclass = new connclass();
            SQLiteConnection thiscon = tclass.oledcon();
            thiscon.Open();
            SQLiteCommand thiscom = new SQLiteCommand(mysql, thiscon);
            IDataReader ithisread = thiscom.ExecuteReader();
            while (ithisread.Read())
            {
                backdt0 = ithisread["lastbftime"].ToString().Trim();
                
            }
            thiscon.Close();
            return backdt0;


           

        }
        /// <summary>
        /// Runs a non-query and returns true when at least one row changed.
        /// </summary>
        public bool updatebyid(string mysql)
        {
            //操作数据库
            int phsuccess;
            connclass tclass = new connclass();
            SQLiteConnection thiscon = tclass.oledcon();
            thiscon.Open();
            SQLiteCommand thiscom = new SQLiteCommand(mysql, thiscon);
            phsuccess = thiscom.ExecuteNonQuery();
            thiscon.Close();
            if (phsuccess > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
           

        }
        //时间到了
        public void theout(object source, ElapsedEventArgs e)
        {
            // A tick that finds the one before still running returns, and the next tick checks
            // all the seconds since the last check, so a time passed during a backup or between
            // two late ticks still runs, once.
            if (!Monitor.TryEnter(running)) return;
            // End of the window this tick checks: after lastcheck, up to and including this time.
            DateTime thischeck = DateTime.Now;
            // Tasks beyond the licensed count are not checked; the cap below keeps thisallrw
            // within it for later ticks too.
            try
            {
                //源库里如果大于授权的，重置为授权的
                if (thisallrw > database_allrws)
                    thisallrw = database_allrws;
                //保存数据
                for (int tempi = 0; tempi < thisallrw; tempi++)
                {
                    // Rows with an empty id or time are skipped.
                    if (thisrwarr[11, tempi] != "" && thisrwarr[3, tempi] != "")
                    {
                         //将值赋值
                        baocdays_ = int.Parse(thisrwarr[4, tempi]);
                        // int.Parse throws on a non-numeric field, which ends this pass; the
                        // finally still moves lastcheck on, so the rest of this window is not
                        // checked again.
                        beifzhouq_ = int.Parse(thisrwarr[5, tempi]);
                        wjorml_ = int.Parse(thisrwarr[2, tempi]);

                        beifmc_ = thisrwarr[0, tempi];
                        bfurls_ = thisrwarr[1, tempi];
                        zhixtime_ = thisrwarr[3, tempi];
                        bdurls_ = thisrwarr[6, tempi];
                        ftpip_ = thisrwarr[7, tempi];
                        ftpuser_ = thisrwarr[8, tempi];
                        ftppwd_ = thisrwarr[9, tempi];
                        ftpnum_ = thisrwarr[10, tempi];
                        rwid_ = thisrwarr[11, tempi];
                        bendorftp_ = thisrwarr[12, tempi];
                        lastbftime_ = "";


                        // The task's first time after the last check, on that day or the next.
                        DateTime zhixdt = lastcheck.Date + Convert.ToDateTime(zhixtime_).TimeOfDay;
                        // Example: with lastcheck at 09:59:59.5 and a time of 10:00, zhixdt is
                        // today 10:00, after lastcheck, so it stays; with 08:00 it is already past
                        // and moves to tomorrow 08:00. Convert.ToDateTime throws on a time it
                        // cannot read.
                        if (zhixdt <= lastcheck) zhixdt = zhixdt.AddDays(1);
                        // Continuing the example, a tick at 10:00:00.5 finds 10:00 inside the
                        // window and runs the task, while tomorrow 08:00 is later than thischeck
                        // and waits.
                        if (zhixdt <= thischeck)
                        {
                            // Kept apart from rwid_ for the update at the end of runzip.
                            run_rwid_ = rwid_;
                        
                            //创建备份线程
                            // Join keeps the tick waiting until the backup ends, and no other tick
                            // runs meanwhile, so the shared fields cannot change while runzip reads
                            // them; runzip writes lastbftime when a backup is done.
                            Thread thiszt = new Thread(new ThreadStart(runzip));
                            // A background thread does not keep the process alive at exit.
                            thiszt.IsBackground = true;
                            thiszt.Start();
                            thiszt.Join();
                        }
                    }
                }
            }
            finally
            {
                // Set even after an exception, so a failed window is not retried by the next tick.
                lastcheck = thischeck;
                Monitor.Exit(running);
            }
        }


        /// <summary>
        /// 创建目录名
        /// </summary>
        /// <param name="fileurl"></param>
        /// <returns></returns>
        public string create_directory(string fileurl)
        {
            // Example: D:\data\db splits into D and \data\db, giving D-data-db. Only the first two
            // parts are used, and forward slashes after the drive stay, so D:/a/b gives D/a/b.
            string[] parts = fileurl.Split(':');
            // A path with no drive, such as "/data/x", has its separators turned into '-' whole.
            string path = parts.Length > 1 ? parts[0] + parts[1].Replace(@"\","-") : fileurl.Replace(@"\", "-").Replace("/", "-");
            return path;
            
        }
        /// <summary>
        /// 运行备份
        /// </summary>
        public void runzip()
        {
            string onethispath = this.bfurls_;
            string thisdisk = this.bdurls_;//路径
            int beiftype = this.wjorml_;
            int days = this.baocdays_;
            string bendorftp = this.bendorftp_;//备份类型
            string ip = this.ftpip_;
            string username = this.ftpuser_;
            string password = this.ftppwd_;
            string port = this.ftpnum_;
            string rwid = this.rwid_;
            int beifzhouq = this.beifzhouq_;
            // Quotes in the id are doubled so it stays inside the string literal; a null id
            // becomes empty.
            string mysql_selone = "select lastbftime from bfrw where id='" + (rwid ?? "").Replace("'", "''") + "'";
            string lastbftime = getonebyid(mysql_selone);
            // With no local folder set, archives go to temp_zip, FTP archives included before
            // their upload.
            if (thisdisk.Trim() == "" || bdurls_.Trim() == "")
            {
                if (!Directory.Exists(temp_zip))
                {
                    Directory.CreateDirectory(temp_zip);
                }
                thisdisk = temp_zip;
            }
            DateTime backlastdt;//最近一次备份时间
            TimeSpan datef;
            if (lastbftime.Trim() == "")
            {
                // An empty time puts the due point 100 days back, so datef is negative and the
                // task runs now.
                backlastdt = DateTime.Now.AddDays(-100);//上次备份时间为空，给一个较远日期,为设定一个过了备份周期的时间做基础
            }
            else
            {
                // Example: last backup 3 days ago with a 7-day cycle puts the due point 4 days
                // ahead, so datef is positive and nothing runs. The stored text must parse in the
                // current culture.
                backlastdt = Convert.ToDateTime(lastbftime).AddDays(beifzhouq);//上次备份时间基础上加一个周期
            }
            datef = backlastdt - DateTime.Now;
            // Only once the due point has passed does anything run; backedup then decides whether
            // lastbftime moves.
            if (datef.TotalSeconds < 0)//现在时间晚于下次备份时间
            {
                // Set once the archive is written, or uploaded for FTP.
                bool backedup = false;
                // Any other destination value skips both branches, leaving backedup false.
                if (bendorftp == "本地计算机")
                {
                // Kind 1 backs up one file, kind 2 a whole folder.
                if (beiftype == 1)
                {
                    if (System.IO.File.Exists(onethispath))
                    {
                        // Archives go in a folder named after the file's directory, such as D-data
                        // for D:\data\app.db.
                        string thisonlypath = System.IO.Path.GetDirectoryName(onethispath);
                        string onlypath = create_directory(thisonlypath);
                        try
                        {
                            string filename = System.IO.Path.GetFileName(onethispath);

                            // Runs before compressing, so the new archive is not among the files
                            // checked for expiry.
                            delfile(filename, days, thisdisk + "\\" + onlypath);//删除过期文件
                            this_nyrsfm = DateTime.Now.ToString("yyyyMMddHHmmss");


                            Directory.CreateDirectory(thisdisk + @"\" + onlypath);
                            try
                            {
                                compressor.CompressFiles(thisdisk + "\\" + onlypath + @"\" + filename + "$" + this_nyrsfm + ".7z", onethispath);
                                backedup = true;
                            }
                            catch (Exception ex)
                            {
                                // Errors are shown and backedup stays false, so lastbftime keeps
                                // its value and the task is due again at its next daily time.
                                MessageBox.Show(ex.Message);
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                    }
                    else
                    {
                        // A missing source leaves backedup false, so lastbftime is not changed.
                        err_zip = "备份文件不存在,请检查!";
                    }
                }
                else if (beiftype == 2)
                {
                    // For a folder, the archive folder comes from the whole path and the archive
                    // name from its last part.
                    string onlypath = create_directory(onethispath);
                    if (Directory.Exists(onethispath))
                    {

                        try
                        {


                            // Last segment of the folder path; a path ending in a separator gives
                            // an empty name.
                            string thisonlypath = System.IO.Path.GetFileName(onethispath);
                            delfile(thisonlypath, days, thisdisk + "\\" + onlypath);//删除过期文件
                            this_nyrsfm = DateTime.Now.ToString("yyyyMMddHHmmss");


                            Directory.CreateDirectory(thisdisk + @"\" + onlypath);

                            try
                            {
                                // CompressDirectory takes the source first and the archive second,
                                // the reverse of CompressFiles.
                                compressor.CompressDirectory(onethispath, thisdisk + "\\" + onlypath + @"\" + thisonlypath + "$" + this_nyrsfm + ".7z");
                                backedup = true;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                    }
                    else
                    {
                        err_zip = "备份目录不存在,请检查!";
                    }

                }
                }
                else if (bendorftp == "FTP服务器")
                {
                    // Like the local file case, but the new archive is uploaded and then removed
                    // locally.
                    if (beiftype == 1)
                    {
                        if (System.IO.File.Exists(onethispath))
                        {
                            string thisonlypath = System.IO.Path.GetDirectoryName(onethispath);
                            string onlypath = create_directory(thisonlypath);
                            try
                            {
                                string filename = System.IO.Path.GetFileName(onethispath);
                                this_nyrsfm = DateTime.Now.ToString("yyyyMMddHHmmss");


                                Directory.CreateDirectory(thisdisk + @"\" + onlypath);
                                // The archive is written locally first, with the same name pattern
                                // as local backups.
                                string fullpath = thisdisk + "\\" + onlypath + @"\" + filename + "$" + this_nyrsfm + ".7z";
                                try
                                {

                                    compressor.CompressFiles(fullpath, onethispath);

                                    ftpclient cl = new ftpclient(new System.Uri(@"ftp://" + ip + ":" + port), username, password);

                                    // A backslash path from create_directory has no '/', so this
                                    // is normally one folder, such as D-data.
                                    string[] thisarr = onlypath.Split(new char[] { '/' });

                                    // Walks down one segment at a time, creating each missing
                                    // folder before entering it, so the upload lands in the last
                                    // one.
                                    for (int h = 0; h < thisarr.Length; h++)
                                    {
                                        if (!cl.DirectoryExist(thisarr[h]))
                                        {
                                            cl.MakeDirectory(thisarr[h]);
                                            cl.GotoDirectory(thisarr[h]);
                                        }
                                        else
                                        {
                                            cl.GotoDirectory(thisarr[h]);                                          
                                        }

                                    }
                                    // Pruning covers only the folder reached above.
                                    FileStruct[] flist = cl.ListFiles();
                                    for (int k = 0; k < flist.Length; k++)
                                    {
                                        // Only this task's archives, named <name>$<stamp>.7z, are candidates.
                                        if (flist[k].Name.StartsWith(filename + "$") && check_ftp_file(getfiledatetime(flist[k].Name), days))
                                        {
                                            // getfiledatetime throws on a matching name without a
                                            // 14-digit stamp after the last '$', which drops to
                                            // the catch below and leaves backedup false.
                                            cl.DeleteFile(flist[k].Name);
                                        }
                                    }

                                    // Only a successful upload counts as a backup.
                                    if (cl.UploadFile(fullpath))
                                    {
                                        // With -1 days every local file matching the name counts
                                        // as expired unless its write time is more than a day
                                        // ahead, so all local copies go.
                                        delfile(filename, -1, thisdisk + "\\" + onlypath);

                                        // Checked again because delfile may have failed and only
                                        // shown a message.
                                        if (System.IO.File.Exists(fullpath))
                                        {
                                            System.IO.File.Delete(fullpath);

                                        }
                                        backedup = true;
                                    }
                                       

                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                        }
                        else
                        {
                            err_zip = "备份文件不存在,请检查!";
                        }
                    }
                    else if (beiftype == 2)
                    {
                        // Differs from the file case by pruning local archives older than the keep
                        // days before compressing.
                        string onlypath = create_directory(onethispath);
                        if (Directory.Exists(onethispath))
                        {

                            try
                            {


                                string thisonlypath = System.IO.Path.GetFileName(onethispath);
                                delfile(thisonlypath, days, thisdisk + "\\" + onlypath);//删除过期文件
                                this_nyrsfm = DateTime.Now.ToString("yyyyMMddHHmmss");


                                Directory.CreateDirectory(thisdisk + @"\" + onlypath);
                                string fullpath = thisdisk + "\\" + onlypath + @"\" + thisonlypath + "$" + this_nyrsfm + ".7z";
                                try
                                {
                                    compressor.CompressDirectory(onethispath, fullpath);

                                    ftpclient cl = new ftpclient(new System.Uri(@"ftp://" + ip + ":" + port), username, password);

                                    string[] thisarr = onlypath.Split(new char[] { '/' });

                                    for (int h = 0; h < thisarr.Length; h++)
                                    {
                                        if (!cl.DirectoryExist(thisarr[h]))
                                        {
                                            cl.MakeDirectory(thisarr[h]);
                                            cl.GotoDirectory(thisarr[h]);
                                        }
                                        else
                                        {
                                            cl.GotoDirectory(thisarr[h]);
                                        }

                                    }
                                    FileStruct[] flist = cl.ListFiles();
                                    for (int k = 0; k < flist.Length; k++)
                                    {
                                        // Folder archives start with the folder's last name and
                                        // '$'.
                                        if (flist[k].Name.StartsWith(thisonlypath + "$") && check_ftp_file(getfiledatetime(flist[k].Name), days))
                                        {
                                            cl.DeleteFile(flist[k].Name);
                                        }
                                    }

                                    if (cl.UploadFile(fullpath))
                                    {

                                        // Clears every local copy, as in the file case.
                                        delfile(thisonlypath, -1, thisdisk + "\\" + onlypath);
                                        if (System.IO.File.Exists(fullpath))
                                        {
                                            System.IO.File.Delete(fullpath);
                                        }
                                        backedup = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                        }
                    }
                }
                if (backedup)
                {
                    // The time is stored with current-culture formatting and read back by
                    // Convert.ToDateTime above, so both must use the same culture. Quotes
                    // in the id are doubled.
                    mysql_update1 = "update bfrw set lastbftime='" + DateTime.Now.ToLocalTime().ToString() + "' where id='" + (run_rwid_ ?? "").Replace("'", "''") + "'";
                    updatebyid(mysql_update1);
                }
            }
        }

     
        //获取ftp文件名的时间
        public DateTime getfiledatetime(string filename)
        {
            // Takes the text after the last '$' up to its first '.', so name$YYYYMMDDhhmmss.7z
            // becomes YYYY-MM-DD hh:mm:ss; a stamp under 14 characters throws.
            string[] parts = filename.Split('$');
            string stamp = parts[parts.Length - 1].Split('.')[0];
            string date_filename = stamp.Substring(0, 4) + "-" + stamp.Substring(4, 2) + "-" + stamp.Substring(6, 2) + " " + stamp.Substring(8, 2) + ":" + stamp.Substring(10, 2) + ":" + stamp.Substring(12,2);
            return DateTime.Parse(date_filename);
        
        }
        /// <summary>
        /// 检查ftp里的文件是否过期
        /// </summary>
        /// <param name="filenametime"></param>
        /// <param name="baoctians"></param>
        /// <returns></returns>
        public bool check_ftp_file(DateTime filenametime, double baoctians)
        {
                //计算文件修改时间+备份周期得到文件过期时间
                DateTime file_daoqdate = filenametime.AddDays(baoctians);
                //文件过期时间和当前系统时间的间隔
                TimeSpan datef = file_daoqdate-DateTime.Now;
                // Example: 7 keep days and a stamp 8 days old give an expiry 1 day ago, which is
                // negative, so true; with 0 days every stamp before now is expired.
                if (datef.TotalSeconds<0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
        }
        /// <summary>
        /// 删除过期文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="baoctians"></param>
        /// <param name="beifmul"></param>
        /// <returns></returns>
        public string delfile(string filename, double baoctians, string beifmul)
        {
            // Looks only at files directly in beifmul, matches any whose full path contains
            // filename, and ages them by last write time rather than by the name stamp; a folder
            // path that contains filename makes every file in it match.
            try
            {
                string path;
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(beifmul);
                if (dir.Exists == true)
                {
                    System.IO.FileSystemInfo[] fsinfos = dir.GetFileSystemInfos();
                    for (int i = 0; i < fsinfos.Length; i++)
                    {
                        System.IO.FileSystemInfo fsinfo = fsinfos[i];
                        if (fsinfo is System.IO.FileInfo)
                        {
                            fi = (System.IO.FileInfo)fsinfo;
                            path = fi.FullName;
                            if (path.Contains(filename))//文件名包含这个
                            {
                                FileModify = fi.LastWriteTime;
                                //计算文件修改时间+备份周期得到文件过期时间
                                file_daoqdate = FileModify.AddDays(baoctians);
                                //文件过期时间和当前系统时间的间隔
                                TimeSpan datef = file_daoqdate - DateTime.Now;
                                // Negative means the write time plus the keep days is already
                                // past.
                                if (datef.TotalSeconds < 0)
                                {
                                    fi.Delete();
                                }

                            }

                        }
                    }


                }
                else
                {
                    // A missing folder is created and nothing is deleted.
                    System.IO.Directory.CreateDirectory(beifmul);
                    return "备份目录不存在,已经创建";
                }
                return "删除成功";
            }
            catch (Exception Ex)
            {
                // Errors are shown; the returned text is the only result, and the calls in runzip
                // do not read it.
                MessageBox.Show(Ex.Message);
                return "删除失败";
            }
        }
        public string del_ftp_tempfile(string filename)
        {
            try
            {
                // Deletes one file by path if it exists; errors are shown and reported in the
                // returned text.
                if (System.IO.File.Exists(filename))
                {
                    System.IO.File.Delete(filename);
                }
                return "删除成功";
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return "删除失败";
            }
        }

      

    }
}
