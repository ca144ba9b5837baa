using System;
using System.Linq;
using PowerExt;
using Xunit;
using static ObleDex.Tests.Helpers;

namespace ObleDex.Tests
{
    /// <summary>The rules of the model that the program's jobs rest on.</summary>
    public class ModelRulesTests
    {
        [Fact]
        public void AssociationFollowsItsReferenceAndCascadeRemovesDependants()
        {
            var db = NewDb();
            var ctx = Open(db);
            var parent = new acc_RealDevice(ctx) { Name = "P" };
            var child = new acc_RealDevice(ctx) { Name = "C" };
            var grandChild = new acc_RealDevice(ctx) { Name = "G", Parent = child };
            child.Parent = parent;
            Assert.Equal(new[] { child }, parent.acc_RealDeviceCollection);
            var adapter = new acc_ref_adapters(ctx) { real_device = child };
            ctx.SubmitChanges();

            ctx.Remove(parent, true);
            ctx.SubmitChanges();
            var other = Open(db);
            Assert.Empty(other.qit_acc_RealDevice);
            Assert.Empty(other.Query<acc_ref_adapters>());
        }

        [Fact]
        public void FullAddressJoinsPrintedLevelsFromTheTop()
        {
            var ctx = Open(NewDb());
            var street = new acc_LevelType(ctx) { Socr = "ул." };
            var town = new acc_PostAdress(ctx) { Name = "Town", isPrint = true };
            var district = new acc_PostAdress(ctx) { Name = "District", Parent_Id = town };
            var house = new acc_PostAdress(ctx) { Name = "Main", Parent_Id = district, LevelType_Id = street, isPrint = true };

            Assert.Equal("Town, ул. Main", house.ToFullString(-1));
            Assert.Equal(house.ToFullString(-1), house.FullStringAddress);
            Assert.Equal(new[] { district, house }, town.GetChildAddresses());
        }
    }
}
