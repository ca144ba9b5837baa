namespace ObleDex {
    partial class ApplyTemplatesToRealDevicesForm {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.devGridControl = new DevExpress.XtraGrid.GridControl();
            this.devicesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.devsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDEVICE_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDEVICE_TYPE_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.devTypesLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.devTypesXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.colDevice_Level = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChildrenCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.configurationTemplateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.configurationTemplateGridLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coltemplate_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colinclude_resources = new DevExpress.XtraGrid.Columns.GridColumn();
            this.configurationTemplatesLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.templateXpCollection = new DevExpress.Xpo.XPCollection(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesXpCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationTemplateGridLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationTemplatesLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateXpCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Controls.Add(this.simpleButton3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.devGridControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.04739F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.952606F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1452, 422);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // simpleButton3
            // 
            this.simpleButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton3.Location = new System.Drawing.Point(1236, 383);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(213, 36);
            this.simpleButton3.TabIndex = 5;
            this.simpleButton3.Text = "Отмена";
            // 
            // simpleButton2
            // 
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton2.Location = new System.Drawing.Point(1019, 383);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(211, 36);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "Сохранить";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // devGridControl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.devGridControl, 3);
            this.devGridControl.DataSource = this.devicesXpCollection;
            this.devGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.devGridControl.Location = new System.Drawing.Point(4, 4);
            this.devGridControl.MainView = this.devsGridView;
            this.devGridControl.Margin = new System.Windows.Forms.Padding(4);
            this.devGridControl.Name = "devGridControl";
            this.devGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.configurationTemplatesLookUpEdit,
            this.devTypesLookUpEdit,
            this.configurationTemplateGridLookUpEdit});
            this.devGridControl.Size = new System.Drawing.Size(1444, 372);
            this.devGridControl.TabIndex = 2;
            this.devGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.devsGridView});
            // 
            // devicesXpCollection
            // 
            this.devicesXpCollection.ObjectType = typeof(PowerExt.acc_RealDevice);
            // 
            // devsGridView
            // 
            this.devsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDEVICE_NAME,
            this.gridColumn1,
            this.colDEVICE_TYPE_NAME,
            this.colDevice_Level,
            this.colChildrenCount,
            this.colParentName,
            this.configurationTemplateGridColumn});
            this.devsGridView.GridControl = this.devGridControl;
            this.devsGridView.Name = "devsGridView";
            this.devsGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.devsGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.devsGridView.OptionsView.ShowAutoFilterRow = true;
            this.devsGridView.OptionsView.ShowDetailButtons = false;
            this.devsGridView.OptionsView.ShowGroupPanel = false;
            this.devsGridView.ShownEditor += new System.EventHandler(this.devsGridView_ShownEditor);
            this.devsGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.devsGridView_CustomUnboundColumnData);
            // 
            // colDEVICE_NAME
            // 
            this.colDEVICE_NAME.Caption = "Наименование устройства";
            this.colDEVICE_NAME.FieldName = "Name";
            this.colDEVICE_NAME.Name = "colDEVICE_NAME";
            this.colDEVICE_NAME.OptionsColumn.ReadOnly = true;
            this.colDEVICE_NAME.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colDEVICE_NAME.Visible = true;
            this.colDEVICE_NAME.VisibleIndex = 0;
            this.colDEVICE_NAME.Width = 302;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "DeviceType!Key";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // colDEVICE_TYPE_NAME
            // 
            this.colDEVICE_TYPE_NAME.Caption = "Тип устройства";
            this.colDEVICE_TYPE_NAME.ColumnEdit = this.devTypesLookUpEdit;
            this.colDEVICE_TYPE_NAME.FieldName = "DeviceType!";
            this.colDEVICE_TYPE_NAME.Name = "colDEVICE_TYPE_NAME";
            this.colDEVICE_TYPE_NAME.OptionsColumn.ReadOnly = true;
            this.colDEVICE_TYPE_NAME.Visible = true;
            this.colDEVICE_TYPE_NAME.VisibleIndex = 1;
            this.colDEVICE_TYPE_NAME.Width = 216;
            // 
            // devTypesLookUpEdit
            // 
            this.devTypesLookUpEdit.AutoHeight = false;
            this.devTypesLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.devTypesLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TYPE_NAME", "Тип")});
            this.devTypesLookUpEdit.DataSource = this.devTypesXpCollection;
            this.devTypesLookUpEdit.DisplayMember = "TYPE_NAME";
            this.devTypesLookUpEdit.Name = "devTypesLookUpEdit";
            this.devTypesLookUpEdit.ValueMember = "This";
            // 
            // devTypesXpCollection
            // 
            this.devTypesXpCollection.ObjectType = typeof(PowerExt.Devices_Type);
            // 
            // colDevice_Level
            // 
            this.colDevice_Level.Caption = "Уровень подчинения";
            this.colDevice_Level.FieldName = "Level";
            this.colDevice_Level.Name = "colDevice_Level";
            this.colDevice_Level.OptionsColumn.ReadOnly = true;
            this.colDevice_Level.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            this.colDevice_Level.Visible = true;
            this.colDevice_Level.VisibleIndex = 2;
            this.colDevice_Level.Width = 144;
            // 
            // colChildrenCount
            // 
            this.colChildrenCount.Caption = "Подчиненные устройства";
            this.colChildrenCount.FieldName = "childrenCount";
            this.colChildrenCount.Name = "colChildrenCount";
            this.colChildrenCount.OptionsColumn.ReadOnly = true;
            this.colChildrenCount.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            this.colChildrenCount.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colChildrenCount.Visible = true;
            this.colChildrenCount.VisibleIndex = 3;
            this.colChildrenCount.Width = 180;
            // 
            // colParentName
            // 
            this.colParentName.Caption = "Родитель";
            this.colParentName.FieldName = "colParentName";
            this.colParentName.Name = "colParentName";
            this.colParentName.OptionsColumn.ReadOnly = true;
            this.colParentName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colParentName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colParentName.Visible = true;
            this.colParentName.VisibleIndex = 4;
            this.colParentName.Width = 174;
            // 
            // configurationTemplateGridColumn
            // 
            this.configurationTemplateGridColumn.Caption = "Шаблон конфигурации";
            this.configurationTemplateGridColumn.ColumnEdit = this.configurationTemplateGridLookUpEdit;
            this.configurationTemplateGridColumn.FieldName = "configurationTemplate";
            this.configurationTemplateGridColumn.Name = "configurationTemplateGridColumn";
            this.configurationTemplateGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.configurationTemplateGridColumn.Visible = true;
            this.configurationTemplateGridColumn.VisibleIndex = 5;
            this.configurationTemplateGridColumn.Width = 264;
            // 
            // configurationTemplateGridLookUpEdit
            // 
            this.configurationTemplateGridLookUpEdit.AutoHeight = false;
            this.configurationTemplateGridLookUpEdit.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.configurationTemplateGridLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.configurationTemplateGridLookUpEdit.DisplayMember = "template_name";
            this.configurationTemplateGridLookUpEdit.Name = "configurationTemplateGridLookUpEdit";
            this.configurationTemplateGridLookUpEdit.ValueMember = "This";
            this.configurationTemplateGridLookUpEdit.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coltemplate_name,
            this.colinclude_resources});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // coltemplate_name
            // 
            this.coltemplate_name.Caption = "Шаблон конфигурации";
            this.coltemplate_name.FieldName = "template_name";
            this.coltemplate_name.Name = "coltemplate_name";
            this.coltemplate_name.Visible = true;
            this.coltemplate_name.VisibleIndex = 0;
            // 
            // colinclude_resources
            // 
            this.colinclude_resources.Caption = "Включает ресурсы";
            this.colinclude_resources.FieldName = "include_resources";
            this.colinclude_resources.Name = "colinclude_resources";
            this.colinclude_resources.Visible = true;
            this.colinclude_resources.VisibleIndex = 1;
            // 
            // configurationTemplatesLookUpEdit
            // 
            this.configurationTemplatesLookUpEdit.AutoHeight = false;
            this.configurationTemplatesLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.configurationTemplatesLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("template_name", "Наименование шаблона"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("include_resources", "Включает ресурсы")});
            this.configurationTemplatesLookUpEdit.DisplayMember = "template_name";
            this.configurationTemplatesLookUpEdit.Name = "configurationTemplatesLookUpEdit";
            this.configurationTemplatesLookUpEdit.ValueMember = "This";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.simpleButton1.Location = new System.Drawing.Point(10, 383);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(336, 36);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "Назначить текущей выборке шаблон конфигурации";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // templateXpCollection
            // 
            this.templateXpCollection.ObjectType = typeof(PowerExt.template);
            // 
            // ApplyTemplatesToRealDevicesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1452, 422);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ApplyTemplatesToRealDevicesForm";
            this.Text = "Шаблоны конфигурации";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTypesXpCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationTemplateGridLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationTemplatesLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateXpCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.GridControl devGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView devsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colDEVICE_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn colDEVICE_TYPE_NAME;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit devTypesLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn configurationTemplateGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit configurationTemplateGridLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn coltemplate_name;
        private DevExpress.XtraGrid.Columns.GridColumn colinclude_resources;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit configurationTemplatesLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.Xpo.XPCollection devTypesXpCollection;
        private DevExpress.Xpo.XPCollection templateXpCollection;
        private DevExpress.Xpo.XPCollection devicesXpCollection;
        private DevExpress.XtraGrid.Columns.GridColumn colDevice_Level;
        private DevExpress.XtraGrid.Columns.GridColumn colChildrenCount;
        private DevExpress.XtraGrid.Columns.GridColumn colParentName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
