namespace ObleDex
{
    partial class SetDeviceTypesForImportedAdaptersForm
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
            this.adaptersGridControl = new DevExpress.XtraGrid.GridControl();
            this.adaptersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.deviceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adapterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.devTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.devTypesLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.adaptersGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adaptersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesLookUpEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // adaptersGridControl
            // 
            this.adaptersGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.adaptersGridControl.Location = new System.Drawing.Point(12, 12);
            this.adaptersGridControl.MainView = this.adaptersGridView;
            this.adaptersGridControl.Name = "adaptersGridControl";
            this.adaptersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.devTypesLookUpEdit});
            this.adaptersGridControl.Size = new System.Drawing.Size(560, 300);
            this.adaptersGridControl.TabIndex = 0;
            this.adaptersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.adaptersGridView});
            // 
            // adaptersGridView
            // 
            this.adaptersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.deviceGridColumn,
            this.adapterGridColumn,
            this.devTypeGridColumn});
            this.adaptersGridView.GridControl = this.adaptersGridControl;
            this.adaptersGridView.Name = "adaptersGridView";
            this.adaptersGridView.OptionsView.ShowGroupPanel = false;
            this.adaptersGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.adaptersGridView_CustomUnboundColumnData);
            // 
            // deviceGridColumn
            // 
            this.deviceGridColumn.Caption = "Устройство";
            this.deviceGridColumn.FieldName = "deviceName";
            this.deviceGridColumn.Name = "deviceGridColumn";
            this.deviceGridColumn.OptionsColumn.AllowEdit = false;
            this.deviceGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.deviceGridColumn.Visible = true;
            this.deviceGridColumn.VisibleIndex = 0;
            this.deviceGridColumn.Width = 180;
            // 
            // adapterGridColumn
            // 
            this.adapterGridColumn.Caption = "Архив";
            this.adapterGridColumn.FieldName = "ADAPTER_NAME";
            this.adapterGridColumn.Name = "adapterGridColumn";
            this.adapterGridColumn.OptionsColumn.AllowEdit = false;
            this.adapterGridColumn.Visible = true;
            this.adapterGridColumn.VisibleIndex = 1;
            this.adapterGridColumn.Width = 180;
            // 
            // devTypeGridColumn
            // 
            this.devTypeGridColumn.Caption = "Тип нового устройства";
            this.devTypeGridColumn.ColumnEdit = this.devTypesLookUpEdit;
            this.devTypeGridColumn.FieldName = "deviceType";
            this.devTypeGridColumn.Name = "devTypeGridColumn";
            this.devTypeGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.devTypeGridColumn.Visible = true;
            this.devTypeGridColumn.VisibleIndex = 2;
            this.devTypeGridColumn.Width = 180;
            // 
            // devTypesLookUpEdit
            // 
            this.devTypesLookUpEdit.AutoHeight = false;
            this.devTypesLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.devTypesLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TYPE_NAME", "Тип")});
            this.devTypesLookUpEdit.DisplayMember = "TYPE_NAME";
            this.devTypesLookUpEdit.ValueMember = "This";
            this.devTypesLookUpEdit.Name = "devTypesLookUpEdit";
            this.devTypesLookUpEdit.NullText = "[не указан]";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(386, 322);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 27);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "ОК";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(482, 322);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 27);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            // 
            // SetDeviceTypesForImportedAdaptersForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.adaptersGridControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "SetDeviceTypesForImportedAdaptersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Типы устройств для архивов";
            ((System.ComponentModel.ISupportInitialize)(this.adaptersGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adaptersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesLookUpEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl adaptersGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView adaptersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn deviceGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn adapterGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn devTypeGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit devTypesLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
