namespace ObleDex
{
    partial class ScheduleManagerForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridSchedules = new System.Windows.Forms.DataGridView();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCrc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bAdd = new DevExpress.XtraEditors.SimpleButton();
            this.bDelete = new DevExpress.XtraEditors.SimpleButton();
            this.bEdit = new DevExpress.XtraEditors.SimpleButton();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedules)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSchedules
            // 
            this.gridSchedules.AllowUserToAddRows = false;
            this.gridSchedules.AllowUserToDeleteRows = false;
            this.gridSchedules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSchedules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSchedules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cName,
            this.cCrc,
            this.cGroup});
            this.gridSchedules.Location = new System.Drawing.Point(12, 12);
            this.gridSchedules.MultiSelect = false;
            this.gridSchedules.Name = "gridSchedules";
            this.gridSchedules.RowHeadersVisible = false;
            this.gridSchedules.Size = new System.Drawing.Size(430, 300);
            this.gridSchedules.TabIndex = 0;
            this.gridSchedules.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSchedules_CellValueChanged);
            // 
            // cName
            // 
            this.cName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cName.HeaderText = "Расписание";
            this.cName.Name = "cName";
            // 
            // cCrc
            // 
            this.cCrc.HeaderText = "CRC";
            this.cCrc.Name = "cCrc";
            this.cCrc.ReadOnly = true;
            this.cCrc.Width = 80;
            // 
            // cGroup
            // 
            this.cGroup.HeaderText = "Группа";
            this.cGroup.Name = "cGroup";
            this.cGroup.ReadOnly = true;
            this.cGroup.Width = 130;
            // 
            // bAdd
            // 
            this.bAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAdd.Location = new System.Drawing.Point(452, 12);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(110, 23);
            this.bAdd.TabIndex = 1;
            this.bAdd.Text = "Добавить";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bDelete.Location = new System.Drawing.Point(452, 41);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(110, 23);
            this.bDelete.TabIndex = 2;
            this.bDelete.Text = "Удалить";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bEdit
            // 
            this.bEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bEdit.Location = new System.Drawing.Point(452, 70);
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(110, 23);
            this.bEdit.TabIndex = 3;
            this.bEdit.Text = "Сценарии и дни...";
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(452, 289);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(110, 23);
            this.bClose.TabIndex = 4;
            this.bClose.Text = "Закрыть";
            // 
            // ScheduleManagerForm
            // 
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(574, 324);
            this.Controls.Add(this.gridSchedules);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.bEdit);
            this.Controls.Add(this.bClose);
            this.Name = "ScheduleManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Менеджер расписаний";
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedules)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView gridSchedules;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCrc;
        private System.Windows.Forms.DataGridViewTextBoxColumn cGroup;
        private DevExpress.XtraEditors.SimpleButton bAdd;
        private DevExpress.XtraEditors.SimpleButton bDelete;
        private DevExpress.XtraEditors.SimpleButton bEdit;
        private DevExpress.XtraEditors.SimpleButton bClose;
    }
}
