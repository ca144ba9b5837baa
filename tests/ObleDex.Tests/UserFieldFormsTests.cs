/*
 * Tests the user-field forms against a fresh database per test: the definition forms for devices,
 * customers and modifications, their value forms, the modifications dictionary and the device
 * user-field grid. Each test seeds entities in one context, drives a form's grid views and
 * handlers, and then reads a separate Open(db) context to check what was stored. Shared helpers
 * set or read the colValue cell of a form's gridView1 by row object and build an enum with its
 * values. Another helper seeds two devices: one whose type has a class carrying two field
 * definitions, and one whose type has no class.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;
using static ObleDex.Tests.CustomerFormsTests;

namespace ObleDex.Tests
{
    /// <summary>The dictionaries of user fields (devices, customers, modifications), their values forms and the device's user field grid.</summary>
    public class UserFieldFormsTests
    {
        /// <summary>
        /// The row is located by the object it holds, through Handle; the value must suit the row's
        /// field type, for example a decimal for a numeric field or an enum value object for an
        /// enum field.
        /// </summary>
        static void SetValue(Form f, object row, object value)
        {
            var view = Field<GridView>(f, "gridView1");
            view.SetRowCellValue(Handle(view, row), Field<GridColumn>(f, "colValue"), value);
        }
        /// <summary>
        /// Returns the formatted text the grid shows for that cell, which can differ from the
        /// stored value.
        /// </summary>
        static string Display(Form f, object row)
        {
            var view = Field<GridView>(f, "gridView1");
            return view.GetRowCellDisplayText(Handle(view, row), Field<GridColumn>(f, "colValue"));
        }

        /// <summary>
        /// Creates the enum and one value object per string in ctx without committing, so callers
        /// must commit; with no strings the enum has no values.
        /// </summary>
        static user_field_enum_definition Enum(dbPowerExtDataContext ctx, string name, params string[] values)
        {
            var e = new user_field_enum_definition(ctx) { ENUM_NAME = name };
            foreach (var v in values) new user_field_enum_values(ctx) { ID_ENUM = e, VALUE = v };
            return e;
        }

        [Fact]
        public void DefineEnumsAndFieldsOfEachKind()
        {
            var db = NewDb(); var ctx = Open(db);
            var meters = new device_class(ctx) { device_class_name = "Счетчики" };
            ctx.CommitChanges();
            // All three forms are UserFieldDefinitionsForm, so one loop body runs on each; i picks
            // the names and whether an owner is set.
            Func<dbPowerExtDataContext, UserFieldDefinitionsForm>[] opens =
                { c => new DevicesUserFieldDescriptionForm(c), c => new CustomersUserFieldDescriptionForm(c), c => new ModificationDescriptionDefinitionsForm(c) };
            for (int i = 0; i < opens.Length; i++)
                using (var f = Shown(opens[i](ctx)))
                {
                    var enums = Field<GridView>(f, "gridViewEnums");
                    var values = Field<GridView>(f, "gridViewEnumValues");
                    var fields = Field<GridView>(f, "gridViewFields");
                    Field<ToolStripMenuItem>(f, "bAddEnum").PerformClick();
                    EditCell(enums, enums.GetFocusedRow(), enums.Columns["ENUM_NAME"], "Материал" + i);
                    Field<ToolStripMenuItem>(f, "bAddEnumValue").PerformClick();
                    EditCell(values, values.GetFocusedRow(), values.Columns["VALUE"], "Медь");
                    // This second value is left unedited, and the last assertion expects it to
                    // keep the default text "Новое значение".
                    Field<ToolStripMenuItem>(f, "bAddEnumValue").PerformClick();
                    Field<ToolStripMenuItem>(f, "bAddField").PerformClick();
                    var field = fields.GetFocusedRow();
                    EditCell(fields, field, Field<GridColumn>(f, "colName"), "Поле" + i);
                    EditCell(fields, field, Field<GridColumn>(f, "colType"), Dictionaries.UserEnumDataType);
                    EditCell(fields, field, Field<GridColumn>(f, "colEnum"), "Материал" + i);
                    // Only device and customer fields get an owner: index 0 takes the device class
                    // created above, index 1 the private customer type, and the modification form
                    // at index 2 none.
                    if (i < 2) EditCell(fields, field, Field<GridColumn>(f, "colOwner"), i == 0 ? "Счетчики" : Dictionaries.PrivateCustomerString);
                    Assert.Equal("Материал" + i, fields.GetRowCellDisplayText(fields.FocusedRowHandle, Field<GridColumn>(f, "colEnum")));
                    // Adding a second field and deleting the focused one leaves the edited field
                    // as the only row, which is why each kind ends with exactly one definition
                    // below.
                    Call(f, "bAddField_Click");
                    Assert.Equal(2, fields.RowCount);
                    Call(f, "bDeleteField_Click");
                    Assert.Equal(1, fields.RowCount);
                }

            var other = Open(db);
            // Single() fails if any form kept the extra field or if a definition landed in another
            // form's table.
            var dev = new XPCollection<device_user_field_definition>(other).Single();
            var cust = new XPCollection<customer_user_field_definition>(other).Single();
            var mod = new XPCollection<modification_user_field_definition>(other).Single();
            Assert.Equal(new[] { "Поле0", "Счетчики", "Материал0" }, new[] { dev.FIELD_NAME, dev.DEVICE_CLASS_ID.device_class_name, dev.ID_ENUM.ENUM_NAME });
            Assert.Equal(new[] { "Поле1", Dictionaries.PrivateCustomerString, "Материал1" }, new[] { cust.FIELD_NAME, cust.CUSTOMER_TYPE, cust.ID_ENUM.ENUM_NAME });
            Assert.Equal(new[] { "Поле2", "Материал2" }, new[] { mod.field_name, mod.user_enum.ENUM_NAME });
            Assert.Equal(EFields_Types.Enum, dev.Field_Type);
            // The values are sorted so the check does not depend on collection order.
            Assert.Equal(new[] { "Медь", "Новое значение" }, mod.user_enum.user_field_enum_valuess.Select(v => v.VALUE).OrderBy(v => v));
        }

        [Fact]
        public void EnumsInUseAreNotDeleted()
        {
            var db = NewDb(); var ctx = Open(db);
            var used = Enum(ctx, "Используемое", "А");
            var free = Enum(ctx, "Свободное", "Б");
            var field = new modification_user_field_definition(ctx) { field_name = "Материал", field_type = Dictionaries.UserEnumDataType, user_enum = used };
            // The first enum is used by a field definition; the second is used only through its
            // value, which a value row of another field references.
            var freeUsed = new modification_user_field_values(ctx) { definition = new modification_user_field_definition(ctx) { field_name = "Текст" }, value_enum_id = free.user_field_enum_valuess[0] };
            ctx.CommitChanges();
            // The count below relies on each refused delete showing one dialog, answered with OK.
            using (var answers = new Dialogs(DialogResult.OK))
            using (var f = Shown(new ModificationDescriptionDefinitionsForm(ctx)))
            {
                var enums = Field<GridView>(f, "gridViewEnums");
                // For each enum the test tries deleting the enum itself and then the first of its
                // values.
                foreach (var e in new[] { used, free })
                {
                    enums.FocusedRowHandle = Handle(enums, e);
                    Call(f, "bDeleteEnum_Click");
                    Field<GridView>(f, "gridViewEnumValues").FocusedRowHandle = 0;
                    Call(f, "bDeleteEnumValue_Click");
                }
                // Refused: the enum of a field, the enum with a value in use and that value; the unused value goes.
                Assert.Equal(3, answers.Shown.Count);
                // Clearing the reference frees the second enum, still focused from the last loop
                // pass, so this delete succeeds and its value goes with it, as the empty value
                // table below shows.
                freeUsed.value_enum_id = null;
                Call(f, "bDeleteEnum_Click");
            }
            var other = Open(db);
            Assert.Equal(new[] { "Используемое" }, new XPCollection<user_field_enum_definition>(other).Select(e => e.ENUM_NAME));
            Assert.Empty(new XPCollection<user_field_enum_values>(other));
        }

        [Fact]
        public void CustomerValuesAreAddedByTypeAndSetIncludingEnum()
        {
            var db = NewDb(); var ctx = Open(db);
            var group = Customer(ctx, "Группа", group: true);
            var person = Customer(ctx, "Иванов", group);
            var firm = new customers(ctx) { FullName = "ООО Ромашка", IsPerson = false, parent = group };
            var material = Enum(ctx, "Материал", "Медь", "Сталь");
            var count = new customer_user_field_definition(ctx) { FIELD_NAME = "Жильцов", Field_Type = EFields_Types.Integer };
            // The count field has no customer type, while the pipe field is limited to private
            // customers.
            var pipe = new customer_user_field_definition(ctx) { FIELD_NAME = "Труба", Field_Type = EFields_Types.Enum, ID_ENUM = material, CUSTOMER_TYPE = Dictionaries.PrivateCustomerString };
            ctx.CommitChanges();
            using (var f = Shown(new CustomersUserFieldValuesForm(ctx)))
            {
                // Three rows: the person gets both fields, the firm only the untyped count field,
                // and the group none.
                Assert.Equal(3, Field<GridView>(f, "gridView1").RowCount);
                var personPipe = person.customer_user_field_valuess.Single(v => v.CUSTOMER_USER_FIELD_ID == pipe);
                // A freshly added enum value shows the enum's first value, "Медь", before any
                // edit.
                Assert.Equal("Медь", Display(f, personPipe));
                SetValue(f, personPipe, material.user_field_enum_valuess[1]);
                // 12m goes into the firm's only value, the integer field, and reads back as "12".
                SetValue(f, firm.customer_user_field_valuess.Single(), 12m);
                Assert.Equal("Сталь", Display(f, personPipe));
            }
            var other = Open(db);
            Assert.Equal(new[] { "Жильцов" }, other.GetObjectByKey<customers>(firm.CustomerID).customer_user_field_valuess.Select(v => v.CUSTOMER_USER_FIELD_ID.FIELD_NAME));
            Assert.Empty(other.GetObjectByKey<customers>(group.CustomerID).customer_user_field_valuess);
            Assert.Equal("12", other.GetObjectByKey<customers>(firm.CustomerID).customer_user_field_valuess.Single().Value);
            // The person's integer value was never set and reads back as "0".
            Assert.Equal(new[] { "0", "Сталь" }, other.GetObjectByKey<customers>(person.CustomerID).customer_user_field_valuess.Select(v => v.Value).OrderBy(v => v));
        }

        [Fact]
        public void ModificationsAndTheirValues()
        {
            var db = NewDb(); var ctx = Open(db);
            var date = new modification_user_field_definition(ctx) { field_name = "Выпуск", field_type = Dictionaries.DateTimeDataType };
            ctx.CommitChanges();
            modifications first, second;
            using (var f = Shown(new EditModificationsDictionary(ctx)))
            {
                var view = Field<GridView>(f, "gridView1");
                Call(f, "bNew_Click");
                view.SetRowCellValue(view.FocusedRowHandle, "name", "М-1");
                // first is named "М-1" and second keeps its default name; both still get value
                // rows from the values form.
                first = (modifications)view.GetFocusedRow();
                Call(f, "bNew_Click");
                second = (modifications)view.GetFocusedRow();
            }
            var when = new DateTime(2023, 5, 1);
            using (var f = Shown(new ModificationDescriptionValuesForm(ctx)))
            {
                // One row per modification for the single date field.
                Assert.Equal(2, Field<GridView>(f, "gridView1").RowCount);
                SetValue(f, first.modification_user_field_valuess.Single(), when);
            }
            using (var f = Shown(new EditModificationsDictionary(ctx)))
            {
                var view = Field<GridView>(f, "gridView1");
                view.FocusedRowHandle = Handle(view, second);
                // Deleting second must also drop its value row, since only first's date value may
                // remain below.
                Call(f, "bDelete_Click");
            }
            var other = Open(db);
            Assert.Equal(new[] { "М-1" }, new XPCollection<modifications>(other).Select(m => m.name));
            Assert.Equal(when, new XPCollection<modification_user_field_values>(other).Single().value_datetime);
        }

        /// <summary>
        /// Seeds everything and commits: a meters class with a Double field and an Enum field, one
        /// device of a classed type, one of a classless type, and returns the devices, the Double
        /// definition and the enum.
        /// </summary>
        static (acc_RealDevice withClass, acc_RealDevice without, device_user_field_definition number, user_field_enum_definition material) Devices(dbPowerExtDataContext ctx)
        {
            var meters = new device_class(ctx) { device_class_name = "Счетчики" };
            var material = Enum(ctx, "Материал", "Медь", "Сталь");
            var number = new device_user_field_definition(ctx) { DEVICE_CLASS_ID = meters, FIELD_NAME = "Пломба", Field_Type = EFields_Types.Double };
            new device_user_field_definition(ctx) { DEVICE_CLASS_ID = meters, FIELD_NAME = "Корпус", Field_Type = EFields_Types.Enum, ID_ENUM = material };
            var withClass = new acc_RealDevice(ctx) { Name = "Счетчик", DeviceType = new Devices_Type(ctx) { TYPE_NAME = "Меркурий", device_class_id = meters } };
            var without = new acc_RealDevice(ctx) { Name = "Шлюз", DeviceType = new Devices_Type(ctx) { TYPE_NAME = "Шлюз" } };
            ctx.CommitChanges();
            return (withClass, without, number, material);
        }

        [Fact]
        public void SelectedDeviceGetsTheMissingValueRowsOnce()
        {
            var db = NewDb(); var ctx = Open(db);
            var d = Devices(ctx);
            DevicesUserFieldValuesFormWithAddition.CreateValueRecordsForSelectedRealDev(d.withClass, ctx);
            // A repeated call for the same device must add no duplicates, and the classless device
            // must get no rows at all.
            DevicesUserFieldValuesFormWithAddition.CreateValueRecordsForSelectedRealDev(d.withClass, ctx);
            DevicesUserFieldValuesFormWithAddition.CreateValueRecordsForSelectedRealDev(d.without, ctx);
            var other = Open(db);
            var values = other.GetObjectByKey<acc_RealDevice>(d.withClass.Id_RealDevice).device_user_field_valuess;
            Assert.Equal(new[] { "Корпус", "Пломба" }, values.Select(v => v.DEVICE_USER_FIELD_ID.FIELD_NAME).OrderBy(n => n));
            // The unset Double value shows "", while the enum value shows its first item "Медь".
            Assert.Equal(new[] { "", "Медь" }, values.Select(v => v.Value).OrderBy(v => v));
            // All value rows belong to one device, so the classless device got none.
            Assert.Single(new XPCollection<device_user_field_values>(other).Select(v => v.REALDEVICE_ID).Distinct());
        }

        [Fact]
        public void DeviceValuesFormsAddAndEditValues()
        {
            var db = NewDb(); var ctx = Open(db);
            var d = Devices(ctx);
            var more = new acc_RealDevice(ctx) { Name = "Счетчик 2", DeviceType = d.withClass.DeviceType };
            ctx.CommitChanges();
            using (var f = Shown(new DevicesUserFieldValuesFormWithAddition(ctx)))
                Assert.Equal(4, Field<GridView>(f, "gridView1").RowCount);
            using (var f = Shown(new DevicesUserFieldValuesForm(ctx)))
            {
                var seal = more.device_user_field_valuess.Single(v => v.DEVICE_USER_FIELD_ID == d.number);
                // 2.5m is stored in VALUE_DOUBLE and checked below through the definition's ID.
                SetValue(f, seal, 2.5m);
                Assert.Equal("Счетчик 2", Field<GridView>(f, "gridView1").GetRowCellDisplayText(Handle(Field<GridView>(f, "gridView1"), seal), Field<GridColumn>(f, "colOwner")));
                Field<GridView>(f, "gridView1").FocusedRowHandle = Handle(Field<GridView>(f, "gridView1"), d.withClass.device_user_field_valuess.First());
                // Deleting one of withClass's rows drops the grid to three and leaves that device
                // a single value.
                Call(f, "bDelete_Click");
                Assert.Equal(3, Field<GridView>(f, "gridView1").RowCount);
            }
            var other = Open(db);
            Assert.Equal(2.5, other.GetObjectByKey<acc_RealDevice>(more.Id_RealDevice).device_user_field_valuess.Single(v => v.DEVICE_USER_FIELD_ID.ID == d.number.ID).VALUE_DOUBLE);
            Assert.Single(other.GetObjectByKey<acc_RealDevice>(d.withClass.Id_RealDevice).device_user_field_valuess);
        }

        [Fact]
        public void DeviceGridShowsAndSavesTheValuesOfOneDevice()
        {
            var db = NewDb(); var ctx = Open(db);
            var d = Devices(ctx);
            var more = new acc_RealDevice(ctx) { Name = "Счетчик 2", DeviceType = d.withClass.DeviceType };
            ctx.CommitChanges();
            using (var host = new Form())
            {
                var grid = new DeviceUserFieldsXtraGrid { Context = ctx, Dock = DockStyle.Fill };
                host.Controls.Add(grid);
                host.Show();
                // A field of a new enum is defined after the grid got its context, as the device dictionary does.
                var shape = Enum(ctx, "Форма", "Круг");
                new device_user_field_definition(ctx) { DEVICE_CLASS_ID = d.withClass.DeviceType.device_class_id, FIELD_NAME = "Форма", Field_Type = EFields_Types.Enum, ID_ENUM = shape };
                ctx.CommitChanges();
                foreach (var rd in new[] { d.withClass, more }) DevicesUserFieldValuesFormWithAddition.CreateValueRecordsForSelectedRealDev(rd, ctx);
                // The reload follows the new definition and value rows, so the grid sees the third
                // field and its enum values.
                grid.ReloadAll();
                // Filtering by device key limits the view to the three rows of more; DoEvents lets
                // pending messages run before the rows are read.
                grid.Filter = new DevExpress.Data.Filtering.BinaryOperator("REALDEVICE_ID.Id_RealDevice", more.Id_RealDevice);
                Application.DoEvents();
                var view = Field<GridView>(grid, "gridView1");
                var value = Field<GridColumn>(grid, "ValueColumn");
                Assert.Equal(3, view.RowCount);
                Assert.All(Enumerable.Range(0, view.RowCount), h => Assert.Same(more, ((device_user_field_values)view.GetRow(h)).REALDEVICE_ID));
                int form = Enumerable.Range(0, 3).Single(h => ((device_user_field_values)view.GetRow(h)).DEVICE_USER_FIELD_ID.FIELD_NAME == "Форма");
                Assert.Equal("Круг", view.GetRowCellDisplayText(form, value));
                // Looks up a row object by its field name among the three filtered rows.
                Func<string, object> row = name => view.GetRow(Enumerable.Range(0, 3).Single(h => ((device_user_field_values)view.GetRow(h)).DEVICE_USER_FIELD_ID.FIELD_NAME == name));
                EditCell(view, row("Пломба"), value, 7.25m);
                EditCell(view, row("Корпус"), value, "Сталь"); // the seal's row is saved as the focus leaves it
                // This check runs while the host is still open, so the seal value must already be
                // saved.
                Assert.Equal(7.25, Open(db).GetObjectByKey<acc_RealDevice>(more.Id_RealDevice).device_user_field_valuess.Single(v => v.DEVICE_USER_FIELD_ID.ID == d.number.ID).VALUE_DOUBLE);
                host.Close();
            }
            // The body value is read after the host has closed.
            Assert.Equal("Сталь", Open(db).GetObjectByKey<acc_RealDevice>(more.Id_RealDevice).device_user_field_valuess.Single(v => v.DEVICE_USER_FIELD_ID.FIELD_NAME == "Корпус").Value);
        }
    }
}
