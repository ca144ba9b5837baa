/*
 * Drives the dictionary forms and the archive and parameter types form the way a user does. Cells
 * are edited through EditCell or EditNode, buttons are pressed with PerformClick or with Call on
 * private handlers, and modal questions are answered by Dialogs. Each test seeds a fresh database,
 * commits, works the form, then reads back through a second Open(db), so a save the form failed to
 * make would show. Several tests depend on a row being saved only when focus leaves it or the form
 * closes, so the order of edits, focus moves and Close matters. Deletions are checked both for
 * taking dependent values with them and for being refused while an entry is still in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The dictionaries of the main menu (address, resource, device types, users, user fields of addresses,
    /// new entities) and the archive and parameter types form, as the menu opens them.</summary>
    public class DictionaryFormsTests
    {
        /// <summary>Types a value into a grid cell, or picks it in the cell's list, and presses Enter, as the user does.</summary>
        static void Edit(GridView v, object row, string field, object value) => EditCell(v, row, v.Columns[field], value);

        // The user double-clicks the focused node's cell, types or picks the value and presses Enter.
        static void EditNode(TreeList t, string field, object value)
        {
            // The column is found by FieldName, and First throws when no column has that field, so
            // a wrong field name fails the test at once.
            DoubleClickNode(t, t.FocusedNode, t.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().First(c => c.FieldName == field));
            // The value is typed as text, so an object such as a type_adapters is entered by its
            // ToString.
            TypeInto(t.ActiveEditor, value.ToString());
            // Enter is sent to the active editor's first child control rather than to the editor
            // itself.
            Key(t.ActiveEditor.Controls[0], Keys.Enter);
        }

        [Fact]
        public void ArchiveAndParameterTypesOfAVariantGoToEveryDeviceOfTheType()
        {
            var db = NewDb(); var ctx = Open(db);
            // Two Меркурий 230 devices and one Нева device are created; only the Меркурий devices
            // should get types, and Нева shows that other types stay untouched.
            var mercury = DriverRegistry.Type(ctx, "Меркурий 230");
            var d1 = DriverRegistry.Device(ctx, "Счетчик 1", mercury, null, 2);
            var d2 = DriverRegistry.Device(ctx, "Счетчик 2", mercury, null, 2);
            var neva = DriverRegistry.Device(ctx, "Нева", DriverRegistry.Type(ctx, "Нева"), null, 2);
            var hourly = new type_adapters(ctx) { type_adapters_name = "Часовой" };
            var current = new type_parameters(ctx) { type_parameters_name = "Ток" };
            ctx.CommitChanges();
            DialogResult result;
            using (var f = Shown(new AdapterParamTypesForm(ctx)))
            {
                var cb = Field<ToolStripComboBox>(f, "cbTypes");
                // The combo lists the device types; index 0 is Меркурий 230, so treeListAdapters
                // fills with its two devices.
                Assert.Equal(new[] { "Меркурий 230", "Нева" }, cb.Items.Cast<object>().Select(o => o.ToString()));
                cb.SelectedIndex = 0;
                var adapters = Field<TreeList>(f, "treeListAdapters");
                Assert.Equal(new[] { "Счетчик 1", "Счетчик 2" }, adapters.Nodes.Select(n => n.GetDisplayText(0)).OrderBy(s => s));
                var pattern = Field<TreeList>(f, "treeListPattern");
                // The pattern tree has one variant node whose children are channels and whose
                // grandchildren are parameters.
                var variant = pattern.Nodes.Single();
                Assert.Equal("Вариант 1", variant.GetDisplayText(0));
                var channel1 = variant.Nodes[0];
                pattern.FocusedNode = channel1;
                // The archive type goes on the first channel and the parameter type on that
                // channel's second parameter; the first parameter stays empty, which the check on
                // param(d1, 1, 1) relies on.
                EditNode(pattern, "Current_Type", hourly);
                pattern.FocusedNode = channel1.Nodes[1];
                EditNode(pattern, "Current_Type", current);
                // Focus returns to the variant before bUseAllDevices_Click, and its question is
                // answered Yes, so the pattern is copied to every device of the type.
                pattern.FocusedNode = variant;
                using (new Dialogs(DialogResult.Yes)) Call(f, "bUseAllDevices_Click");
                Call(f, "bSave_Click");
                // The result is read inside the using block, before the form is disposed; after
                // bSave_Click it must be OK.
                result = f.DialogResult;
            }
            Assert.Equal(DialogResult.OK, result);
            var other = Open(db);
            // archive finds an adapter by its logical id, and param finds a parameter by logical
            // id inside it, both on the reopened context; Single throws if an id is missing or
            // repeated.
            Func<devices, int, type_adapters> archive = (d, a) => other.GetObjectByKey<devices>(d.DEVICE_ID).adapters.Single(x => x.ADAPTER_LOGICAL_ID == a).ADAPTER_TYPE_ID;
            Func<devices, int, int, type_parameters> param = (d, a, p) => other.GetObjectByKey<devices>(d.DEVICE_ID).adapters.Single(x => x.ADAPTER_LOGICAL_ID == a).adapter_parameters.Single(x => x.LOGICAL_ID == p).type_parameter;
            Assert.Equal(new[] { "Часовой", "Часовой" }, new[] { d1, d2 }.Select(d => archive(d, 1)?.type_adapters_name));
            Assert.Equal(new[] { "Ток", "Ток" }, new[] { d1, d2 }.Select(d => param(d, 1, 2)?.type_parameters_name));
            Assert.Null(param(d1, 1, 1));
            // Нева's adapter has no archive type, so only devices of the chosen type were changed.
            Assert.Null(archive(neva, 1));
            // The pattern is stored as type_template rows: the variant row has no parent, a
            // channel row has a null parameter_logical_id, and a parameter row carries both ids.
            var templates = other.QueryInTransaction<type_template>().Where(t => t.device_type.Id == mercury.Id).ToList();
            Assert.Equal("Вариант 1", templates.Single(t => t.parent == null).name);
            Assert.Equal("Ток", templates.Single(t => t.adapter_logical_id == 1 && t.parameter_logical_id == 2).type_parameter.type_parameters_name);
            Assert.Equal("Часовой", templates.Single(t => t.adapter_logical_id == 1 && t.parameter_logical_id == null).type_adapter.type_adapters_name);
            using (var f = Shown(new AdapterParamTypesForm(other)))
            {
                Field<ToolStripComboBox>(f, "cbTypes").SelectedIndex = 0;
                var channel = Field<TreeList>(f, "treeListPattern").Nodes.Single().Nodes[0];
                // A new form on the other context shows both stored types, so the pattern is
                // loaded back from type_template.
                Assert.Equal(new[] { "Часовой", "Ток" }, new[] { channel, channel.Nodes[1] }.Select(n => n.GetDisplayText("Current_Type")));

                // A variant added and not saved is asked about before another type is chosen.
                Call(f, "bAddVersion_Click");
                // Answering No drops the unsaved variant; Assert.Single requires that exactly one
                // question was asked.
                using (var d = new Dialogs(DialogResult.No))
                {
                    Field<ToolStripComboBox>(f, "cbTypes").SelectedIndex = 1;
                    Assert.Single(d.Shown);
                }
            }
        }

        [Fact]
        public void AnAddressFieldIsDefinedForALevelAndFilledForItsAddresses()
        {
            var db = NewDb(); var ctx = Open(db);
            var house = new acc_LevelType(ctx) { Name = "Дом", Socr = "д." };
            var street = new acc_LevelType(ctx) { Name = "Улица", Socr = "ул." };
            var lenina = new acc_PostAdress(ctx) { Name = "Ленина", LevelType_Id = street };
            // House 7 sits under street Ленина; the new field is defined only for the house level,
            // so h7 is the only address that should get a value row.
            var h7 = new acc_PostAdress(ctx) { Name = "7", LevelType_Id = house, Parent_Id = lenina };
            ctx.CommitChanges();
            using (var f = Shown(new AddressDescriptionDefinitionsForm(ctx)))
            {
                var v = Field<GridView>(f, "gridView");
                // bAdd focuses a new definition; its three cells are edited in turn, and the level
                // is picked by the name Дом through the level_type! column.
                Field<ToolStripMenuItem>(f, "bAdd").PerformClick();
                var def = (address_description_definition)v.GetFocusedRow();
                Edit(v, def, "field_name", "Этажей");
                Edit(v, def, "field_type", Dictionaries.IntegerDataType);
                Edit(v, def, "level_type!", "Дом");
                f.Close();
            }
            // Single fails unless the form stored exactly one definition.
            var saved = Open(db).QueryInTransaction<address_description_definition>().Single();
            Assert.Equal(new[] { "Этажей", Dictionaries.IntegerDataType, "Дом" }, new[] { saved.field_name, saved.field_type, saved.level_type.Name });

            using (var f = Shown(new AddressDescriptionValuesForm(ctx)))
            {
                var v = Field<GridView>(f, "gridView1");
                var value = (address_description_values)v.GetRow(0);
                // The values form already has one row for h7, joined to the definition name and
                // the house level; typing 9 and closing stores it as value_int.
                Assert.Equal(1, v.RowCount);
                Assert.Equal("Этажей", v.GetRowCellDisplayText(0, "definition.field_name"));
                Assert.Equal("Дом", v.GetRowCellDisplayText(0, "acc_postaddress.LevelType_Id.Name"));
                Edit(v, value, "ValueColumn", 9);
                f.Close();
            }
            // The value is looked up by h7's address id, so it must have been created for that
            // address and no other.
            Assert.Equal(9, Open(db).QueryInTransaction<address_description_values>().Single(x => x.acc_postaddress.Id_PostAdress == h7.Id_PostAdress).value_int);
        }

        [Fact]
        public void ANewEntityGetsFieldsRecordsAndValues()
        {
            var db = NewDb(); var ctx = Open(db);
            var seen = new List<string>();
            using (var f = Shown(new NewEntitiesForm(ctx)))
            {
                var entities = Field<GridView>(f, "entitiesView");
                var fields = Field<GridView>(f, "fieldsView");
                var rows = Field<GridView>(f, "rowsView");
                // An entity, then an integer field, then a row are added, each in the focused row
                // of its own grid.
                Field<ToolStripMenuItem>(f, "bAddEntity").PerformClick();
                Edit(entities, entities.GetFocusedRow(), "name", "Трансформатор");
                Field<ToolStripMenuItem>(f, "bAddField").PerformClick();
                Edit(fields, fields.GetFocusedRow(), "field_type", Dictionaries.IntegerDataType);
                Edit(fields, fields.GetFocusedRow(), "field_name", "Мощность");
                Field<ToolStripMenuItem>(f, "bAddRow").PerformClick();
                Edit(rows, rows.GetFocusedRow(), "name", "ТП-1");
                // This lambda answers the values window opened by bValues: it records the title
                // and first row, sets the value to 630, and closes the window itself.
                using (new Dialogs(d =>
                {
                    var v = Field<GridView>(d, "gridView1");
                    seen.Add(d.Text);
                    // With no value rows the window is closed with OK and only "no rows" is
                    // recorded, so the check on seen would fail.
                    if (v.RowCount == 0) { seen.Add("no rows"); return DialogResult.OK; }
                    seen.Add(v.RowCount + " " + v.GetRowCellDisplayText(0, "id_entity_row.name") + " " + v.GetRowCellDisplayText(0, "id_entity_field.field_name"));
                    Edit(v, v.GetRow(0), "ValueColumn", 630);
                    d.Close(); // the user closes the window: the edited row is saved
                    // The window's own DialogResult after Close is returned, so Dialogs assigns
                    // back the same value.
                    return d.DialogResult;
                }))
                    Field<ToolStripMenuItem>(f, "bValues").PerformClick();
            }
            // seen must hold the window title followed by one row joining ТП-1 and Мощность.
            Assert.Equal(new[] { "Справочник значения параметров сущности типа Трансформатор", "1 ТП-1 Мощность" }, seen);
            var value = Open(db).QueryInTransaction<new_entities_values>().Single();
            Assert.Equal(new object[] { "Трансформатор", "ТП-1", "Мощность", 630 },
                new object[] { value.id_entity_row.id_entity_type.name, value.id_entity_row.name, value.id_entity_field.field_name, value.value_int });
            using (var f = Shown(new NewEntitiesForm(ctx)))
            {
                var menu = Field<MenuStrip>(f, "menuStrip1");
                // Every menu item must be on the main strip and inside the strip's client area,
                // not in an overflow; the message names the item and its bounds.
                Assert.All(menu.Items.Cast<ToolStripItem>(), i => Assert.True(i.Placement == ToolStripItemPlacement.Main && menu.ClientRectangle.Contains(i.Bounds), i.Text + " " + i.Bounds));
            }
        }

        [Fact]
        public void AddressTypesAreAddedRenamedAndDeleted()
        {
            var db = NewDb(); var ctx = Open(db);
            new acc_LevelType(ctx) { Name = "Город", Socr = "г." };
            ctx.CommitChanges();
            acc_LevelType added;
            using (var f = Shown(new FAddressTypes(ctx)))
            {
                var v = Field<GridView>(f, "gridView");
                Field<ToolStripMenuItem>(f, "bAdd").PerformClick();
                // The new row is taken from the focused row after bAdd, so the test can refer to
                // it later in another form.
                added = (acc_LevelType)v.GetFocusedRow();
                Edit(v, added, "Name", "Улица");
                Edit(v, added, "Socr", "ул.");
                f.Close(); // the edited row is validated, and so saved, as the form closes
            }
            // The fresh read must show both the seeded type and the added one, sorted so that
            // storage order does not matter.
            Assert.Equal(new[] { "Город г.", "Улица ул." }, Open(db).QueryInTransaction<acc_LevelType>().Select(t => t.Name + " " + t.Socr).OrderBy(s => s));
            using (var f = Shown(new FAddressTypes(ctx)))
            {
                var v = Field<GridView>(f, "gridView");
                // Focusing the row of added through Handle makes it the row that bDelete_Click
                // removes once Yes is given.
                v.FocusedRowHandle = Handle(v, added);
                using (new Dialogs(DialogResult.Yes)) Call(f, "bDelete_Click");
                Assert.Equal(new[] { "Город" }, Open(db).QueryInTransaction<acc_LevelType>().Select(t => t.Name));
                // The row leaves the grid as well as the database.
                Assert.Equal(1, v.RowCount);
            }
        }

        [Fact]
        public void ResourceTypesFormATreeOfTypesAndSubtypes()
        {
            var db = NewDb(); var ctx = Open(db);
            using (var f = Shown(new FResursTypes(ctx)))
            {
                var t = Field<TreeList>(f, "treeList");
                // bAdd adds a top-level node and bAddChild adds a child of the focused node; the
                // second bAdd adds a sibling of the focused child, as the ParentNode check shows.
                Call(f, "bAdd_Click");
                EditNode(t, "Name", "Электроэнергия");
                Call(f, "bAddChild_Click");
                EditNode(t, "Name", "Активная");
                Call(f, "bAdd_Click");
                EditNode(t, "Name", "Реактивная");
                Assert.Equal("Электроэнергия", t.FocusedNode.ParentNode.GetDisplayText(0));
                var other = Open(db);
                // Each type is written as name<parent, with nothing after < for the root, and the
                // list is sorted so that storage order does not matter.
                Assert.Equal(new[] { "Активная<Электроэнергия", "Реактивная<Электроэнергия", "Электроэнергия<" },
                    other.QueryInTransaction<acc_ResursType>().ToList().Select(r => r.Name + "<" + r.Parent?.Name).OrderBy(s => s));
                // The focused node Реактивная is deleted, which leaves Активная under the root and
                // two types in the database.
                using (new Dialogs(DialogResult.Yes)) Call(f, "bDelete_Click");
                Assert.Equal(new[] { "Активная" }, t.Nodes[0].Nodes.Select(n => n.GetDisplayText(0)));
                Assert.Equal(2, Open(db).QueryInTransaction<acc_ResursType>().Count());

                // Double-clicking opens the node's editor and TypeKeys types without pressing
                // Enter, so only closing the form can save this edit.
                DoubleClickNode(t, t.Nodes[0].Nodes[0]);
                TypeKeys(f, "Активная мощность");
                f.Close(); // the open editor's name is saved as the window closes
                Assert.Equal("Активная мощность", Open(db).QueryInTransaction<acc_ResursType>().Single(r => r.Parent != null).Name);
            }
        }

        [Fact]
        public void DeviceClassesAndTypesAreEditedTogether()
        {
            var db = NewDb(); var ctx = Open(db);
            DriverRegistry.Type(ctx, "Нева");
            ctx.CommitChanges();
            using (var f = Shown(new EditDeviceClassAndTypesDictionary(ctx)))
            {
                var classes = Field<GridView>(f, "classesView");
                var types = Field<GridView>(f, "typesView");
                // A class is added and named, then a type is added in typesView, each through the
                // focused row.
                Field<ToolStripMenuItem>(f, "bAddClass").PerformClick();
                var meters = (device_class)classes.GetFocusedRow();
                Edit(classes, meters, "device_class_name", "Счетчики");
                Field<ToolStripMenuItem>(f, "bAddType").PerformClick();
                var added = (Devices_Type)types.GetFocusedRow();
                Edit(types, added, "TYPE_NAME", "Меркурий 230");
                // Нева's row is found by scanning row handles for its TYPE_NAME, and its class is
                // then picked by name through the device_class_id! column.
                var neva = types.GetRow(Enumerable.Range(0, types.RowCount).First(h => ((Devices_Type)types.GetRow(h)).TYPE_NAME == "Нева"));
                Edit(types, neva, "device_class_id!", "Счетчики");
                Edit(types, added, "TYPE_NAME", "Меркурий 230"); // the other row takes the focus: Нева's row is saved
                Assert.Equal("Счетчики", Open(db).Devices_Type.Single(t => t.TYPE_NAME == "Нева").device_class_id.device_class_name);
                Assert.Equal("Счетчики", types.GetRowCellDisplayText(Handle(types, neva), "device_class_id!"));
                // The focused row is added, the Меркурий 230 type, so it is the one deleted; Нева
                // keeps its class, as the final check shows.
                using (new Dialogs(DialogResult.Yes)) Call(f, "bDeleteType_Click");
            }
            var other = Open(db);
            Assert.Equal(new[] { "Нева Счетчики" }, other.Devices_Type.ToList().Select(t => t.TYPE_NAME + " " + t.device_class_id?.device_class_name));
        }

        [Fact]
        public void UserAccountsAreAddedEditedAndDeleted()
        {
            var db = NewDb(); var ctx = Open(db);
            // The seeded administrator's role is stored as the int value of
            // UserPermission.Administrator.
            new users(ctx) { USER_LOGIN = "admin", USER_PASSWORD = "1", USER_ROLE = (int)MSSQLDrvDotNet.UserPermission.Administrator };
            ctx.CommitChanges();
            using (var f = Shown(new EditUserAccountsForm(ctx)))
            {
                var v = Field<GridView>(f, "gridView");
                var admin = v.GetRow(0);
                // The role column shows the enum name, not the stored int.
                Assert.Equal("Administrator", v.GetRowCellDisplayText(0, "USER_ROLE"));
                Field<ToolStripMenuItem>(f, "bAdd").PerformClick();
                var u = (users)v.GetFocusedRow();
                // The new row is given the login of the existing account.
                Edit(v, u, "USER_LOGIN", "admin");
                // The refusal comes as a message box, so it is answered OK while the click on the
                // admin row tries to move focus away from the new row.
                using (var d = new Dialogs(DialogResult.OK))
                {
                    ClickCell(v, admin, v.Columns["USER_LOGIN"]); // a duplicate login keeps the focus in its row
                    Assert.Single(d.Shown); // "Логин пустой или уже есть"
                    Field<ToolStripMenuItem>(f, "bAdd").PerformClick(); // the added row waits for the refused one
                }
                // The database still holds one admin and the new row keeps the focus, so the
                // duplicate was neither saved nor left.
                Assert.Single(Open(db).QueryInTransaction<users>().ToList(), x => x.USER_LOGIN == "admin");
                Assert.Same(u, v.GetFocusedRow());
                Edit(v, u, "USER_LOGIN", "ivanov");
                Edit(v, u, "USER_PASSWORD", "secret");
                // The role is picked by its display name Manager; the check after Close expects it
                // stored as 1.
                Edit(v, u, "USER_ROLE", "Manager");
                f.Close();
            }
            var saved = Open(db).QueryInTransaction<users>().Single(x => x.USER_LOGIN == "ivanov");
            Assert.Equal(new object[] { "secret", 1 }, new object[] { saved.USER_PASSWORD, saved.USER_ROLE });
            using (var f = Shown(new EditUserAccountsForm(ctx)))
            {
                var v = Field<GridView>(f, "gridView");
                v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).Single(h => ((users)v.GetRow(h)).USER_LOGIN == "ivanov");
                using (new Dialogs(DialogResult.Yes)) Call(f, "bDelete_Click");
            }
            // user1 is not created in this test, so it must already be present when the database
            // is opened.
            Assert.Equal(new[] { "admin", "user1" }, Open(db).QueryInTransaction<users>().Select(x => x.USER_LOGIN));
        }
        [Fact]
        public void EntriesStillInUseAreNotDeleted()
        {
            var db = NewDb(); var ctx = Open(db);
            // Each entry gets a dependant: the house level an address, Активная a resource record,
            // Электроэнергия its child Активная, the class the type Нева, and Нева a device.
            var house = new acc_LevelType(ctx) { Name = "Дом" };
            new acc_PostAdress(ctx) { Name = "7", LevelType_Id = house };
            var power = new acc_ResursType(ctx) { Name = "Электроэнергия" };
            var active = new acc_ResursType(ctx) { Name = "Активная", Parent = power };
            new acc_AP_Resurs(ctx) { Id_ResursType = active };
            var meters = new device_class(ctx) { device_class_name = "Счетчики" };
            var neva = DriverRegistry.Type(ctx, "Нева");
            neva.device_class_id = meters;
            new acc_RealDevice(ctx) { Name = "Счетчик", DeviceType = neva };
            ctx.CommitChanges();
            var shown = new List<string>();
            // One Dialogs answers Yes to every box and records every box shown across the three
            // forms.
            using (var d = new Dialogs(DialogResult.Yes))
            {
                // No row is focused by the test, so the delete targets the form's current row, and
                // Дом is the only level type.
                using (var f = Shown(new FAddressTypes(ctx))) Call(f, "bDelete_Click");
                using (var f = Shown(new FResursTypes(ctx)))
                {
                    var t = Field<TreeList>(f, "treeList");
                    t.FocusedNode = t.FindNodeByKeyID(power.Id_Resurs);
                    // The parent type and its child, which a resource uses, are each tried in
                    // turn.
                    Call(f, "bDelete_Click");
                    t.FocusedNode = t.FindNodeByKeyID(active.Id_Resurs);
                    Call(f, "bDelete_Click");
                }
                using (var f = Shown(new EditDeviceClassAndTypesDictionary(ctx)))
                {
                    Call(f, "bDeleteClass_Click");
                    Call(f, "bDeleteType_Click");
                }
                shown.AddRange(d.Shown);
            }
            // Exactly five boxes appear, each titled Удаление with an OK button, one per attempted
            // delete, so each delete is refused without first asking Yes or No.
            Assert.Equal(Enumerable.Repeat("MessageBoxForm: Удаление OK", 5), shown);
            var other = Open(db);
            // The counts of level types, resource types, classes and device types are unchanged
            // from what was seeded.
            Assert.Equal(new[] { 1, 2, 1, 1 }, new[] { other.QueryInTransaction<acc_LevelType>().Count(), other.QueryInTransaction<acc_ResursType>().Count(),
                other.QueryInTransaction<device_class>().Count(), other.Devices_Type.Count() });
        }

        [Fact]
        public void ValuesGoWithTheFieldOrRecordTheyBelongTo()
        {
            var db = NewDb(); var ctx = Open(db);
            var house = new acc_LevelType(ctx) { Name = "Дом" };
            new acc_PostAdress(ctx) { Name = "7", LevelType_Id = house };
            var floors = new address_description_definition(ctx) { field_name = "Этажей", field_type = Dictionaries.IntegerDataType, level_type = house };
            new address_description_definition(ctx) { field_name = "Материал", field_type = Dictionaries.StringDataType, level_type = house };
            var tp = new new_entities(ctx) { name = "ТП" };
            var power = new new_entities_fields(ctx) { id_entity_type = tp, field_name = "Мощность", field_type = Dictionaries.IntegerDataType };
            new new_entities_fields(ctx) { id_entity_type = tp, field_name = "Год", field_type = Dictionaries.IntegerDataType };
            new new_entities_rows(ctx) { id_entity_type = tp, name = "ТП-1" };
            var tp2 = new new_entities_rows(ctx) { id_entity_type = tp, name = "ТП-2" };
            ctx.CommitChanges();
            // Creating and disposing the values forms makes the value rows; for the entity, two
            // fields times two rows gives the four checked next.
            new AddressDescriptionValuesForm(ctx).Dispose();
            new NewEntitiesValuesForm(ctx, tp).Dispose();
            Assert.Equal(4, Open(db).QueryInTransaction<new_entities_values>().Count());
            using (new Dialogs(DialogResult.Yes))
            {
                using (var f = Shown(new AddressDescriptionDefinitionsForm(ctx)))
                {
                    var v = Field<GridView>(f, "gridView");
                    v.FocusedRowHandle = Handle(v, floors);
                    // Deleting the Этажей definition must remove its value, leaving only the
                    // Материал value.
                    Call(f, "bDelete_Click");
                }
                using (var f = Shown(new NewEntitiesForm(ctx)))
                {
                    var fields = Field<GridView>(f, "fieldsView");
                    var rows = Field<GridView>(f, "rowsView");
                    fields.FocusedRowHandle = Handle(fields, power);
                    Call(f, "bDeleteField_Click");
                    rows.FocusedRowHandle = Handle(rows, tp2);
                    // Deleting the field Мощность and the row ТП-2 leaves one of the four values,
                    // the one for ТП-1 and Год.
                    Call(f, "bDeleteRow_Click");
                }
            }
            var other = Open(db);
            Assert.Equal(new[] { "Материал" }, other.QueryInTransaction<address_description_values>().Select(x => x.definition.field_name));
            Assert.Equal(new[] { "ТП-1 Год" }, other.QueryInTransaction<new_entities_values>().Select(x => x.id_entity_row.name + " " + x.id_entity_field.field_name));
            // The values form now lists only the address value that remains.
            using (var f = Shown(new AddressDescriptionValuesForm(ctx))) Assert.Equal(1, Field<GridView>(f, "gridView1").RowCount);
        }

        [Fact]
        public void OnlyEnumAddressFieldsNameAnEnum()
        {
            var db = NewDb(); var ctx = Open(db);
            new user_field_enum_definition(ctx) { ENUM_NAME = "Цвет" };
            ctx.CommitChanges();
            using (var f = Shown(new AddressDescriptionDefinitionsForm(ctx)))
            {
                var v = Field<GridView>(f, "gridView");
                Field<ToolStripMenuItem>(f, "bAdd").PerformClick();
                var d = (address_description_definition)v.GetFocusedRow();
                // The field type is set to the user enum type before the Enum! column is filled
                // with the enum name Цвет.
                Edit(v, d, "field_type", Dictionaries.UserEnumDataType);
                Edit(v, d, "Enum!", "Цвет");
                f.Close();
            }
            Assert.Equal("Цвет", Open(db).QueryInTransaction<address_description_definition>().Single().Enum?.ENUM_NAME);
            using (var f = Shown(new AddressDescriptionDefinitionsForm(ctx)))
            {
                var v = Field<GridView>(f, "gridView");
                // Changing the type to string and closing must clear the stored enum, as the null
                // check below confirms.
                Edit(v, v.GetRow(0), "field_type", Dictionaries.StringDataType);
                f.Close();
            }
            Assert.Null(Open(db).QueryInTransaction<address_description_definition>().Single().Enum);
        }

        [Fact]
        public void UnsavedTypesAreDroppedWhenAnotherDeviceTypeIsPickedWithoutSaving()
        {
            var db = NewDb(); var ctx = Open(db);
            var mercury = DriverRegistry.Type(ctx, "Меркурий 230");
            var d1 = DriverRegistry.Device(ctx, "Счетчик 1", mercury, null, 1);
            DriverRegistry.Type(ctx, "Нева");
            var hourly = new type_adapters(ctx) { type_adapters_name = "Часовой" };
            ctx.CommitChanges();
            var asked = new List<string>();
            using (var f = Shown(new AdapterParamTypesForm(ctx)))
            {
                var cb = Field<ToolStripComboBox>(f, "cbTypes");
                cb.SelectedIndex = 0;
                var pattern = Field<TreeList>(f, "treeListPattern");
                pattern.FocusedNode = pattern.Nodes[0].Nodes[0];
                EditNode(pattern, "Current_Type", hourly);
                // Applying the pattern to all devices sets d1's adapter type in memory at once,
                // before any save.
                using (new Dialogs(DialogResult.Yes)) Call(f, "bUseAllDevices_Click");
                Assert.Equal(hourly, d1.adapters[0].ADAPTER_TYPE_ID);
                // Picking Нева and answering No to the one question discards the change: the
                // adapter type is null in the context and in the database, and no template row is
                // stored.
                using (var d = new Dialogs(DialogResult.No)) { cb.SelectedIndex = 1; asked.AddRange(d.Shown); }
            }
            Assert.Single(asked);
            Assert.Null(d1.adapters[0].ADAPTER_TYPE_ID);
            Assert.Null(Open(db).GetObjectByKey<devices>(d1.DEVICE_ID).adapters[0].ADAPTER_TYPE_ID);
            Assert.Empty(Open(db).QueryInTransaction<type_template>());
        }
    }
}
