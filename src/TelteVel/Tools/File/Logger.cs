/*
 * Appends framed, timestamped entries to a text file, by default log.txt in the assembly's
 * directory. Before each append WriteLog trims a file over about 10 MB to its last whole lines
 * within about 1 MB by way of a .tmp copy, while InsertLog rewrites the file with a new line at
 * the top. Errors in either are swallowed. SyncLogger wraps a Logger, forwarding the properties
 * and locking on its SyncRoot around each write.
 */
using System;
using System.IO;
using System.Reflection;

namespace TelteVel.Tools.File
{
    class Logger:ILogger
    {
        #region 初始化程序 构造函数

        /// <summary>
        /// 默认构造，构造当前程序目录下log.txt文件的日志实例
        /// </summary>
        public Logger()
        {
            // Directory of the assembly's CodeBase URI with the literal file:\ text removed.
            _path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", "");
        
        }
        /// <summary>
        /// 构造指定目录下log.txt文件的日志实例
        /// </summary>
        /// <param name="path">日志所在目录</param>
        public Logger(string path)
        {
            _path = path;
        }
        /// <summary>
        /// 构造指定目录下指定文件名的日志实例
        /// </summary>
        /// <param name="path">日志所在目录</param>
        /// <param name="filename">日志名</param>
        public Logger(string path,string filename)
        {
            _path = path;
            _filename = filename;
        }
        #endregion

        #region 基本属性
        private string _path;
        /// <summary>
        /// 日志路径
        /// </summary>
        public virtual string Path
        {
            get { return _path; }
        }

        /// <summary>
        /// Default file name kept by the path-only and parameterless constructors.
        /// </summary>
        private string _filename="log.txt";
        /// <summary>
        /// 日志文件名
        /// </summary>
        public virtual string FileName
        {
            get { return _filename; }
            set { _filename = value; }
        }
        /// <summary>
        /// 日志全路径
        /// </summary>
        public virtual string FullName {
            // Joins with a backslash, so a path ending in one yields a doubled separator.
            get { return this._path + "\\" + this._filename; }
        }
        #endregion
        #region 写日志操作
        /// <summary>
        /// Lock object exposed through SyncRoot; Logger itself never locks it, only SyncLogger
        /// does.
        /// </summary>
        private object _syncRoot = new object();
        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="msg">日志信息</param>
        public virtual void WriteLog(string msg)
        {
            try
            {
                FileInfo info = new FileInfo(this.FullName);
                // Threshold is 10*1024*1000 = 10,240,000 bytes; the kept tail is 1,024,000 bytes.
                if (info.Exists && info.Length > (10 * 1024 * 1000))
                {
                    //超出日志大小后重写日志

                    string tmp = this.FullName + ".tmp";
                    //保留最后约1M内容
                    using (FileStream info_stream = info.Open(FileMode.Open, FileAccess.Read))
                    using (StreamReader reader = new StreamReader(info_stream))
                    {
                        // Seeking lands mid-line, so the first, partial line is read and discarded
                        // before the rest is copied.
                        info_stream.Seek(-(1024 * 1000), SeekOrigin.End);
                        reader.ReadLine();

                        StreamWriter writer2 = System.IO.File.AppendText(tmp);
                        using (writer2)
                        {
                            while (!reader.EndOfStream)
                            {
                                string l = reader.ReadLine();
                                writer2.WriteLine(l);
                            }
                            writer2.Flush();
                            writer2.Close();
                        }
                    }
                    // The old file is deleted and the trimmed copy takes its name, so the new
                    // entry below is appended to the trimmed log.
                    info.Delete();
                    System.IO.File.Move(tmp, this.FullName);
                }

                StreamWriter writer = System.IO.File.AppendText(this.FullName);
                using (writer)
                {
                    string logtext = "//====================================================================\r\n";
                    logtext += "// 时间: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                    logtext += "//--------------------------------------------------------------------\r\n";
                    // Every line of msg gets a "// " prefix inside the frame; e.g. "a\r\nb"
                    // becomes the two lines "// a" and "// b".
                    logtext += "// " + msg.Replace("\r\n", "\r\n// ") + "\r\n";
                    logtext += "//====================================================================\r\n\r\n";
                    writer.Write(logtext);
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 插入日志
        /// </summary>
        /// <param name="msg">日志信息</param>
        public virtual void InsertLog(string msg)
        {
            try
            {
                // Reads the whole file, prepends a line stamped to the minute, and writes it all
                // back from the start; the text only grows, so nothing stale remains past the new
                // end.
                using(FileStream stream= System.IO.File.Open(this.FullName,FileMode.OpenOrCreate))
                {
                    StreamReader reader=new StreamReader(stream);
                    string oldstr=reader.ReadToEnd();
                    oldstr = DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " " + msg + "\r\n" + oldstr;
                    stream.Seek(0,SeekOrigin.Begin);
                    StreamWriter writer = new StreamWriter(stream);
                    writer.Write(oldstr);
                    writer.Flush();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 同步方式的Logger
        /// </summary>
        /// <param name="logger"></param>
        /// <returns></returns>
        public static Logger Synchronized(Logger logger)
        {
            // The returned wrapper shares the given logger, so every SyncLogger over it serializes
            // on the same lock.
            return new SyncLogger(logger);
        }
        #endregion

        #region ISynchronizable 成员

        public virtual bool IsSynchronized
        {
            get { return false; }
        }

        public virtual object SyncRoot
        {
            get { return this._syncRoot; }
        }
        #endregion


    }

    /// <summary>
    /// Constructing it runs Logger's parameterless constructor, but every path, name and write goes
    /// to the wrapped logger.
    /// </summary>
    class SyncLogger : Logger
    {
        protected Logger _logger;
        public SyncLogger(Logger logger)
        {
            _logger = logger;
        }

        public override string Path
        {
            get
            {
                return _logger.Path;
            }
        }

        public override string FileName
        {
            get
            {
                return _logger.FileName;
            }
            set
            {
                _logger.FileName = value;
            }
        }

        public override string FullName
        {
            get
            {
                return _logger.FullName;
            }
        }

        public override void WriteLog(string msg)
        {
            // Locking the wrapped logger's SyncRoot serializes writes from all wrappers of it;
            // direct calls on the wrapped logger bypass the lock.
            lock (_logger.SyncRoot)
            {
                _logger.WriteLog(msg);
            }
        }

        public override void InsertLog(string msg)
        {
            lock (_logger.SyncRoot)
            {
                _logger.InsertLog(msg);
            }
        }

        public override bool IsSynchronized
        {
            get
            {
                return true;
            }
        }

        public override object SyncRoot
        {
            get
            {
                return _logger.SyncRoot;
            }
        }
    }
}
