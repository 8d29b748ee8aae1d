/*
 * One shared window lists queued file downloads, with progress, completion and error shown per
 * row. AddTask opens the window on a thread-pool thread when none is open and waits until OnLoad
 * publishes it. It then adds a row through Invoke and runs the caller's download delegate on a
 * separate pool, passing a RowJdt that writes progress into that row. A finished download marks
 * its row, and the window closes once every row is done. OnClosed clears _instance so the next
 * AddTask opens a fresh window, and _syncroot serialises AddTask with completion handling.
 */
using TelteVel.Cmd;
using TelteVel.DAL;
using TelteVel.Jdt;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TelteVel.Text;

namespace WelbeNex
{
    public partial class FileMngForm : Form
    {
        /// <summary>
        /// Private, so windows are created only by AddTask; the file version is appended to the
        /// title.
        /// </summary>
        FileMngForm()
        {
            InitializeComponent();
            System.Reflection.Assembly Asm = System.Reflection.Assembly.GetExecutingAssembly();
            System.Diagnostics.FileVersionInfo f = System.Diagnostics.FileVersionInfo.GetVersionInfo(Asm.Location);
            string version = f.FileVersion;
            this.Text = this.Text + version;
        }

        /// <summary>
        /// Set in OnLoad and cleared in OnClosed; every thread in this class reads it to reach the
        /// open window.
        /// </summary>
        static FileMngForm _instance = null;
        static readonly object _syncroot = new object();

        /// <summary>
        /// 将文件异步添加进来。如果发生错误，将抛出异常
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="downfile"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public static void AddTask(string filename, Action<TelteVel.Jdt.IJdt> downfile, ref string arg_msg)
        {
            lock (_syncroot)
            {
                if (_instance == null)
                {
                    // The window runs its own message loop through ShowDialog on a pool thread, so
                    // all changes to its rows go through Invoke.
                    ThreadPool.QueueUserWorkItem(
                        delegate(object state)
                        {
                            using (FileMngForm frm = new FileMngForm()) { frm.ShowDialog(); }
                        });
                    // Polls every 200 ms, still holding the lock, until OnLoad publishes the
                    // window.
                    while (_instance == null) { Thread.Sleep(200); }//等待其被初始化完毕
                }
                // A file name already listed, finished or not, is rejected through arg_msg and no
                // task is queued; arg_msg is otherwise left unchanged.
                var row = _instance.dSFile.File.FindByFileName(filename);
                if (row != null)
                {
                    arg_msg = "发现重复任务:" + filename;
                    return;
                }
                DSFile.FileRow row1 = null;
                
                TelteVel.Jdt.IJdt jdt = null;
                // Invoke blocks until the row exists on the window's thread, so row1 and jdt are
                // set before the download is queued.
                _instance.Invoke((Action)delegate
                {
                    row1 = _instance.dSFile.File.AddFileRow(filename, false, string.Empty, string.Empty);
                    jdt = new RowJdt(row1);
                });
                // Downloads run on the class's own pool, created with a size of 2, not on the
                // system pool that hosts the window.
                pool.QueueUserWorkItem(
                    delegate
                    {
                        try
                        {
                            downfile(jdt);
                            // The lock is taken here, not on the form's thread, which AddTask
                            // waits for while it holds the lock.
                            lock (_syncroot) _instance.Invoke((Action)delegate
                            {
                                var doneRow = _instance.dSFile.File.FindByFileName(filename);
                                doneRow.IfDown = true;
                                {
                                    var finished = true;
                                    // A single row not yet done keeps the window open. A failed
                                    // row never gets IfDown, so the window stays open until the
                                    // user closes it.
                                    foreach (var row2 in _instance.dSFile.File)
                                        if (row2.IfDown != true)
                                        {
                                            finished = false;
                                            break;
                                        }
                                    if (finished) { _instance.Close(); }
                                }
                            });
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex.ToString());
                            // Recording ErrMsg is what lets OnClosing allow a manual close even
                            // though the row's IfDown stays false.
                            _instance.Invoke((Action)delegate
                            {
                                var errRow = _instance.dSFile.File.FindByFileName(filename);
                                errRow.ErrMsg = ex.Message;
                            });
                        }

                    });
            }
        }
        static TelteVel.Threading.ThreadPool pool = new TelteVel.Threading.ThreadPool(2);

        #region 内部类-RowJdt
        /// <summary>
        /// A progress sink given to one download delegate and bound to one row; each update is
        /// written into that row's JdtMsg.
        /// </summary>
        sealed class RowJdt : TelteVel.Jdt.IJdt
        {
            private DSFile.FileRow row = null;
            private string msg = string.Empty;
            /// <summary>
            /// Used as the denominator until AcceptTotal supplies the real total.
            /// </summary>
            private int total = 1000000;
            private int pos = 0;
            public RowJdt(DSFile.FileRow row)
            {
                this.row = row;
            }

            #region IJdt 成员

            public void AcceptTotal(int total)
            {
                pos = 0;
                this.total = total;

                updateMsg();
            }

            public void Inc(int value)
            {
                // The value replaces the position instead of being added to it, so callers pass
                // the running amount done.
                pos = value;

                updateMsg();
            }

            public void SetMsg(string value)
            {
                msg = value;
                updateMsg();
            }

            private void updateMsg()
            {
                Debug.Write("updateMsg");
                if (_instance != null && row != null)
                {
                    Debug.Write("_instance.Invoke");
                    // Invoke blocks the download thread until the window's thread has written the
                    // text.
                    _instance.Invoke((Action)delegate
                   {
                       // Example: total 2000 with pos 500 gives "(25.00%)" followed by msg. A
                       // total of 0 or less shows 0 instead of dividing.
                       double jd = total <= 0 ? 0 : pos * 100.0 / total;
                       row.JdtMsg = string.Format("({0:#,##0.00}%){1}", jd, msg);
                   });
                }
            }

            #endregion
        }
        #endregion
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Publishing the window here is what ends AddTask's wait loop.
            _instance = this;

        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _instance = null;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // An empty list cancels the close without a message, so the window cannot be closed
            // before any row exists.
            if (dSFile.File.Count == 0)
            {
                e.Cancel = true;
            }
            else
            {
                foreach (DSFile.FileRow row in dSFile.File)
                {
                    // Rows that ended with an error count as settled; only a row that is neither
                    // done nor failed blocks closing.
                    if (!row.IfDown && string.IsNullOrEmpty(row.ErrMsg))
                    {
                        e.Cancel = true;
                        MessageBox.Show("文件未下载完成不能关闭");
                        break;
                    }
                }
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string colName = dataGridView1.Columns[e.ColumnIndex].Name;
            // Only the path column reacts, and header clicks, whose RowIndex is -1, are ignored.
            // An existing file is shown selected in Explorer.
            if ("fileNameDataGridViewTextBoxColumn".Equals(colName))
                if (e.RowIndex >= 0)
                {
                    DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (cell.Value != null)
                    {
                        string filename = cell.Value.ToString();
                        if (File.Exists(filename))
                            CMDHelper.Run("\"C:\\Windows\\explorer.exe\" /e,/select,\"" + filename + "\"");
                        else
                            MessageBox.Show("文件不存在", "错误");
                    }
                }
        }
    }
}
