#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using PowerExt;

#endregion

namespace ObleDex
{
    public class UpdateRealDevicesNamesForm : Form
    {
        #region Properties

        /// <summary>
        /// Inverted on purpose: ticking the strict structure box turns this off, which drops every
        /// device that has child devices.
        /// </summary>
        private bool AllowChildren => !allowChildrenCheckEdit.Checked;
        private bool ShowOnlyDifferentNames => showOnlyDifferentCheckEdit.Checked;

        #endregion

        #region Fields

        private readonly dbPowerExtDataContext context;

        private List<acc_RealDevice> MaxSelection = new List<acc_RealDevice>();

        // Объекты, выбранные в соответствии с условиями фильтрации
        private List<acc_RealDevice> CurrentSelection = new List<acc_RealDevice>();

        private readonly List<acc_RealDevice> TempEditedDevices = new List<acc_RealDevice>();
        /// <summary>
        /// Holds every device committed through OK or Apply.
        /// </summary>
        public List<acc_RealDevice> SavedRealDevices = new List<acc_RealDevice>();

        private XPCollection realDevsXpCollection;
        private CheckEdit showOnlyDifferentCheckEdit;
        private GridControl devGridControl;
        private GridView devsGridView;
        private GridColumn colDEVICE_NAME;
        private GridColumn refreshGridColumn;
        private RepositoryItemButtonEdit refreshButtonEdit;
        private GridColumn originalNameGridColumn;
        private RepositoryItemButtonEdit refreshAllButtonEdit;
        private GridView gridView1;
        private CheckEdit allowChildrenCheckEdit;
        private TableLayoutPanel tableLayoutPanel1;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private SimpleButton applyButton;
        private IContainer components = null;

        #endregion

        public UpdateRealDevicesNamesForm(dbPowerExtDataContext dbcontext)
        {
            InitializeComponent();
            context = dbcontext;

            realDevsXpCollection.Session = context;
            // Only top-level devices, those with no Parent, are loaded.
            realDevsXpCollection.Filter = new UnaryOperator(UnaryOperatorType.IsNull, "Parent");

            GetMaxSelection();
            GetCurrentSelection();
            FillRealDevsDataGrid();
        }

        private void GetMaxSelection()
        {
            SplashScreenManager.ShowDefaultWaitForm(this, true, true, false, 500,
                TagsBindingForms.NewWaitForm.WaitFormCaption,
                TagsBindingForms.NewWaitForm.WaitFormDescription_LoadData);
            
            MaxSelection = realDevsXpCollection.OfType<acc_RealDevice>().ToList();
            // Devices without a full copy in the devices table never appear, whatever the filters.
            MaxSelection = MaxSelection.Where(rd => rd.HasFullCopyInDevicesTable()).ToList();

            SplashScreenManager.CloseDefaultWaitForm();
        }

        private void GetCurrentSelection()
        {
            // Filters run on a copy so MaxSelection stays the full set when the checkboxes change.
            CurrentSelection = new List<acc_RealDevice>(MaxSelection);
            if (!AllowChildren)
            {
                CurrentSelection = CurrentSelection.Where(rd => !rd.acc_RealDeviceCollection.Any()).ToList();
            }

            if (ShowOnlyDifferentNames)
            {
                CurrentSelection = CurrentSelection.Where(rd => rd.Name != rd.OriginalDev.DEVICE_NAME).ToList();
            }
        }

        private void FillRealDevsDataGrid()
        {
            // Replaces the designer binding to the XPCollection with the filtered list.
            devGridControl.DataSource = CurrentSelection;
            devGridControl.RefreshDataSource();
        }

        private void allowChildrenCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            GetCurrentSelection();
            FillRealDevsDataGrid();
        }

