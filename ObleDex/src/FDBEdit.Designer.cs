namespace ObleDex {
    partial class FDBEdit {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDBEdit));
            this.treeDbs = new DevExpress.XtraTreeList.TreeList();
            this.treeListBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTypeDb = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colServer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bAdd = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bRefresh = new System.Windows.Forms.ToolStripButton();
            this.cbServerType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSettings = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.treeDbs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeDbs
            // 
            this.treeDbs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeDbs.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand1});
            this.treeDbs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeDbs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colTypeDb,
            this.colServer});
            this.treeDbs.CustomizationFormBounds = new System.Drawing.Rectangle(1233, 580, 214, 209);
            this.treeDbs.Location = new System.Drawing.Point(3, 28);
            this.treeDbs.Name = "treeDbs";
            this.treeDbs.OptionsBehavior.AutoPopulateColumns = false;
            this.treeDbs.OptionsBehavior.PopulateServiceColumns = true;
            this.treeDbs.OptionsCustomization.AllowBandMoving = false;
            this.treeDbs.OptionsView.AllowBandColumnsMultiRow = true;
            this.treeDbs.OptionsView.EnableAppearanceEvenRow = true;
            this.treeDbs.OptionsView.EnableAppearanceOddRow = true;
            this.treeDbs.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this.treeDbs.Size = new System.Drawing.Size(377, 269);
            this.treeDbs.TabIndex = 0;
            this.treeDbs.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.treeDbs_BeforeFocusNode);
            this.treeDbs.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeDbs_FocusedNodeChanged);
            this.treeDbs.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeDbs_CellValueChanged);
            // 
            // treeListBand1
            // 
            this.treeListBand1.Caption = "treeListBand1";
            this.treeListBand1.Columns.Add(this.colName);
            this.treeListBand1.Columns.Add(this.colTypeDb);
            this.treeListBand1.Columns.Add(this.colServer);
            this.treeListBand1.Name = "treeListBand1";
            // 
            // colName
            // 
            this.colName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.colName.AppearanceCell.Options.UseFont = true;
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 240;
            // 
            // colTypeDb
            // 
            this.colTypeDb.Caption = "Тип БД";
            this.colTypeDb.FieldName = "TypeDb";
            this.colTypeDb.Name = "colTypeDb";
            this.colTypeDb.OptionsColumn.AllowEdit = false;
            this.colTypeDb.SortOrder = System.Windows.Forms.SortOrder.Descending;
            this.colTypeDb.Visible = true;
            this.colTypeDb.VisibleIndex = 1;
            this.colTypeDb.Width = 209;
            // 
            // colServer
            // 
            this.colServer.Caption = "Путь сервера";
            this.colServer.FieldName = "Server";
            this.colServer.Name = "colServer";
            this.colServer.OptionsColumn.AllowEdit = false;
            this.colServer.RowIndex = 1;
            this.colServer.Visible = true;
            this.colServer.VisibleIndex = 2;
            this.colServer.Width = 236;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.treeDbs);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cbServerType);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.panelSettings);
            this.splitContainer1.Size = new System.Drawing.Size(778, 300);
            this.splitContainer1.SplitterDistance = 380;
            this.splitContainer1.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdd,
            this.bDelete,
            this.bRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(380, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bAdd
            // 
            this.bAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bAdd.Image = ((System.Drawing.Image)(resources.GetObject("bAdd.Image")));
            this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(23, 22);
            this.bAdd.Text = "toolStripButton1";
            this.bAdd.ToolTipText = "Добавить регистрацию БД";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bDelete.Image = ((System.Drawing.Image)(resources.GetObject("bDelete.Image")));
            this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(23, 22);
            this.bDelete.Text = "toolStripButton2";
            this.bDelete.ToolTipText = "Удалить регистрацию БД";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bRefresh.Image = ((System.Drawing.Image)(resources.GetObject("bRefresh.Image")));
            this.bRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(23, 22);
            this.bRefresh.Text = "toolStripButton3";
            this.bRefresh.ToolTipText = "Обновить";
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // cbServerType
            // 
            this.cbServerType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServerType.FormattingEnabled = true;
            this.cbServerType.Location = new System.Drawing.Point(137, 6);
            this.cbServerType.Name = "cbServerType";
            this.cbServerType.Size = new System.Drawing.Size(245, 21);
            this.cbServerType.TabIndex = 2;
            this.cbServerType.SelectedIndexChanged += new System.EventHandler(this.cbServerType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Тип драйвера БД .Net";
            // 
            // panelSettings
            // 
            this.panelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSettings.Location = new System.Drawing.Point(0, 28);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(394, 272);
            this.panelSettings.TabIndex = 0;
            // 
            // FDBEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 300);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FDBEdit";
            this.Text = "Редактирование подключений к БД";
            this.Load += new System.EventHandler(this.FDBEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeDbs)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeDbs;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bAdd;
        private System.Windows.Forms.ToolStripButton bDelete;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTypeDb;
        private System.Windows.Forms.ToolStripButton bRefresh;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colServer;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.ComboBox cbServerType;
        private System.Windows.Forms.Label label1;
    }
}
