namespace ObleDex
{
    partial class SetConfigurationTemplatesForImportedDevicesForm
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
            this.devicesGridControl = new DevExpress.XtraGrid.GridControl();
            this.devicesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.devTypeNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deviceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.templateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.templatesLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.devicesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesLookUpEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // devicesGridControl
            // 
            this.devicesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.devicesGridControl.Location = new System.Drawing.Point(12, 12);
            this.devicesGridControl.MainView = this.devicesGridView;
            this.devicesGridControl.Name = "devicesGridControl";
            this.devicesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.templatesLookUpEdit});
            this.devicesGridControl.Size = new System.Drawing.Size(560, 300);
            this.devicesGridControl.TabIndex = 0;
            this.devicesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.devicesGridView});
            // 
            // devicesGridView
            // 
            this.devicesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.deviceGridColumn,
            this.devTypeNameGridColumn,
            this.templateGridColumn});
            this.devicesGridView.GridControl = this.devicesGridControl;
            this.devicesGridView.Name = "devicesGridView";
            this.devicesGridView.OptionsView.ShowGroupPanel = false;
            this.devicesGridView.ShownEditor += new System.EventHandler(this.devicesGridView_ShownEditor);
            this.devicesGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.devicesGridView_CustomUnboundColumnData);
            // 
            // devTypeNameGridColumn
            // 
            this.devTypeNameGridColumn.Caption = "Тип устройства";
            this.devTypeNameGridColumn.FieldName = "DEVICE_TYPE_NAME";
            this.devTypeNameGridColumn.Name = "devTypeNameGridColumn";
            this.devTypeNameGridColumn.OptionsColumn.AllowEdit = false;
            this.devTypeNameGridColumn.Visible = true;
            this.devTypeNameGridColumn.VisibleIndex = 1;
            this.devTypeNameGridColumn.Width = 180;
            // 
            // deviceGridColumn
            // 
            this.deviceGridColumn.Caption = "Устройство";
            this.deviceGridColumn.FieldName = "DEVICE_NAME";
            this.deviceGridColumn.Name = "deviceGridColumn";
            this.deviceGridColumn.OptionsColumn.AllowEdit = false;
            this.deviceGridColumn.Visible = true;
            this.deviceGridColumn.VisibleIndex = 0;
            this.deviceGridColumn.Width = 180;
            // 
            // templateGridColumn
            // 
            this.templateGridColumn.Caption = "Шаблон конфигурации";
            this.templateGridColumn.ColumnEdit = this.templatesLookUpEdit;
            this.templateGridColumn.FieldName = "template";
            this.templateGridColumn.Name = "templateGridColumn";
            this.templateGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.templateGridColumn.Visible = true;
            this.templateGridColumn.VisibleIndex = 2;
            this.templateGridColumn.Width = 180;
            // 
            // templatesLookUpEdit
            // 
            this.templatesLookUpEdit.AutoHeight = false;
            this.templatesLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.templatesLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("template_name", "Шаблон"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("include_resources", "Включает ресурсы")});
            this.templatesLookUpEdit.DisplayMember = "template_name";
            this.templatesLookUpEdit.ValueMember = "This";
            this.templatesLookUpEdit.Name = "templatesLookUpEdit";
            this.templatesLookUpEdit.NullText = "[без шаблона]";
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
            // SetConfigurationTemplatesForImportedDevicesForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.devicesGridControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "SetConfigurationTemplatesForImportedDevicesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Шаблоны конфигурации для новых устройств";
            ((System.ComponentModel.ISupportInitialize)(this.devicesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesLookUpEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl devicesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView devicesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn devTypeNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn deviceGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn templateGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit templatesLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
