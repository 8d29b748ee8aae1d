/*
 * A COM-visible WinForms control that hosts a docked WebBrowser, exposing navigation, HTML
 * retrieval, printing and a batch print queue to a COM host. Navigate moves long query strings
 * into a POST body and sets a loading flag, which the DocumentCompleted handler clears and
 * IsLoading reports. Print switches the system default printer before printing the page.
 * AddPrintQueue collects jobs, and PrintQueue writes them to a file in the working directory and
 * starts an external executable to process them. Object-safety queries and COM registration are
 * all forwarded to the static ObjectSafety class.
 */
using System;
using System.Timers;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Web;

using TelteVel.LocalLog;
using TelteVel.Tools.File;
using System.Diagnostics;
using System.IO;

namespace WelbeNex
{
    [System.Runtime.InteropServices.ProgId("WelbeNex.LJWebView")]
    [System.Runtime.InteropServices.Guid("4027707F-A804-41E8-9FF6-3DD04A03514B")]
    [System.Runtime.InteropServices.ComVisible(true)]
	public class LJWebView : UserControl,WelbeNex.PBInterface.IObjectSafety
	{
        /// <summary>
        /// Created on the first AddPrintQueue call and emptied after PrintQueue hands the jobs to
        /// the external program.
        /// </summary>
        private System.Collections.Generic.List<PrintJobInfo> _printQueue;
        private short _printDuplex;
        private string _printPaperName;
        private short _printOrientation = 1;

        /// <summary>
        /// Set by Navigate and cleared by SetLoadingFlagDocumentCompleted, so a caller can poll
        /// IsLoading until the page has finished.
        /// </summary>
        private bool _isLoading = false;

        /// <summary>
        /// Runs once, before the first use of the class. Clearing the listeners first means Trace
        /// output goes only to norlatrolog.txt in whatever the working directory is at that moment.
        /// </summary>
        static LJWebView()
        {
            Trace.Listeners.Clear();

	        string curdir = Environment.CurrentDirectory;
	        Trace.Listeners.Add( new LocalTraceListener( new SyncLogger( new Logger( curdir , "norlatrolog.txt" ) ) ) );
        }

        public LJWebView()
		{
			InitializeComponent();
			// The browser's right-click menu is turned off, and the completion handler is wired
			// here so the loading flag can be reset.
			webBrowser1.IsWebBrowserContextMenuEnabled = false;
			webBrowser1.DocumentCompleted += SetLoadingFlagDocumentCompleted;
		}
		
        public string UrlEncode(string str)
        {
			return HttpUtility.UrlEncode(str);
        }
        
        /// <summary>
        /// Query strings longer than 300 characters are sent as a POST body. For example,
        /// "page?x=..." with 350 characters after the '?' navigates to "page?postquerystring=true"
        /// and posts those 350 characters as UTF-8 bytes. Shorter queries, or URLs without '?', are
        /// sent unchanged with no body.
        /// </summary>
        public void Navigate(string url)
		{
		    string urlTmp = url;
			byte[] postDataBytes = null;

			if (url.Contains("?"))
			{
			    // Takes everything after the first '?'. The length check uses characters, not
			    // encoded bytes.
			    string postquerystring = url.Substring( url.IndexOf('?') + 1);

			    if (postquerystring.Length > 300)
		        {
		            urlTmp = url.Substring( 0, url.IndexOf('?') + 1) + "postquerystring=true";
		            postDataBytes = Encoding.GetEncoding("UTF-8").GetBytes(postquerystring);
		        }
			}
		    webBrowser1.Navigate(urlTmp, null, postDataBytes, null);
	        // The flag is raised only after the navigation call has been issued.
	        _isLoading = true;
		}

        public void SetPrintDuplex(short duplex)
        {
            _printDuplex = duplex;
        }

        public void SetPrintOrientation(short orientation)
        {
            _printOrientation = orientation;
        }
        
        public void SetPrintPaperName(string paperName)
        {
            _printPaperName = paperName;
        }

        /// <summary>
        /// WebBrowser.Print takes no printer name, so the named printer is made the system default
        /// first. The change to the default printer persists after printing.
        /// </summary>
        public void Print(string printername)
		{
            this.SetDefaultPrinter(printername);
            webBrowser1.Print();
        }

