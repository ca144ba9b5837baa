namespace ObleDex
{
  partial class FCustomers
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCustomers));
      this.treeCustomers = new DevExpress.XtraTreeList.TreeList();
      this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.bAddInParent = new DevExpress.XtraEditors.SimpleButton();
      this.bAdd = new DevExpress.XtraEditors.SimpleButton();
      this.bDel = new DevExpress.XtraEditors.SimpleButton();
      this.bEdit = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.treeCustomers)).BeginInit();
      this.SuspendLayout();
      // 
      // treeCustomers
      // 
      this.treeCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.treeCustomers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
      this.treeCustomers.KeyFieldName = "CustomerID";
      this.treeCustomers.Location = new System.Drawing.Point(0, 25);
      this.treeCustomers.Name = "treeCustomers";
      this.treeCustomers.OptionsBehavior.AutoPopulateColumns = false;
      this.treeCustomers.OptionsBehavior.DragNodes = true;
      this.treeCustomers.OptionsBehavior.Editable = false;
      this.treeCustomers.OptionsBehavior.ImmediateEditor = false;
      this.treeCustomers.OptionsBehavior.SmartMouseHover = false;
      this.treeCustomers.OptionsSelection.MultiSelect = true;
      this.treeCustomers.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
      this.treeCustomers.ParentFieldName = "GroupID";
      this.treeCustomers.RootValue = null;
      this.treeCustomers.Size = new System.Drawing.Size(461, 255);
      this.treeCustomers.TabIndex = 0;
      this.treeCustomers.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeCustomers_BeforeDragNode);
      this.treeCustomers.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeCustomers_AfterDragNode);
      this.treeCustomers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeCustomers_MouseDoubleClick);
      // 
      // treeListColumn1
      // 
      this.treeListColumn1.Caption = "Имя";
      this.treeListColumn1.FieldName = "FullName";
      this.treeListColumn1.Name = "treeListColumn1";
      this.treeListColumn1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      this.treeListColumn1.Visible = true;
      this.treeListColumn1.VisibleIndex = 0;
      // 
      // treeListColumn2
      // 
      this.treeListColumn2.Caption = "Тип";
      this.treeListColumn2.FieldName = "Тип";
      this.treeListColumn2.Name = "treeListColumn2";
      this.treeListColumn2.UnboundExpression = "Iif([IsPerson] Is Null, Iif([Is_Group], \'\', \'ПУ\'), Iif([IsPerson], \'ФЛ\', \'ЮЛ\'))";
      this.treeListColumn2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      this.treeListColumn2.Visible = true;
      this.treeListColumn2.VisibleIndex = 1;
      // 
      // bAddInParent
      // 
      this.bAddInParent.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
      this.bAddInParent.Image = ((System.Drawing.Image)(resources.GetObject("bAddInParent.Image")));
      this.bAddInParent.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.bAddInParent.ImageToTextIndent = -5;
      this.bAddInParent.Location = new System.Drawing.Point(24, 2);
      this.bAddInParent.Margin = new System.Windows.Forms.Padding(0);
      this.bAddInParent.Name = "bAddInParent";
      this.bAddInParent.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.bAddInParent.Size = new System.Drawing.Size(20, 20);
      this.bAddInParent.TabIndex = 19;
      this.bAddInParent.ToolTip = "Добавить адрес в тек. группу";
      this.bAddInParent.Click += new System.EventHandler(this.bAddInParent_Click);
      // 
      // bAdd
      // 
      this.bAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
      this.bAdd.Image = ((System.Drawing.Image)(resources.GetObject("bAdd.Image")));
      this.bAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.bAdd.ImageToTextIndent = -5;
      this.bAdd.Location = new System.Drawing.Point(3, 2);
      this.bAdd.Margin = new System.Windows.Forms.Padding(0);
      this.bAdd.Name = "bAdd";
      this.bAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.bAdd.Size = new System.Drawing.Size(20, 20);
      this.bAdd.TabIndex = 16;
      this.bAdd.ToolTip = "Добавить адрес на тек. уровне";
      this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
      // 
      // bDel
      // 
      this.bDel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
      this.bDel.Image = ((System.Drawing.Image)(resources.GetObject("bDel.Image")));
      this.bDel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.bDel.ImageToTextIndent = -5;
      this.bDel.Location = new System.Drawing.Point(66, 2);
      this.bDel.Margin = new System.Windows.Forms.Padding(0);
      this.bDel.Name = "bDel";
      this.bDel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.bDel.Size = new System.Drawing.Size(20, 20);
      this.bDel.TabIndex = 17;
      this.bDel.ToolTip = "Удалить адрес";
      this.bDel.Click += new System.EventHandler(this.bDel_Click);
      // 
      // bEdit
      // 
      this.bEdit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
      this.bEdit.Image = ((System.Drawing.Image)(resources.GetObject("bEdit.Image")));
      this.bEdit.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.bEdit.ImageToTextIndent = -5;
      this.bEdit.Location = new System.Drawing.Point(45, 2);
      this.bEdit.Margin = new System.Windows.Forms.Padding(0);
      this.bEdit.Name = "bEdit";
      this.bEdit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.bEdit.Size = new System.Drawing.Size(20, 20);
      this.bEdit.TabIndex = 20;
      this.bEdit.ToolTip = "Удалить адрес";
      this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
      // 
      // FCustomers
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(461, 280);
      this.Controls.Add(this.bEdit);
      this.Controls.Add(this.bAddInParent);
      this.Controls.Add(this.bAdd);
      this.Controls.Add(this.bDel);
      this.Controls.Add(this.treeCustomers);
      this.Name = "FCustomers";
      this.Text = "Список клиентов";
      ((System.ComponentModel.ISupportInitialize)(this.treeCustomers)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraTreeList.TreeList treeCustomers;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
    private DevExpress.XtraEditors.SimpleButton bAddInParent;
    private DevExpress.XtraEditors.SimpleButton bAdd;
    private DevExpress.XtraEditors.SimpleButton bDel;
    private DevExpress.XtraEditors.SimpleButton bEdit;
  }
}
