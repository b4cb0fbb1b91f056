using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace ftpclass
{
    /// <summary>
    /// One entry of an FTP folder listing.
    /// </summary>
    public class FileStruct
    {
        public string Name;
        public bool IsDirectory;
    }

    /// <summary>
    /// FTP helper on FtpWebRequest. Every name is taken inside the current folder, which starts at
    /// the login folder and which GotoDirectory moves into. Failures to reach or log in to the
    /// server throw; the bool methods return false when the server refuses the command.
    /// </summary>
    public class ftpclient
    {
        private Uri ftpuri;
        private NetworkCredential credential;
        private string currentpath = "";

        public ftpclient(Uri uri, string user, string password)
        {
            ftpuri = uri;
            credential = new NetworkCredential(user, password);
        }

        private FtpWebRequest request(string name, string method)
        {
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(new Uri(ftpuri, "/" + currentpath + name));
            ftp.Method = method;
            ftp.Credentials = credential;
            ftp.KeepAlive = false;
            ftp.UseBinary = true;
            return ftp;
        }

        private bool run(string name, string method)
        {
            try
            {
                request(name, method).GetResponse().Close();
                return true;
            }
            catch (WebException ex) when (ex.Response is FtpWebResponse)
            {
                return false;
            }
        }

        /// <summary>
        /// The entries of the current folder, from its Unix-style detailed listing.
        /// </summary>
        private List<FileStruct> listall()
        {
            List<FileStruct> list = new List<FileStruct>();
            using (WebResponse response = request("", WebRequestMethods.Ftp.ListDirectoryDetails).GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Match m = Regex.Match(line, @"^(\S)\S*(?:\s+\S+){7}\s(.+)$");
                    if (m.Success)
                    {
                        list.Add(new FileStruct { Name = m.Groups[2].Value, IsDirectory = m.Groups[1].Value == "d" });
                    }
                }
            }
            return list;
        }

        public bool DirectoryExist(string name)
        {
            return listall().Exists(f => f.IsDirectory && f.Name == name);
        }

        public bool MakeDirectory(string name)
        {
            return run(name, WebRequestMethods.Ftp.MakeDirectory);
        }

        public bool RemoveDirectory(string name)
        {
            return run(name, WebRequestMethods.Ftp.RemoveDirectory);
        }

        public void GotoDirectory(string name)
        {
            currentpath += name + "/";
        }

        public FileStruct[] ListFiles()
        {
            return listall().FindAll(f => !f.IsDirectory).ToArray();
        }

        public bool DeleteFile(string name)
        {
            return run(name, WebRequestMethods.Ftp.DeleteFile);
        }

        /// <summary>
        /// Uploads the local file into the current folder under its own name.
        /// </summary>
        public bool UploadFile(string localpath)
        {
            try
            {
                FtpWebRequest ftp = request(Path.GetFileName(localpath), WebRequestMethods.Ftp.UploadFile);
                using (Stream upload = ftp.GetRequestStream())
                using (FileStream local = File.OpenRead(localpath))
                {
                    local.CopyTo(upload);
                }
                ftp.GetResponse().Close();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
