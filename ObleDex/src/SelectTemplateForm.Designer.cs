namespace ObleDex
{
    partial class SelectTemplateForm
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
            this.resourcesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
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
            this.templatesGridControl.Size = new System.Drawing.Size(460, 260);
            this.templatesGridControl.TabIndex = 0;
            this.templatesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.templatesGridView});
            this.templatesGridControl.DoubleClick += new System.EventHandler(this.templatesGridControl_DoubleClick);
            // 
            // templatesGridView
            // 
            this.templatesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.typeGridColumn,
            this.resourcesGridColumn});
            this.templatesGridView.GridControl = this.templatesGridControl;
            this.templatesGridView.Name = "templatesGridView";
            this.templatesGridView.OptionsBehavior.Editable = false;
            this.templatesGridView.OptionsView.ShowGroupPanel = false;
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
            this.typeGridColumn.Visible = true;
            this.typeGridColumn.VisibleIndex = 1;
            this.typeGridColumn.Width = 140;
            // 
            // resourcesGridColumn
            // 
            this.resourcesGridColumn.Caption = "Включает ресурсы";
            this.resourcesGridColumn.FieldName = "include_resources";
            this.resourcesGridColumn.Name = "resourcesGridColumn";
            this.resourcesGridColumn.Visible = true;
            this.resourcesGridColumn.VisibleIndex = 2;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(286, 282);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 27);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Выбрать";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(382, 282);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 27);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            // 
            // SelectTemplateForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(484, 321);
            this.Controls.Add(this.templatesGridControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "SelectTemplateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор шаблона конфигурации";
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl templatesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView templatesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn typeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn resourcesGridColumn;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
