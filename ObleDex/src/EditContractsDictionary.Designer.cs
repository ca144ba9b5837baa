namespace ObleDex
{
    partial class EditContractsDictionary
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
            this.components = new System.ComponentModel.Container();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.bAdd = new DevExpress.XtraEditors.SimpleButton();
            this.bDelete = new DevExpress.XtraEditors.SimpleButton();
            this.bSelect = new DevExpress.XtraEditors.SimpleButton();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contractsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.customerLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.customersXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCloseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssignedRes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.bAdd);
            this.panelButtons.Controls.Add(this.bDelete);
            this.panelButtons.Controls.Add(this.bSelect);
            this.panelButtons.Controls.Add(this.bClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(760, 34);
            // 
            // bAdd
            // 
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(100, 25);
            this.bAdd.Text = "Добавить";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(100, 25);
            this.bDelete.Text = "Удалить";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bSelect
            // 
            this.bSelect.Name = "bSelect";
            this.bSelect.Size = new System.Drawing.Size(100, 25);
            this.bSelect.Text = "Выбрать";
            this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
            // 
            // bClose
            // 
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(100, 25);
            this.bClose.Text = "Закрыть";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.contractsXpCollection;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.customerLookUpEdit,
            this.dateEdit});
            this.gridControl1.Size = new System.Drawing.Size(760, 366);
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // contractsXpCollection
            // 
            this.contractsXpCollection.ObjectType = typeof(PowerExt.contracts);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomer,
            this.colName,
            this.colContractDate,
            this.colCloseDate,
            this.colDescription,
            this.colAssignedRes});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCustomer, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            // 
            // colCustomer
            // 
            this.colCustomer.Caption = "Потребитель";
            this.colCustomer.ColumnEdit = this.customerLookUpEdit;
            this.colCustomer.FieldName = "customer!";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Visible = true;
            this.colCustomer.VisibleIndex = 0;
            this.colCustomer.Width = 200;
            // 
            // customerLookUpEdit
            // 
            this.customerLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Потребитель")});
            this.customerLookUpEdit.DataSource = this.customersXpCollection;
            this.customerLookUpEdit.DisplayMember = "FullName";
            this.customerLookUpEdit.Name = "customerLookUpEdit";
            this.customerLookUpEdit.NullText = "[не указано]";
            this.customerLookUpEdit.ValueMember = "This";
            // 
            // customersXpCollection
            // 
            this.customersXpCollection.ObjectType = typeof(PowerExt.customers);
            // 
            // colName
            // 
            this.colName.Caption = "Лицевой счет";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 150;
            // 
            // colContractDate
            // 
            this.colContractDate.Caption = "Дата договора";
            this.colContractDate.ColumnEdit = this.dateEdit;
            this.colContractDate.FieldName = "ContractDate";
            this.colContractDate.Name = "colContractDate";
            this.colContractDate.Visible = true;
            this.colContractDate.VisibleIndex = 2;
            // 
            // colCloseDate
            // 
            this.colCloseDate.Caption = "Дата закрытия";
            this.colCloseDate.ColumnEdit = this.dateEdit;
            this.colCloseDate.FieldName = "CloseDate";
            this.colCloseDate.Name = "colCloseDate";
            this.colCloseDate.Visible = true;
            this.colCloseDate.VisibleIndex = 3;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Описание";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 150;
            // 
            // colAssignedRes
            // 
            this.colAssignedRes.Caption = "Назначенный ресурс";
            this.colAssignedRes.FieldName = "assignedRes";
            this.colAssignedRes.Name = "colAssignedRes";
            this.colAssignedRes.OptionsColumn.AllowEdit = false;
            this.colAssignedRes.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colAssignedRes.Visible = true;
            this.colAssignedRes.VisibleIndex = 5;
            this.colAssignedRes.Width = 200;
            // 
            // dateEdit
            // 
            this.dateEdit.Name = "dateEdit";
            // 
            // EditContractsDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(760, 400);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelButtons);
            this.Name = "EditContractsDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Лицевые счета";
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private DevExpress.XtraEditors.SimpleButton bAdd;
        private DevExpress.XtraEditors.SimpleButton bDelete;
        private DevExpress.XtraEditors.SimpleButton bSelect;
        private DevExpress.XtraEditors.SimpleButton bClose;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.Xpo.XPCollection contractsXpCollection;
        private DevExpress.Xpo.XPCollection customersXpCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCloseDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colAssignedRes;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit customerLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEdit;
    }
}
