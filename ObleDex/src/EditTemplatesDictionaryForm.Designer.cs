namespace ObleDex
{
    partial class EditTemplatesDictionaryForm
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
            this.templatesGridControl = new DevExpress.XtraGrid.GridControl();
            this.templatesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.typeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.levelGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.resourcesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.recordsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // templatesGridControl
            // 
            this.templatesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.templatesGridControl.Location = new System.Drawing.Point(12, 12);
            this.templatesGridControl.MainView = this.templatesGridView;
            this.templatesGridControl.Name = "templatesGridControl";
            this.templatesGridControl.Size = new System.Drawing.Size(610, 330);
            this.templatesGridControl.TabIndex = 0;
            this.templatesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.templatesGridView});
            // 
            // templatesGridView
            // 
            this.templatesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.typeGridColumn,
            this.levelGridColumn,
            this.resourcesGridColumn,
            this.recordsGridColumn});
            this.templatesGridView.GridControl = this.templatesGridControl;
            this.templatesGridView.Name = "templatesGridView";
            this.templatesGridView.OptionsView.ShowAutoFilterRow = true;
            this.templatesGridView.OptionsView.ShowGroupPanel = false;
            this.templatesGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.templatesGridView_CellValueChanged);
            this.templatesGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.templatesGridView_ValidatingEditor);
            this.templatesGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.templatesGridView_CustomUnboundColumnData);
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Наименование шаблона";
            this.nameGridColumn.FieldName = "template_name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 0;
            this.nameGridColumn.Width = 220;
            // 
            // typeGridColumn
            // 
            this.typeGridColumn.Caption = "Тип устройства";
            this.typeGridColumn.FieldName = "parent_device_type.TYPE_NAME";
            this.typeGridColumn.Name = "typeGridColumn";
            this.typeGridColumn.OptionsColumn.AllowEdit = false;
            this.typeGridColumn.Visible = true;
            this.typeGridColumn.VisibleIndex = 1;
            this.typeGridColumn.Width = 150;
            // 
            // levelGridColumn
            // 
            this.levelGridColumn.Caption = "Уровень";
            this.levelGridColumn.FieldName = "template_level";
            this.levelGridColumn.Name = "levelGridColumn";
            this.levelGridColumn.OptionsColumn.AllowEdit = false;
            this.levelGridColumn.Visible = true;
            this.levelGridColumn.VisibleIndex = 2;
            this.levelGridColumn.Width = 60;
            // 
            // resourcesGridColumn
            // 
            this.resourcesGridColumn.Caption = "Включает ресурсы";
            this.resourcesGridColumn.FieldName = "include_resources";
            this.resourcesGridColumn.Name = "resourcesGridColumn";
            this.resourcesGridColumn.OptionsColumn.AllowEdit = false;
            this.resourcesGridColumn.Visible = true;
            this.resourcesGridColumn.VisibleIndex = 3;
            this.resourcesGridColumn.Width = 90;
            // 
            // recordsGridColumn
            // 
            this.recordsGridColumn.Caption = "Записей";
            this.recordsGridColumn.FieldName = "recordsCount";
            this.recordsGridColumn.Name = "recordsGridColumn";
            this.recordsGridColumn.OptionsColumn.AllowEdit = false;
            this.recordsGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.recordsGridColumn.Visible = true;
            this.recordsGridColumn.VisibleIndex = 4;
            this.recordsGridColumn.Width = 60;
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteButton.Location = new System.Drawing.Point(12, 352);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(110, 27);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Text = "Удалить шаблон";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(532, 352);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(90, 27);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Закрыть";
            // 
            // EditTemplatesDictionaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(634, 391);
            this.Controls.Add(this.templatesGridControl);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.closeButton);
            this.Name = "EditTemplatesDictionaryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Шаблоны конфигурации";
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl templatesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView templatesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn typeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn levelGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn resourcesGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn recordsGridColumn;
        private DevExpress.XtraEditors.SimpleButton deleteButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
    }
}
