/*
 * Edits a tree of acc_PostAdress records and pins them to map coordinates. The tree is bound to
 * xpCollection1 and its level lookup to xpCollection2, and both use the data context passed to the
 * constructor as their session. Each structural change (add, add child, add range, delete, drag)
 * goes the same way: the record is changed, _db.SubmitChanges is called, both collections are
 * reloaded so the tree rebuilds, and focus is restored by looking the node up by key. Coordinates
 * come from three places: pasted clipboard text, a double-click on the map while the checkbox is
 * ticked, or the editable latitude and longitude columns. Cell edits are committed as soon as each
 * value changes. A cleanup pass walks every root record depth-first and removes records that have
 * no points, devices, child addresses or customers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using PowerExt;

namespace ObleDex {
    /// <summary>
    /// Window that holds the address tree on the left and, in a second panel, a search row above a
    /// map.
    /// </summary>
    public class FStreetsNew : Form {
        /// <summary>
        /// One context shared by every handler. It is also the Session of both XPCollections, so
        /// the objects the tree edits live in the same context that SubmitChanges and CommitChanges
        /// write out.
        /// </summary>
        private dbPowerExtDataContext _db;
        private DevExpress.XtraTreeList.TreeList treeAddresses;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLevelType;
        private SimpleButton bAddAddressInParent;
        private SimpleButton bDelAddress;
        private SimpleButton bAddAddress;
        private DevExpress.Xpo.XPCollection xpCollection1;
        private DevExpress.Xpo.XPCollection xpCollection2;
        private TreeListColumn colName;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private TreeListColumn колLatitude;
        private TreeListColumn колLongitude;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private GMapControl gMapControl1;
        private SimpleButton simpleButton1;
        private TextBox textBox1;
        private CheckBox checkBox1;
        private SimpleButton showMapSimpleButton;
        private TreeListColumn fullNameTreeListColumn;
        private ImageCollection imageCollection1;
        private TreeListColumn codeTreeListColumn;
        private SimpleButton bClearAddresses;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The collections already exist once InitializeComponent returns. Their ObjectType is set
        /// inside BeginInit/EndInit, and only then are they given the session.
        /// </summary>
        public FStreetsNew(dbPowerExtDataContext db) {
            InitializeComponent();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).BeginInit();
            this.xpCollection2.ObjectType = typeof(PowerExt.acc_LevelType);
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            this.xpCollection1.ObjectType = typeof(PowerExt.acc_PostAdress);
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).EndInit();
            _db = db;
            // Both collections must use the same context as _db, or records saved through _db
            // would not show up in the reloaded collections.
            xpCollection2.Session = xpCollection1.Session = db;
            // The map side starts hidden.
            splitContainer1.Panel2Collapsed = true;
        }

        /// <summary>
        /// Adds a sibling of the focused record by copying its Parent_Id. With nothing focused, pr
        /// is null and the new record becomes a root. After saving and reloading, the new node is
        /// focused and its editor is opened so the placeholder name can be typed over at once.
        /// </summary>
        private void bAddAddress_Click(object sender, EventArgs e) {
            var pr = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
            var newElem = new acc_PostAdress(_db) {Name = "Новый", Parent_Id = pr == null ? null : pr.Parent_Id, isPrint = true};
            newElem.Save();
            _db.SubmitChanges();
            xpCollection1.Reload();
            xpCollection2.Reload();
            var node = treeAddresses.FindNodeByKeyID(newElem.Id_PostAdress);
            treeAddresses.FocusedNode = node;
            treeAddresses.ShowEditor();
        }

        /// <summary>
        /// Adds a child under the focused record. Nothing happens when no record is focused.
        /// </summary>
        private void bAddAddressInParent_Click(object sender, EventArgs e) {
            var pr = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
            if (pr == null) return;
            var newElem = new acc_PostAdress(_db) {Name = "Новый", Parent_Id = pr, isPrint = true};
            newElem.Save();
            _db.SubmitChanges();
            xpCollection1.Reload();
            xpCollection2.Reload();
            var node = treeAddresses.FindNodeByKeyID(newElem.Id_PostAdress);
            treeAddresses.FocusedNode = node;
            treeAddresses.ShowEditor();
        }

        /// <summary>
        /// The previous sibling is read before deletion because the deleted node no longer exists
        /// after the reload. That sibling is focused afterwards; without one, focus is left to the
        /// tree.
        /// </summary>
        private void bDelAddress_Click(object sender, EventArgs e) {
            var elem = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
            var prev = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode?.PrevNode) as acc_PostAdress;
            if (elem == null) return;
            if (MessageBox.Show("Вы уверены, что хотите удалить элемент адреса?\nЕсли по адресу привязаны устройства, то все привязки к ресурсам и адресу будут сняты.",
                    "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            // Iterates over a ToList snapshot because removing a point changes elem.acc_Points
            // during the loop.
            foreach (var point in elem.acc_Points.ToList()) {
                _db.Remove(point, true);
            }
            // Devices are kept and only unlinked from this address by setting Post_Address to
            // null, unlike points, which are removed.
            var list_rd = elem.acc_RealDevices.ToList();
            list_rd.ForEach(r => r.Post_Address = null);
            elem.Delete();
            _db.SubmitChanges();
            xpCollection1.Reload();
            xpCollection2.Reload();
            if (prev != null) {
                var node = treeAddresses.FindNodeByKeyID(prev.Id_PostAdress);
                treeAddresses.FocusedNode = node;
            }
        }

        /// <summary>
        /// Each cell edit is written straight away; nothing is held back for a later save.
        /// </summary>
        private void treeAddresses_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            _db.SubmitChanges();
        }

        /// <summary>
        /// The selection is copied into a list before any Parent_Id changes. Every other selected
        /// record then receives the Parent_Id the dragged record has at this point, so the whole
        /// multi-selection ends up in the same parent; the dragged node itself is skipped.
        /// </summary>
        private void treeAddresses_AfterDragNode(object sender, NodeEventArgs e) {
            var ar_old = new List<TreeListNode>();
            foreach (TreeListNode nod in treeAddresses.Selection)
                ar_old.Add(nod);

            foreach (TreeListNode nod in ar_old) {
                if (nod == e.Node)
                    continue;
                var node_dest = treeAddresses.GetDataRecordByNode(e.Node) as acc_PostAdress;
                var node_snc = treeAddresses.GetDataRecordByNode(nod) as acc_PostAdress;
                node_snc.Parent_Id = node_dest.Parent_Id;
            }

            _db.SubmitChanges();
        }

        /// <summary>
        /// Runs the filter operation over all nodes with the text typed in the auto-filter row,
        /// then expands everything so matches in deep levels become visible.
        /// </summary>
        private void treeAddresses_ColumnFilterChanged(object sender, EventArgs e) {
            var treeFilter = new TreeAddressFilterNodeOperation(Convert.ToString((sender as TreeList).ActiveEditor.EditValue));
            treeAddresses.NodesIterator.DoOperation(treeFilter);
            treeAddresses.ExpandAll();
        }

        /// <summary>
        /// Highlights the auto-filter text in gold inside matching cells. A node qualifies only if
        /// its Tag holds a non-empty List&lt;DrawCellStore&gt; with an entry for the column being
        /// drawn; that entry's Index is the character position where highlighting starts.
        /// </summary>
        private void treeAddresses_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
            try {
                var ar_dc = e.Node.Tag == null ? null : e.Node.Tag as List<DrawCellStore>;
                if (ar_dc == null || ar_dc.Count == 0)
                    return;
                var oedit = e.EditViewInfo as DevExpress.XtraEditors.ViewInfo.TextEditViewInfo;
                if (oedit == null) return;
                // -1 means this column has no entry in the list, and the cell is then drawn the
                // default way.
                var iCol = -1;
                foreach (var dc in ar_dc)
                    if (dc.Column == e.Column) {
                        iCol = dc.Index;
                        break;
                    }

                if (iCol == -1) return;
                // Without a value in the name filter there is nothing to highlight, so the default
                // drawing stays.
                if (colName.FilterInfo.AutoFilterRowValue != null) {
                    DevExpress.Utils.Paint.XPaint.Graphics.DrawMultiColorString(e.Cache, oedit.MaskBoxRect, e.CellText,
                        colName.FilterInfo.AutoFilterRowValue.ToString(), e.Appearance, e.Appearance.ForeColor, Color.Gold, false, iCol);
                }
                else return;

                // Marks the cell as drawn so the tree does not paint the plain text over the
                // highlight.
                e.Handled = true;
            }
            catch (Exception) {
            }
        }

        private void treeAddresses_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e) {
            // For the node with Id -100000, the level column gets no editor and its value is
            // blanked. The display handler and the popup menu check the same Id.
            if (e.Node.Id == -100000 && e.Column == treeListColumn3) {
                e.Node[e.Column] = "";
                e.RepositoryItem = null;
            }
        }

        private void treeAddresses_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e) {
            if (e.Node != null) {
                if (e.Node.Id == -100000 && e.Column == treeListColumn3) {
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// Focuses the right-clicked node first, because every menu action works on the focused
        /// record. The node with Id -100000 gets no extra items.
        /// </summary>
        private void treeAddresses_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e) {
            if (e.Menu is DevExpress.XtraTreeList.Menu.TreeListNodeMenu) {
                treeAddresses.FocusedNode = ((DevExpress.XtraTreeList.Menu.TreeListNodeMenu)e.Menu).Node;
                if (treeAddresses.FocusedNode.Id == -100000)
                    return;
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Добавить подмножество адресов", AddRange_ItemClick));
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Вставить координаты", PasteXY_ItemClick));
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Найти на карте по названию", findByName_ItemClick) {Enabled = false});
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Найти на карте по геолокации", findByGeo_ItemClick));
            }
        }

        /// <summary>
        /// Opens the range dialog and creates children of the focused record. In range mode one
        /// name is made per integer from MinRangeValue to MaxRangeValue inclusive; for example,
        /// prefix "d", bounds 1 to 3 and an empty postfix give "d1", "d2" and "d3". If Min is
        /// greater than Max, nothing is created. In list mode one name is made per item. Everything
        /// is submitted once after the loop.
        /// </summary>
        private void AddRange_ItemClick(object sender, EventArgs e) {
            var elem = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
            if (elem == null) return;
            AddAddressRange frm = new AddAddressRange(_db);
            if (frm.ShowDialog() == DialogResult.OK) {
                if (frm.IsRange) {
                    for (int i = frm.MinRangeValue; i <= frm.MaxRangeValue; i++) {
                        var newElem = new acc_PostAdress(_db) {Name = $"{frm.Prefix}{i.ToString()}{frm.Postfix}", Parent_Id = elem, LevelType_Id = frm.levelType, isPrint = true};
                        newElem.Save();
                    }
                }
                else {
                    for (int i = 0; i < frm.ListItems.Count(); i++) {
                        var newElem = new acc_PostAdress(_db) {Name = $"{frm.Prefix}{frm.ListItems[i]}{frm.Postfix}", LevelType_Id = frm.levelType, Parent_Id = elem, isPrint = true};
                        newElem.Save();
                    }
                }
                _db.SubmitChanges();
                xpCollection1.Reload();
                xpCollection2.Reload();
            }
        }

        /// <summary>
        /// Puts the record's full address into the search box, resets the map, and centres the map
        /// on the stored point only when both latitude and longitude are set.
        /// </summary>
        private void findByGeo_ItemClick(object sender, EventArgs e) {
            var mm = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
            textBox1.Text = mm.ToFullString(-1);
            InitMap();
            if (mm.Latitude != null && mm.Longitude != null) gMapControl1.Position = new PointLatLng((double) mm.Latitude.Value, (double) mm.Longitude.Value);
        }

        private void findByName_ItemClick(object sender, EventArgs e) {
            var mm = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
            textBox1.Text = mm.ToFullString(-1);
            simpleButton1.PerformClick();
        }

        /// <summary>
        /// Expects clipboard text of the form "latitude, longitude". Dots become commas and spaces
        /// are removed, and the text is then parsed with the current culture. For example, "55.75,
        /// 37.61" becomes "55,75" and "37,61". Fewer than two parts, unparseable text, a sign
        /// (AllowDecimalPoint allows none) or no focused record all end in the format message.
        /// </summary>
        private void PasteXY_ItemClick(object sender, EventArgs e) {
            string paste1 = Clipboard.GetText(TextDataFormat.Text);
            try {
                var data = paste1.Split(',');
                data[0] = data[0].Replace('.', ',');
                data[1] = data[1].Replace('.', ',');
                data[0] = data[0].Replace(" ", "");
                data[1] = data[1].Replace(" ", "");
                double longt, latit;
                latit = double.Parse(data[0], System.Globalization.NumberStyles.AllowDecimalPoint);
                longt = double.Parse(data[1], System.Globalization.NumberStyles.AllowDecimalPoint);
                var mm = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
                mm.Latitude = latit;
                mm.Longitude = longt;
                mm.Save();
                // Writes with CommitChanges instead of SubmitChanges, then reloads the record so
                // the row shows the stored values.
                _db.CommitChanges();
                mm.Reload();
            }
            catch (Exception) {
                MessageBox.Show("Данные были представлены в неверном формате!");
            }
        }

        /// <summary>
        /// Applied each time the map is used, so these settings replace the designer values (for
        /// example MaxZoom 2 and Zoom 0). ServerOnly makes GMap load tiles from the provider
        /// without its local cache.
        /// </summary>
        private void InitMap() {
            gMapControl1.Bearing = 0;
            gMapControl1.CanDragMap = true;
            gMapControl1.DragButton = MouseButtons.Left;
            gMapControl1.GrayScaleMode = true;
            gMapControl1.MarkersEnabled = true;
            gMapControl1.NegativeMode = false;
            gMapControl1.PolygonsEnabled = true;
            gMapControl1.RoutesEnabled = true;
            gMapControl1.ShowTileGridLines = false;
            gMapControl1.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
            gMapControl1.MaxZoom = 50;
            gMapControl1.MinZoom = 2;
            gMapControl1.Zoom = 17;
            gMapControl1.MapProvider = GMapProviders.WikiMapiaMap;
            GMaps.Instance.Mode = AccessMode.ServerOnly;
        }

        private void simpleButton1_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Only a left double-click while the checkbox is ticked copies the clicked point's
        /// latitude and longitude into the focused record and commits them. The tree is not
        /// reloaded here.
        /// </summary>
        private void gMapControl1_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (checkBox1.Checked) {
                if (e.Button == MouseButtons.Left) {
                    var lat = gMapControl1.FromLocalToLatLng(e.X, e.Y).Lat;
                    var lng = gMapControl1.FromLocalToLatLng(e.X, e.Y).Lng;
                    var el = treeAddresses.GetDataRecordByNode(treeAddresses.FocusedNode) as acc_PostAdress;
                    if (el != null) {
                        el.Latitude = lat;
                        el.Longitude = lng;
                        el.Save();
                        _db.CommitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the map panel and swaps the button caption and arrow image (0 means show, 1
        /// means hide) to match.
        /// </summary>
        private void showMapSimpleButton_Click(object sender, EventArgs e) {
            if (splitContainer1.Panel2Collapsed) {
                splitContainer1.Panel2Collapsed = false;
                showMapSimpleButton.Text = "Скрыть карту";
                showMapSimpleButton.ImageIndex = 1;
            }
            else {
                splitContainer1.Panel2Collapsed = true;
                showMapSimpleButton.Text = "Показать карту";
                showMapSimpleButton.ImageIndex = 0;
            }
        }

        /// <summary>
        /// Walks every root record, clears its subtree, and removes the root if no references
        /// remain. Everything is submitted at the end.
        /// </summary>
        private void bClearAddresses_Click(object sender, EventArgs e) {
            foreach (var el_adr in _db.qit_acc_PostAdress.Where(p => p.Parent_Id == null).ToList()) {
                ClearAddresses(el_adr);
                if (ControlEmptyRefs(el_adr))
                    _db.Remove(el_adr, true);
            }

            _db.SubmitChanges();
        }

        /// <summary>
        /// True only when all four related collections are empty.
        /// </summary>
        private bool ControlEmptyRefs(acc_PostAdress adr) {
            if (!adr.acc_Points.Any() && !adr.acc_RealDevices.Any() && !adr.acc_PostAdressCollection.Any() &&
                !adr.customersCollection.Any())
                return true;
            return false;
        }

        /// <summary>
        /// Depth-first: each child's own subtree is handled before that child is tested and
        /// removed.
        /// </summary>
        private void ClearAddresses(acc_PostAdress adr) {
            foreach (var el_adr in adr.acc_PostAdressCollection.ToList()) {
                ClearAddresses(el_adr);
                if (ControlEmptyRefs(el_adr))
                    _db.Remove(el_adr, true);
            }
        }

        private void treeAddresses_BeforeDragNode(object sender, BeforeDragNodeEventArgs e) {
        }

        private void treeAddresses_DragDrop(object sender, DragEventArgs e) {
        }

        private void treeAddresses_DragObjectDrop(object sender, DevExpress.XtraTreeList.DragObjectDropEventArgs e) {
        }

        /// <summary>
        /// Используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Standard designer disposal of the components container.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tree is bound to xpCollection1 with key field Id_PostAdress. The
        /// level column edits through a lookup on xpCollection2 whose ValueMember is "This", so the
        /// cell stores the level object itself rather than a key.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FStreetsNew));
            this.treeAddresses = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryLevelType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xpCollection2 = new DevExpress.Xpo.XPCollection();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.колLatitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.колLongitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fullNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.codeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xpCollection1 = new DevExpress.Xpo.XPCollection();
            this.bAddAddressInParent = new DevExpress.XtraEditors.SimpleButton();
            this.bDelAddress = new DevExpress.XtraEditors.SimpleButton();
            this.bAddAddress = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bClearAddresses = new DevExpress.XtraEditors.SimpleButton();
            this.showMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.gMapControl1 = new GMap.NET.WindowsForms.GMapControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLevelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeAddresses
            // 
            this.treeAddresses.AllowDrop = true;
            this.treeAddresses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeAddresses.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.колLatitude,
            this.колLongitude,
            this.fullNameTreeListColumn,
            this.codeTreeListColumn});
            this.treeAddresses.DataSource = this.xpCollection1;
            this.treeAddresses.KeyFieldName = "Id_PostAdress";
            this.treeAddresses.Location = new System.Drawing.Point(4, 28);
            this.treeAddresses.Name = "treeAddresses";
            this.treeAddresses.OptionsBehavior.AutoPopulateColumns = false;
            this.treeAddresses.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.treeAddresses.OptionsBehavior.DragNodes = true;
            this.treeAddresses.OptionsBehavior.EnableFiltering = true;
            this.treeAddresses.OptionsBehavior.ImmediateEditor = false;
            this.treeAddresses.OptionsBehavior.SmartMouseHover = false;
            this.treeAddresses.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.treeAddresses.OptionsLayout.AddNewColumns = false;
            this.treeAddresses.OptionsNavigation.AutoFocusNewNode = true;
            this.treeAddresses.OptionsNavigation.UseBandsAdvVertNavigation = false;
            this.treeAddresses.OptionsSelection.MultiSelect = true;
            this.treeAddresses.OptionsView.ShowAutoFilterRow = true;
            this.treeAddresses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryLevelType});
            this.treeAddresses.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.treeAddresses.Size = new System.Drawing.Size(672, 750);
            this.treeAddresses.TabIndex = 0;
            this.treeAddresses.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeAddresses_CustomNodeCellEdit);
            this.treeAddresses.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.treeAddresses_GetNodeDisplayValue);
            this.treeAddresses.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeAddresses_BeforeDragNode);
            this.treeAddresses.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeAddresses_AfterDragNode);
            this.treeAddresses.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeAddresses_CustomDrawNodeCell);
            this.treeAddresses.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeAddresses_PopupMenuShowing);
            this.treeAddresses.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeAddresses_CellValueChanged);
            this.treeAddresses.DragObjectDrop += new DevExpress.XtraTreeList.DragObjectDropEventHandler(this.treeAddresses_DragObjectDrop);
            this.treeAddresses.ColumnFilterChanged += new System.EventHandler(this.treeAddresses_ColumnFilterChanged);
            this.treeAddresses.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeAddresses_DragDrop);
            // 
            // colName
            // 
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 86;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.FieldName = "Parent_Id!Key";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Width = 86;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Уровень";
            this.treeListColumn3.ColumnEdit = this.repositoryLevelType;
            this.treeListColumn3.FieldName = "LevelType_Id!";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 1;
            this.treeListColumn3.Width = 86;
            // 
            // repositoryLevelType
            // 
            this.repositoryLevelType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryLevelType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Имя")});
            this.repositoryLevelType.DataSource = this.xpCollection2;
            this.repositoryLevelType.DisplayMember = "Name";
            this.repositoryLevelType.Name = "repositoryLevelType";
            this.repositoryLevelType.NullText = "[не указано]";
            this.repositoryLevelType.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.repositoryLevelType.ShowFooter = false;
            this.repositoryLevelType.ShowHeader = false;
            this.repositoryLevelType.ValueMember = "This";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.FieldName = "LevelType_Id!Key";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Width = 86;
            // 
            // колLatitude
            // 
            this.колLatitude.Caption = "Широта";
            this.колLatitude.FieldName = "Latitude";
            this.колLatitude.Name = "колLatitude";
            this.колLatitude.OptionsFilter.AllowAutoFilter = false;
            this.колLatitude.Visible = true;
            this.колLatitude.VisibleIndex = 2;
            this.колLatitude.Width = 86;
            // 
            // колLongitude
            // 
            this.колLongitude.Caption = "Долгота";
            this.колLongitude.FieldName = "Longitude";
            this.колLongitude.Name = "колLongitude";
            this.колLongitude.OptionsFilter.AllowAutoFilter = false;
            this.колLongitude.Visible = true;
            this.колLongitude.VisibleIndex = 3;
            this.колLongitude.Width = 86;
            // 
            // fullNameTreeListColumn
            // 
            this.fullNameTreeListColumn.Caption = "treeListColumn1";
            this.fullNameTreeListColumn.FieldName = "FullStringAddress";
            this.fullNameTreeListColumn.Name = "fullNameTreeListColumn";
            // 
            // codeTreeListColumn
            // 
            this.codeTreeListColumn.Caption = "Код";
            this.codeTreeListColumn.FieldName = "Code";
            this.codeTreeListColumn.Name = "codeTreeListColumn";
            // 
            // xpCollection1
            // 
            this.xpCollection1.DeleteObjectOnRemove = true;
            // 
            // bAddAddressInParent
            // 
            this.bAddAddressInParent.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.bAddAddressInParent.Image = ((System.Drawing.Image)(resources.GetObject("bAddAddressInParent.Image")));
            this.bAddAddressInParent.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bAddAddressInParent.ImageToTextIndent = -5;
            this.bAddAddressInParent.Location = new System.Drawing.Point(25, 4);
            this.bAddAddressInParent.Margin = new System.Windows.Forms.Padding(0);
            this.bAddAddressInParent.Name = "bAddAddressInParent";
            this.bAddAddressInParent.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bAddAddressInParent.Size = new System.Drawing.Size(20, 20);
            this.bAddAddressInParent.TabIndex = 18;
            this.bAddAddressInParent.ToolTip = "Добавить адрес в тек. группу";
            this.bAddAddressInParent.Click += new System.EventHandler(this.bAddAddressInParent_Click);
            // 
            // bDelAddress
            // 
            this.bDelAddress.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.bDelAddress.Image = ((System.Drawing.Image)(resources.GetObject("bDelAddress.Image")));
            this.bDelAddress.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bDelAddress.ImageToTextIndent = -5;
            this.bDelAddress.Location = new System.Drawing.Point(45, 4);
            this.bDelAddress.Margin = new System.Windows.Forms.Padding(0);
            this.bDelAddress.Name = "bDelAddress";
            this.bDelAddress.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bDelAddress.Size = new System.Drawing.Size(20, 20);
            this.bDelAddress.TabIndex = 17;
            this.bDelAddress.ToolTip = "Удалить адрес";
            this.bDelAddress.Click += new System.EventHandler(this.bDelAddress_Click);
            // 
            // bAddAddress
            // 
            this.bAddAddress.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.bAddAddress.Image = ((System.Drawing.Image)(resources.GetObject("bAddAddress.Image")));
            this.bAddAddress.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bAddAddress.ImageToTextIndent = -5;
            this.bAddAddress.Location = new System.Drawing.Point(4, 4);
            this.bAddAddress.Margin = new System.Windows.Forms.Padding(0);
            this.bAddAddress.Name = "bAddAddress";
            this.bAddAddress.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bAddAddress.Size = new System.Drawing.Size(20, 20);
            this.bAddAddress.TabIndex = 16;
            this.bAddAddress.ToolTip = "Добавить адрес на тек. уровне";
            this.bAddAddress.Click += new System.EventHandler(this.bAddAddress_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.bAddAddress);
            this.splitContainer1.Panel1.Controls.Add(this.bAddAddressInParent);
            this.splitContainer1.Panel1.Controls.Add(this.bDelAddress);
            this.splitContainer1.Panel1.Controls.Add(this.bClearAddresses);
            this.splitContainer1.Panel1.Controls.Add(this.showMapSimpleButton);
            this.splitContainer1.Panel1.Controls.Add(this.treeAddresses);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1390, 781);
            this.splitContainer1.SplitterDistance = 680;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 19;
            // 
            // bClearAddresses
            // 
            this.bClearAddresses.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.bClearAddresses.Image = ((System.Drawing.Image)(resources.GetObject("bClearAddresses.Image")));
            this.bClearAddresses.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bClearAddresses.ImageToTextIndent = -5;
            this.bClearAddresses.Location = new System.Drawing.Point(75, 5);
            this.bClearAddresses.Margin = new System.Windows.Forms.Padding(0);
            this.bClearAddresses.Name = "bClearAddresses";
            this.bClearAddresses.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bClearAddresses.Size = new System.Drawing.Size(20, 20);
            this.bClearAddresses.TabIndex = 20;
            this.bClearAddresses.ToolTip = "Удалить непривязанные адреса";
            this.bClearAddresses.Click += new System.EventHandler(this.bClearAddresses_Click);
            // 
            // showMapSimpleButton
            // 
            this.showMapSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showMapSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.showMapSimpleButton.ImageIndex = 0;
            this.showMapSimpleButton.ImageList = this.imageCollection1;
            this.showMapSimpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.showMapSimpleButton.ImageToTextIndent = -5;
            this.showMapSimpleButton.Location = new System.Drawing.Point(569, 6);
            this.showMapSimpleButton.Margin = new System.Windows.Forms.Padding(0);
            this.showMapSimpleButton.Name = "showMapSimpleButton";
            this.showMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.showMapSimpleButton.Size = new System.Drawing.Size(108, 20);
            this.showMapSimpleButton.TabIndex = 19;
            this.showMapSimpleButton.Text = "Показать карту";
            this.showMapSimpleButton.Visible = false;
            this.showMapSimpleButton.Click += new System.EventHandler(this.showMapSimpleButton_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.InsertGalleryImage("next_32x32.png", "images/arrows/next_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/arrows/next_32x32.png"), 0);
            this.imageCollection1.Images.SetKeyName(0, "next_32x32.png");
            this.imageCollection1.InsertGalleryImage("prev_32x32.png", "images/arrows/prev_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/arrows/prev_32x32.png"), 1);
            this.imageCollection1.Images.SetKeyName(1, "prev_32x32.png");
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.simpleButton1);
            this.splitContainer2.Panel1.Controls.Add(this.textBox1);
            this.splitContainer2.Panel1.Controls.Add(this.checkBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gMapControl1);
            this.splitContainer2.Size = new System.Drawing.Size(707, 781);
            this.splitContainer2.SplitterDistance = 28;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Enabled = false;
            this.simpleButton1.Location = new System.Drawing.Point(770, 5);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(67, 19);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Поиск";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(181, 6);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(574, 20);
            this.textBox1.TabIndex = 1;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(2, 7);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(173, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Быстрый перенос координат";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // gMapControl1
            // 
            this.gMapControl1.Bearing = 0F;
            this.gMapControl1.CanDragMap = true;
            this.gMapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gMapControl1.EmptyTileColor = System.Drawing.Color.Navy;
            this.gMapControl1.GrayScaleMode = false;
            this.gMapControl1.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.gMapControl1.LevelsKeepInMemmory = 5;
            this.gMapControl1.Location = new System.Drawing.Point(0, 0);
            this.gMapControl1.Margin = new System.Windows.Forms.Padding(2);
            this.gMapControl1.MarkersEnabled = true;
            this.gMapControl1.MaxZoom = 2;
            this.gMapControl1.MinZoom = 2;
            this.gMapControl1.MouseWheelZoomEnabled = true;
            this.gMapControl1.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.gMapControl1.Name = "gMapControl1";
            this.gMapControl1.NegativeMode = false;
            this.gMapControl1.PolygonsEnabled = true;
            this.gMapControl1.RetryLoadTile = 0;
            this.gMapControl1.RoutesEnabled = true;
            this.gMapControl1.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.gMapControl1.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.gMapControl1.ShowTileGridLines = false;
            this.gMapControl1.Size = new System.Drawing.Size(707, 750);
            this.gMapControl1.TabIndex = 0;
            this.gMapControl1.Zoom = 0D;
            this.gMapControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gMapControl1_MouseDoubleClick);
            // 
            // FStreetsNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1390, 781);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FStreetsNew";
            this.Text = "Адреса";
            ((System.ComponentModel.ISupportInitialize)(this.treeAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLevelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
