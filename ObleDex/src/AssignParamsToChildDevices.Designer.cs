namespace ObleDex
{
    partial class AssignParamsToChildDevices
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignParamsToChildDevices));
            this.parentTreeList = new DevExpress.XtraTreeList.TreeList();
            this.parentNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.logicalIdColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.deviceRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.logicalIdRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.logicalIdrepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.childrenTreeList = new DevExpress.XtraTreeList.TreeList();
            this.childrenNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.childrenTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.copySelectedParamsButton = new DevExpress.XtraEditors.SimpleButton();
            this.copyAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.copyStructureForAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.copyStructureButton = new DevExpress.XtraEditors.SimpleButton();
            this.copyAdapterButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveChangesButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.parentTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalIdRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalIdrepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.childrenTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // parentTreeList
            // 
            this.parentTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.parentNameColumn,
            this.logicalIdColumn});
            this.parentTreeList.Location = new System.Drawing.Point(2, 2);
            this.parentTreeList.Margin = new System.Windows.Forms.Padding(2);
            this.parentTreeList.Name = "parentTreeList";
            this.parentTreeList.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.parentTreeList.OptionsBehavior.DragNodes = true;
            this.parentTreeList.OptionsSelection.MultiSelect = true;
            this.parentTreeList.OptionsView.ShowCheckBoxes = true;
            this.parentTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.deviceRepositoryItemTextEdit,
            this.logicalIdRepositoryItemLookUpEdit,
            this.logicalIdrepositoryItemComboBox});
            this.parentTreeList.Size = new System.Drawing.Size(375, 397);
            this.parentTreeList.StateImageList = this.imageList1;
            this.parentTreeList.TabIndex = 0;
            this.parentTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.parentTreeList_CustomNodeCellEdit);
            this.parentTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.parentTreeList_NodeCellStyle);
            this.parentTreeList.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.parentTreeList_BeforeDragNode);
            this.parentTreeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.parentTreeList_BeforeCheckNode);
            this.parentTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.parentTreeList_AfterCheckNode);
            this.parentTreeList.ValidateNode += new DevExpress.XtraTreeList.ValidateNodeEventHandler(this.parentTreeList_ValidateNode);
            this.parentTreeList.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.parentTreeList_CalcNodeDragImageIndex);
            this.parentTreeList.ShownEditor += new System.EventHandler(this.parentTreeList_ShownEditor);
            this.parentTreeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.parentTreeList_CellValueChanged);
            this.parentTreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.parentTreeList_DragDrop);
            this.parentTreeList.DragEnter += new System.Windows.Forms.DragEventHandler(this.parentTreeList_DragEnter);
            this.parentTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.parentTreeList_MouseDown);
            this.parentTreeList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.parentTreeList_MouseMove);
            // 
            // parentNameColumn
            // 
            this.parentNameColumn.Caption = "Параметры родительского устройства";
            this.parentNameColumn.FieldName = "Name";
            this.parentNameColumn.MinWidth = 53;
            this.parentNameColumn.Name = "parentNameColumn";
            this.parentNameColumn.OptionsColumn.AllowEdit = false;
            this.parentNameColumn.OptionsColumn.AllowSort = false;
            this.parentNameColumn.OptionsColumn.ReadOnly = true;
            this.parentNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.parentNameColumn.Visible = true;
            this.parentNameColumn.VisibleIndex = 0;
            this.parentNameColumn.Width = 356;
            // 
            // logicalIdColumn
            // 
            this.logicalIdColumn.Caption = "Логический индекс";
            this.logicalIdColumn.FieldName = "logical_id";
            this.logicalIdColumn.Name = "logicalIdColumn";
            this.logicalIdColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.logicalIdColumn.Visible = true;
            this.logicalIdColumn.VisibleIndex = 1;
            this.logicalIdColumn.Width = 126;
            // 
            // deviceRepositoryItemTextEdit
            // 
            this.deviceRepositoryItemTextEdit.AutoHeight = false;
            this.deviceRepositoryItemTextEdit.Name = "deviceRepositoryItemTextEdit";
            this.deviceRepositoryItemTextEdit.ReadOnly = true;
            // 
            // logicalIdRepositoryItemLookUpEdit
            // 
            this.logicalIdRepositoryItemLookUpEdit.AutoHeight = false;
            this.logicalIdRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.logicalIdRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Индекс")});
            this.logicalIdRepositoryItemLookUpEdit.Name = "logicalIdRepositoryItemLookUpEdit";
            // 
            // logicalIdrepositoryItemComboBox
            // 
            this.logicalIdrepositoryItemComboBox.AutoHeight = false;
            this.logicalIdrepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.logicalIdrepositoryItemComboBox.Items.AddRange(new object[] {
            "0"});
            this.logicalIdrepositoryItemComboBox.Name = "logicalIdrepositoryItemComboBox";
            this.logicalIdrepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "device.png");
            this.imageList1.Images.SetKeyName(1, "adapter.png");
            this.imageList1.Images.SetKeyName(2, "param_arrow_right.png");
            this.imageList1.Images.SetKeyName(3, "param_arrow_down.png");
            // 
            // childrenTreeList
            // 
            this.childrenTreeList.AllowDrop = true;
            this.childrenTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.childrenTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.childrenNameColumn,
            this.childrenTypeColumn});
            this.childrenTreeList.Location = new System.Drawing.Point(571, 2);
            this.childrenTreeList.Margin = new System.Windows.Forms.Padding(2);
            this.childrenTreeList.Name = "childrenTreeList";
            this.childrenTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2,
            this.repositoryItemTextEdit1});
            this.childrenTreeList.Size = new System.Drawing.Size(375, 397);
            this.childrenTreeList.StateImageList = this.imageList1;
            this.childrenTreeList.TabIndex = 1;
            this.childrenTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.childrenTreeList_CustomNodeCellEdit);
            this.childrenTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.childrenTreeList_AfterFocusNode);
            this.childrenTreeList.ValidateNode += new DevExpress.XtraTreeList.ValidateNodeEventHandler(this.childrenTreeList_ValidateNode);
            this.childrenTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.childrenTreeList_PopupMenuShowing);
            this.childrenTreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.childrenTreeList_DragDrop);
            this.childrenTreeList.DragEnter += new System.Windows.Forms.DragEventHandler(this.childrenTreeList_DragEnter);
            this.childrenTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.childrenTreeList_DragOver);
            // 
            // childrenNameColumn
            // 
            this.childrenNameColumn.Caption = "Подключенные устройства";
            this.childrenNameColumn.ColumnEdit = this.repositoryItemButtonEdit1;
            this.childrenNameColumn.FieldName = "Name";
            this.childrenNameColumn.MinWidth = 37;
            this.childrenNameColumn.Name = "childrenNameColumn";
            this.childrenNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.childrenNameColumn.Visible = true;
            this.childrenNameColumn.VisibleIndex = 0;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // childrenTypeColumn
            // 
            this.childrenTypeColumn.Caption = "Тип";
            this.childrenTypeColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.childrenTypeColumn.FieldName = "Тип";
            this.childrenTypeColumn.Name = "childrenTypeColumn";
            this.childrenTypeColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ReadOnly = true;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.IsSplitterFixed = true;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.flowLayoutPanel1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.splitContainerControl1.Panel2.Controls.Add(this.cancelButton);
            this.splitContainerControl1.Panel2.Controls.Add(this.saveChangesButton);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(952, 462);
            this.splitContainerControl1.SplitterPosition = 58;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.parentTreeList);
            this.flowLayoutPanel1.Controls.Add(this.groupControl1);
            this.flowLayoutPanel1.Controls.Add(this.childrenTreeList);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(952, 399);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupControl1.Controls.Add(this.copySelectedParamsButton);
            this.groupControl1.Controls.Add(this.copyAllButton);
            this.groupControl1.Controls.Add(this.copyStructureForAllButton);
            this.groupControl1.Controls.Add(this.copyStructureButton);
            this.groupControl1.Controls.Add(this.copyAdapterButton);
            this.groupControl1.Location = new System.Drawing.Point(381, 2);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(186, 408);
            this.groupControl1.TabIndex = 9;
            this.groupControl1.Text = "Панель управления";
            // 
            // copySelectedParamsButton
            // 
            this.copySelectedParamsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copySelectedParamsButton.AutoWidthInLayoutControl = true;
            this.copySelectedParamsButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.copySelectedParamsButton.Location = new System.Drawing.Point(10, 96);
            this.copySelectedParamsButton.Margin = new System.Windows.Forms.Padding(2);
            this.copySelectedParamsButton.MaximumSize = new System.Drawing.Size(165, 37);
            this.copySelectedParamsButton.Name = "copySelectedParamsButton";
            this.copySelectedParamsButton.Size = new System.Drawing.Size(164, 37);
            this.copySelectedParamsButton.TabIndex = 4;
            this.copySelectedParamsButton.Text = "Перенести выбранные параметры";
            this.copySelectedParamsButton.Click += new System.EventHandler(this.copySelectedButton_Click);
            // 
            // copyAllButton
            // 
            this.copyAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copyAllButton.AutoWidthInLayoutControl = true;
            this.copyAllButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.copyAllButton.Location = new System.Drawing.Point(10, 180);
            this.copyAllButton.Margin = new System.Windows.Forms.Padding(2);
            this.copyAllButton.MaximumSize = new System.Drawing.Size(165, 37);
            this.copyAllButton.Name = "copyAllButton";
            this.copyAllButton.Size = new System.Drawing.Size(164, 37);
            this.copyAllButton.TabIndex = 6;
            this.copyAllButton.Text = "Перенести все";
            this.copyAllButton.Click += new System.EventHandler(this.copyAllButton_Click);
            // 
            // copyStructureForAllButton
            // 
            this.copyStructureForAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copyStructureForAllButton.AutoWidthInLayoutControl = true;
            this.copyStructureForAllButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.copyStructureForAllButton.Location = new System.Drawing.Point(10, 265);
            this.copyStructureForAllButton.Margin = new System.Windows.Forms.Padding(2);
            this.copyStructureForAllButton.MaximumSize = new System.Drawing.Size(165, 37);
            this.copyStructureForAllButton.Name = "copyStructureForAllButton";
            this.copyStructureForAllButton.Size = new System.Drawing.Size(164, 37);
            this.copyStructureForAllButton.TabIndex = 8;
            this.copyStructureForAllButton.Text = "Скопировать структуру архивов \r\nдля всех подключенных устройств";
            this.copyStructureForAllButton.Click += new System.EventHandler(this.copyStructureForAllButton_Click);
            // 
            // copyStructureButton
            // 
            this.copyStructureButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copyStructureButton.AutoWidthInLayoutControl = true;
            this.copyStructureButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.copyStructureButton.Location = new System.Drawing.Point(10, 223);
            this.copyStructureButton.Margin = new System.Windows.Forms.Padding(2);
            this.copyStructureButton.MaximumSize = new System.Drawing.Size(165, 37);
            this.copyStructureButton.Name = "copyStructureButton";
            this.copyStructureButton.Size = new System.Drawing.Size(164, 37);
            this.copyStructureButton.TabIndex = 7;
            this.copyStructureButton.Text = "Скопировать структуру архивов";
            this.copyStructureButton.Click += new System.EventHandler(this.copyStructureButton_Click);
            // 
            // copyAdapterButton
            // 
            this.copyAdapterButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copyAdapterButton.AutoWidthInLayoutControl = true;
            this.copyAdapterButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.copyAdapterButton.Location = new System.Drawing.Point(10, 138);
            this.copyAdapterButton.Margin = new System.Windows.Forms.Padding(2);
            this.copyAdapterButton.MaximumSize = new System.Drawing.Size(165, 37);
            this.copyAdapterButton.Name = "copyAdapterButton";
            this.copyAdapterButton.Size = new System.Drawing.Size(164, 37);
            this.copyAdapterButton.TabIndex = 5;
            this.copyAdapterButton.Text = "Перенести выбранные архивы";
            this.copyAdapterButton.Click += new System.EventHandler(this.copyAdapterButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(814, 6);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(131, 30);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveChangesButton
            // 
            this.saveChangesButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveChangesButton.Location = new System.Drawing.Point(679, 6);
            this.saveChangesButton.Margin = new System.Windows.Forms.Padding(2);
            this.saveChangesButton.Name = "saveChangesButton";
            this.saveChangesButton.Size = new System.Drawing.Size(131, 30);
            this.saveChangesButton.TabIndex = 6;
            this.saveChangesButton.Text = "Применить изменения";
            this.saveChangesButton.Click += new System.EventHandler(this.saveChangesButton_Click);
            // 
            // AssignParamsToChildDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 462);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "AssignParamsToChildDevices";
            this.Text = "Распределение параметров между подчиненными устройствами";
            ((System.ComponentModel.ISupportInitialize)(this.parentTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalIdRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalIdrepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.childrenTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList parentTreeList;
        private DevExpress.XtraTreeList.TreeList childrenTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn parentNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn childrenNameColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton copyStructureForAllButton;
        private DevExpress.XtraEditors.SimpleButton copyStructureButton;
        private DevExpress.XtraEditors.SimpleButton copyAllButton;
        private DevExpress.XtraEditors.SimpleButton copyAdapterButton;
        private DevExpress.XtraEditors.SimpleButton copySelectedParamsButton;
        private DevExpress.XtraTreeList.Columns.TreeListColumn childrenTypeColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton saveChangesButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraTreeList.Columns.TreeListColumn logicalIdColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit deviceRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit logicalIdRepositoryItemLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox logicalIdrepositoryItemComboBox;
    }
}
