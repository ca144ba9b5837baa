/*
 * Menu and event handlers of the Main3 form. They rescale stored parameter values for devices of
 * one class, and they show or enable menu items only when devices of certain types exist. They
 * also write edits from the device panel back to the selected device and refill the device tree by
 * address or by check date. The glyphs on mFilterAddress and mByCheckDate mark which filter is
 * active, and the refill logic reads them to choose a fill method. All reads and writes go through
 * the shared dbContext.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Net.Http;


using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using PowerExt;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.Converter;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraRichEdit;

using static PowerExt.acc_RealDevice;
using static PowerExt.acc_PostAdress;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ControlTreeView;

namespace ObleDex
{
    public partial class Main3 : DevExpress.XtraEditors.XtraForm
    {
        private void mItelmaCorrection_ItemClick(object sender, ItemClickEventArgs e)
        {
            int a=0, b=0;
            // Parameters are selected only while they still have factor 1, so running this
            // again skips meters that were already corrected. The CLSID is compared in upper case,
            // so stored values that differ only in letter case still match.
            foreach (var par in dbContext.devices.Where(d => d.DEVICE_CLSID.ToUpper() == "{B74E2AA4-3237-49A3-949F-FB99C9155A55}").SelectMany(d => d.adapters).Where(dd => dd.ADAPTER_LOGICAL_ID == 0).SelectMany(dd => dd.adapter_parameters).Where(s => s.LOGICAL_ID == 0 && s.MUL_KOEFF == 1))
            {
                // The wrapper only holds the same parameter object, so every change made through
                // gi.par lands on the object being enumerated.
                var gi = new {
                    par = par
                };
                gi.par.MUL_KOEFF = 0.001;
                gi.par.Save();
                a++;
                // Only this parameter's data rows whose measured value still equals the raw one
                // (within 0.0001) are recomputed. Rows already scaled are left unchanged.
                foreach(var d in gi.par.data.Where(w=>Math.Abs(w.MEASURE_VALUE - w.PARAM_VALUE) < 0.0001))
                {
                    // Example: a raw PARAM_VALUE of 12345 becomes MEASURE_VALUE 12.345. The two
                    // values then differ by more than 0.0001, so a rerun would not pick this row
                    // again.
                    d.MEASURE_VALUE = d.PARAM_VALUE * gi.par.MUL_KOEFF;
                    d.Save();
                    b++;
                }
            }
            // All the saves above are committed together here. The counts report parameters changed
            // (a) and data rows rewritten (b).
            dbContext.SubmitChanges();
            status.Text = string.Format("Скорректированио {0} параметров ПУ, исправлено {1} записей данных.", a,b);
        }

        private void mPlugins_ItemPress(object sender, ItemClickEventArgs e)
        {
            // Devices with a null type or an empty GUID are filtered out before ToUpper is called.
            // The same upper-case GUID test as the correction query decides whether that menu item
            // is offered at all.
            if(dbContext.qit_acc_RealDevice.Any(r=>r.DeviceType!=null && !string.IsNullOrEmpty(r.DeviceType.Type_Guid) && r.DeviceType.Type_Guid.ToUpper()== "{B74E2AA4-3237-49A3-949F-FB99C9155A55}"))
            {
                mItelmaCorrection.Visibility = BarItemVisibility.Always;
            }
            else mItelmaCorrection.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Runs when focus leaves the edit panel. Editor values are copied to the current device
        /// and committed only if at least one field differs, so merely passing through the panel
        /// does not submit anything.
        /// </summary>
        private void tableLayoutPanel1_Leave(object sender, EventArgs e)
        {
            if (CurrentRealDev != null && !CurrentRealDev.IsDeleted)
            {
                var prevRD = CurrentRealDev;
                // The tree node is located by Id_RealDevice, so the tree can be updated without rebuilding
                // it.
                var tn= realDevicesTreeList.FindNode(n=>(n.Tag as acc_RealDevice)?.Id_RealDevice == prevRD.Id_RealDevice);
                // The address and producer are compared as objects, not by content. The check
                // period is compared after casting the spin value to short, so its fractional part
                // is dropped.
                if(prevRD.Name != realDeviceNameTextEdit.Text || prevRD.Post_Address != realDeviceAddressTreeListLookUpEdit.EditValue as acc_PostAdress ||
                    prevRD.PRODUCER != tlProducer.EditValue as customers || prevRD.SERIAL_NUM != realDeviceSerialNumberTextEdit.Text || prevRD.code != realDeviceCodeTextEdit.Text
                    || prevRD.PRODUCT_DATE != (DateTime?)(produceDateEdit.EditValue) || prevRD.CHECK_DATE !=(DateTime?)(checkDateEdit.EditValue) || prevRD.CHECK_PERIOD != (short)checkPeriodSpinEdit.Value)
                {
                    prevRD.Name = realDeviceNameTextEdit.Text;
                    prevRD.Post_Address = realDeviceAddressTreeListLookUpEdit.EditValue as acc_PostAdress;
                    prevRD.PRODUCER = tlProducer.EditValue as customers;
                    // Code and serial are set together through SetCodeSerial. The tree below is
                    // then filled from the device's values after that call, not from the text
                    // boxes.
                    prevRD.SetCodeSerial(realDeviceCodeTextEdit.Text, realDeviceSerialNumberTextEdit.Text);
                    prevRD.PRODUCT_DATE = (DateTime?)(produceDateEdit.EditValue);
                    prevRD.CHECK_DATE = (DateTime?)(checkDateEdit.EditValue);
                    prevRD.CHECK_PERIOD = (short)checkPeriodSpinEdit.Value;

                    // Null fields are shown as empty strings in the node, so the visible row
                    // matches the saved device without reloading the tree.
                    tn.SetValue(colSerial, prevRD.SERIAL_NUM ?? "");
                    tn.SetValue(realDevCodeColumn, prevRD.code ?? "");
                    tn.SetValue(colAddress, prevRD.Post_Address?.FullStringAddress ?? "");
                    tn.SetValue(realDevNameColumn, prevRD.Name ?? "");
                    dbContext.SubmitChanges();
                }
            }
        }

        private void mMulKoeff_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is modal and works on the same dbContext as this form.
            FUtilMulKoef fUtilMulKoef = new FUtilMulKoef(this.dbContext);
            fUtilMulKoef.ShowDialog();
        }
        private void realDevicesTreeList_Click(object sender, EventArgs e)
        {
            // The data tab is toggled only when Ctrl, Shift and Alt are all held, and no other
            // modifier keys.
            if (ModifierKeys == (Keys.Control | Keys.Shift | Keys.Alt))
                this.tabData.PageVisible = !tabData.PageVisible;
        }

        private void Main3_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(tabMain.Controls.Count> 0)
            {
                tabMain.Controls.Clear();
            }
        }
        private void realDevicesTreeList_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only group nodes get the text editor. Its Tag is set to the group so the editor's
            // own handlers can tell which group is being renamed. Every other node gets no custom
            // editor.
            if (e.Node.Tag is acc_groups)
            {
                e.RepositoryItem = repositoryItemTextEdit1;
                repositoryItemTextEdit1.Tag = e.Node.Tag;
            }
            else
                e.RepositoryItem = null;
        }
        private void barSubItem14_ItemPress(object sender, ItemClickEventArgs e)
        {
            // The button is enabled only when at least one device has the type with this GUID.
            this.addLockedGroupBarButtonItem.Enabled =
                this.dbContext.qit_acc_RealDevice.Where(r => r.DeviceType != null && r.DeviceType.Type_Guid.ToUpper() == "{0341FD43-5FB0-44AF-905A-BD736CF17F50}").Any();
        }
        private void barButtonItem13_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Resets to the unfiltered view: serial column back, date columns hidden, both filter
            // glyphs and the chosen address cleared, then the tree is refilled.
            this.colSerial.Visible = true;
            this.colCheckDate.Visible = this.colNextDate.Visible = false;
            mFilterAddress.Glyph = null;
            mByCheckDate.Glyph = null;
            mFilterAddress.EditValue = null;
            bRefresh_ItemClick(null, null);
        }

        private void mReportAddressToDevices_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opened without blocking, with this form passed in so the report can use it.
            FStructAddressToDevices fStructAddressToDevices = new FStructAddressToDevices(this);
            fStructAddressToDevices.Show();
        }
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
        private void mFilterAddress_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowDefaultWaitForm(TagsBindingForms.NewWaitForm.WaitFormCaption,
                                                                                TagsBindingForms.NewWaitForm.WaitFormDescription_InitializeProgram);

            // The glyph marks the address filter as active.
            mFilterAddress.Glyph = imageList1.Images[0];
            // Check-date mode wins whenever its glyph is set. Otherwise a chosen address filters
            // the tree, and any other value, such as null, falls through to the general fill with
            // a null address.
            if(mByCheckDate.Glyph!=null)
                FillRealDeviceTreeByCheckDate();
            else if(mFilterAddress.EditValue is acc_PostAdress)
                FillRealDeviceTreeByPost(mFilterAddress.EditValue as acc_PostAdress);
            else
                FillRealDeviceTree(mFilterAddress.EditValue as acc_PostAdress);

            DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultWaitForm();
        }

        private void mByCheckDate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Check-date mode swaps the serial column for the check and next-date columns.
            this.colSerial.Visible = false;
            this.colCheckDate.Visible = this.colNextDate.Visible = true;
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowDefaultWaitForm(TagsBindingForms.NewWaitForm.WaitFormCaption,
                                                                                TagsBindingForms.NewWaitForm.WaitFormDescription_InitializeProgram);
            FillRealDeviceTreeByCheckDate();
            // The glyph is set after filling and is what mFilterAddress_EditValueChanged checks to
            // stay in check-date mode.
            mByCheckDate.Glyph= imageList1.Images[0];
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultWaitForm();
        }
    }

}
