namespace WelbeNex
{
    partial class FileMngForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JdtMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifDownDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ErrMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSFile = new DSFile();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSFile)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileNameDataGridViewTextBoxColumn,
            this.JdtMsg,
            this.ifDownDataGridViewCheckBoxColumn,
            this.ErrMsg});
            this.dataGridView1.DataSource = this.fileBindingSource;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(546, 286);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            this.fileNameDataGridViewTextBoxColumn.HeaderText = "文件路径";
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.fileNameDataGridViewTextBoxColumn.Width = 400;
            // 
            // JdtMsg
            // 
            this.JdtMsg.DataPropertyName = "JdtMsg";
            this.JdtMsg.HeaderText = "进度";
            this.JdtMsg.Name = "JdtMsg";
            this.JdtMsg.ReadOnly = true;
            this.JdtMsg.Width = 200;
            // 
            // ifDownDataGridViewCheckBoxColumn
            // 
            this.ifDownDataGridViewCheckBoxColumn.DataPropertyName = "IfDown";
            this.ifDownDataGridViewCheckBoxColumn.HeaderText = "完成";
            this.ifDownDataGridViewCheckBoxColumn.Name = "ifDownDataGridViewCheckBoxColumn";
            this.ifDownDataGridViewCheckBoxColumn.ReadOnly = true;
            this.ifDownDataGridViewCheckBoxColumn.Width = 35;
            // 
            // ErrMsg
            // 
            this.ErrMsg.DataPropertyName = "ErrMsg";
            this.ErrMsg.HeaderText = "错误";
            this.ErrMsg.Name = "ErrMsg";
            this.ErrMsg.ReadOnly = true;
            this.ErrMsg.Width = 400;
            // 
            // fileBindingSource
            // 
            this.fileBindingSource.DataMember = "File";
            this.fileBindingSource.DataSource = this.dSFile;
            // 
            // dSFile
            // 
            this.dSFile.DataSetName = "DSFile";
            this.dSFile.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FileMngForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 286);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FileMngForm";
            this.Text = "文件管理";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource fileBindingSource;
        private DSFile dSFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn JdtMsg;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ifDownDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ErrMsg;
    }
}
