/*
 * Tests the user-field entities without any form, in a plain UnitOfWork. For device and customer
 * definitions, it checks that each field type maps to its label text and back, and that an unknown
 * label maps to null. For value objects, it checks that Value reads the column that matches its
 * definition's type.
 */
using System;
using DevExpress.Xpo;
using PowerExt;
using Xunit;

namespace ObleDex.Tests
{
    public class UserFieldTests
    {
        [Theory]
        [InlineData("Целое число", EFields_Types.Integer)]
        [InlineData("Число с плавающей запятой", EFields_Types.Double)]
        [InlineData("Строка", EFields_Types.String)]
        [InlineData("ДатаВремя", EFields_Types.DateTime)]
        [InlineData("Пользовательское перечисление", EFields_Types.Enum)]
        public void FieldTypeLabelsMapBothWays(string label, EFields_Types type)
        {
            var uow = new UnitOfWork();
            var dev = new device_user_field_definition(uow) { Field_Type = type };
            var cust = new customer_user_field_definition(uow) { Field_Type = type };
            Assert.Equal(label, dev.FIELD_TYPE);
            Assert.Equal(label, cust.FIELD_TYPE);
            // Setting the label gives back the same type, so all five mappings round-trip.
            Assert.Equal(type, new device_user_field_definition(uow) { FIELD_TYPE = label }.Field_Type);
            Assert.Equal(type, new customer_user_field_definition(uow) { FIELD_TYPE = label }.Field_Type);
        }

        [Fact]
        public void UnknownLabelOrNullTypeGivesNull()
        {
            var uow = new UnitOfWork();
            // Label matching is case-sensitive: the lowercase label yields null.
            Assert.Null(new device_user_field_definition(uow) { FIELD_TYPE = "строка" }.Field_Type);
            Assert.Null(new customer_user_field_definition(uow) { FIELD_TYPE = null }.Field_Type);
            // Initializer order matters: setting Field_Type to null after a valid label also
            // clears the label.
            Assert.Null(new device_user_field_definition(uow) { FIELD_TYPE = "Строка", Field_Type = null }.FIELD_TYPE);
        }

        [Theory]
        [InlineData(EFields_Types.Integer)]
        [InlineData(EFields_Types.Double)]
        [InlineData(EFields_Types.String)]
        [InlineData(EFields_Types.DateTime)]
        [InlineData(EFields_Types.Enum)]
        public void ValueShowsTheColumnOfTheDefinitionsType(EFields_Types type)
        {
            var uow = new UnitOfWork();
            var when = new DateTime(2024, 3, 5, 14, 30, 0);
            var item = new user_field_enum_values(uow) { VALUE = "Медь" };
            // All five columns are filled but only the matching one should show; Double uses
            // current-culture formatting and DateTime the "G" pattern.
            string expected = type == EFields_Types.Integer ? "42" : type == EFields_Types.Double ? 1.5.ToString()
                : type == EFields_Types.String ? "текст" : type == EFields_Types.DateTime ? when.ToString("G") : "Медь";
            var dev = new device_user_field_values(uow)
            {
                DEVICE_USER_FIELD_ID = new device_user_field_definition(uow) { Field_Type = type },
                VALUE_INT = 42, VALUE_DOUBLE = 1.5, VALUE_TEXT = "текст", VALUE_DATETIME = when, VALUE_ENUM_ID = item
            };
            var cust = new customer_user_field_values(uow)
            {
                CUSTOMER_USER_FIELD_ID = new customer_user_field_definition(uow) { Field_Type = type },
                VALUE_INT = 42, VALUE_DOUBLE = 1.5, VALUE_TEXT = "текст", VALUE_DATETIME = when, VALUE_ENUM_ID = item
            };
            Assert.Equal(expected, dev.Value);
            Assert.Equal(expected, cust.Value);
        }

        [Fact]
        public void DeviceValueWithoutDataOrKnownTypeIsEmpty()
        {
            var uow = new UnitOfWork();
            // With no DateTime or enum value stored, Value is "", not a default date or item.
            Assert.Equal("", new device_user_field_values(uow) { DEVICE_USER_FIELD_ID = new device_user_field_definition(uow) { Field_Type = EFields_Types.DateTime } }.Value);
            Assert.Equal("", new device_user_field_values(uow) { DEVICE_USER_FIELD_ID = new device_user_field_definition(uow) { Field_Type = EFields_Types.Enum } }.Value);
            // A label that matches no type gives "" even though text is stored.
            Assert.Equal("", new device_user_field_values(uow) { DEVICE_USER_FIELD_ID = new device_user_field_definition(uow) { FIELD_TYPE = "?" }, VALUE_TEXT = "x" }.Value);
        }
    }
}
