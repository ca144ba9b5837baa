namespace ObleDex
{
    partial class NewEntitiesValuesForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.entityValuesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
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
            this.modificationNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dataTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemIntegerSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemFloatSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemUserEnumLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xpCollection5 = new DevExpress.Xpo.XPCollection(this.components);
            this.entityFieldsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.xpCollection4 = new DevExpress.Xpo.XPCollection(this.components);
            this.entityRowsXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityValuesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIntegerSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFloatSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemUserEnumLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityFieldsXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityRowsXpCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.entityValuesXpCollection;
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
            this.gridControl1.Size = new System.Drawing.Size(1074, 341);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Load += new System.EventHandler(this.gridControl1_Load);
            // 
            // entityValuesXpCollection
            // 
            this.entityValuesXpCollection.ObjectType = typeof(PowerExt.new_entities_values);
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
            this.modificationNameColumn,
            this.dataTypeColumn,
            this.ValueColumn});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            // 
            // colID
            // 
            this.colID.FieldName = "id";
            this.colID.Name = "colID";
            // 
            // paramNameColumn
            // 
            this.paramNameColumn.Caption = "Параметр";
            this.paramNameColumn.FieldName = "id_entity_field.field_name";
            this.paramNameColumn.Name = "paramNameColumn";
            this.paramNameColumn.OptionsColumn.ReadOnly = true;
            this.paramNameColumn.Visible = true;
            this.paramNameColumn.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "definition_id!Key";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "modification_id!";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "modification_id!Key";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // colVALUE_TEXT
            // 
            this.colVALUE_TEXT.FieldName = "value_text";
            this.colVALUE_TEXT.Name = "colVALUE_TEXT";
            // 
            // colVALUE_INT
            // 
            this.colVALUE_INT.FieldName = "value_int";
            this.colVALUE_INT.Name = "colVALUE_INT";
            // 
            // colVALUE_DOUBLE
            // 
            this.colVALUE_DOUBLE.FieldName = "value_double";
            this.colVALUE_DOUBLE.Name = "colVALUE_DOUBLE";
            // 
            // colVALUE_DATETIME
            // 
            this.colVALUE_DATETIME.FieldName = "value_datetime";
            this.colVALUE_DATETIME.Name = "colVALUE_DATETIME";
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "value_enum_id!";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "value_enum_id!Key";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // modificationNameColumn
            // 
            this.modificationNameColumn.Caption = "Наименование";
            this.modificationNameColumn.FieldName = "id_entity_row.name";
            this.modificationNameColumn.Name = "modificationNameColumn";
            this.modificationNameColumn.OptionsColumn.ReadOnly = true;
            this.modificationNameColumn.Visible = true;
            this.modificationNameColumn.VisibleIndex = 0;
            // 
            // dataTypeColumn
            // 
            this.dataTypeColumn.Caption = "Тип данных";
            this.dataTypeColumn.FieldName = "id_entity_field.field_type";
            this.dataTypeColumn.Name = "dataTypeColumn";
            this.dataTypeColumn.OptionsColumn.ReadOnly = true;
            this.dataTypeColumn.Visible = true;
            this.dataTypeColumn.VisibleIndex = 2;
            // 
            // ValueColumn
            // 
            this.ValueColumn.Caption = "Значение";
            this.ValueColumn.FieldName = "ValueColumn";
            this.ValueColumn.Name = "ValueColumn";
            this.ValueColumn.OptionsFilter.AllowAutoFilter = false;
            this.ValueColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.ValueColumn.Visible = true;
            this.ValueColumn.VisibleIndex = 3;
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
            this.repositoryItemUserEnumLookUpEdit.DataSource = this.xpCollection5;
            this.repositoryItemUserEnumLookUpEdit.DisplayMember = "VALUE";
            this.repositoryItemUserEnumLookUpEdit.Name = "repositoryItemUserEnumLookUpEdit";
            this.repositoryItemUserEnumLookUpEdit.ValueMember = "This";
            // 
            // xpCollection5
            // 
            this.xpCollection5.ObjectType = typeof(PowerExt.user_field_enum_values);
            // 
            // entityFieldsXpCollection
            // 
            this.entityFieldsXpCollection.ObjectType = typeof(PowerExt.new_entities_fields);
            // 
            // xpCollection4
            // 
            this.xpCollection4.ObjectType = typeof(PowerExt.user_field_enum_definition);
            // 
            // entityRowsXpCollection
            // 
            this.entityRowsXpCollection.ObjectType = typeof(PowerExt.new_entities_rows);
            // 
            // NewEntitiesValuesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 341);
            this.Controls.Add(this.gridControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "NewEntitiesValuesForm";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityValuesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIntegerSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFloatSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemUserEnumLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityFieldsXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityRowsXpCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Xpo.XPCollection entityValuesXpCollection;
        private DevExpress.Xpo.XPCollection entityFieldsXpCollection;
        private DevExpress.Xpo.XPCollection xpCollection4;
        private DevExpress.Xpo.XPCollection xpCollection5;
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
        private DevExpress.XtraGrid.Columns.GridColumn modificationNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dataTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ValueColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemIntegerSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemFloatSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemUserEnumLookUpEdit;
        private DevExpress.Xpo.XPCollection entityRowsXpCollection;
    }
}
