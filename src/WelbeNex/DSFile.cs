using System;
using System.Data;

namespace WelbeNex
{
    /// <summary>
    /// Typed DataSet behind the file-task window: one table File, a row per background transfer.
    /// </summary>
    public class DSFile : DataSet
    {
        public DSFile()
        {
            DataSetName = "DSFile";
            File = new FileDataTable();
            Tables.Add(File);
        }

        public FileDataTable File { get; private set; }

        public class FileDataTable : TypedTableBase<FileRow>
        {
            public FileDataTable()
            {
                TableName = "File";
                DataColumn name = Columns.Add("FileName", typeof(string));
                Columns.Add("IfDown", typeof(bool));
                Columns.Add("JdtMsg", typeof(string));
                Columns.Add("ErrMsg", typeof(string));
                // FileName is the key. A second row with the same name makes Rows.Add throw, and a
                // key column rejects null, so the FileName getter always finds a string.
                PrimaryKey = new DataColumn[] { name };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FileRow FindByFileName(string FileName)
            {
                // Looks up by the primary key and returns null when no row has this name.
                return (FileRow)Rows.Find(FileName);
            }

            public FileRow AddFileRow(string FileName, bool IfDown, string JdtMsg, string ErrMsg)
            {
                FileRow row = (FileRow)NewRow();
                row.ItemArray = new object[] { FileName, IfDown, JdtMsg, ErrMsg };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// These overrides make Clone, Copy and NewRow produce FileDataTable and FileRow
            /// objects, which the cast in AddFileRow relies on.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new FileDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(FileRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FileRow(builder);
            }
        }

        public class FileRow : DataRow
        {
            internal FileRow(DataRowBuilder rb) : base(rb) { }

            public string FileName
            {
                get { return (string)this["FileName"]; }
                set { this["FileName"] = value; }
            }

            public bool IfDown
            {
                // A null IfDown reads as false, and a null message reads as an empty string, so
                // callers need no DBNull checks.
                get { return !IsNull("IfDown") && (bool)this["IfDown"]; }
                set { this["IfDown"] = value; }
            }

            public string JdtMsg
            {
                get { return IsNull("JdtMsg") ? string.Empty : (string)this["JdtMsg"]; }
                set { this["JdtMsg"] = value; }
            }

            public string ErrMsg
            {
                get { return IsNull("ErrMsg") ? string.Empty : (string)this["ErrMsg"]; }
                set { this["ErrMsg"] = value; }
            }
        }
    }
}
