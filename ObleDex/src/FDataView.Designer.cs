namespace ObleDex
{
    partial class FDataView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridData = new DevExpress.XtraGrid.GridControl();
            this.viewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAdapter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecord = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParameter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeasure = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            this.SuspendLayout();
            // gridData
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.MainView = this.viewData;
            this.gridData.Name = "gridData";
            // viewData
            this.viewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colAdapter, this.colRecord, this.colParameter, this.colValue, this.colMeasure });
            this.viewData.GridControl = this.gridData;
            this.viewData.Name = "viewData";
            this.viewData.OptionsBehavior.Editable = false;
            this.viewData.OptionsView.ShowGroupPanel = false;
            this.colAdapter.Caption = "Адаптер"; this.colAdapter.FieldName = "Adapter"; this.colAdapter.VisibleIndex = 0; this.colAdapter.Width = 160;
            this.colRecord.Caption = "Запись"; this.colRecord.FieldName = "Record"; this.colRecord.VisibleIndex = 1; this.colRecord.Width = 70;
            this.colParameter.Caption = "Параметр"; this.colParameter.FieldName = "Parameter"; this.colParameter.VisibleIndex = 2; this.colParameter.Width = 160;
            this.colValue.Caption = "Значение"; this.colValue.FieldName = "Value"; this.colValue.VisibleIndex = 3; this.colValue.Width = 90;
            this.colMeasure.Caption = "Измеренное значение"; this.colMeasure.FieldName = "Measure"; this.colMeasure.VisibleIndex = 4; this.colMeasure.Width = 120;
            // FDataView
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.gridData);
            this.Name = "FDataView";
            this.ShowInTaskbar = false;
            this.Text = "Данные";
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridData;
        private DevExpress.XtraGrid.Views.Grid.GridView viewData;
        private DevExpress.XtraGrid.Columns.GridColumn colAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colRecord;
        private DevExpress.XtraGrid.Columns.GridColumn colParameter;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colMeasure;
    }
}
