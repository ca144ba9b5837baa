/*
 * Tests the resource cards of one device, shown by EditAccResourcesControl in a card view, and the
 * contracts dictionary it opens, driving the controls the way a user would: clicks, keys, the
 * embedded navigator, and modal dialogs answered through Dialogs. Fixture seeds a meter with one
 * archive of two parameters, a second meter, three resource types and an address, lets a test add
 * its own rows before the single commit, and then shows the control for the first meter. Results
 * are read through new sessions on the same database, so they prove what was committed, alongside
 * what the cards display.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using PowerExt;
using Xunit;
using static ObleDex.Tests.CustomerFormsTests;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The resources of a device (EditAccResourcesControl, as Main3 hosts it) and the contracts dictionary it opens.</summary>
    public class ResourcesControlTests
    {
        // A meter at an address with one archive of two parameters, a second meter, resource types and a customer.
        sealed class Fixture : IDisposable
        {
            /// <summary>
            /// Each fixture gets its own database, and the path is kept so checks can open new
            /// sessions on it.
            /// </summary>
            public readonly string Db = NewDb();
            public readonly dbPowerExtDataContext Ctx;
            public readonly acc_RealDevice Meter, Other;
            public readonly acc_ref_parameter P1, P2;
            public readonly acc_ResursType Electro, Water, Active;
            public readonly acc_PostAdress House;
            public EditAccResourcesControl Form;
            /// <summary>
            /// Looked up again on every access.
            /// </summary>
            public CardView Cards => Field<CardView>(Form, "cardView1");
            public Fixture(Action<Fixture> seed = null)
            {
                Ctx = Open(Db);
                House = new acc_PostAdress(Ctx) { Name = "Ленина 5" };
                Meter = new acc_RealDevice(Ctx) { Name = "Счётчик 1", Post_Address = House };
                Other = new acc_RealDevice(Ctx) { Name = "Счётчик 2" };
                var archive = new acc_ref_adapters(Ctx) { Name = "Текущие", real_device = Meter };
                P1 = Param(archive, "A+"); P2 = Param(archive, "R+");
                Electro = new acc_ResursType(Ctx) { Name = "Электроэнергия" };
                Water = new acc_ResursType(Ctx) { Name = "ХВС" };
                Active = new acc_ResursType(Ctx) { Name = "Активная", Parent = Electro };
                // The seed runs before the commit, so its rows are stored and loaded by the
                // control just like the fixture's own.
                seed?.Invoke(this);
                Ctx.CommitChanges();
                Form = new EditAccResourcesControl(Ctx, Meter);
                Form.Show();
                // DoEvents lets the shown control finish loading before the test reads from it.
                Application.DoEvents();
            }
            /// <summary>
            /// Every parameter gets its own adapter_parameters row holding the name the cards
            /// display.
            /// </summary>
            public acc_ref_parameter Param(acc_ref_adapters archive, string name) =>
                new acc_ref_parameter(Ctx) { ref_adapters = archive, adapter_parameters = new adapter_parameters(Ctx) { PARAMETER_NAME = name } };
            public acc_Devices Resource(acc_RealDevice rd, acc_ResursType type, acc_Point point = null, params acc_ref_parameter[] pars)
            {
                // Without a given point, the resource gets a new point at the fixture's address;
                // each given parameter is linked through an acc_Devices_Parameters row.
                var dev = new acc_Devices(Ctx) { real_device = rd, Id_AP_Resurs = new acc_AP_Resurs(Ctx) { Id_ResursType = type, Id_acc_Point = point ?? new acc_Point(Ctx) { Id_Adress = House } } };
                foreach (var p in pars) new acc_Devices_Parameters(Ctx) { acc_devices = dev, acc_ref_parameter = p };
                return dev;
            }
            public GridColumn Column(string name) => Field<GridColumn>(Form, name);
            /// <summary>
            /// The display text, as the user sees it, rather than the underlying value.
            /// </summary>
            public string Text(int row, string column) => Cards.GetRowCellDisplayText(row, Column(column));
            public void Dispose() => Form.Dispose();
        }

        // Edits a card's cell as the user does: a click and F2 open its editor, the item with that text is picked (null: Ctrl+Del clears it), Enter.
        static bool Edit(Fixture f, acc_Devices row, string column, string text)
        {
            // OpenCell returns null when the control refuses to open the editor, and Edit then
            // reports false without typing anything.
            var editor = OpenCell(f.Cards, row, f.Column(column));
            if (editor == null) return false;
            // Keys go to the editor's first child control.
            if (text == null) Key(editor.Controls[0], Keys.Control | Keys.Delete); else TypeInto(editor, text);
            Key(editor.Controls[0], Keys.Enter);
            return true;
        }

        // Clicks a button of the cards' embedded navigator: + adds a card, − deletes it, ✓ ends its edit, ✗ cancels it.
        static void Navigator(Fixture f, string text) => Navigator(f.Form, text);
        static void Navigator(Form form, string text)
        {
            // The navigator panel is found inside the grid control and its button picked by text;
            // DoEvents lets the click's handlers run to the end.
            Field<FlowLayoutPanel>(Field<GridControl>(form, "accDevGridControl"), "navigator").Controls.Cast<Button>().Single(b => b.Text == text).PerformClick();
            Application.DoEvents();
        }
        /// <summary>
        /// The row handle comes from the control's own lookup, because a card's position shifts
        /// with filtering.
        /// </summary>
        static int Row(Fixture f, acc_Devices dev) => f.Form.GetRowHandle(dev);

        // Opens the parameter editor of the card, ticks the given parameters in its popup and closes it: one click on its arrow each.
        static void PickParams(Fixture f, acc_Devices dev, params acc_ref_parameter[] pars)
        {
            var edit = (PopupContainerEdit)OpenCell(f.Cards, dev, f.Column("selectedParamsGridColumn3"));
            // The popup edit has a single arrow button, which both opens and closes the popup.
            var arrow = Field<FlowLayoutPanel>(edit, "buttons").Controls.Cast<Button>().Single();
            arrow.PerformClick();
            Assert.True(edit.IsPopupOpen);
            var popup = Field<GridView>(f.Form, "popupGridView2");
            // Clearing first makes the ticked set exactly pars, so passing no parameters unticks
            // all of them.
            popup.ClearSelection();
            foreach (var p in pars) popup.SelectRow(Enumerable.Range(0, popup.RowCount).Single(i => popup.GetRow(i) == p));
            arrow.PerformClick();
            Assert.False(edit.IsPopupOpen);
            // Closing the editor posts the pick. The checks read it from new sessions without ✓,
            // so the pick must commit on its own.
            f.Cards.CloseEditor();
        }

        /// <summary>
        /// Reads the row in a new session, so uncommitted changes do not show, and null comes back
        /// once the row is deleted.
        /// </summary>
        static acc_Devices Saved(string db, acc_Devices dev) => Open(db).GetObjectByKey<acc_Devices>(dev.Id_acc_devices);
        /// <summary>
        /// Sorted names, so the order of the link rows does not matter.
        /// </summary>
        static string[] SavedParams(string db, acc_Devices dev) =>
            Saved(db, dev).acc_Devices_Parameters.Select(dp => dp.acc_ref_parameter.adapter_parameters.PARAMETER_NAME).OrderBy(n => n).ToArray();

        [Fact]
        public void ShowsTheCardsOfTheDeviceAndSwitchesToAnother()
        {
            using (var f = new Fixture(x => { x.Resource(x.Meter, x.Electro, null, x.P1, x.P2); x.Resource(x.Other, x.Water); }))
            {
                // Each meter has one card, but the control shows only the device it was given.
                Assert.Equal(1, f.Cards.RowCount);
                Assert.Equal(("Электроэнергия", "A+, R+"), (f.Text(0, "resourceTypeGridColumn"), f.Text(0, "selectedParamsGridColumn3")));
                var image = new CardCaptionImageEventArgs(0);
                // The caption handler is called directly with a card's event arguments; the image
                // index it sets differs between this card and the other meter's card below.
                Call(f.Form, "cardView1_CustomCardCaptionImage", image);
                Assert.Equal(0, image.ImageIndex);

                // SetFilter switches the control to another device without recreating it.
                f.Form.SetFilter(f.Other);
                Assert.Equal(new[] { "ХВС" }, Enumerable.Range(0, f.Cards.RowCount).Select(i => f.Text(i, "resourceTypeGridColumn")));
                image = new CardCaptionImageEventArgs(0);
                Call(f.Form, "cardView1_CustomCardCaptionImage", image);
                Assert.Equal(2, image.ImageIndex);
            }
        }

        [Fact]
        public void AddsACardWithItsResourcePointAndParameters()
        {
            acc_ref_parameter single = null;
            // A second archive on Other holds its only parameter, V.
            using (var f = new Fixture(x => single = x.Param(new acc_ref_adapters(x.Ctx) { Name = "Архив", real_device = x.Other }, "V")))
            {
                Assert.Equal(new[] { "+", "−", "✓", "✗" }, Field<FlowLayoutPanel>(Field<GridControl>(f.Form, "accDevGridControl"), "navigator").Controls.Cast<Control>().Select(b => b.Text));
                Navigator(f, "+");
                var dev = (acc_Devices)f.Cards.GetFocusedRow();
                // A new card opens with the resource-type column focused and its editor active,
                // ready for typing.
                Assert.Equal(f.Column("resourceTypeGridColumn"), f.Cards.FocusedColumn);
                TypeInto(f.Cards.ActiveEditor, "Электроэнергия");
                PickParams(f, dev, f.P2);
                Navigator(f, "✓");

                var saved = Saved(f.Db, dev);
                // The new point is placed at the meter's address and named after that address.
                Assert.Equal((f.Meter.Id_RealDevice, "Электроэнергия", f.House.Id_PostAdress, "Ленина 5"),
                    (saved.real_device.Id_RealDevice, saved.Id_AP_Resurs.Id_ResursType.Name, saved.Id_AP_Resurs.Id_acc_Point.Id_Adress.Id_PostAdress, saved.Id_AP_Resurs.Id_acc_Point.Name));
                Assert.Equal(new[] { "R+" }, SavedParams(f.Db, dev));
                Assert.Equal("R+", f.Text(Row(f, dev), "selectedParamsGridColumn3"));

                // A device with a single parameter gets it as soon as the card has a type.
                f.Form.SetFilter(f.Other);
                Navigator(f, "+");
                var other = (acc_Devices)f.Cards.GetFocusedRow();
                TypeInto(f.Cards.ActiveEditor, "ХВС");
                // Only the type is entered and no parameter is picked: the device's single
                // parameter is linked by itself.
                Key(f.Cards.ActiveEditor.Controls[0], Keys.Enter);
                Assert.Equal(new[] { "V" }, SavedParams(f.Db, other));
                // Other has no address, so its new point has none either.
                Assert.Null(Saved(f.Db, other).Id_AP_Resurs.Id_acc_Point.Id_Adress);
            }
        }

        [Fact]
        public void MovesParametersBetweenCardsAndDropsTheForeignSubResource()
        {
            acc_Devices a = null, b = null;
            using (var f = new Fixture(x =>
            {
                // P1 is bound to the sub-resource Active, which sits under Electro.
                x.P1.id_resource_type = x.Active;
                a = x.Resource(x.Meter, x.Electro, null, x.P1, x.P2);
                b = x.Resource(x.Meter, x.Water);
            }))
            {
                // Picking P1 on the water card moves its link from a to b. Active is not under
                // water, so the binding is cleared, and only one link for P1 remains.
                PickParams(f, b, f.P1);
                Assert.Equal(new[] { "R+" }, SavedParams(f.Db, a));
                Assert.Equal(new[] { "A+" }, SavedParams(f.Db, b));
                Assert.Null(Open(f.Db).GetObjectByKey<acc_ref_parameter>(f.P1.id).id_resource_type);
                Assert.Equal(1, Open(f.Db).Query<acc_Devices_Parameters>().Count(dp => dp.acc_ref_parameter.id == f.P1.id));

                // Picking nothing unlinks every parameter of a, and its cell shows empty text.
                PickParams(f, a);
                Assert.Empty(SavedParams(f.Db, a));
                Assert.Equal("", f.Text(Row(f, a), "selectedParamsGridColumn3"));
            }
        }

        [Fact]
        public void TheCustomerDecidesTheContract()
        {
            customers one = null, none = null;
            contracts only = null;
            acc_Devices dev = null;
            using (var f = new Fixture(x =>
            {
                // One customer has exactly one contract and the other has none.
                one = Customer(x.Ctx, "Иванов"); none = Customer(x.Ctx, "Петров");
                only = new contracts(x.Ctx) { Name = "ЛС-1", customer = one };
                dev = x.Resource(x.Meter, x.Electro);
            }))
            {
                // Choosing the first customer fills in that customer's only contract.
                Assert.True(Edit(f, dev, "customerGridColumn", "Иванов"));
                Navigator(f, "✓");
                var saved = Saved(f.Db, dev).Id_AP_Resurs;
                Assert.Equal(("Иванов", "ЛС-1"), (saved.Id_acc_Point.Id_cusromer.FullName, saved.contract.Name));
                Assert.Equal("ЛС-1", f.Text(Row(f, dev), "contractGridColumn"));

                // Switching to the customer without contracts clears the contract.
                Assert.True(Edit(f, dev, "customerGridColumn", "Петров"));
                Navigator(f, "✓");
                saved = Saved(f.Db, dev).Id_AP_Resurs;
                Assert.Equal("Петров", saved.Id_acc_Point.Id_cusromer.FullName);
                Assert.Null(saved.contract);
            }
        }

        [Fact]
        public void ANewCustomerOnASharedPointMovesOnlyThisResourceWhenAskedTo()
        {
            customers owner = null, tenant = null;
            acc_Devices heat = null, water = null;
            using (var f = new Fixture(x =>
            {
                owner = Customer(x.Ctx, "Иванов"); tenant = Customer(x.Ctx, "Петров");
                // Both resources share one point owned by the first customer.
                var point = new acc_Point(x.Ctx) { Id_Adress = x.House, Id_cusromer = owner };
                heat = x.Resource(x.Meter, x.Electro, point); water = x.Resource(x.Meter, x.Water, point);
            }))
            {
                using (var d = new Dialogs(DialogResult.Cancel))
                {
                    // Opening the customer editor on a shared point first asks a question; Cancel
                    // refuses the edit, so Edit returns false.
                    Assert.False(Edit(f, heat, "customerGridColumn", "Петров"));
                    Assert.Single(d.Shown);
                }
                using (new Dialogs(DialogResult.No))
                    Assert.True(Edit(f, heat, "customerGridColumn", "Петров"));
                Navigator(f, "✓");
                var moved = Saved(f.Db, heat).Id_AP_Resurs.Id_acc_Point;
                var stayed = Saved(f.Db, water).Id_AP_Resurs.Id_acc_Point;
                Assert.NotEqual(stayed.Id_acc_point, moved.Id_acc_point);
                Assert.Equal(("Петров", "Ленина 5", f.House.Id_PostAdress), (moved.Id_cusromer.FullName, moved.Name, moved.Id_Adress.Id_PostAdress));
                Assert.Equal("Иванов", stayed.Id_cusromer.FullName);
            }
        }

        [Fact]
        public void TheContractButtonPicksOrAddsAContractOfTheCardsCustomer()
        {
            customers cust = null, stranger = null;
            acc_Devices dev = null, theirs = null;
            using (var f = new Fixture(x =>
            {
                cust = Customer(x.Ctx, "Иванов"); stranger = Customer(x.Ctx, "Петров");
                dev = x.Resource(x.Meter, x.Electro, new acc_Point(x.Ctx) { Id_Adress = x.House, Id_cusromer = cust });
                // Two points at the same address for two different customers; only the second
                // resource has a contract.
                theirs = x.Resource(x.Meter, x.Water, new acc_Point(x.Ctx) { Id_Adress = x.House, Id_cusromer = stranger });
                theirs.Id_AP_Resurs.contract = new contracts(x.Ctx) { Name = "Чужой", customer = stranger };
            }))
            {
                // The contract cell's editor is a combo box, and dropping it down stands for the
                // user's click on its arrow.
                var list = (ComboBox)OpenCell(f.Cards, dev, f.Column("contractGridColumn")).Controls[0];
                int listed = -1;
                using (new Dialogs(d =>
                {
                    // The dialog that opens is the contracts dictionary. Its row count is recorded
                    // before anything happens, then a contract is added and selected.
                    var dict = (EditContractsDictionary)d;
                    listed = Field<GridView>(dict, "gridView1").RowCount;
                    Call(dict, "bAdd_Click");
                    Call(dict, "bSelect_Click");
                    return dict.DialogResult;
                }))
                    list.DroppedDown = true; // the arrow of the contract's list
                Application.DoEvents();
                Assert.False(list.DroppedDown); // the dialog only: no list of every customer's contracts
                Navigator(f, "✓"); // the editor closes unchanged: the chosen contract stays
                // Nothing was listed: the card's customer had no contracts, and other customers'
                // contracts are not offered.
                Assert.Equal(0, listed);
                var contract = Saved(f.Db, dev).Id_AP_Resurs.contract;
                // The added contract gets a default name and the card's customer.
                Assert.Equal(("Новый лицевой счет", "Иванов"), (contract.Name, contract.customer.FullName));
                Assert.Equal("Новый лицевой счет", f.Text(Row(f, dev), "contractGridColumn"));
                Assert.Equal("Чужой", f.Text(Row(f, theirs), "contractGridColumn"));
            }
        }

        [Fact]
        public void DeletingACardRemovesItsResourceAndTheEmptiedPoint()
        {
            acc_Devices alone = null, shared1 = null, shared2 = null;
            using (var f = new Fixture(x =>
            {
                alone = x.Resource(x.Meter, x.Electro, null, x.P1);
                var point = new acc_Point(x.Ctx) { Id_Adress = x.House };
                shared1 = x.Resource(x.Meter, x.Water, point); shared2 = x.Resource(x.Meter, x.Active, point);
            }))
            {
                // The keys are taken before deletion, because the objects are gone afterwards.
                int alonePoint = alone.Id_AP_Resurs.Id_acc_Point.Id_acc_point, shared1Res = shared1.Id_AP_Resurs.Id_AP_Resurs;
                // Clicking a cell focuses the card that − then deletes.
                ClickCell(f.Cards, alone, f.Column("resourceTypeGridColumn"));
                Navigator(f, "−");
                ClickCell(f.Cards, shared1, f.Column("resourceTypeGridColumn"));
                Navigator(f, "−");
                var other = Open(f.Db);
                Assert.Null(other.GetObjectByKey<acc_Devices>(alone.Id_acc_devices));
                // The lone resource's point goes with it, and so do its parameter links.
                Assert.Null(other.GetObjectByKey<acc_Point>(alonePoint));
                Assert.Empty(other.Query<acc_Devices_Parameters>());
                // For the shared point only the resource is removed; the point stays for the
                // remaining card.
                Assert.Null(other.GetObjectByKey<acc_AP_Resurs>(shared1Res));
                Assert.NotNull(Saved(f.Db, shared2).Id_AP_Resurs.Id_acc_Point);
                Assert.Equal(new[] { shared2 }, Enumerable.Range(0, f.Cards.RowCount).Select(i => f.Cards.GetRow(i)));
            }
        }

        [Fact]
        public void DeletingTheDevicesResourcesLeavesTheCommitToTheMainWindow()
        {
            acc_Devices dev = null;
            using (var f = new Fixture(x => dev = x.Resource(x.Meter, x.Electro)))
            {
                int point = dev.Id_AP_Resurs.Id_acc_Point.Id_acc_point;
                // DeleteAccDev takes the card off at once but leaves the commit to the caller. The
                // row stays stored until ctx commits, and then the row and its point are both
                // gone.
                f.Form.DeleteAccDev(dev);
                Assert.Equal(0, f.Cards.RowCount);
                Assert.NotNull(Saved(f.Db, dev));
                f.Ctx.CommitChanges();
                Assert.Null(Saved(f.Db, dev));
                Assert.Null(Open(f.Db).GetObjectByKey<acc_Point>(point));
            }
        }

        [Fact]
        public void CustomersAddedElsewhereAreOfferedAfterTheRefresh()
        {
            using (var f = new Fixture())
            {
                // The customers lookup is filled when the control is built, so a customer
                // committed later is missing from it until UpdateXpCollections reloads it.
                var lookup = Field<DevExpress.Xpo.XPCollection>(f.Form, "customersXpCollection");
                Customer(f.Ctx, "Сидоров");
                f.Ctx.CommitChanges();
                Assert.Empty(lookup);
                f.Form.UpdateXpCollections();
                Assert.Equal(new[] { "Сидоров" }, lookup.Cast<customers>().Select(c => c.FullName));
            }
        }

        [Fact]
        public void TheContractsDictionaryAddsEditsAndDeletesContracts()
        {
            var db = NewDb(); var ctx = Open(db);
            var cust = Customer(ctx, "Иванов");
            var held = new contracts(ctx) { Name = "ЛС-1", customer = cust };
            var res = new acc_AP_Resurs(ctx) { Id_ResursType = new acc_ResursType(ctx) { Name = "Газ" }, Id_acc_Point = new acc_Point(ctx) { Id_Adress = new acc_PostAdress(ctx) { Name = "Мира 1" } }, contract = held };
            ctx.CommitChanges();
            // Opened with no customer and false as the last argument, the dictionary hides its
            // Select button, as checked below.
            using (var f = new EditContractsDictionary(ctx, null, false))
            {
                f.Show();
                Application.DoEvents();
                var view = Field<GridView>(f, "gridView1");
                Assert.False(Field<SimpleButton>(f, "bSelect").Visible);
                // The assigned-resource column joins the resource type's name and the address
                // name.
                Assert.Equal("Газ по адресу Мира 1", view.GetRowCellDisplayText(0, Field<GridColumn>(f, "colAssignedRes")));
                Field<SimpleButton>(f, "bAdd").PerformClick();
                var added = (contracts)view.GetFocusedRow();
                Assert.Null(added.customer);
                foreach (var (column, value) in new (string, object)[] { ("colName", "ЛС-2"), ("colCustomer", "Иванов"), ("colContractDate", new DateTime(2024, 3, 1)) })
                    EditCell(view, added, Field<GridColumn>(f, column), value);
                var stored = Open(db).GetObjectByKey<contracts>(added.id);
                Assert.Equal(("ЛС-2", "Иванов", new DateTime(2024, 3, 1)), (stored.Name, stored.customer?.FullName, stored.ContractDate));

                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => view.GetRow(i) == held);
                // Deleting asks for confirmation. On Yes the contract is removed, and the resource
                // that held it loses the contract but stays itself.
                using (new Dialogs(DialogResult.Yes)) Call(f, "bDelete_Click");
                var other = Open(db);
                Assert.Null(other.GetObjectByKey<contracts>(held.id));
                Assert.Null(other.GetObjectByKey<acc_AP_Resurs>(res.Id_AP_Resurs).contract);
                Assert.Equal(new object[] { added }, Enumerable.Range(0, view.RowCount).Select(i => view.GetRow(i)));
            }
        }

        [Fact]
        public void ACardNeedsAResourceTypeBeforeItsParametersAndItsSave()
        {
            using (var f = new Fixture())
            {
                Navigator(f, "+");
                var dev = (acc_Devices)f.Cards.GetFocusedRow();
                using (var d = new Dialogs(DialogResult.OK))
                {
                    // With no resource type the parameter editor will not open and shows a
                    // message; ✓ shows a second message and keeps the card focused.
                    Assert.Null(OpenCell(f.Cards, dev, f.Column("selectedParamsGridColumn3")));
                    Navigator(f, "✓");
                    Assert.Equal(2, d.Shown.Count); // "Укажите тип ресурса!", then "Не указан тип ресурса!"
                }
                Assert.Same(dev, f.Cards.GetFocusedRow());
                // ✗ cancels the new card, so no acc_Devices row is ever stored.
                Navigator(f, "✗"); // the new card is dropped
                Assert.Equal(0, f.Cards.RowCount);
                Assert.Empty(Open(f.Db).Query<acc_Devices>());
            }
            // In the main window, a click on another device from the new card's open type editor is refused the same way.
            using (var w = new MainWindowTests.Window(c => { MainWindowTests.Device(c, "Счётчик А"); MainWindowTests.Device(c, "Счётчик Б"); }))
            {
                w.Focus("Счётчик А");
                var form = w.Get<EditAccResourcesControl>("accResControl");
                var cards = Field<CardView>(form, "cardView1");
                Navigator(form, "+");
                var dev = cards.GetFocusedRow();
                Assert.NotNull(cards.ActiveEditor);
                using (var d = new Dialogs(DialogResult.OK))
                {
                    ClickNode(w.Tree, w.Node("Счётчик Б"));
                    Assert.Single(d.Shown); // "Не указан тип ресурса!"
                }
                Assert.Same(dev, cards.GetFocusedRow());
                Assert.Same(w.Node("Счётчик А"), w.Tree.FocusedNode);
                Assert.Empty(w.Other().Query<acc_Devices>());
            }
        }

        [Fact]
        public void ASubResourceIsBoundToOneParameterOnly()
        {
            acc_Devices dev = null;
            using (var f = new Fixture(x =>
            {
                x.Param(new acc_ref_adapters(x.Ctx) { Name = "Архив", real_device = x.Meter }, "Q");
                x.P1.id_resource_type = x.Active;
                dev = x.Resource(x.Meter, x.Electro, null, x.P1, x.P2);
            }))
            {
                f.Cards.FocusedRowHandle = Row(f, dev);
                f.Cards.FocusedColumn = f.Column("selectedParamsGridColumn3");
                f.Cards.ShowEditor();
                ((PopupContainerEdit)f.Cards.ActiveEditor).ShowPopup();
                var popup = Field<GridView>(f.Form, "popupGridView2");
                Func<acc_ref_parameter, int> row = p => Enumerable.Range(0, popup.RowCount).Single(i => popup.GetRow(i) == p);
                // Both linked parameters start ticked in the popup.
                Assert.Equal(new[] { row(f.P1), row(f.P2) }, popup.GetSelectedRows());
                popup.FocusedRowHandle = row(f.P2);
                popup.FocusedColumn = Field<GridColumn>(f.Form, "subresGridColumn");
                popup.ShowEditor();
                // P2 is given Active while P1 already holds it.
                popup.ActiveEditor.EditValue = f.Active;
                using (var d = new Dialogs(DialogResult.OK))
                {
                    // PostEditor fails with one message, and P2 keeps no sub-resource.
                    Assert.False(popup.PostEditor());
                    Assert.Single(d.Shown); // "Подресурс Активная уже привязан к другому параметру"
                }
                Assert.Null(f.P2.id_resource_type);

                // Cleared on the first parameter while the second has none: no sub-resource is bound twice.
                popup.HideEditor();
                popup.FocusedRowHandle = row(f.P1);
                popup.ShowEditor();
                // Clearing binds nothing, so it posts and P1's sub-resource becomes null.
                popup.ActiveEditor.EditValue = null;
                Assert.True(popup.PostEditor());
                Assert.Null(f.P1.id_resource_type);
            }
        }

        [Fact]
        public void AContractBelongsToOneResourceAndCanBeCleared()
        {
            customers cust = null;
            contracts held = null;
            acc_Devices mine = null, theirs = null;
            using (var f = new Fixture(x =>
            {
                cust = Customer(x.Ctx, "Иванов");
                held = new contracts(x.Ctx) { Name = "ЛС-1", customer = cust };
                mine = x.Resource(x.Meter, x.Electro);
                theirs = x.Resource(x.Other, x.Water);
                // The contract starts out on the other meter's resource.
                theirs.Id_AP_Resurs.contract = held;
            }))
            {
                // Picking a contract held elsewhere moves it. mine gets it and its point takes the
                // contract's customer, while the other resource loses it.
                Assert.True(Edit(f, mine, "contractGridColumn", "ЛС-1"));
                Navigator(f, "✓");
                Assert.Equal(("ЛС-1", "Иванов"), (Saved(f.Db, mine).Id_AP_Resurs.contract.Name, Saved(f.Db, mine).Id_AP_Resurs.Id_acc_Point.Id_cusromer.FullName));
                Assert.Null(Saved(f.Db, theirs).Id_AP_Resurs.contract);

                // A null text clears the cell with Ctrl+Del, and ✓ commits the empty contract.
                Assert.True(Edit(f, mine, "contractGridColumn", null));
                Navigator(f, "✓");
                Assert.Null(Saved(f.Db, mine).Id_AP_Resurs.contract);
            }
        }
    }
}