        private void showOnlyDifferentCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            GetCurrentSelection();
            FillRealDevsDataGrid();
        }

        private void devsGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                if (e.Column == originalNameGridColumn)
                {
                    if (e.Row is acc_RealDevice rd) 
                    {
                        // With no original device the cell is left empty.
                        if (rd.OriginalDev != null)
                        {
                            e.Value = rd.OriginalDev.DEVICE_NAME;
                        }
                    }
                }
            }
        }

        private void refreshButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The auto-filter row shows the rename-all button in this column, so the single-row
            // rename ignores it.
            if (devsGridView.FocusedRowHandle != GridControl.AutoFilterRowHandle)
            {
                if (devsGridView.GetFocusedRow() is acc_RealDevice rd)
                {
                    rd.Name = rd.OriginalDev.DEVICE_NAME;
                    // The new name reaches the database only when OK or Apply calls CommitChanges.
                    rd.Save();
                    devsGridView.RefreshData();
                    // A device renamed twice is listed twice here and in SavedRealDevices.
                    TempEditedDevices.Add(rd);
                }
            }
        }

        private void devsGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Only the auto-filter cell of the rename column gets the rename-all button.
            if (e.Column == refreshGridColumn && e.RowHandle == GridControl.AutoFilterRowHandle)
            {
                e.RepositoryItem = refreshAllButtonEdit;
            }
        }

        private void refreshAllButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // RowCount covers only rows left after the auto-filter, so rename-all touches just the
            // visible devices. They are listed first, as a renamed row may leave the filtered view.
            foreach (var row in Enumerable.Range(0, devsGridView.RowCount).Select(devsGridView.GetRow).ToList())
            {
                if (row is acc_RealDevice rd)
                {
                    rd.Name = rd.OriginalDev.DEVICE_NAME;
                    rd.Save();
                    devsGridView.RefreshData();
                    TempEditedDevices.Add(rd);
                }
            }
        }

        private void devsGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // A name typed in the grid is handed on as a restored one is.
            if (e.Column == colDEVICE_NAME && devsGridView.GetRow(e.RowHandle) is acc_RealDevice rd)
                TempEditedDevices.Add(rd);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            context.CommitChanges();
            SavedRealDevices.AddRange(TempEditedDevices);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Dropping session changes doesn't restore names already set on loaded objects, so
            // each edited device and the collection are reloaded.
            context.DropChanges();
            foreach (var rd in TempEditedDevices)
            {
                rd.Reload();
            }
            realDevsXpCollection.Reload();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // Apply commits like OK but keeps the dialog open. Clearing the edit list means a
            // later Cancel won't reload devices already committed. The re-filter drops rows whose
            // names now match.
            context.CommitChanges();
            SavedRealDevices.AddRange(TempEditedDevices);
            TempEditedDevices.Clear();
            GetCurrentSelection();
            FillRealDevsDataGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdateRealDevicesNamesForm));
            SerializableAppearanceObject refreshAppearance = new SerializableAppearanceObject();
            SerializableAppearanceObject refreshAllAppearance = new SerializableAppearanceObject();
            realDevsXpCollection = new XPCollection(components);
            showOnlyDifferentCheckEdit = new CheckEdit();
            devGridControl = new GridControl();
            gridView1 = new GridView();
            refreshButtonEdit = new RepositoryItemButtonEdit();
            refreshAllButtonEdit = new RepositoryItemButtonEdit();
            devsGridView = new GridView();
            colDEVICE_NAME = new GridColumn();
            refreshGridColumn = new GridColumn();
            originalNameGridColumn = new GridColumn();
            allowChildrenCheckEdit = new CheckEdit();
            tableLayoutPanel1 = new TableLayoutPanel();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            applyButton = new SimpleButton();
            ((ISupportInitialize)realDevsXpCollection).BeginInit();
            ((ISupportInitialize)showOnlyDifferentCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)devGridControl).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)refreshButtonEdit).BeginInit();
            ((ISupportInitialize)refreshAllButtonEdit).BeginInit();
            ((ISupportInitialize)devsGridView).BeginInit();
            ((ISupportInitialize)allowChildrenCheckEdit.Properties).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // realDevsXpCollection
            // 
            realDevsXpCollection.ObjectType = typeof(acc_RealDevice);
            // 
            // showOnlyDifferentCheckEdit
            // 
            tableLayoutPanel1.SetColumnSpan(showOnlyDifferentCheckEdit, 4);
            showOnlyDifferentCheckEdit.EditValue = true;
            showOnlyDifferentCheckEdit.Location = new Point(3, 3);
            showOnlyDifferentCheckEdit.Name = "showOnlyDifferentCheckEdit";
            showOnlyDifferentCheckEdit.Properties.BorderStyle = BorderStyles.Simple;
            showOnlyDifferentCheckEdit.Properties.Caption = "Показывать только объекты с отличающимися наименованиями";
            showOnlyDifferentCheckEdit.Size = new Size(407, 22);
            showOnlyDifferentCheckEdit.TabIndex = 0;
            showOnlyDifferentCheckEdit.CheckedChanged += showOnlyDifferentCheckEdit_CheckedChanged;
            // 
            // devGridControl
            // 
            tableLayoutPanel1.SetColumnSpan(devGridControl, 4);
            devGridControl.DataSource = realDevsXpCollection;
            devGridControl.Dock = DockStyle.Fill;
            devGridControl.EmbeddedNavigator.Margin = new Padding(4);
            devGridControl.Location = new Point(4, 60);
            devGridControl.MainView = devsGridView;
            devGridControl.Margin = new Padding(4);
            devGridControl.Name = "devGridControl";
            devGridControl.RepositoryItems.AddRange(new RepositoryItem[] { refreshButtonEdit, refreshAllButtonEdit });
            devGridControl.Size = new Size(962, 460);
            devGridControl.TabIndex = 3;
            devGridControl.ViewCollection.AddRange(new BaseView[] { devsGridView });
            // 
            // gridView1
            // 
            gridView1.GridControl = devGridControl;
            gridView1.Name = "gridView1";
            // 
            // refreshButtonEdit
            // 
            refreshButtonEdit.AutoHeight = false;
            refreshAppearance.Image = (Image)resources.GetObject("serializableAppearanceObject17.Image");
            refreshAppearance.Options.UseImage = true;
            refreshButtonEdit.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter,
                    (Image)resources.GetObject("refreshButtonEdit.Buttons"), new KeyShortcut(Keys.None),
                    refreshAppearance, "", null, null, true)
            });
            refreshButtonEdit.Name = "refreshButtonEdit";
            refreshButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            refreshButtonEdit.ButtonClick += refreshButtonEdit_ButtonClick;
            // 
            // refreshAllButtonEdit
            // 
            refreshAllButtonEdit.AutoHeight = false;
            refreshAllButtonEdit.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Glyph, "Обновить все", -1, true, true, false, ImageLocation.MiddleLeft,
                    (Image)resources.GetObject("refreshAllButtonEdit.Buttons"), new KeyShortcut(Keys.None),
                    refreshAllAppearance, "", null, null, true)
            });
            refreshAllButtonEdit.Name = "refreshAllButtonEdit";
            refreshAllButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            refreshAllButtonEdit.ButtonClick += refreshAllButtonEdit_ButtonClick;
            // 
            // devsGridView
            // 
            devsGridView.Columns.AddRange(new GridColumn[] { colDEVICE_NAME, refreshGridColumn, originalNameGridColumn });
            devsGridView.GridControl = devGridControl;
            devsGridView.Name = "devsGridView";
            devsGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            devsGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            devsGridView.OptionsView.ShowAutoFilterRow = true;
            devsGridView.OptionsView.ShowDetailButtons = false;
            devsGridView.OptionsView.ShowGroupPanel = false;
            devsGridView.CustomRowCellEdit += devsGridView_CustomRowCellEdit;
            devsGridView.CellValueChanged += devsGridView_CellValueChanged;
            devsGridView.CustomUnboundColumnData += devsGridView_CustomUnboundColumnData;
            // 
            // colDEVICE_NAME
            // 
            colDEVICE_NAME.Caption = "Наименование физического устройства";
            colDEVICE_NAME.FieldName = "Name";
            colDEVICE_NAME.Name = "colDEVICE_NAME";
            colDEVICE_NAME.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            colDEVICE_NAME.Visible = true;
            colDEVICE_NAME.VisibleIndex = 0;
            colDEVICE_NAME.Width = 350;
            // 
            // refreshGridColumn
            // 
            refreshGridColumn.Caption = " ";
            refreshGridColumn.ColumnEdit = refreshButtonEdit;
            refreshGridColumn.FieldName = "gridColumn1";
            refreshGridColumn.Name = "refreshGridColumn";
            refreshGridColumn.UnboundType = UnboundColumnType.Object;
            refreshGridColumn.Visible = true;
            refreshGridColumn.VisibleIndex = 1;
            refreshGridColumn.Width = 125;
            // 
            // originalNameGridColumn
            // 
            originalNameGridColumn.Caption = "Исходное наименование объекта";
            originalNameGridColumn.FieldName = "gridColumn2";
            originalNameGridColumn.Name = "originalNameGridColumn";
            originalNameGridColumn.OptionsColumn.AllowEdit = false;
            originalNameGridColumn.OptionsColumn.ReadOnly = true;
            originalNameGridColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            originalNameGridColumn.UnboundType = UnboundColumnType.String;
            originalNameGridColumn.Visible = true;
            originalNameGridColumn.VisibleIndex = 2;
            originalNameGridColumn.Width = 350;
            // 
            // allowChildrenCheckEdit
            // 
            tableLayoutPanel1.SetColumnSpan(allowChildrenCheckEdit, 4);
            allowChildrenCheckEdit.Location = new Point(3, 31);
            allowChildrenCheckEdit.Name = "allowChildrenCheckEdit";
            allowChildrenCheckEdit.Properties.Caption = "Строгое соответствие структуры устройств";
            allowChildrenCheckEdit.Size = new Size(280, 20);
            allowChildrenCheckEdit.TabIndex = 1;
            allowChildrenCheckEdit.ToolTip = "Не допускается наличие подчиненных устройств, структура архивов и параметров полностью совпадает";
            allowChildrenCheckEdit.CheckedChanged += allowChildrenCheckEdit_CheckedChanged;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 61F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13F));
            tableLayoutPanel1.Controls.Add(showOnlyDifferentCheckEdit, 0, 0);
            tableLayoutPanel1.Controls.Add(devGridControl, 0, 2);
            tableLayoutPanel1.Controls.Add(allowChildrenCheckEdit, 0, 1);
            tableLayoutPanel1.Controls.Add(okButton, 1, 3);
            tableLayoutPanel1.Controls.Add(cancelButton, 2, 3);
            tableLayoutPanel1.Controls.Add(applyButton, 3, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 83F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 7F));
            tableLayoutPanel1.Size = new Size(970, 565);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Fill;
            okButton.Location = new Point(594, 527);
            okButton.Name = "okButton";
            okButton.Size = new Size(120, 35);
            okButton.TabIndex = 4;
            okButton.Text = "OK";
            okButton.Click += okButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Fill;
            cancelButton.Location = new Point(720, 527);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(120, 35);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "Отмена";
            cancelButton.Click += cancelButton_Click;
            // 
            // applyButton
            // 
            applyButton.Dock = DockStyle.Fill;
            applyButton.Location = new Point(846, 527);
            applyButton.Name = "applyButton";
            applyButton.Size = new Size(121, 35);
            applyButton.TabIndex = 6;
            applyButton.Text = "Применить";
            applyButton.Click += applyButton_Click;
            // 
            // UpdateRealDevicesNamesForm
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(970, 565);
            Controls.Add(tableLayoutPanel1);
            Name = "UpdateRealDevicesNamesForm";
            Text = "Обновить наименования физических устройств";
            ((ISupportInitialize)realDevsXpCollection).EndInit();
            ((ISupportInitialize)showOnlyDifferentCheckEdit.Properties).EndInit();
            ((ISupportInitialize)devGridControl).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)refreshButtonEdit).EndInit();
            ((ISupportInitialize)refreshAllButtonEdit).EndInit();
            ((ISupportInitialize)devsGridView).EndInit();
            ((ISupportInitialize)allowChildrenCheckEdit.Properties).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
