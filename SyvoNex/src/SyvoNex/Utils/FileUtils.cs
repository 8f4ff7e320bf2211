/*
 * File helpers for cached report data: reading one file, or every file in a folder with a given
 * name ending, into a list of lines, appending one record to an hourly cache file, and deleting
 * files by name ending. The single-file reader catches every error and returns what it collected;
 * the folder reader and DeleteAll let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace SyvoNex.Utils{
    public class FileUtils{
        /**
         * 读取文件，一行一行的进行区分
         */
        public static List<string> ReadLines(string LocalFilePath, bool delete=false){
            // A missing file gives an empty list; an I/O error partway through returns the lines
            // read so far and skips the delete.
            List<String> allList = new List<string>();
            try
            {
                if (!File.Exists(LocalFilePath))
                {
                    return allList;
                }
               

                FileStream fileStream = new FileStream(LocalFilePath, FileMode.Open, FileAccess.Read);//打开文本文件

                StreamReader sr = new StreamReader(fileStream);//创建文本读取流
                string line = "";
                while ((line = sr.ReadLine()) != null)
                {//如果文件没读结束，继续
                    allList.Add(line);
                }
                fileStream.Close();
                // The delete happens only after the whole file was read and its stream closed.
                if (delete)
                {
                    File.Delete(LocalFilePath);
                }
            }catch(Exception e)
            {
            }
            return allList;
        }
        /**
         * 读取文件夹下所有的日志文件
         */
        public static List<String> ReadLines(string LocalPath, string suffix){
            // Lines of every matching file are concatenated in the order GetFiles returns the
            // files.
            List<String> allList = new List<string>();
            // Only the empty string falls back to the current directory; null reaches the
            // DirectoryInfo constructor, which throws ArgumentNullException.
            if (LocalPath == "")
            {
                LocalPath = Environment.CurrentDirectory;
            }
            DirectoryInfo TheFolder = new DirectoryInfo(LocalPath);
            foreach (FileInfo NextFile in TheFolder.GetFiles())
            {
                // EndsWith is case-sensitive, so the suffix ".FenrelorData" matches
                // "a.FenrelorData" but not "a.fenrelordata".
                if (NextFile.Name.EndsWith(suffix))
                {
                    FileStream fileStream = new FileStream(NextFile.FullName, FileMode.Open, FileAccess.Read);//打开文本文件
                   
                    StreamReader sr = new StreamReader(fileStream);//创建文本读取流
                    string line = "";
                    while((line = sr.ReadLine()) != null){//如果文件没读结束，继续
                        allList.Add(line);
                    }
                    fileStream.Close();
                    
                }
            }
            return allList;
        }

        public static void WriteLog(string LocalPath, string sendData)
        {
            // Null or empty path falls back to a reportdata folder under the current directory,
            // created below if it does not exist.
            if(LocalPath == "" || LocalPath == null)
            {
                LocalPath = Environment.CurrentDirectory + Path.DirectorySeparatorChar + "reportdata";
            }
            
            if (!Directory.Exists(LocalPath))
            {
                Directory.CreateDirectory(LocalPath);
            }

            // The file is opened for appending and named "FenrelorDataCache_yyyy_MM_dd_HH_" plus
            // processName plus ".FenrelorData", so one process's records within the same local
            // hour share one file. BatchConsumer calls this under LockObjects.fileLock.
            StreamWriter sw = new StreamWriter(LocalPath + Path.DirectorySeparatorChar + "FenrelorDataCache" + DateTime.Now.ToLocalTime().ToString("_yyyy_MM_dd_HH_") + FenrelorEventTrace._instance.processName + ".FenrelorData", true);
            
            sw.WriteLine(sendData);
            sw.Close();
        }

        /// <summary>
        /// Uses the same folder fallback and name-ending match as the folder reader, so the same
        /// arguments delete the files that reader would return lines from.
        /// </summary>
        internal static void DeleteAll(string LocalPath, string suffix)
        {
            if (LocalPath == "")
            {
                LocalPath = Environment.CurrentDirectory;
            }

            DirectoryInfo TheFolder = new DirectoryInfo(LocalPath);
            foreach (FileInfo NextFile in TheFolder.GetFiles())
            {
                if (NextFile.Name.EndsWith(suffix))
                {
                    File.Delete(NextFile.FullName);
                }
            }
        }
    }
}
