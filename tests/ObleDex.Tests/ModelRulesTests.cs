/*
 * Checks the persistence rules the program depends on: what another session sees after a commit,
 * how rollback, dropped changes and reload restore values, how a parent reference fills the child
 * collection and cascades deletion, how criteria follow reference paths, and how a full address
 * string is built. Each test uses a fresh database from NewDb and opens extra sessions with Open,
 * so those sessions see committed data only.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The rules of the model and its store that the program's jobs rest on.</summary>
    public class ModelRulesTests
    {
        [Fact]
        public void CommittedDataIsSeenByAnotherSessionWithGeneratedKeys()
        {
            var db = NewDb();
            var ctx = Open(db);
            var a = new acc_RealDevice(ctx) { Name = "A" };
            var b = new acc_RealDevice(ctx) { Name = "B" };
            // Before SubmitChanges another session sees no rows, so new objects stay local to
            // their session until then.
            Assert.Empty(Open(db).qit_acc_RealDevice);
            ctx.SubmitChanges();

            // Keys are generated on submit, positive and distinct.
            Assert.True(a.Id_RealDevice > 0 && b.Id_RealDevice > 0 && a.Id_RealDevice != b.Id_RealDevice);
            var other = Open(db);
            Assert.Equal("B", other.GetObjectByKey<acc_RealDevice>(b.Id_RealDevice).Name);
            Assert.Equal(new[] { "A", "B" }, other.qit_acc_RealDevice.Select(r => r.Name).OrderBy(n => n));
        }

        [Fact]
        public void RollbackDropChangesAndReloadRestoreCommittedValues()
        {
            var db = NewDb();
            var ctx = Open(db);
            var rd = new acc_RealDevice(ctx) { Name = "Old" };
            ctx.SubmitChanges();

            rd.Name = "New";
            // RollbackTransaction puts the committed value back on the same object in place.
            ctx.RollbackTransaction();
            Assert.Equal("Old", rd.Name);

            rd.Name = "New";
            var added = new acc_RealDevice(ctx) { Name = "Added" };
            // DropChanges also discards objects created since the last submit, so the added one is
            // gone even from the in-transaction query.
            ctx.DropChanges();
            Assert.Equal("Old", rd.Name);
            Assert.Empty(ctx.QueryInTransaction<acc_RealDevice>().Where(r => r.Name == "Added"));

            var other = Open(db);
            var same = other.GetObjectByKey<acc_RealDevice>(rd.Id_RealDevice);
            same.Name = "Changed";
            // Reload throws away the unsaved change made in this session and reads the committed
            // value back.
            other.Reload(same);
            Assert.Equal("Old", same.Name);
        }

        [Fact]
        public void AssociationFollowsItsReferenceAndCascadeRemovesDependants()
        {
            var db = NewDb();
            var ctx = Open(db);
            var parent = new acc_RealDevice(ctx) { Name = "P" };
            var child = new acc_RealDevice(ctx) { Name = "C" };
            var grandChild = new acc_RealDevice(ctx) { Name = "G", Parent = child };
            child.Parent = parent;
            // Setting child.Parent places child in the parent's collection at once, before any
            // submit.
            Assert.Equal(new[] { child }, parent.acc_RealDeviceCollection);
            var adapter = new acc_ref_adapters(ctx) { real_device = child };
            ctx.SubmitChanges();

            // The cascading remove takes the child, the grandchild beneath it and the adapter that
            // references the child, leaving both tables empty.
            ctx.Remove(parent, true);
            ctx.SubmitChanges();
            var other = Open(db);
            Assert.Empty(other.qit_acc_RealDevice);
            Assert.Empty(other.Query<acc_ref_adapters>());
        }

        [Fact]
        public void FilterFollowsAPropertyPath()
        {
            var ctx = Open(NewDb());
            var town = new acc_PostAdress(ctx) { Name = "Town" };
            var inTown = new acc_RealDevice(ctx) { Name = "In", Post_Address = town };
            new acc_RealDevice(ctx) { Name = "Out" };
            ctx.SubmitChanges();

            var found = new XPCollection<acc_RealDevice>(ctx, new BinaryOperator("Post_Address.Id_PostAdress", town.Id_PostAdress));
            Assert.Equal(new[] { inTown }, found.ToArray());
            // "!Key" names the key of the referenced object, so the negated IsNull keeps only
            // devices that have an address.
            var byKey = new XPCollection<acc_RealDevice>(ctx, new UnaryOperator(UnaryOperatorType.Not, new UnaryOperator(UnaryOperatorType.IsNull, "Post_Address.!Key")));
            Assert.Equal(new[] { inTown }, byKey.ToArray());
        }

        [Fact]
        public void FullAddressJoinsPrintedLevelsFromTheTop()
        {
            var ctx = Open(NewDb());
            var street = new acc_LevelType(ctx) { Socr = "ул." };
            var town = new acc_PostAdress(ctx) { Name = "Town", isPrint = true };
            var district = new acc_PostAdress(ctx) { Name = "District", Parent_Id = town };
            var house = new acc_PostAdress(ctx) { Name = "Main", Parent_Id = district, LevelType_Id = street, isPrint = true };

            // town and house are printed and district is not, so the middle level is skipped; the
            // house's level type puts its abbreviation before the name.
            Assert.Equal("Town, ул. Main", house.ToFullString(-1));
            Assert.Equal(house.ToFullString(-1), house.FullStringAddress);
            // The whole subtree under town comes back, the district before the house beneath it.
            Assert.Equal(new[] { district, house }, town.GetChildAddresses());
        }
    }
}
