using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Cmd;
using TelteVel.Jdt;
using TelteVel.Net.SPI.Client;
using TelteVel.Net.SPI.Com;
using TelteVel.PBClient;
using TelteVel.PBCom;
using TelteVel.Text.Parser;
using TelteVel.Tools.Encry;
using WelbeNex.ROS.Park;

namespace WelbeNex
{
    /// <summary>
    /// 类说明：FXApp使用的Dll供VB6调用
    /// </summary>
    public sealed partial class FXAppCom : Form
    {
        #region 常量定义
        private static class AsyncClassForPartnerContacts
        {
            public static string ArgMsg;
            public static List<FxCompany> Companies { get; set; }
            public static List<FxUser> Users { get; set; }
            public static bool isReady = false;
            public static Object syncroot = new Object();
        }
        private static class AsyncClassForPz
        {
            public static string ArgMsg;
            public static List<FxColor> colors { get; set; }
            public static List<FxColorWood> colorWoods { get; set; }
            public static List<FxColorPcode> colorPcodes { get; set; }
            public static List<FxPztypeMx> pztypeMxs { get; set; }
            public static List<FxConfigureCode> configCodes { get; set; }
            public static List<FxConfigureCodemx> configCodeMxs { get; set; }
            public static List<FxMtrlConfigure> mtrlConfigs { get; set; }
            /// <summary>
            /// Clears the results before each load, so a failed call hands back empty lists rather
            /// than the previous company's data.
            /// </summary>
            public static void init()
            {
                isReady = false;
                ArgMsg = string.Empty;
                colors = new List<FxColor>();
                colorWoods = new List<FxColorWood>();
                colorPcodes = new List<FxColorPcode>();
                pztypeMxs = new List<FxPztypeMx>();
                configCodes = new List<FxConfigureCode>();
                configCodeMxs = new List<FxConfigureCodemx>();
                mtrlConfigs = new List<FxMtrlConfigure>();
            }

            /// <summary>
            /// Client of the FXAppCom that last ran Init.
            /// </summary>
            public static ILJClient client;

            /// <summary>
            /// Loads the configuration lists of company comid (selectTable chooses the tables) and
            /// returns them under the keys that GetpzByComid hands out; an error goes into msg.
            /// </summary>
            public static IPBDictionary GetPzForFH(string token, int comid, int selectTable, ref string msg)
            {
                // Only one load runs at a time, because init and the response both overwrite these
                // shared static fields.
                lock (syncroot)
                {
                    init();
                    try
                    {
                        var response = client.DoExcute<GetpzByComidAsyncResponse>(new GetpzByComidAsyncRequest() { token = token, comid = comid, selectTable = selectTable });
                        if (!string.IsNullOrEmpty(response.ErrMsg))
                        {
                            ArgMsg = response.ErrMsg;
                        }
                        else
                        {
                            // A list missing from the response keeps its empty default, so every
                            // key set below is always present.
                            colors = response.colors ?? colors;
                            colorWoods = response.colorWoods ?? colorWoods;
                            colorPcodes = response.colorPcodes ?? colorPcodes;
                            pztypeMxs = response.pztypeMxs ?? pztypeMxs;
                            configCodes = response.configCodes ?? configCodes;
                            configCodeMxs = response.configCodeMxs ?? configCodeMxs;
                            mtrlConfigs = response.mtrlConfigs ?? mtrlConfigs;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are not thrown to the caller. msg carries them, and the
                        // dictionary still comes back with empty arrays.
                        ArgMsg = ex.ToString();
                    }
                    msg = ArgMsg;
                    isReady = true;
                    // Each list is converted into dictionaries under a fixed key that the caller
                    // reads by name.
                    LJParser parser = new LJParser();
                    PBDictionary d = new PBDictionary();
                    d.SetObject("colors", new ArrOfPBDictionary(parser.JsonParse<List<PBDictionary>>(colors)));
                    d.SetObject("colorWoods", new ArrOfPBDictionary(parser.JsonParse<List<PBDictionary>>(colorWoods)));
                    d.SetObject("colorPcodes", new ArrOfPBDictionary(parser.JsonParse<List<PBDictionary>>(colorPcodes)));
                    d.SetObject("pztypeMxs", new ArrOfPBDictionary(parser.JsonParse<List<PBDictionary>>(pztypeMxs)));
                    d.SetObject("configCodes", new ArrOfPBDictionary(parser.JsonParse<List<PBDictionary>>(configCodes)));
                    d.SetObject("configCodeMxs", new ArrOfPBDictionary(parser.JsonParse<List<PBDictionary>>(configCodeMxs)));
                    d.SetObject("mtrlConfigs", new ArrOfPBDictionary(parser.JsonParse<List<PBDictionary>>(mtrlConfigs)));
                    return d;
                }
            }

            public static bool isReady = true;
            public static Object syncroot = new Object();
        }

