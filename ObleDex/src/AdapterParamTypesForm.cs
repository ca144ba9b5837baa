/*
 * Lets a user define variants for one device type and apply them to that type's devices. A variant
 * is a three-level tree: the variant, its adapters and their parameters, each carrying an archive
 * or parameter type. Picking a type in the combo box loads the saved templates into the left tree,
 * and a flat list of devices, adapters and parameters into the right tree. Both trees link rows by
 * ID and ParentID, and ParentID 0 marks a top-level row. Rows created in memory get negative IDs
 * below every existing one, which Save uses to tell new templates from loaded ones. Edits go into
 * the shared data context until Save commits them or DropChanges discards them, and the Changed
 * flag records whether there is anything to lose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;
using DevExpress.Xpo;

namespace ObleDex {
	public partial class AdapterParamTypesForm : Form
	{
		/// <summary>
		/// Device type chosen in the combo box. Save reads its device_type and Type_Guid, so it
		/// must still hold the previous type when Save runs during a type switch.
		/// </summary>
		private Dev_type currentType = null;
		/// <summary>
		/// Data context supplied by the caller. Every change made here goes into it and is either
		/// committed by Save or discarded with DropChanges.
		/// </summary>
		private PowerExt.dbPowerExtDataContext _db;
		/// <summary>
		/// Set by every edit or applied action, and cleared after a type is loaded and after Save.
		/// A type switch asks about saving only when it is true.
		/// </summary>
		private bool Changed = false;
		public AdapterParamTypesForm(PowerExt.dbPowerExtDataContext db)
		{
			// Controls must exist before the handlers that use them can run, so
			// InitializeComponent comes first.
			this.InitializeComponent();
			this._db = db;
		}

		/// <summary>
		/// Loads the variants and devices of the newly chosen type into both trees.
		/// </summary>
		private void cbTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Changed)
			{
				// Save runs before currentType is reassigned below, so pending templates are
				// written against the type they were edited for.
				if (MessageBox.Show("Все изменения по вариантам и устройствам будут потеряны.\nХотите сохранить?", "Внимение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					Save();
				}
				else
				{
					// Answering No discards all pending changes in the context, including types
					// already written onto adapters and parameters.
					_db.DropChanges();
				}
			}
			currentType = cbTypes.Items[cbTypes.SelectedIndex] as Dev_type;
			List<TreeListObject> devices;
			if (String.IsNullOrEmpty(currentType.device_type.Type_Guid))
			{
				// With no type GUID, devices are reached through the real devices of this type:
				// adapter references, then parameter references, then the owning adapter's device,
				// deduplicated before wrapping.
				devices = _db.qit_acc_RealDevice
					.Where(r => r.DeviceType == currentType.device_type)
					.SelectMany(r => r.acc_ref_adapterss)
					.SelectMany(a => a.acc_ref_parameters)
					.Select(r => r.adapter_parameters.ADAPTER.devices)
					.Distinct()
					.ToList()
					.Select(d => new TreeListObject(d))
					.ToList();
			}
			else
			{
				// With a GUID, devices are matched on DEVICE_CLSID against the upper-cased GUID.
				devices = _db.devices
					.Where(d => d.DEVICE_CLSID == currentType.device_type.Type_Guid.ToUpper())
					.Select(d => new TreeListObject(d))
					.ToList();
			}
			List<TreeListObject> info = new List<TreeListObject>();
			Changed = false;
			List<TreeListObject> pattern_list = new List<TreeListObject>();
			if (currentType.device_type.type_templates.Any())
			{
				// Saved templates are read as top-level ones (no adapter or parameter id) plus two
				// levels of children, and each becomes a row of the flat pattern list.
				foreach(var t in currentType.device_type.type_templates.Where(t => !t.adapter_logical_id.HasValue && !t.parameter_logical_id.HasValue))
				{
					pattern_list.Add(new TreeListObject(t));
					foreach(var a in t.type_templateCollection)
					{
						pattern_list.Add(new TreeListObject(a));
						foreach (var p in a.type_templateCollection)
							pattern_list.Add(new TreeListObject(p));
					}
				}
			}
			else
			{
				// With no saved templates, one variant is built from the first device. If there
				// are no devices, firstdev is null and the variant has no children.
				var firstdev = devices.FirstOrDefault();
				AddVariant(pattern_list, firstdev);
			}

			// Adapter and parameter rows are gathered in a separate list and appended afterwards,
			// because adding to devices while it is being enumerated would throw.
			foreach(var d in devices)
			{
				// The projection is deferred, so ToArray and the foreach below each build their
				// own wrapper objects.
				var adaps = ((PowerExt.devices)d.Item).adapters.Select(a => new TreeListObject(a));
				info.AddRange(adaps.ToArray());
				foreach(var a in adaps)
				{
					info.AddRange(((PowerExt.adapters)a.Item).adapter_parameters.Select(p => new TreeListObject(p)).ToArray());
				}
			}
			// The adapters tree takes one flat list of devices, adapters and parameters and nests
			// them by their ID/ParentID links.
			devices.AddRange(info);
			treeListAdapters.DataSource = devices;
			treeListPattern.DataSource = pattern_list;
			treeListPattern.RefreshDataSource();
		}

		/// <summary>
		/// Writes the pattern list back as type_template records, walking three levels down from
		/// the rows with ParentID 0.
		/// </summary>
		private void Save()
		{
			var pattern_list = treeListPattern.DataSource as List<TreeListObject>;
			foreach (var item in pattern_list.Where(t => t.ParentID == 0))
			{
				// A negative ID marks a row created in this session, so a new template is created.
				// Any other row wraps a loaded template, which is updated in place.
				var type = (item.ID < 0) ? new PowerExt.type_template(_db)
				{
					device_type = currentType.device_type,
					class_guid = currentType.device_type.Type_Guid?.ToUpper(),
				} : item.Item as PowerExt.type_template;
				type.name = item.Name;
				type.Save();
				// Children are found by the in-memory ID, so new rows are linked through the
				// negative IDs AddVariant gave them.
				foreach (var item1 in pattern_list.Where(t => t.ParentID == item.ID))
				{
					var type1 = (item1.ID < 0) ? new PowerExt.type_template(_db)
					{
						parent = type,
						device_type = currentType.device_type,
						class_guid = currentType.device_type.Type_Guid?.ToUpper(),
						name = item1.Name,
						adapter_logical_id = item1.LogicalAdapterId,
						type_adapter = item1.Archiv_Type,
					} : item1.Item as PowerExt.type_template;
					type1.name = item1.Name;
					type1.adapter_logical_id = item1.LogicalAdapterId;
					type1.type_adapter = item1.Archiv_Type;
					type1.Save();
					foreach(var item2 in pattern_list.Where(t => t.ParentID == item1.ID))
					{
						var type2 = (item2.ID < 0) ? new PowerExt.type_template(_db)
						{
							parent = type1,
							device_type = currentType.device_type,
							class_guid = currentType.device_type.Type_Guid?.ToUpper(),
						} : item2.Item as PowerExt.type_template;
						type2.name = item2.Name;
						// Parameter templates take their adapter id and archive type from the
						// adapter row above them, not from their own row.
						type2.adapter_logical_id = item1.LogicalAdapterId;
						type2.type_adapter = item1.Archiv_Type;
						type2.parameter_logical_id = item2.LogicalParameterId;
						type2.type_parameter = item2.Parameter_Type;
						type2.Save();
					}
				}
			}
			// Commits the context once, after all templates are saved, then marks the form as
			// unchanged.
			_db.SubmitChanges();
			Changed = false;
		}

		/// <summary>
		/// Appends a variant row named "Вариант n". When dev is given, it also adds one child row
		/// per adapter and one grandchild row per parameter of that device.
		/// </summary>
		private void AddVariant(List<TreeListObject> pattern_list, TreeListObject dev)
		{
			// New IDs start one below the smallest existing ID, or at -1 when all IDs are positive
			// or the list is empty. For example, IDs {-3, 4} give -4 and IDs {5, 7} give -1.
			var devid = (pattern_list.Any()) ? pattern_list.Min(p => p.ID) : 0;
			if (devid > 0)
				devid = 0;
			devid--;
			// Only top-level rows (no adapter or parameter id) count as variant names.
			var variants = pattern_list
				.Where(p => !p.LogicalAdapterId.HasValue && !p.LogicalParameterId.HasValue)
				.Select(p => p.Name);
			// varnum is the first number whose "Вариант n" text is not contained in any variant
			// name. With "Вариант 1" and "Вариант 2" present, the new variant is "Вариант 3".
			int varnum = 1;
			while (variants.Any(s => s.Contains("Вариант " + varnum.ToString()))) varnum++;
			TreeListObject d = new TreeListObject() { ID = devid, Name = "Вариант " + varnum };
			pattern_list.Add(d);
			// Each adapter and parameter takes the next lower ID. On an empty list, a device with
			// one adapter of two parameters gives variant -1, adapter -2 and parameters -3 and -4.
			if (dev != null)
				foreach (PowerExt.adapters a in ((PowerExt.devices)dev.Item).adapters)
				{
					devid--;
					TreeListObject b = new TreeListObject()
					{
						ID = devid,
						ParentID = d.ID,
						Name = a.ADAPTER_NAME,
						LogicalAdapterId = a.ADAPTER_LOGICAL_ID
					};
					pattern_list.Add(b);
					foreach (PowerExt.adapter_parameters p in a.adapter_parameters)
					{
						devid--;
						pattern_list.Add(new TreeListObject()
						{
							ID = devid,
							ParentID = b.ID,
							Name = p.PARAMETER_NAME,
							LogicalAdapterId = a.ADAPTER_LOGICAL_ID,
							LogicalParameterId = p.LOGICAL_ID
						});
					}
				}
		}

		/// <summary>
		/// Cancel button: discards every pending change in the context, then closes the form.
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			_db.DropChanges();
			Close();
		}

		private void treeListPattern_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Отменяем редактирование, если это дерево и первый столбец
			if (treeListPattern.FocusedColumn.AbsoluteIndex == 0 && treeListPattern.FocusedNode.Level > 0)
			{
				// Names of adapter and parameter rows come from the devices and stay read-only;
				// only a variant's own name can be edited.
				e.Cancel = true;
			}
			else
			{
				TreeListObject obj = treeListPattern.GetDataRecordByNode(treeListPattern.FocusedNode) as TreeListObject;
				// Variant rows carry no type, so their type column cannot be edited.
				if (treeListPattern.FocusedColumn.AbsoluteIndex > 0 && obj.ParentID == 0)
				{
					e.Cancel = true;
				}
				else
				{
					// Both levels share one lookup editor, so its source is rebuilt each time an
					// editor opens. Parameter rows (level 2) choose from parameter types and
					// adapter rows (level 1) from archive types.
					if (treeListPattern.FocusedNode.Level == 2)
					{
						repositoryItemTreeListLookUpEdit1.DataSource = _db.QueryInTransaction<PowerExt.type_parameters>().Select(p => new TreeListObject(p)).ToList();
						repositoryItemTreeListLookUpEdit1.TreeList.Columns[0].FieldName = "Name";
					}
					else if (treeListPattern.FocusedNode.Level == 1)
					{
						repositoryItemTreeListLookUpEdit1.DataSource = _db.QueryInTransaction<PowerExt.type_adapters>().Select(p => new TreeListObject(p)).ToList();
						repositoryItemTreeListLookUpEdit1.TreeList.Columns[0].FieldName = "Name";
					}
					// At level 0 only the name column gets here; the lookup source is left
					// unchanged and just refreshed.
					repositoryItemTreeListLookUpEdit1.TreeList.RefreshDataSource();
				}
			}
		}

		private void treeListPattern_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
		{
			// Sorts the chosen lookup value by its type: an archive type goes to Archiv_Type and a
			// parameter type goes to Parameter_Type.
			TreeListObject obj = treeListPattern.GetDataRecordByNode(e.Node) as TreeListObject;
			if (e.Value is PowerExt.type_adapters)
			{
				obj.Archiv_Type = e.Value as PowerExt.type_adapters;
			}
			else if (e.Value is PowerExt.type_parameters)
			{
				obj.Parameter_Type = e.Value as PowerExt.type_parameters;
			}
			else
			{
				// Any other value, including a cleared editor, resets both types.
				obj.Archiv_Type = null;
				obj.Parameter_Type = null;
			}
			Changed = true;
		}

		private void bAddVersion_Click(object sender, EventArgs e)
		{
			// The loop below climbs ParentID links from the focused row to its top-level device.
			// If nothing is focused, obj stays null and the new variant gets no children.
			TreeListObject obj = treeListAdapters.GetDataRecordByNode(treeListAdapters.FocusedNode) as TreeListObject;
			var list = treeListAdapters.DataSource as List<TreeListObject>;
			while (obj != null && obj.ParentID != 0)
			{
				obj = list.FirstOrDefault(p => p.ID == obj.ParentID);
			}
			AddVariant(treeListPattern.DataSource as List<TreeListObject>, obj);
			treeListPattern.RefreshDataSource();
			Changed = true;
		}

		private void bDelVersion_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Вы уверены, что хотите удалить вариант?", "Удаление варианта", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			// Finds the variant that holds the focused row by climbing to its top-level row.
			TreeListObject obj = treeListPattern.GetDataRecordByNode(treeListPattern.FocusedNode) as TreeListObject;
			var list = treeListPattern.DataSource as List<TreeListObject>;
			while (obj != null && obj.ParentID != 0)
			{
				obj = list.FirstOrDefault(p => p.ID == obj.ParentID);
			}
			// Rows are collected children first: parameters before their adapter, and adapters
			// before the variant. They are removed from the context in that order, while rows
			// without an Item were never saved and are only dropped from the list.
			List<TreeListObject> dellist = new List<TreeListObject>();
			foreach (var adap in list.Where(p => p.ParentID == obj.ID))
			{
				dellist.AddRange(list.Where(p => p.ParentID == adap.ID));
				dellist.Add(adap);
			}
			dellist.Add(obj);
			foreach (var d in dellist)
				if (d.Item != null)
					_db.Remove((XPLiteObject)d.Item, true);
			list.RemoveAll(p => dellist.Contains(p));
			treeListPattern.DataSource = list;
			treeListPattern.RefreshDataSource();
			Changed = true;
		}

		/// <summary>
		/// After confirmation, brings the focused variant in line with the current structure of the
		/// focused device.
		/// </summary>
		private void bRefreshVersion_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Вы уверены, что хотите обновить вариант по текущей структуре девайса?", "Обновление варианта", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			TreeListObject obj = treeListAdapters.GetDataRecordByNode(treeListAdapters.FocusedNode) as TreeListObject;
			var list = treeListAdapters.DataSource as List<TreeListObject>;
			while (obj != null && obj.ParentID != 0)
			{
				obj = list.FirstOrDefault(p => p.ID == obj.ParentID);
			}
			var pattern = treeListPattern.GetDataRecordByNode(treeListPattern.FocusedNode) as TreeListObject;
			list = treeListPattern.DataSource as List<TreeListObject>;
			while (pattern != null && pattern.ParentID != 0)
			{
				pattern = list.FirstOrDefault(p => p.ID == pattern.ParentID);
			}
			RefreshVariant(treeListPattern.DataSource as List<TreeListObject>, pattern, obj);
			treeListPattern.RefreshDataSource();
			Changed = true;
		}

		/// <summary>
		/// Adds missing adapter and parameter rows under pattern and renames existing ones to the
		/// device's names. Rows are matched by logical ids, and rows with no counterpart on the
		/// device are kept.
		/// </summary>
		private void RefreshVariant(List<TreeListObject> patternList, TreeListObject pattern, TreeListObject obj)
		{
			if (!patternList.Any())
				return;
			// Uses the same one-below-minimum ID rule as AddVariant.
			var devid = patternList.Min(p => p.ID);
			if (devid > 0)
				devid = 0;
			devid--;
			foreach (var adap in (obj.Item as PowerExt.devices).adapters)
			{
				var item = patternList.FirstOrDefault(p => p.ParentID == pattern.ID && p.LogicalAdapterId == adap.ADAPTER_LOGICAL_ID && !p.LogicalParameterId.HasValue);
				if (item == null)
				{
					// ID = devid-- uses the current value and then moves down, so each new row
					// continues the sequence.
					item = new TreeListObject() { ID = devid--, ParentID = pattern.ID, LogicalAdapterId = adap.ADAPTER_LOGICAL_ID };
					patternList.Add(item);
				}
				item.Name = adap.ADAPTER_NAME;
				foreach (var param in adap.adapter_parameters)
				{
					var item1 = patternList.FirstOrDefault(p => p.ParentID == item.ID && p.LogicalAdapterId == adap.ADAPTER_LOGICAL_ID && p.LogicalParameterId == param.LOGICAL_ID);
					if (item1 == null)
					{
						item1 = new TreeListObject() { ID = devid--, ParentID = item.ID, LogicalAdapterId = adap.ADAPTER_LOGICAL_ID, LogicalParameterId = param.LOGICAL_ID };
						patternList.Add(item1);
					}
					item1.Name = param.PARAMETER_NAME;
				}
			}
		}

		private void bUseAllDevices_Click(object sender, EventArgs e)
		{
			// Applies the focused variant to every device that matches it, and after confirmation
			// replaces their existing types.
			if (MessageBox.Show("Уверены, что переопределяем для всех устройств?", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			var pattern = treeListPattern.GetDataRecordByNode(treeListPattern.FocusedNode) as TreeListObject;
			var pattern_list = treeListPattern.DataSource as List<TreeListObject>;
			while (pattern != null && pattern.ParentID != 0)
			{
				pattern = pattern_list.FirstOrDefault(p => p.ID == pattern.ParentID);
			}
			UsePattern(pattern_list, pattern, true);
			treeListAdapters.RefreshDataSource();
			Changed = true;
		}

		/// <summary>
		/// Applies pattern's types to the devices in selection, or to the whole adapters tree when
		/// selection is null. A device is used only if its adapters and parameters match the
		/// variant by logical id and name. Types are then written to both the tree rows and the
		/// entities, and forAll decides whether rows that already have a type are overwritten.
		/// </summary>
		private void UsePattern(List<TreeListObject> listPattern, TreeListObject pattern, bool forAll, List<TreeListObject> selection = null)
		{
			// ToList copies the list, so devices can be dropped below without touching the grid's
			// source. The row objects themselves are shared.
			var list = ((selection == null) ? treeListAdapters.DataSource as List<TreeListObject> : selection).ToList();
			// The type_adapters record with key 0 stands for "no archive type" and is written
			// instead of null.
			var Null = _db.GetObjectByKey<PowerExt.type_adapters>(0);
			// Adaps maps logical adapter id to adapter name, and AdapPar maps adapter id to
			// parameter id to parameter name, both taken from the variant.
			var Adaps = new Dictionary<int, string>();
			var AdapPar = new Dictionary<int, Dictionary<int, string>>();
			foreach (var item in listPattern.Where(p => p.ParentID == pattern.ID))
			{
				if (!item.LogicalAdapterId.HasValue)
					continue;
				Adaps[item.LogicalAdapterId.Value] = item.Name;

				foreach (var param in listPattern.Where(p => p.ParentID == item.ID))
				{
					if (!param.LogicalParameterId.HasValue)
						continue;
					// An adapter gets an AdapPar entry only once it has a parameter row. A variant
					// adapter without parameters therefore makes every device fail the match
					// below.
					if (!AdapPar.ContainsKey(item.LogicalAdapterId.Value))
						AdapPar[item.LogicalAdapterId.Value] = new Dictionary<int, string>();
					AdapPar[item.LogicalAdapterId.Value][param.LogicalParameterId.Value] = param.Name;
				}
			}

			// A device is dropped, with its rows, when its adapter count differs from the
			// variant's or any adapter is missing or named differently. AdapPar keys are a subset
			// of Adaps keys, so the Adaps lookup after ContainsKey cannot miss. For example,
			// variant {1:"A", 2:"B"} drops a device with adapters 1:"A" and 2:"C".
			foreach (var dev in list.Where(p => p.Item is PowerExt.devices).ToList())
			{
				if (
						list.Where(a => a.ParentID == dev.ID).Count() != Adaps.Count()
						||
						!list.Where(a => a.ParentID == dev.ID).All(a => AdapPar.ContainsKey((int)((PowerExt.adapters)a.Item).ADAPTER_LOGICAL_ID) && Adaps[((PowerExt.adapters)a.Item).ADAPTER_LOGICAL_ID] == a.Name)
					)
				{
					// 1. Удалить все атрибуты, не относящиеся к текущим из адаптеров и параметров
					foreach (var adap in list.Where(a => a.ParentID == dev.ID).ToList())
					{
						list.RemoveAll(p => p.ParentID == adap.ID);
					}
					list.RemoveAll(p => p.ParentID == dev.ID || p.ID == dev.ID);
				}
				else
				{
					bool changed = false;
					// For a device that passes the adapter check, each adapter's parameters must
					// match the variant by id and name and equal its count; one mismatch drops the
					// device.
					foreach (var adap in list.Where(a => a.ParentID == dev.ID).ToList())
					{
						// Необходимо проверить атрибуты, что они есть и их число совпадает
						if (
							!list.Where(a => a.ParentID == adap.ID).All(a => AdapPar.ContainsKey((int)((PowerExt.adapters)adap.Item).ADAPTER_LOGICAL_ID) && AdapPar[(int)((PowerExt.adapters)adap.Item).ADAPTER_LOGICAL_ID].ContainsKey((int)((PowerExt.adapter_parameters)a.Item).LOGICAL_ID) && AdapPar[(int)((PowerExt.adapters)adap.Item).ADAPTER_LOGICAL_ID][((PowerExt.adapter_parameters)a.Item).LOGICAL_ID] == a.Name)
							||
							!(list.Where(a => a.ParentID == adap.ID).Count() == AdapPar[(int)((PowerExt.adapters)adap.Item).ADAPTER_LOGICAL_ID].Count)
						)
						{
							changed = true;
							break;
						}
					}
					if (changed)
					{
						foreach (var adap in list.Where(a => a.ParentID == dev.ID).ToList())
						{
							list.RemoveAll(p => p.ParentID == adap.ID);
						}
						list.RemoveAll(p => p.ParentID == dev.ID);
						list.RemoveAll(p => p.ID == dev.ID);
					}
				}
			}

			// Each adapter row of the variant writes its archive type, or the key-0 record when
			// none is set.
			foreach (var item in listPattern.Where(p => p.ParentID == pattern.ID && p.LogicalAdapterId.HasValue && !p.LogicalParameterId.HasValue))
			{
				var atype = item.Archiv_Type ?? Null;
				// Matching adapters need the variant's logical id and the same entity name.
				// Without forAll, only adapters whose current type differs are updated; a log line
				// is written for each real type.
				list.Where(d => d.Item is PowerExt.adapters
						&& ((PowerExt.adapters)d.Item).ADAPTER_LOGICAL_ID == item.LogicalAdapterId
						&& Adaps[((PowerExt.adapters)d.Item).ADAPTER_LOGICAL_ID] == ((PowerExt.adapters)d.Item).ADAPTER_NAME
						&& (forAll || ((PowerExt.adapters)d.Item).ADAPTER_TYPE_ID != atype))
					.ForEach(d =>
					{
						d.Archiv_Type = ((PowerExt.adapters)d.Item).ADAPTER_TYPE_ID = atype;
						// Falls back to wrapping the adapter itself when the device row is not
						// found, so the log line still has a RealName.
						var parent = list.Find(p => p.ID == d.ParentID) ?? new TreeListObject(d.Item);
						if (atype != Null)
							rtbLogs.AppendText(((PowerExt.adapters)d.Item).devices.DEVICE_NAME + " | " + parent.RealName + " | " + d.Name + " : " + atype.type_adapters_name + "\n");
					});
				foreach (var param in listPattern.Where(p => p.ParentID == item.ID && p.LogicalParameterId.HasValue))
				{
					// samePars is a deferred query. It is enumerated below, before the assignment
					// step changes any type_parameter.
					var samePars = list.Where(d => d.Item is PowerExt.adapter_parameters
							&& ((PowerExt.adapter_parameters)d.Item).ADAPTER.ADAPTER_LOGICAL_ID == param.LogicalAdapterId
							&& ((PowerExt.adapter_parameters)d.Item).LOGICAL_ID == param.LogicalParameterId
							&& AdapPar[((PowerExt.adapter_parameters)d.Item).ADAPTER.ADAPTER_LOGICAL_ID][((PowerExt.adapter_parameters)d.Item).LOGICAL_ID] == ((PowerExt.adapter_parameters)d.Item).PARAMETER_NAME
							&& (forAll || ((PowerExt.adapter_parameters)d.Item).type_parameter != param.Parameter_Type))
						.Select(d => d.Item as PowerExt.adapter_parameters);
					// With no parameter type, the account device parameters linked to these
					// parameters are deleted.
					if (param.Parameter_Type == null)
					{
						_db.Delete(samePars.SelectMany(p => p.acc_ref_parameters).SelectMany(p => p.acc_Devices_Parameterss).ToList());
					}
					else
					{
						foreach (var samePar in samePars)
						{
							// Collects the account devices of every real device that references
							// this adapter, plus those of their child real devices.
							var curlist = samePar.ADAPTER.acc_ref_adapterss.Select(a => a.real_device).Distinct().SelectMany(r => r.acc_Devicess).Distinct().ToList();
							// разберемся с тем, что они расшаренные и что копирования не произойдет, так что необходимо добавлять расшаренные
							curlist.AddRange(samePar.ADAPTER.acc_ref_adapterss.Select(a => a.real_device).Distinct().SelectMany(r => r.acc_RealDeviceCollection.SelectMany(c => c.acc_Devicess).Distinct().ToList()));
							foreach (var dev in curlist)
							{
								// For each account device, an adapter reference, a parameter
								// reference and an account device parameter are created if
								// missing, and all three are saved.
								var refadap = dev.real_device.acc_ref_adapterss.Where(a => a.adapter != null && a.adapter.ADAPTER_LOGICAL_ID == param.LogicalAdapterId).FirstOrDefault();
								if (refadap == null)
								{
									refadap = new PowerExt.acc_ref_adapters(_db);
									refadap.adapter = samePar.ADAPTER;
									refadap.logical_id = samePar.ADAPTER.ADAPTER_LOGICAL_ID;
									refadap.real_device = dev.real_device;
									refadap.Name = samePar.ADAPTER.ADAPTER_NAME;
								}
								refadap.Save();
								// найти родительский refparam
								PowerExt.acc_ref_parameter refpar = samePar.ADAPTER.acc_ref_adapterss.Where(a => a.real_device == dev.real_device.Parent).SelectMany(a => a.acc_ref_parameters).Where(p => p.adapter_parameters == samePar).FirstOrDefault();
								if (refpar != null)
								{
									refpar.used_in_child = true;
									refpar.Save();
								}
								PowerExt.acc_ref_parameter ref_par = refadap.acc_ref_parameters.Where(p => p.adapter_parameters == samePar).FirstOrDefault();
								if (ref_par == null)
								{
									ref_par = new PowerExt.acc_ref_parameter(_db);
									ref_par.adapter_parameters = samePar;
									ref_par.logical_id = samePar.LOGICAL_ID;
									ref_par.ref_adapters = refadap;
								}
								ref_par.Save();
								var acc_par = dev.acc_Devices_Parameters.Where(p => p.acc_ref_parameter != null && p.acc_ref_parameter.adapter_parameters == samePar).FirstOrDefault();
								if (acc_par == null)
								{
									acc_par = new PowerExt.acc_Devices_Parameters(_db);
									acc_par.acc_devices = dev;
									acc_par.acc_ref_parameter = ref_par;
								}
								acc_par.Save();
							}
						}
					}
					// Parameter rows take the variant's type; without forAll, only rows with no
					// type are filled. This step does not compare parameter names.
					list.Where(d => d.Item is PowerExt.adapter_parameters
							&& ((PowerExt.adapter_parameters)d.Item).ADAPTER.ADAPTER_LOGICAL_ID == param.LogicalAdapterId
							&& (forAll || ((PowerExt.adapter_parameters)d.Item).type_parameter == null)
							&& ((PowerExt.adapter_parameters)d.Item).LOGICAL_ID == param.LogicalParameterId)
						.ForEach(a =>
						{
							a.Parameter_Type = ((PowerExt.adapter_parameters)a.Item).type_parameter = param.Parameter_Type;
							// The device row is two ParentID steps up, with the parameter's own
							// wrapper as the fallback at each step.
							var adap = list.Find(d => d.ID == a.ParentID) ?? new TreeListObject(a.Item);
							var parent = list.Find(d => d.ID == adap.ParentID) ?? new TreeListObject(a.Item);
							if (a.Parameter_Type != null)
								rtbLogs.AppendText(((PowerExt.adapter_parameters)a.Item).ADAPTER.devices.DEVICE_NAME + " | " + parent.RealName + " | " + a.Name + " : " + ((PowerExt.adapter_parameters)a.Item).ADAPTER.ADAPTER_TYPE_ID.type_adapters_name + "\t" + ((PowerExt.adapter_parameters)a.Item).PARAMETER_NAME + " : " + ((PowerExt.adapter_parameters)a.Item).type_parameter.type_parameters_name + "\n");
						});
				}
			}

			// Copies the resulting types by ID onto the rows of the grid's source.
			var list2 = treeListAdapters.DataSource as List<TreeListObject>;
			foreach (var item in list)
			{
				var el = list2.Find(p => p.ID == item.ID);
				if (el == null)
				{
					continue;
				}
				el.Archiv_Type = item.Archiv_Type;
				el.Parameter_Type = item.Parameter_Type;
			}
		}

		private void bUseNewDevices_Click(object sender, EventArgs e)
		{
			// Same action as applying to all devices, but without confirmation and with forAll
			// off.
			var pattern = treeListPattern.GetDataRecordByNode(treeListPattern.FocusedNode) as TreeListObject;
			var pattern_list = treeListPattern.DataSource as List<TreeListObject>;
			while (pattern != null && pattern.ParentID != 0)
			{
				pattern = pattern_list.FirstOrDefault(p => p.ID == pattern.ParentID);
			}
			UsePattern(pattern_list, pattern, false);
			treeListAdapters.RefreshDataSource();
			Changed = true;
		}

		private void bClearDevice_Click(object sender, EventArgs e)
		{
			// Resets every type of the focused device: parameters become null and adapters get the
			// key-0 record, in both rows and entities.
			TreeListObject obj = treeListAdapters.GetDataRecordByNode(treeListAdapters.FocusedNode) as TreeListObject;
			var list = treeListAdapters.DataSource as List<TreeListObject>;
			while (obj != null && obj.ParentID != 0)
			{
				obj = list.FirstOrDefault(p => p.ID == obj.ParentID);
			}
			var Null = _db.GetObjectByKey<PowerExt.type_adapters>(0);
			list.Where(p => p.ParentID == obj.ID && p.Item is PowerExt.adapters)
				.ForEach(d => 
				{
					list.Where(p => p.ParentID == d.ID && p.Item is PowerExt.adapter_parameters)
						.ForEach(a => {
							a.Parameter_Type = ((PowerExt.adapter_parameters)a.Item).type_parameter = null;
						});
					d.Archiv_Type = ((PowerExt.adapters)d.Item).ADAPTER_TYPE_ID = Null;
				});
			treeListAdapters.RefreshDataSource();
			Changed = true;
		}

		private void bSave_Click(object sender, EventArgs e)
		{
			// Saves, closes the form and reports OK to the caller.
			Save();
			Close();
			DialogResult = DialogResult.OK;
		}

		private void treeListPattern_CustomUnboundColumnData(object sender, DevExpress.XtraTreeList.TreeListCustomColumnDataEventArgs e)
		{
		}

		private void bUseCurrentDevice_Click(object sender, EventArgs e)
		{
			// Applies the focused variant, with forAll off, only to devices that have at least one
			// selected row.
			var pattern = treeListPattern.GetDataRecordByNode(treeListPattern.FocusedNode) as TreeListObject;
			var ie = treeListAdapters.DataSource as List<TreeListObject>;
			var l = new List<TreeListObject>();
			foreach(DevExpress.XtraTreeList.Nodes.TreeListNode a in treeListAdapters.Selection)
			{
				var node = a;
				// Each selected row is climbed to its top-level device. Each device is taken once,
				// together with its adapter and parameter rows from the grid's source.
				while (node.Level > 0)
					node = node.ParentNode;
				if (l.Contains(treeListAdapters.GetDataRecordByNode(node) as TreeListObject))
					continue;
				l.Add(treeListAdapters.GetDataRecordByNode(node) as TreeListObject);

				TreeListObject cur = treeListAdapters.GetDataRecordByNode(node) as TreeListObject;
				foreach (var adap in ie.Where(p => p.ParentID == cur.ID))
				{
					l.Add(adap);
					l.AddRange(ie.Where(p => p.ParentID == adap.ID));
				}
			}
			var list = treeListPattern.DataSource as List<TreeListObject>;
			// Climbs from the focused pattern row to its variant.
			while (pattern.ParentID != 0)
			{
				pattern = list.FirstOrDefault(p => p.ID == pattern.ParentID);
			}
			UsePattern(list, pattern, false, l);
			treeListAdapters.RefreshDataSource();
			Changed = true;
		}

		private void bClearAll_Click(object sender, EventArgs e)
		{
			// After confirmation, resets the types of every adapter and parameter in the adapters
			// tree.
			if (MessageBox.Show("Уверены, что удаляем привязки для всех устройств?", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			var list = treeListAdapters.DataSource as List<TreeListObject>;
			var Null = _db.GetObjectByKey<PowerExt.type_adapters>(0);
			foreach (var d in list.Where(p => p.Item is PowerExt.adapters))
			{
				list.Where(p => p.ParentID == d.ID && p.Item is PowerExt.adapter_parameters)
					.ForEach(a => {
						a.Parameter_Type = ((PowerExt.adapter_parameters)a.Item).type_parameter = null;
					});
				d.Archiv_Type = ((PowerExt.adapters)d.Item).ADAPTER_TYPE_ID = Null;
			}
			treeListAdapters.RefreshDataSource();
			Changed = true;
		}

		private void repositoryItemTreeListLookUpEdit1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			// Shows the value's ToString text, and nothing for a null value.
			e.DisplayText = e.Value?.ToString();
		}

		private void treeListAdapters_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			// Wired to both expand and collapse. Focusing the node lets the toolbar actions, which
			// read FocusedNode, act on it.
			treeListAdapters.FocusedNode = e.Node;
		}

		private void bUseVersion_ButtonClick(object sender, EventArgs e)
		{
			// The main part of the split button only opens its drop-down.
			bUseVersion.ShowDropDown();
		}

		private void bCreateVariants_Click(object sender, EventArgs e)
		{
			// Rebuilds the variant list from the loaded devices, one variant per distinct
			// structure, and replaces the pattern tree's list. Rows of the old list leave the tree
			// but are not removed from the context.
			List<TreeListObject> variants = new List<TreeListObject>();
			var devices = treeListAdapters.DataSource as List<TreeListObject>;
			foreach(var d in devices.Where(d => d.Item is PowerExt.devices))
			{
				// Если нет такого варианта, то добавляем ко всем имеющимся
				bool writeNewVariant = true;
				var dev = d.Item as PowerExt.devices;
				// Devices without adapters never produce a variant.
				if (dev.adapters.Count == 0)
					continue;
				// writeNewVariant carries over between variants. It ends false only when a variant
				// fully matches, and that match breaks out of the loop.
				foreach (var lvar in variants.Where(t => !t.LogicalAdapterId.HasValue && !t.LogicalParameterId.HasValue))
				{
					var allAdap = dev.adapters.Select(a => (a.ADAPTER_LOGICAL_ID, a.ADAPTER_NAME.Trim()));
					var variant = variants.Where(s => s.ParentID == lvar.ID).Select(s => ((short)s.LogicalAdapterId.Value, s.Name.Trim()));
					// With equal adapter counts, a variant adapter with the same id but a
					// different trimmed name is a mismatch. For example, device 1:"X", 2:"Y"
					// against variant 1:"X", 2:"Z". An id missing from the variant is caught by
					// the parameter check.
					if (allAdap.Count() == variant.Count())
					{
						// проверяем имя и ID
						foreach (var i1 in allAdap)
						{
							writeNewVariant = variant.Any(s => s.Item1 == i1.Item1 && s.Item2 != i1.Item2);
							if (writeNewVariant)
							{
								break;
							}
						}
					}
					if (!writeNewVariant)
					{
						// проверяем параметры
						foreach (var ladap in variants.Where(s => s.ParentID == lvar.ID))
						{
							// Every variant adapter must exist on the device and have the same
							// parameters by id and trimmed name.
							var devAdap = dev.adapters.Where(a => a.ADAPTER_LOGICAL_ID == ladap.LogicalAdapterId).FirstOrDefault();
							if (devAdap == null) { writeNewVariant = true; break; }
							var allPar = devAdap.adapter_parameters.Select(p => (p.LOGICAL_ID, p.PARAMETER_NAME.Trim()));
							var varPar = variants.Where(s => s.ParentID == ladap.ID).Select(s => ((short)s.LogicalParameterId.Value, s.Name.Trim()));
							if (allPar.Count() != varPar.Count())
							{
								writeNewVariant = true;
							}
							else
							{
								foreach (var i1 in allPar)
								{
									writeNewVariant = varPar.Any(s => s.Item1 == i1.Item1 && s.Item2 != i1.Item2);
									if (writeNewVariant)
										break;
								}
							}
							if (writeNewVariant) break;
						}
						if (!writeNewVariant) break;
					}
				}
				// For example, devices A and B with adapters 1:"X", 2:"Y" and device C with only
				// 1:"X" give two variants.
				if (writeNewVariant)
					AddVariant(variants, d);
			}
			treeListPattern.DataSource = variants;
			treeListPattern.RefreshDataSource();
			Changed = true;
		}

		private void bUseVariants_ButtonClick(object sender, EventArgs e)
		{
			// The main part of the split button only opens its drop-down.
			bUseVariants.ShowDropDown();
		}
	}
}
