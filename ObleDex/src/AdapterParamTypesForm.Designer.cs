namespace ObleDex {
	partial class AdapterParamTypesForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdapterParamTypesForm));
			this.treeListAdapters = new DevExpress.XtraTreeList.TreeList();
			this.treeListBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRealName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colItem = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.bClose = new System.Windows.Forms.ToolStripButton();
			this.bSave = new System.Windows.Forms.ToolStripButton();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.label2 = new System.Windows.Forms.Label();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.bDelVersion = new System.Windows.Forms.ToolStripButton();
			this.bUseVersion = new System.Windows.Forms.ToolStripSplitButton();
			this.bUseAllDevices = new System.Windows.Forms.ToolStripMenuItem();
			this.bUseNewDevices = new System.Windows.Forms.ToolStripMenuItem();
			this.bUseCurrentDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.treeListPattern = new DevExpress.XtraTreeList.TreeList();
			this.colPatternName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colTypePattern = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemTreeListLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit();
			this.repositoryItemTreeListLookUpEdit1TreeList = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.bRefreshVersion = new System.Windows.Forms.ToolStripButton();
			this.bClearDevice = new System.Windows.Forms.ToolStripSplitButton();
			this.bClearSingle = new System.Windows.Forms.ToolStripMenuItem();
			this.bClearAll = new System.Windows.Forms.ToolStripMenuItem();
			this.rtbLogs = new System.Windows.Forms.RichTextBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cbTypes = new System.Windows.Forms.ToolStripComboBox();
			this.bUseVariants = new System.Windows.Forms.ToolStripSplitButton();
			this.bAddVariant = new System.Windows.Forms.ToolStripMenuItem();
			this.bCreateVariants = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.treeListAdapters)).BeginInit();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListPattern)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1TreeList)).BeginInit();
			this.toolStrip3.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeListAdapters
			// 
			this.treeListAdapters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeListAdapters.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand1});
			this.treeListAdapters.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colType,
            this.colItem,
            this.colRealName});
			this.treeListAdapters.CustomizationFormBounds = new System.Drawing.Rectangle(1229, 547, 218, 242);
			this.treeListAdapters.Location = new System.Drawing.Point(44, 23);
			this.treeListAdapters.Name = "treeListAdapters";
			this.treeListAdapters.OptionsBehavior.PopulateServiceColumns = true;
			this.treeListAdapters.OptionsSelection.MultiSelect = true;
			this.treeListAdapters.OptionsView.AllowBandColumnsMultiRow = true;
			this.treeListAdapters.Size = new System.Drawing.Size(384, 397);
			this.treeListAdapters.TabIndex = 0;
			this.treeListAdapters.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListAdapters_AfterExpand);
			this.treeListAdapters.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListAdapters_AfterExpand);
			// 
			// treeListBand1
			// 
			this.treeListBand1.Columns.Add(this.colName);
			this.treeListBand1.Columns.Add(this.colType);
			this.treeListBand1.Columns.Add(this.colRealName);
			this.treeListBand1.Name = "treeListBand1";
			this.treeListBand1.OptionsBand.AllowMove = false;
			// 
			// colName
			// 
			this.colName.Caption = "Наименование";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.SortOrder = System.Windows.Forms.SortOrder.Descending;
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			// 
			// colType
			// 
			this.colType.Caption = "Тип";
			this.colType.FieldName = "Тип";
			this.colType.Name = "colType";
			this.colType.OptionsColumn.AllowEdit = false;
			this.colType.UnboundExpression = "[Type_Name]";
			this.colType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
			this.colType.Visible = true;
			this.colType.VisibleIndex = 1;
			// 
			// colRealName
			// 
			this.colRealName.Caption = "Имя расширенного устройства";
			this.colRealName.FieldName = "RealName";
			this.colRealName.Name = "colRealName";
			this.colRealName.RowIndex = 1;
			this.colRealName.Visible = true;
			this.colRealName.VisibleIndex = 2;
			// 
			// colItem
			// 
			this.colItem.FieldName = "TypeItem";
			this.colItem.Name = "colItem";
			this.colItem.Visible = true;
			this.colItem.VisibleIndex = 3;
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip1);
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer2);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1064, 518);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.Size = new System.Drawing.Size(1064, 570);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bClose,
            this.bSave});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1064, 25);
			this.toolStrip1.Stretch = true;
			this.toolStrip1.TabIndex = 0;
			// 
			// bClose
			// 
			this.bClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.bClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.bClose.Image = ((System.Drawing.Image)(resources.GetObject("bClose.Image")));
			this.bClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(65, 22);
			this.bClose.Text = "Отменить";
			this.bClose.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// bSave
			// 
			this.bSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.bSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.bSave.Image = ((System.Drawing.Image)(resources.GetObject("bSave.Image")));
			this.bSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(70, 22);
			this.bSave.Text = "Сохранить";
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.rtbLogs);
			this.splitContainer2.Size = new System.Drawing.Size(1064, 518);
			this.splitContainer2.SplitterDistance = 420;
			this.splitContainer2.TabIndex = 2;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
			this.splitContainer1.Panel1.Controls.Add(this.treeListPattern);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.label1);
			this.splitContainer1.Panel2.Controls.Add(this.toolStrip3);
			this.splitContainer1.Panel2.Controls.Add(this.treeListAdapters);
			this.splitContainer1.Size = new System.Drawing.Size(1064, 420);
			this.splitContainer1.SplitterDistance = 629;
			this.splitContainer1.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label2.Location = new System.Drawing.Point(12, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Варианты";
			// 
			// toolStrip2
			// 
			this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bDelVersion,
            this.bUseVersion});
			this.toolStrip2.Location = new System.Drawing.Point(588, 0);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 30, 1, 0);
			this.toolStrip2.Size = new System.Drawing.Size(41, 420);
			this.toolStrip2.Stretch = true;
			this.toolStrip2.TabIndex = 4;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// bDelVersion
			// 
			this.bDelVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bDelVersion.Image = ((System.Drawing.Image)(resources.GetObject("bDelVersion.Image")));
			this.bDelVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDelVersion.Margin = new System.Windows.Forms.Padding(0);
			this.bDelVersion.Name = "bDelVersion";
			this.bDelVersion.Size = new System.Drawing.Size(38, 28);
			this.bDelVersion.ToolTipText = "Удалить текущий вариант";
			this.bDelVersion.Click += new System.EventHandler(this.bDelVersion_Click);
			// 
			// bUseVersion
			// 
			this.bUseVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bUseVersion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bUseAllDevices,
            this.bUseNewDevices,
            this.bUseCurrentDevice});
			this.bUseVersion.Image = ((System.Drawing.Image)(resources.GetObject("bUseVersion.Image")));
			this.bUseVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bUseVersion.Name = "bUseVersion";
			this.bUseVersion.Size = new System.Drawing.Size(38, 28);
			this.bUseVersion.Text = "toolStripSplitButton1";
			this.bUseVersion.ToolTipText = "Применить текущий вариант";
			this.bUseVersion.ButtonClick += new System.EventHandler(this.bUseVersion_ButtonClick);
			// 
			// bUseAllDevices
			// 
			this.bUseAllDevices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.bUseAllDevices.Name = "bUseAllDevices";
			this.bUseAllDevices.Size = new System.Drawing.Size(347, 22);
			this.bUseAllDevices.Text = "Применить на все устройства";
			this.bUseAllDevices.Click += new System.EventHandler(this.bUseAllDevices_Click);
			// 
			// bUseNewDevices
			// 
			this.bUseNewDevices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.bUseNewDevices.Name = "bUseNewDevices";
			this.bUseNewDevices.Size = new System.Drawing.Size(347, 22);
			this.bUseNewDevices.Text = "Применить только на непривязанные устройства";
			this.bUseNewDevices.Click += new System.EventHandler(this.bUseNewDevices_Click);
			// 
			// bUseCurrentDevice
			// 
			this.bUseCurrentDevice.Name = "bUseCurrentDevice";
			this.bUseCurrentDevice.Size = new System.Drawing.Size(347, 22);
			this.bUseCurrentDevice.Text = "Применить на выбранные устойства";
			this.bUseCurrentDevice.Click += new System.EventHandler(this.bUseCurrentDevice_Click);
			// 
			// treeListPattern
			// 
			this.treeListPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeListPattern.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPatternName,
            this.colTypePattern,
            this.treeListColumn1});
			this.treeListPattern.Location = new System.Drawing.Point(3, 23);
			this.treeListPattern.Name = "treeListPattern";
			this.treeListPattern.OptionsBehavior.AutoPopulateColumns = false;
			this.treeListPattern.OptionsBehavior.ImmediateEditor = false;
			this.treeListPattern.OptionsLayout.AddNewColumns = false;
			this.treeListPattern.OptionsNavigation.MoveOnEdit = false;
			this.treeListPattern.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTreeListLookUpEdit1});
			this.treeListPattern.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
			this.treeListPattern.Size = new System.Drawing.Size(585, 397);
			this.treeListPattern.TabIndex = 1;
			this.treeListPattern.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListPattern_CellValueChanging);
			this.treeListPattern.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeListPattern_ShowingEditor);
			// 
			// colPatternName
			// 
			this.colPatternName.Caption = "Наименование";
			this.colPatternName.FieldName = "Name";
			this.colPatternName.MinWidth = 100;
			this.colPatternName.Name = "colPatternName";
			this.colPatternName.Visible = true;
			this.colPatternName.VisibleIndex = 0;
			this.colPatternName.Width = 388;
			// 
			// colTypePattern
			// 
			this.colTypePattern.Caption = "Тип";
			this.colTypePattern.ColumnEdit = this.repositoryItemTreeListLookUpEdit1;
			this.colTypePattern.FieldName = "Current_Type";
			this.colTypePattern.Name = "colTypePattern";
			this.colTypePattern.UnboundExpression = "[Type_Name]";
			this.colTypePattern.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
			this.colTypePattern.Visible = true;
			this.colTypePattern.VisibleIndex = 1;
			this.colTypePattern.Width = 179;
			// 
			// repositoryItemTreeListLookUpEdit1
			// 
			this.repositoryItemTreeListLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
			this.repositoryItemTreeListLookUpEdit1.DisplayMember = "Name";
			this.repositoryItemTreeListLookUpEdit1.Name = "repositoryItemTreeListLookUpEdit1";
			this.repositoryItemTreeListLookUpEdit1.TreeList = this.repositoryItemTreeListLookUpEdit1TreeList;
			this.repositoryItemTreeListLookUpEdit1.ValueMember = "Current_Type";
			this.repositoryItemTreeListLookUpEdit1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemTreeListLookUpEdit1_CustomDisplayText);
			// 
			// repositoryItemTreeListLookUpEdit1TreeList
			// 
			this.repositoryItemTreeListLookUpEdit1TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
			this.repositoryItemTreeListLookUpEdit1TreeList.Location = new System.Drawing.Point(0, 0);
			this.repositoryItemTreeListLookUpEdit1TreeList.Name = "repositoryItemTreeListLookUpEdit1TreeList";
			this.repositoryItemTreeListLookUpEdit1TreeList.OptionsBehavior.AutoPopulateColumns = false;
			this.repositoryItemTreeListLookUpEdit1TreeList.OptionsBehavior.EnableFiltering = true;
			this.repositoryItemTreeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
			this.repositoryItemTreeListLookUpEdit1TreeList.Size = new System.Drawing.Size(400, 200);
			this.repositoryItemTreeListLookUpEdit1TreeList.TabIndex = 0;
			// 
			// treeListColumn2
			// 
			this.treeListColumn2.Caption = "Наименование типа";
			this.treeListColumn2.FieldName = "Наименование типа";
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.Visible = true;
			this.treeListColumn2.VisibleIndex = 0;
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.Caption = "treeListColumn1";
			this.treeListColumn1.FieldName = "Type_Name";
			this.treeListColumn1.Name = "treeListColumn1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(32, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Устройства";
			// 
			// toolStrip3
			// 
			this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip3.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bUseVariants,
            this.bRefreshVersion,
            this.bClearDevice});
			this.toolStrip3.Location = new System.Drawing.Point(0, 0);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Padding = new System.Windows.Forms.Padding(0, 30, 1, 0);
			this.toolStrip3.Size = new System.Drawing.Size(41, 420);
			this.toolStrip3.Stretch = true;
			this.toolStrip3.TabIndex = 5;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// bRefreshVersion
			// 
			this.bRefreshVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bRefreshVersion.Image = ((System.Drawing.Image)(resources.GetObject("bRefreshVersion.Image")));
			this.bRefreshVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bRefreshVersion.Name = "bRefreshVersion";
			this.bRefreshVersion.Size = new System.Drawing.Size(38, 28);
			this.bRefreshVersion.Text = "toolStripButton4";
			this.bRefreshVersion.ToolTipText = "Обновить вариант по текущему устройству";
			this.bRefreshVersion.Click += new System.EventHandler(this.bRefreshVersion_Click);
			// 
			// bClearDevice
			// 
			this.bClearDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bClearDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bClearSingle,
            this.bClearAll});
			this.bClearDevice.Image = ((System.Drawing.Image)(resources.GetObject("bClearDevice.Image")));
			this.bClearDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bClearDevice.Name = "bClearDevice";
			this.bClearDevice.Size = new System.Drawing.Size(38, 28);
			this.bClearDevice.ToolTipText = "Очистить привязки типов текущего устройства";
			// 
			// bClearSingle
			// 
			this.bClearSingle.Name = "bClearSingle";
			this.bClearSingle.Size = new System.Drawing.Size(234, 22);
			this.bClearSingle.Text = "Снять привязки текущего ПУ";
			this.bClearSingle.Click += new System.EventHandler(this.bClearDevice_Click);
			// 
			// bClearAll
			// 
			this.bClearAll.Name = "bClearAll";
			this.bClearAll.Size = new System.Drawing.Size(234, 22);
			this.bClearAll.Text = "Снять привязки всех ПУ";
			this.bClearAll.Click += new System.EventHandler(this.bClearAll_Click);
			// 
			// rtbLogs
			// 
			this.rtbLogs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbLogs.Location = new System.Drawing.Point(0, 0);
			this.rtbLogs.Name = "rtbLogs";
			this.rtbLogs.Size = new System.Drawing.Size(1064, 94);
			this.rtbLogs.TabIndex = 0;
			this.rtbLogs.Text = "";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.cbTypes});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1064, 27);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMenuItem1.Enabled = false;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.ShowShortcutKeys = false;
			this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 23);
			this.toolStripMenuItem1.Text = "Выбор типа устройства";
			// 
			// cbTypes
			// 
			this.cbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTypes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbTypes.Name = "cbTypes";
			this.cbTypes.Size = new System.Drawing.Size(255, 23);
			this.cbTypes.SelectedIndexChanged += new System.EventHandler(this.cbTypes_SelectedIndexChanged);
			// 
			// bUseVariants
			// 
			this.bUseVariants.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bUseVariants.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddVariant,
            this.bCreateVariants});
			this.bUseVariants.Image = ((System.Drawing.Image)(resources.GetObject("bUseVariants.Image")));
			this.bUseVariants.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bUseVariants.Margin = new System.Windows.Forms.Padding(0);
			this.bUseVariants.Name = "bUseVariants";
			this.bUseVariants.Size = new System.Drawing.Size(38, 28);
			this.bUseVariants.ToolTipText = "Добавить новый вариант по текущему устройству";
			this.bUseVariants.ButtonClick += new System.EventHandler(this.bUseVariants_ButtonClick);
			// 
			// bAddVariant
			// 
			this.bAddVariant.Name = "bAddVariant";
			this.bAddVariant.Size = new System.Drawing.Size(314, 22);
			this.bAddVariant.Text = "Вариант по текущему устройству";
			this.bAddVariant.Click += new System.EventHandler(this.bAddVersion_Click);
			// 
			// bCreateVariants
			// 
			this.bCreateVariants.Name = "bCreateVariants";
			this.bCreateVariants.Size = new System.Drawing.Size(314, 22);
			this.bCreateVariants.Text = "Создать все варианты по всем устройствам";
			this.bCreateVariants.Click += new System.EventHandler(this.bCreateVariants_Click);
			// 
			// AdapterParamTypesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1064, 570);
			this.Controls.Add(this.toolStripContainer1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "AdapterParamTypesForm";
			this.Text = "Установка типов архивов и параметров";
			this.Load += new System.EventHandler(this.AdapterParamTypesForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.treeListAdapters)).EndInit();
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListPattern)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1TreeList)).EndInit();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton bClose;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripComboBox cbTypes;
		private DevExpress.XtraTreeList.TreeList treeListAdapters;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colItem;
		private DevExpress.XtraTreeList.TreeList treeListPattern;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPatternName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colTypePattern;
		private DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit repositoryItemTreeListLookUpEdit1;
		private DevExpress.XtraTreeList.TreeList repositoryItemTreeListLookUpEdit1TreeList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton bDelVersion;
		private System.Windows.Forms.ToolStripSplitButton bUseVersion;
		private System.Windows.Forms.ToolStripMenuItem bUseAllDevices;
		private System.Windows.Forms.ToolStripMenuItem bUseNewDevices;
		private System.Windows.Forms.ToolStrip toolStrip3;
		private System.Windows.Forms.ToolStripButton bRefreshVersion;
		private System.Windows.Forms.ToolStripButton bSave;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolStripMenuItem bUseCurrentDevice;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStripSplitButton bClearDevice;
		private System.Windows.Forms.ToolStripMenuItem bClearSingle;
		private System.Windows.Forms.ToolStripMenuItem bClearAll;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colRealName;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.RichTextBox rtbLogs;
		private System.Windows.Forms.ToolStripSplitButton bUseVariants;
		private System.Windows.Forms.ToolStripMenuItem bAddVariant;
		private System.Windows.Forms.ToolStripMenuItem bCreateVariants;
	}
}
