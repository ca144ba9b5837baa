namespace ObleDex
{
    partial class DeviceUserFieldsXtraGrid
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.fieldValuesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paramNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVALUE_TEXT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVALUE_INT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVALUE_DOUBLE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVALUE_DATETIME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deviceClassColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deviceTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.accDeviceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dataTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.accPointColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResourceTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemIntegerSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemFloatSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemUserEnumLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.fieldDefinitionsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.realDevsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.enumDefinitionsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.enumValuesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldValuesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIntegerSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFloatSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemUserEnumLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldDefinitionsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.realDevsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumDefinitionsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumValuesXpCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.fieldValuesXpCollection;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit,
            this.repositoryItemIntegerSpinEdit,
            this.repositoryItemFloatSpinEdit,
            this.repositoryItemDateEdit,
            this.repositoryItemUserEnumLookUpEdit});
            this.gridControl1.Size = new System.Drawing.Size(915, 182);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // fieldValuesXpCollection
            // 
            this.fieldValuesXpCollection.ObjectType = typeof(PowerExt.device_user_field_values);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.paramNameColumn,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.colVALUE_TEXT,
            this.colVALUE_INT,
            this.colVALUE_DOUBLE,
            this.colVALUE_DATETIME,
            this.gridColumn5,
            this.gridColumn6,
            this.deviceClassColumn,
            this.deviceTypeColumn,
            this.accDeviceColumn,
            this.dataTypeColumn,
            this.ValueColumn,
            this.accPointColumn,
            this.ResourceTypeColumn});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // paramNameColumn
            // 
            this.paramNameColumn.Caption = "Параметр";
            this.paramNameColumn.FieldName = "DEVICE_USER_FIELD_ID.FIELD_NAME";
            this.paramNameColumn.Name = "paramNameColumn";
            this.paramNameColumn.OptionsColumn.ReadOnly = true;
            this.paramNameColumn.Visible = true;
            this.paramNameColumn.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "DEVICE_USER_FIELD_ID!Key";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "ACCDEVICE_ID!";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "ACCDEVICE_ID!Key";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // colVALUE_TEXT
            // 
            this.colVALUE_TEXT.FieldName = "VALUE_TEXT";
            this.colVALUE_TEXT.Name = "colVALUE_TEXT";
            // 
            // colVALUE_INT
            // 
            this.colVALUE_INT.FieldName = "VALUE_INT";
            this.colVALUE_INT.Name = "colVALUE_INT";
            // 
            // colVALUE_DOUBLE
            // 
            this.colVALUE_DOUBLE.FieldName = "VALUE_DOUBLE";
            this.colVALUE_DOUBLE.Name = "colVALUE_DOUBLE";
            // 
            // colVALUE_DATETIME
            // 
            this.colVALUE_DATETIME.FieldName = "VALUE_DATETIME";
            this.colVALUE_DATETIME.Name = "colVALUE_DATETIME";
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "VALUE_ENUM_ID!";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "VALUE_ENUM_ID!Key";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // deviceClassColumn
            // 
            this.deviceClassColumn.Caption = "Класс устройства";
            this.deviceClassColumn.FieldName = "DEVICE_USER_FIELD_ID.DEVICE_CLASS_ID.device_class_name";
            this.deviceClassColumn.Name = "deviceClassColumn";
            this.deviceClassColumn.OptionsColumn.ReadOnly = true;
            // 
            // deviceTypeColumn
            // 
            this.deviceTypeColumn.Caption = "Тип устройства";
            this.deviceTypeColumn.FieldName = "REALDEVICE_ID.DeviceType.TYPE_NAME";
            this.deviceTypeColumn.Name = "deviceTypeColumn";
            this.deviceTypeColumn.OptionsColumn.ReadOnly = true;
            // 
            // accDeviceColumn
            // 
            this.accDeviceColumn.Caption = "Устройство";
            this.accDeviceColumn.FieldName = "REALDEVICE_ID.Id_RealDevice";
            this.accDeviceColumn.Name = "accDeviceColumn";
            this.accDeviceColumn.OptionsColumn.ReadOnly = true;
            // 
            // dataTypeColumn
            // 
            this.dataTypeColumn.Caption = "Тип данных";
            this.dataTypeColumn.FieldName = "DEVICE_USER_FIELD_ID.FIELD_TYPE";
            this.dataTypeColumn.Name = "dataTypeColumn";
            this.dataTypeColumn.OptionsColumn.ReadOnly = true;
            this.dataTypeColumn.Visible = true;
            this.dataTypeColumn.VisibleIndex = 1;
            // 
            // ValueColumn
            // 
            this.ValueColumn.Caption = "Значение";
            this.ValueColumn.FieldName = "ValueColumn";
            this.ValueColumn.Name = "ValueColumn";
            this.ValueColumn.OptionsFilter.AllowAutoFilter = false;
            this.ValueColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.ValueColumn.Visible = true;
            this.ValueColumn.VisibleIndex = 2;
            // 
            // accPointColumn
            // 
            this.accPointColumn.Caption = "Точка учета";
            this.accPointColumn.FieldName = "ACCDEVICE_ID.Id_AP_Resurs.Id_acc_Point.Name";
            this.accPointColumn.Name = "accPointColumn";
            this.accPointColumn.OptionsColumn.ReadOnly = true;
            // 
            // ResourceTypeColumn
            // 
            this.ResourceTypeColumn.Caption = "Ресурс";
            this.ResourceTypeColumn.FieldName = "ACCDEVICE_ID.Id_AP_Resurs.Id_ResursType.Name";
            this.ResourceTypeColumn.Name = "ResourceTypeColumn";
            this.ResourceTypeColumn.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // repositoryItemIntegerSpinEdit
            // 
            this.repositoryItemIntegerSpinEdit.AutoHeight = false;
            this.repositoryItemIntegerSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemIntegerSpinEdit.IsFloatValue = false;
            this.repositoryItemIntegerSpinEdit.Mask.EditMask = "N00";
            this.repositoryItemIntegerSpinEdit.Name = "repositoryItemIntegerSpinEdit";
            // 
            // repositoryItemFloatSpinEdit
            // 
            this.repositoryItemFloatSpinEdit.AutoHeight = false;
            this.repositoryItemFloatSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFloatSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.repositoryItemFloatSpinEdit.Name = "repositoryItemFloatSpinEdit";
            // 
            // repositoryItemDateEdit
            // 
            this.repositoryItemDateEdit.AutoHeight = false;
            this.repositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit.Name = "repositoryItemDateEdit";
            // 
            // repositoryItemUserEnumLookUpEdit
            // 
            this.repositoryItemUserEnumLookUpEdit.AutoHeight = false;
            this.repositoryItemUserEnumLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemUserEnumLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("VALUE", "VALUE", 41, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPTION", "DESCRIPTION", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemUserEnumLookUpEdit.DisplayMember = "VALUE";
            this.repositoryItemUserEnumLookUpEdit.Name = "repositoryItemUserEnumLookUpEdit";
            this.repositoryItemUserEnumLookUpEdit.ValueMember = "This";
            // 
            // fieldDefinitionsXpCollection
            // 
            this.fieldDefinitionsXpCollection.ObjectType = typeof(PowerExt.device_user_field_definition);
            // 
            // realDevsXpCollection
            // 
            this.realDevsXpCollection.ObjectType = typeof(PowerExt.acc_RealDevice);
            // 
            // enumDefinitionsXpCollection
            // 
            this.enumDefinitionsXpCollection.ObjectType = typeof(PowerExt.user_field_enum_definition);
            // 
            // enumValuesXpCollection
            // 
            this.enumValuesXpCollection.ObjectType = typeof(PowerExt.user_field_enum_values);
            // 
            // DeviceUserFieldsXtraGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "DeviceUserFieldsXtraGrid";
            this.Size = new System.Drawing.Size(915, 182);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldValuesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIntegerSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFloatSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemUserEnumLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldDefinitionsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.realDevsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumDefinitionsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumValuesXpCollection)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn paramNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colVALUE_TEXT;
        private DevExpress.XtraGrid.Columns.GridColumn colVALUE_INT;
        private DevExpress.XtraGrid.Columns.GridColumn colVALUE_DOUBLE;
        private DevExpress.XtraGrid.Columns.GridColumn colVALUE_DATETIME;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn deviceClassColumn;
        private DevExpress.XtraGrid.Columns.GridColumn deviceTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn accDeviceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dataTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ValueColumn;
        private DevExpress.XtraGrid.Columns.GridColumn accPointColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResourceTypeColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemIntegerSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemFloatSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemUserEnumLookUpEdit;
        private DevExpress.Xpo.XPCollection fieldValuesXpCollection;
        private DevExpress.Xpo.XPCollection fieldDefinitionsXpCollection;
        private DevExpress.Xpo.XPCollection realDevsXpCollection;
        private DevExpress.Xpo.XPCollection enumDefinitionsXpCollection;
        private DevExpress.Xpo.XPCollection enumValuesXpCollection;
    }
}