        /// <summary>
        /// Returns true whatever PrintHelper.SetPrinterToDefault does.
        /// </summary>
        public bool SetDefaultPrinter(string printerName)
        {
            PrintHelper.SetPrinterToDefault(printerName);
            return true;
        }
        
        public void AddPrintQueue(string printer, string url, string dscrp)
        {
            if (_printQueue == null)
            {
                _printQueue = new System.Collections.Generic.List<PrintJobInfo>();
            }

            _printQueue.Add(new PrintJobInfo() { printerName = printer, url = url, dscrp = dscrp });
        }

        /// <summary>
        /// An existing printqueue.txt marks a batch that may still be in progress. When that file
        /// exists, the user is asked to confirm. OK deletes the file and sends this batch anyway.
        /// Any other answer returns, keeping the queue unchanged.
        /// </summary>
        public void PrintQueue(int delayMS, string sucessMsg)
		{
            string jarName = "GFAutoPrint";

            string curdir = Environment.CurrentDirectory;

            string lockFile = $"{curdir}\\printqueue.txt";

            if (File.Exists(lockFile))
            {
                var result = MessageBox.Show("如上一任务未完成，请点击[取消]后，待上一批次任务完成后再重试。", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    //强制发送
                    File.Delete(lockFile);
                }
            }

            // FileMode.Create truncates the file. The first line is the message passed in, and
            // each following line holds a job as printer, URL and description separated by tabs.
            using (FileStream stream = new FileStream(lockFile, FileMode.Create, FileAccess.ReadWrite))
            using (var file = new StreamWriter(stream, System.Text.Encoding.UTF8))
            {
                file.WriteLine(sucessMsg);

                foreach (var item in _printQueue)
                {
                    file.WriteLine($"{item.printerName}\t{item.url}\t{item.dscrp}");
                }
            }


            // GFAutoPrint.exe is started from the working directory and is not waited on. The
            // queue is cleared at once, so the next batch starts empty.
            Process.Start( Path.Combine( curdir , jarName + ".exe" ) );
            _printQueue.Clear();
        }

        public void ShowPrintPreviewDialog()
        {
            webBrowser1.ShowPrintPreviewDialog();
        }

        public bool IsLoading()
        {
            return _isLoading;
        }

        private void SetLoadingFlagDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs args)
		{
			_isLoading = false;

		}

        /// <summary>
        /// Needs a loaded document that has a body. Otherwise Document or Body is null here.
        /// </summary>
        public string GetHtml()
		{
            return webBrowser1.Document.Body.InnerHtml;

		}

        #region IObjectSafety 成员
		
        /// <summary>
        /// The COM registration tool calls this hook with the class's registry key path. The work
        /// is done by ObjectSafety.RegisterClass.
        /// </summary>
        [ System.Runtime.InteropServices.ComRegisterFunction() ]
        public static void RegisterClass(string key)
        {
            PBInterface.ObjectSafety.RegisterClass(key);
        }

        [ System.Runtime.InteropServices.ComUnregisterFunction() ]
        public static void UnregisterClass(string key)
        {
            PBInterface.ObjectSafety.UnregisterClass(key);
        }

        /// <summary>
        /// Both IObjectSafety members pass their arguments through unchanged to the shared static
        /// implementation.
        /// </summary>
        public int GetInterfaceSafetyOptions(ref System.Guid riid, ref int pdwSupportedOptions, ref int pdwEnabledOptions)
        {
            return PBInterface.ObjectSafety.GetInterfaceSafetyOptions(ref riid, ref pdwSupportedOptions, ref pdwEnabledOptions);
        }

        public int SetInterfaceSafetyOptions(ref System.Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            return PBInterface.ObjectSafety.SetInterfaceSafetyOptions(ref riid, dwOptionSetMask, dwEnabledOptions);
        }

        #endregion

        #region 组件设计器生成的代码

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer-held components before the base control releases its own
			// resources, including the hosted browser.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(688, 589);
            this.webBrowser1.TabIndex = 0;
            // 
            // LJWebView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.Name = "LJWebView";
            this.Size = new System.Drawing.Size(688, 589);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Private Members

        /// <summary>
        /// The browser fills the whole control, and every navigation and print call goes through
        /// it.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;

		#endregion


    }
}