        private ILJClient _client = null;
        private IPBClient _clientPb = null;
        private System.Threading.Timer _beatTimer = null;
        private LJParser ljparser = new LJParser();
        private string _connStringFj = string.Empty;
        private string _connStringMain = string.Empty;
        #endregion
        #region 下载档案资料图片文件(多线程)
        private static class AsyncClassForDownloadPicFiles
        {
            public static int threadToWait = 0;
            public static string ErrMsg = string.Empty;
            public static bool isReady = false;
            public static int total = 0;
        }
        #endregion
        #region 自动更新状态
        private static class AsyncClassForAutoUpdate
        {
            public static string ArgMsg;
            public static bool isDoing = false;
            public static bool isReady = false;
            public static bool result = false;
        }
        #endregion

        public FXAppCom()
        {
        }

        #region 下载文件以md5为文件名
        /// <summary>
        /// Returns the local path of the file named md5 in fileDir and downloads it only when no
        /// such file exists yet. A failure comes back in ErrMsg instead of path.
        /// </summary>
        public IPBDictionary GetFileByMd5(IPBDictionary parm)
        {
            string ArgMsg = string.Empty;
            string resultPath = string.Empty;
            IPBDictionary backParm = CreatePbDictionary();
            string md5 = parm.GetString("md5");
            if (string.IsNullOrEmpty(md5))
            {
                backParm.SetString("ErrMsg","文件名参数不能为空,请联系开发人员");
                return backParm;
            }
            try
            {
                string fileDir = parm.GetString("fileDir");
                if (!Directory.Exists(fileDir))
                    Directory.CreateDirectory(fileDir);
                //先检查是否存在文件
                string[] files = Directory.GetFiles(fileDir,md5+".*");
                // Any extension matches, and the first hit is used without asking the server.
                if (files.Length > 0)
                    resultPath = files[0];
                else
                {
                    GetFileByMd5Request request = new GetFileByMd5Request
                    {
                        token = parm.GetString("token"),
                        md5 = parm.GetString("md5")
                    };
                    GetFileByMd5Response response = this._client.DoExcute(request);
                    if (!string.IsNullOrEmpty(response.ErrMsg))
                    {
                        ArgMsg = response.ErrMsg;
                    }
                    else
                    {
                        byte[] filedata = response.fileData;
                        //文件路径
                        String path = Path.Combine(fileDir, md5 + response.fileType);
                        // The file type comes from the response, so the combined path is resolved
                        // and must stay inside fileDir. For example, fileDir C:\cache, md5 ab12
                        // and type .pdf give C:\cache\ab12.pdf under C:\cache\. The trailing
                        // separator stops C:\cache2\x from passing as inside C:\cache.
                        string baseDir = Path.GetFullPath(fileDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        if (!Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                            throw new Exception("非法的文件路径");
                        FileStream fs = new FileStream(path, FileMode.Create);
                        fs.Write(filedata, 0, filedata.Length);
                        fs.Flush();
                        fs.Close();
                        resultPath = path;
                    }
                }

            }
            catch (Exception er)
            {
                ArgMsg = er.ToString();
                Trace.Write(er.ToString());
            }
            if (!string.IsNullOrEmpty(ArgMsg))
            {
                backParm.SetString("ErrMsg", ArgMsg);
            }
            else
            {
                backParm.SetString("path", resultPath);
            }
            return backParm;
        }
        #endregion
        #region 按类型上传
        /// <summary>
        /// Uploads the file at filePath with its extension, dot included, as the type. On success
        /// the response is returned as a dictionary; any failure returns only ErrMsg.
        /// </summary>
        public IPBDictionary PostFile(IPBDictionary parm)
        {
            IPBDictionary backParm = new PBDictionary();
            try
            {
                string filePath = parm.GetString("filePath");
                if (string.IsNullOrEmpty(filePath)) throw new Exception("非法的文件路径");
                if (!File.Exists(filePath)) throw new Exception("文件不存在");
                FileInfo fileInfo = new FileInfo(filePath);

                PostFileRequest request = new PostFileRequest
                {
                    token = parm.GetString("token"),
                    fileType = fileInfo.Extension//文件扩展名
                };
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // The whole file is held in memory for the request.
                    byte[] filedata = new byte[fs.Length];
                    fs.Read(filedata, 0, filedata.Length);
                    request.filedata = filedata;
                }
                PostFileResponse response = this._client.DoExcute(request);
                return ljparser.JsonParse<PBDictionary>(response);
            }
            catch (Exception er)
            {
                backParm.SetString("ErrMsg", "方法调用异常," + er.ToString());
                Trace.Write(er.ToString());
                return backParm;
            }
        }
        #endregion
        #region 后台下载保存选择文件地址
        /// <summary>
        /// If filepath names an existing file, it is only selected in Explorer and nothing is
        /// downloaded. Otherwise the user picks a target and the download of filemd5 is queued as a
        /// background task. A cancelled dialog returns an empty dictionary.
        /// </summary>
        public IPBDictionary SaveFileFromFxFileMap(IPBDictionary parm)
        {
            IPBDictionary backParm = new PBDictionary();
            string token = parm.GetString("token");
            string filepath = parm.GetString("filepath");//指定某个位置
            string filemd5 = parm.GetString("filemd5");
            string initialDirectory = parm.GetString("initialDirectory");
            string filter = parm.GetString("filter");
            string defaultExt = parm.GetString("defaultExt");
            string fileName = parm.GetString("fileName");
            int ifOpenAfterDownload = parm.GetInt("ifOpenAfterDownload");
            string ArgMsg = string.Empty;
            //以下需要利用线程式下载
            if (!string.IsNullOrEmpty(filepath) && File.Exists(filepath))
            {
                //直接选择文件用资源管理器打开文件
                CMDHelper.Run("\"C:\\Windows\\explorer.exe\" /e,/select,\"" + filepath + "\"");
                return backParm;
            }
            if (string.IsNullOrEmpty(filemd5))
            {
                backParm.SetString("ErrMsg", "md5参数有误");
                return backParm;
            }
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = filter; //文件类型设置
            if (!string.IsNullOrEmpty(initialDirectory))
            {
                saveFile.InitialDirectory = initialDirectory;//默认文件夹位置
            }
            saveFile.FileName = fileName;
            saveFile.DefaultExt = defaultExt;
            saveFile.AddExtension = true;
            saveFile.RestoreDirectory = true;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                backParm.SetString("fullFilePath", saveFile.FileName);
            }
            else
                return backParm;
            try
            {
                // Errors inside the task are shown in a message box, not returned. ArgMsg holds
                // only what AddTask reports when the task is added.
                FileMngForm.AddTask(saveFile.FileName, (o) =>
                {
                    try
                    {
                        GetFileDataByMd5Request request = new GetFileDataByMd5Request()
                        {
                            token = token,
                            md5 = filemd5
                        };
                        GetFileDataByMd5Response response = _client.DoExcute(request, o);
                        if (!string.IsNullOrEmpty(response.ErrMsg))
                        {
                            MessageBox.Show(string.Format("下载附件失败,{0}", response.ErrMsg));
                        }
                        else
                        {
                            // File.Create replaces a file the user chose to overwrite in the
                            // dialog.
                            using (FileStream fs = File.Create(saveFile.FileName))
                            {
                                fs.Write(response.filedata, 0, response.filedata.Length);
                            }
                            // Any value other than 1 shows a message instead of opening Explorer.
                            if (ifOpenAfterDownload == 1)
                            {
                                //资源管理器打开文件所在目录,并选中
                                CMDHelper.Run("\"C:\\Windows\\explorer.exe\" /e,/select,\"" + saveFile.FileName + "\"");
                            }
                            else
                            {
                                MessageBox.Show("下载成功");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("下载附件失败,{0}", ex.ToString()));
                    }
                }, ref ArgMsg);
                if (!string.IsNullOrEmpty(ArgMsg))
                {
                    MessageBox.Show(string.Format("下载附件失败,{0}", ArgMsg));
                }
            }
            catch (Exception er)
            {
                Trace.Write(er.ToString());
                backParm.SetString("ErrMsg", er.ToString());
                return backParm;
            }
            return backParm;
        }
        #endregion
        #region 资源管理器定位文件
        private void ProcessOpenFile(string fullFilePath)
        {
            // Quotes are removed so the path cannot close the quoted argument and add more to the
            // command line.
            string safePath = (fullFilePath ?? string.Empty).Replace("\"", string.Empty);
            // The command is typed into a hidden cmd.exe through standard input, and exit ends
            // that shell after Explorer is started.
            using (Process process = new Process())
            {
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                process.StandardInput.WriteLine("echo off");
                process.StandardInput.WriteLine("\"C:\\Windows\\explorer.exe\" /e,/select,\"" + safePath + "\"");
                process.StandardInput.WriteLine("exit");
            }
        }
        #endregion
        #region 删除文件夹
        /// <summary>
        /// 删除文件夹(静态)
        /// </summary>
        /// <param name="dirPath"></param>
        private void DelDirInner(string dirPath)
        {
            // Deletes depth first: subfolders, then files, then the folder itself, because
            // DirectoryInfo.Delete without recursion throws on a folder that is not empty. A
            // failure stops midway, and whatever was already deleted stays deleted.
            DirectoryInfo di = new DirectoryInfo(dirPath);
            var dirs = di.GetDirectories();
            foreach (var dir in dirs)
            {
                DelDirInner(dir.FullName);
            }
            var files = di.GetFiles();
            foreach (var file in files)
            {
                file.Delete();
            }
            di.Delete();
        }
        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        public void DelDir(IPBDictionary parm, ref string arg_msg)
        {
            string dirPath = parm.GetString("dirPath");
            try
            {
                // Any exception, such as a missing folder or a read-only file, lands in arg_msg,
                // and nothing is restored.
                DelDirInner(dirPath);
            }
            catch (Exception er)
            {
                arg_msg = er.ToString();
            }
        }
        #endregion
        /// <summary>
        /// 打开文件对话框
        /// </summary>
        /// <param name="parm"></param>
        /// <returns></returns>
        public IPBDictionary OpenFiles(IPBDictionary parm)
        {
            IPBDictionary backParm = new PBDictionary();
            string filter = parm.GetString("filter");
            int ifMulti = parm.GetInt("ifMulti");
            string title = parm.GetString("title");
            OpenFileDialog dlg = new OpenFileDialog();
            if (!string.IsNullOrEmpty(filter))
            {
                dlg.Filter = filter;
            }
            if (!string.IsNullOrEmpty(title))
            {
                dlg.Title = title;
            }
            // With RestoreDirectory false, the process's current directory can stay at the folder
            // the user browsed to.
            dlg.RestoreDirectory = false;
            dlg.Multiselect = ifMulti == 1; //设置为可多选  
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // FileNames and SafeFileNames line up by index, so the four arrays below share the
                // same order.
                String[] fullname = dlg.FileNames;
                String[] onlyname = dlg.SafeFileNames;

                //遍历,取扩展名
                PBArray fullNames = new PBArray();
                PBArray onlyNames = new PBArray();
                PBArray onlyExts = new PBArray();
                PBArray md5s = new PBArray();

                MD5 myMd5 = new MD5();
                for (int i = 0; i < fullname.Length; i++)
                {
                    fullNames.AddString(fullname[i]);
                    onlyNames.Add(onlyname[i]);
                    // The extension keeps its dot and starts at the last dot, so report.v2.xlsx
                    // gives .xlsx. A name with no dot gives an empty string.
                    int dotIndex = onlyname[i].LastIndexOf(".");
                    onlyExts.Add(dotIndex >= 0 ? onlyname[i].Substring(dotIndex) : string.Empty);
                    md5s.Add(myMd5.GetMD5(fullname[i]));
                }
                backParm.SetObject("fullNamesArr", fullNames);
                backParm.SetObject("namesArr", onlyNames);
                backParm.SetObject("extsArr", onlyExts);
                backParm.SetObject("md5sArr", md5s);
                backParm.SetInt("cnt", fullname.Length);
            }
            else
            {
                // On cancel only cnt is set, and the four arrays are absent.
                backParm.SetInt("cnt", 0);
            }
            return backParm;
        }
    }
}
