namespace ObleDex
{
    partial class RealDeviceStructureViewer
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
            this.structureTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.kindTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.logicalIdTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.structureTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // structureTreeList
            // 
            this.structureTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.structureTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameTreeListColumn,
            this.kindTreeListColumn,
            this.logicalIdTreeListColumn});
            this.structureTreeList.Location = new System.Drawing.Point(12, 12);
            this.structureTreeList.Name = "structureTreeList";
            this.structureTreeList.OptionsBehavior.Editable = false;
            this.structureTreeList.Size = new System.Drawing.Size(560, 400);
            this.structureTreeList.TabIndex = 0;
            // 
            // nameTreeListColumn
            // 
            this.nameTreeListColumn.Caption = "Наименование";
            this.nameTreeListColumn.FieldName = "Наименование";
            this.nameTreeListColumn.Name = "nameTreeListColumn";
            this.nameTreeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.nameTreeListColumn.Visible = true;
            this.nameTreeListColumn.VisibleIndex = 0;
            this.nameTreeListColumn.Width = 280;
            // 
            // kindTreeListColumn
            // 
            this.kindTreeListColumn.Caption = "Тип";
            this.kindTreeListColumn.FieldName = "Тип";
            this.kindTreeListColumn.Name = "kindTreeListColumn";
            this.kindTreeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.kindTreeListColumn.Visible = true;
            this.kindTreeListColumn.VisibleIndex = 1;
            this.kindTreeListColumn.Width = 190;
            // 
            // logicalIdTreeListColumn
            // 
            this.logicalIdTreeListColumn.Caption = "Лог. номер";
            this.logicalIdTreeListColumn.FieldName = "Лог. номер";
            this.logicalIdTreeListColumn.Name = "logicalIdTreeListColumn";
            this.logicalIdTreeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.logicalIdTreeListColumn.Visible = true;
            this.logicalIdTreeListColumn.VisibleIndex = 2;
            this.logicalIdTreeListColumn.Width = 70;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(482, 422);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(90, 27);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Закрыть";
            // 
            // RealDeviceStructureViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.structureTreeList);
            this.Controls.Add(this.closeButton);
            this.Name = "RealDeviceStructureViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Структура физического устройства";
            ((System.ComponentModel.ISupportInitialize)(this.structureTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTreeList.TreeList structureTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn kindTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn logicalIdTreeListColumn;
        private DevExpress.XtraEditors.SimpleButton closeButton;
    }
}
