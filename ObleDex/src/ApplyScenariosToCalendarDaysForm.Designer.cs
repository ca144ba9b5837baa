namespace ObleDex
{
    partial class ApplyScenariosToCalendarDaysForm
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
            this.gridScenarios = new System.Windows.Forms.DataGridView();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calendar = new System.Windows.Forms.MonthCalendar();
            this.cbScenario = new System.Windows.Forms.ComboBox();
            this.bApply = new DevExpress.XtraEditors.SimpleButton();
            this.listDays = new System.Windows.Forms.ListBox();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridScenarios)).BeginInit();
            this.SuspendLayout();
            // 
            // gridScenarios
            // 
            this.gridScenarios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridScenarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridScenarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cName,
            this.cPoints});
            this.gridScenarios.Location = new System.Drawing.Point(12, 12);
            this.gridScenarios.Name = "gridScenarios";
            this.gridScenarios.Size = new System.Drawing.Size(400, 330);
            this.gridScenarios.TabIndex = 0;
            this.gridScenarios.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridScenarios_CellEndEdit);
            this.gridScenarios.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gridScenarios_RowsRemoved);
            // 
            // cName
            // 
            this.cName.HeaderText = "Сценарий";
            this.cName.Name = "cName";
            this.cName.Width = 120;
            // 
            // cPoints
            // 
            this.cPoints.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cPoints.HeaderText = "Переключения (ЧЧ:ММ=уровень; ...)";
            this.cPoints.Name = "cPoints";
            // 
            // calendar
            // 
            this.calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.calendar.Location = new System.Drawing.Point(424, 12);
            this.calendar.MaxSelectionCount = 366;
            this.calendar.Name = "calendar";
            this.calendar.TabIndex = 1;
            // 
            // cbScenario
            // 
            this.cbScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScenario.Location = new System.Drawing.Point(424, 186);
            this.cbScenario.Name = "cbScenario";
            this.cbScenario.Size = new System.Drawing.Size(150, 21);
            this.cbScenario.TabIndex = 2;
            // 
            // bApply
            // 
            this.bApply.Location = new System.Drawing.Point(580, 185);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(75, 23);
            this.bApply.TabIndex = 3;
            this.bApply.Text = "Назначить";
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // listDays
            // 
            this.listDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.listDays.Location = new System.Drawing.Point(424, 214);
            this.listDays.Name = "listDays";
            this.listDays.Size = new System.Drawing.Size(231, 128);
            this.listDays.TabIndex = 4;
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOK.Location = new System.Drawing.Point(499, 352);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(580, 352);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Отмена";
            // 
            // ApplyScenariosToCalendarDaysForm
            // 
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(667, 387);
            this.Controls.Add(this.gridScenarios);
            this.Controls.Add(this.calendar);
            this.Controls.Add(this.cbScenario);
            this.Controls.Add(this.bApply);
            this.Controls.Add(this.listDays);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.Name = "ApplyScenariosToCalendarDaysForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Расписание";
            ((System.ComponentModel.ISupportInitialize)(this.gridScenarios)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView gridScenarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPoints;
        private System.Windows.Forms.MonthCalendar calendar;
        private System.Windows.Forms.ComboBox cbScenario;
        private DevExpress.XtraEditors.SimpleButton bApply;
        private System.Windows.Forms.ListBox listDays;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
    }
}
