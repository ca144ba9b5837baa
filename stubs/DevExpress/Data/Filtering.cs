// Stand-in for DevExpress XPO criteria (DevExpress.Data.Filtering): the operator objects the program builds, evaluated on live objects.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// There is no Parse and no ToString override here, so ToString gives the type name, unlike
    /// DevExpress, where ToString gives the criteria text and CriteriaOperator.Parse reads that
    /// text back.
    /// </summary>
    public abstract class CriteriaOperator
    {
        internal abstract object Eval(object o);
        internal bool Fit(object o) => Eval(o) is bool b && b;

        // Store form of a value for comparisons: a persistent object compares by its key.
        static object Plain(object v) => v is IXPSimpleObject p ? p.ClassInfo.KeyOf(p) : v is Enum ? Convert.ToInt64(v) : v;

        // null when the values cannot be ordered (SQL-like: a comparison with null is not true).
        internal static int? Compare(object a, object b)
        {
            if (a is IXPSimpleObject && b is IXPSimpleObject)
                return ReferenceEquals(a, b) || a.GetType() == b.GetType() && Equals(Plain(a), Plain(b)) ? 0 : (int?)null;
            if (a is IXPSimpleObject pa) b = pa.ClassInfo.KeyProperty.ToStore(b);
            if (b is IXPSimpleObject pb) a = pb.ClassInfo.KeyProperty.ToStore(a);
            a = Plain(a); b = Plain(b);
            if (a == null || b == null) return null;
            if (IsNumber(a) && IsNumber(b))
                return a is double || a is float || b is double || b is float ? Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)) : Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a.GetType() != b.GetType() && b is IConvertible)
                try { b = Convert.ChangeType(b, a.GetType()); } catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException) { return null; }
            if (a is string s) return string.CompareOrdinal(s, (string)b);
            if (a is IComparable c && a.GetType() == b.GetType()) return c.CompareTo(b);
            return Equals(a, b) ? 0 : (int?)null;
        }
        static bool IsNumber(object v) => v is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal;
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator> { }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        internal override object Eval(object o) => Evaluate(o, PropertyName);

        // A property path: "a.b.c"; "X!" is the referenced object, "X!Key" (or "X.!Key") its key; "This" is the object itself.
        internal static object Evaluate(object o, string path)
        {
            foreach (var raw in path.Split('.'))
            {
                if (o == null) return null;
                var seg = raw.Trim().Trim('[', ']');
                bool key = seg.EndsWith("!Key");
                if (key) seg = seg.Substring(0, seg.Length - 4);
                else if (seg.EndsWith("!")) seg = seg.Substring(0, seg.Length - 1);
                if (seg.Length > 0 && seg != "This")
                    o = (XPClassInfo.Get(o.GetType()).FindMember(seg) ?? throw new ArgumentException($"Property '{seg}' of path '{path}' is not in {o.GetType().Name}.")).GetValue(o);
                if (key && o is IXPSimpleObject p) o = p.ClassInfo.KeyProperty.GetValue(o);
            }
            return o;
        }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        internal override object Eval(object o) => Value;
    }

    /// <summary>
    /// Only the six comparisons exist here, unlike DevExpress, whose BinaryOperatorType also has
    /// arithmetic and bitwise operators.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator opLeft, CriteriaOperator opRight, BinaryOperatorType type)
        {
            LeftOperand = opLeft; RightOperand = opRight; OperatorType = type;
        }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) : this(new OperandProperty(propertyName), new OperandValue(value), type) { }
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }

        internal override object Eval(object o)
        {
            object l = LeftOperand?.Eval(o), r = RightOperand?.Eval(o);
            if (OperatorType == BinaryOperatorType.Equal && (l == null || r == null)) return l == null && r == null;
            if (OperatorType == BinaryOperatorType.NotEqual && r == null) return l != null;
            var c = Compare(l, r);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return c == 0;
                case BinaryOperatorType.NotEqual: return l != null && c != 0;
                case BinaryOperatorType.Greater: return c > 0;
                case BinaryOperatorType.Less: return c < 0;
                case BinaryOperatorType.LessOrEqual: return c <= 0;
                default: return c >= 0;
            }
        }
    }

    /// <summary>
    /// Only Not and IsNull exist here, unlike DevExpress, whose UnaryOperatorType also has Minus,
    /// Plus and BitwiseNot.
    /// </summary>
    public enum UnaryOperatorType { Not, IsNull }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) { OperatorType = operatorType; Operand = operand; }
        public UnaryOperator(UnaryOperatorType operatorType, string propertyName) : this(operatorType, new OperandProperty(propertyName)) { }
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }
        internal override object Eval(object o)
        {
            var v = Operand?.Eval(o);
            return OperatorType == UnaryOperatorType.IsNull ? v == null : v is bool b ? !b : (object)null;
        }
    }

    public enum GroupOperatorType { And, Or }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator() { }
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands.AddRange(operands.Where(x => !ReferenceEquals(x, null)));
        }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        public GroupOperatorType OperatorType { get; set; }
        internal override object Eval(object o) =>
            OperatorType == GroupOperatorType.And ? Operands.All(x => x.Fit(o)) : Operands.Any(x => x.Fit(o));
    }
}
