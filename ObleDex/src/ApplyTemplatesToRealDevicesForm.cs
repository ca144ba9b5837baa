/*
 * Lets the user pick a configuration template for each real device in a grid and applies the picks
 * on Save. The constructor binds three XPO collections to the caller's session, filters devices,
 * seeds `dict` with a null entry per device, and loads templates and device types. The unbound
 * template column reads and writes `dict`. `ShownEditor` narrows the row's dropdown to matching
 * templates, and the bulk button assigns one template to every visible row. `simpleButton2_Click`
 * then applies each non-null entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PowerExt;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace ObleDex {
    public partial class ApplyTemplatesToRealDevicesForm : Form {

        private dbPowerExtDataContext context;
        private List<template> AllTemplates;

        /// <summary>
        /// Pending template per device, null meaning none chosen. Keys are added only once in the
        /// constructor, so reading a device that is not a key throws.
        /// </summary>
        private Dictionary<acc_RealDevice, template> dict = new Dictionary<acc_RealDevice, template>();

        public ApplyTemplatesToRealDevicesForm(dbPowerExtDataContext dbcontext) {
            System.Diagnostics.Trace.WriteLine(DateTime.Now.ToLongTimeString() + " - Open dialog [ApplyTemplatesToRealDeice]");
            InitializeComponent();
            context = dbcontext;

            // All three collections share the caller's session. The `==` test in
            // `GetTemplatesByDeviceType` and the `Contains` test below therefore compare objects
            // loaded through that session.
            devicesXpCollection.Session = templateXpCollection.Session = devTypesXpCollection.Session = context;

            //Не трогаем базовые устройства и узлы где нет конфигурации
            
            devicesXpCollection.Filter = new GroupOperator(GroupOperatorType.And,
                new BinaryOperator("HasResources", false),
                new BinaryOperator("Level", 2, BinaryOperatorType.NotEqual)
            );
            // Must run after the filter is set, so the keys match exactly the devices the grid can
            // show.
            FillDevTemplateDictionary();

            //Инициализируем конфигурации
            AllTemplates = templateXpCollection.OfType<template>().ToList();
            // `AllTemplates` also feeds the per-row filtering in `GetTemplatesByDeviceType`.
            configurationTemplateGridLookUpEdit.DataSource = AllTemplates;

            //Типы устройств показываем только те в выборке которых есть конечные устройства
            List<Devices_Type> dts = context.Devices_Type.ToList();

            var rDevs = devicesXpCollection.OfType<acc_RealDevice>();
            // Keeps only types with at least one filtered device, ordered by device count
            // descending. Example: A with 5 devices, B with 2 and C with none gives [A, B].
            dts = dts.Where(dt => rDevs.Any(dt.acc_RealDevices.Contains)).OrderByDescending(dt => rDevs.Count(rd => rd.DeviceType == dt)).ToList();
            devTypesLookUpEdit.DataSource = dts;
        }

        private void FillDevTemplateDictionary() {
            foreach(var row in (devicesXpCollection.OfType<acc_RealDevice>())) {
                dict.Add(row, null);
            }
        }
        
        /// <summary>
        /// The grid calls this per row and unbound column. For the template column, a get reads
        /// `dict` and a set stores the edited value, or null if it is not a template.
        /// </summary>
        private void devsGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e) {

            acc_RealDevice rd = e.Row as acc_RealDevice;

          
            if (e.Column == configurationTemplateGridColumn) {
                if (e.IsGetData) e.Value = dict[rd];
                else dict[rd] = e.Value as template;
            }
            
            if (e.IsGetData) {
                if (e.Column == colChildrenCount) e.Value = rd.acc_RealDeviceCollection.Count;
                // Rows at level 0 get an empty parent name, so `Parent` is only read for deeper
                // rows.
                if (e.Column == colParentName) e.Value = rd.Level == 0 ? string.Empty : rd.Parent.Name;
            }
        }

        /// <summary>
        /// Walks the visible rows, which respect the auto-filter, skipping rows without a type. It
        /// returns the shared type name, or an empty string if two names differ or no row has a
        /// type. Example: "X", null, "X" gives "X"; "X", "Y" gives "".
        /// </summary>
        private string CheckIfSingleDeviceTypeSelected() {
            string name = string.Empty;
            for(int i = 0; i < devsGridView.RowCount; i++) {
                if (devsGridView.GetRowCellValue(i, colDEVICE_TYPE_NAME) != null) {
                    string rowName = (devsGridView.GetRowCellValue(i, colDEVICE_TYPE_NAME) as Devices_Type).TYPE_NAME;

                    if (name == string.Empty) name = rowName;
                    else {
                        if (name != rowName) return string.Empty;
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// Same scan for level, with -1 meaning mixed or none.
        /// </summary>
        private int CheckIfSingleDeviceLevelSelected() {
            int level = -1;
            for (int i = 0; i < devsGridView.RowCount; i++) {
                if (devsGridView.GetRowCellValue(i, colDevice_Level) != null) {
                    int rowLevel = (int)devsGridView.GetRowCellValue(i, colDevice_Level);

                    if (level == -1) level = rowLevel;
                    else {
                        if (level != rowLevel) return -1;
                    }
                }
            }
            return level;
        }

        private void simpleButton1_Click(object sender, EventArgs e) {
            var gridView = devsGridView;
            string singleTypeName = CheckIfSingleDeviceTypeSelected();
            int singleLevel = CheckIfSingleDeviceLevelSelected();

            // Only a uniform type and level go on, since `SelectTemplateForm` is opened for that
            // one pair.
            if (singleTypeName != string.Empty && singleLevel != -1) {
                if (gridView.RowCount > 0) {
                    SelectTemplateForm selTemplateForm = new SelectTemplateForm(context, false, singleTypeName, singleLevel);
                    selTemplateForm.ShowDialog();
                    if (selTemplateForm.DialogResult == DialogResult.OK) {
                        if (selTemplateForm.SelectedTemplate != null) {
                            var tmp = selTemplateForm.SelectedTemplate as template;
                            for (int i = 0; i < gridView.RowCount; i++) {
                                var rd = gridView.GetRow(i) as acc_RealDevice;
                                dict[rd] = tmp;
                            }
                            // Refreshing makes the unbound column read the new `dict` values.
                            gridView.GridControl.RefreshDataSource();
                            gridView.RefreshData();
                        }
                    }
                }
            }
            else {
                MessageBox.Show("Выполнение данной команды возможно только для выборки устройств одного типа и одного уровня подчинения.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private List<template> GetTemplatesByDeviceTypeName(string devTypeName) {
            return AllTemplates.Where(tmp => tmp.parent_device_type.TYPE_NAME == devTypeName).ToList();
        }

        /// <summary>
        /// A template must match both the type and the level. A level-1 row of type A sees only
        /// level-1 templates of A.
        /// </summary>
        private List<template> GetTemplatesByDeviceType(Devices_Type dt, int level) {
            return AllTemplates.Where(tmp => tmp.parent_device_type == dt && tmp.template_level == level).ToList();
        }

        private void devsGridView_ShownEditor(object sender, EventArgs e) {
           
            // The auto-filter row holds no device, so it is skipped. The data source is replaced
            // on each open, so the dropdown fits the focused row.
            if (devsGridView.FocusedColumn == configurationTemplateGridColumn && devsGridView.FocusedRowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle && devsGridView.ActiveEditor is DevExpress.XtraEditors.GridLookUpEdit) {
                var gridLookUpEdit = (DevExpress.XtraEditors.GridLookUpEdit)devsGridView.ActiveEditor;
                var dt = devsGridView.GetFocusedRowCellValue(colDEVICE_TYPE_NAME) as Devices_Type;
                int level = (int)devsGridView.GetFocusedRowCellValue(colDevice_Level);

                gridLookUpEdit.Properties.DataSource = GetTemplatesByDeviceType(dt, level);
            }
        }

        /// <summary>
        /// The dialog closes with OK through `DialogResult`. Devices whose entry is still null are
        /// left unchanged.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e) {
            foreach (acc_RealDevice rd in dict.Keys) {
                if (dict[rd] != null) {
                    template tmp = dict[rd];
                    TemplateConfigurationLogic.ApplyTemplate(context, rd, tmp, false, null);
                }
            }
        }

        
    }
}
