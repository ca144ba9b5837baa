// Stand-in for DevExpress XPO's LINQ translation (DevExpress.Xpo.XPQuery): as in the database's SQL, a path through a null reference gives null instead of throwing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DevExpress.Xpo
{
    sealed class NullSafeProvider : IQueryProvider
    {
        readonly IQueryProvider inner;
        public NullSafeProvider(IQueryProvider inner) { this.inner = inner; }
        public IQueryable<TE> CreateQuery<TE>(Expression e) => new NullSafeQuery<TE>(this, e);
        public IQueryable CreateQuery(Expression e) => inner.CreateQuery(NullSafe.Rewrite(e));
        public TR Execute<TR>(Expression e) => inner.Execute<TR>(NullSafe.Rewrite(e));
        public object Execute(Expression e) => inner.Execute(NullSafe.Rewrite(e));
        internal IEnumerator<TE> Run<TE>(Expression e) => inner.CreateQuery<TE>(NullSafe.Rewrite(e)).GetEnumerator();

        sealed class NullSafeQuery<TE> : IOrderedQueryable<TE>
        {
            readonly NullSafeProvider provider;
            public NullSafeQuery(NullSafeProvider p, Expression e) { provider = p; Expression = e; }
            public Type ElementType => typeof(TE);
            public Expression Expression { get; }
            public IQueryProvider Provider => provider;
            public IEnumerator<TE> GetEnumerator() => provider.Run<TE>(Expression);
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    // a.B.C becomes (a.B == null ? default : a.B.C), and so for instance method calls; the row and captured values are left as they are.
    sealed class NullSafe : ExpressionVisitor
    {
        public static Expression Rewrite(Expression e) => new NullSafe().Visit(e);

        /// <summary>
        /// A guarded member of value type yields its default. With a null reference, o.Customer.Age
        /// gives 0 and o.Customer.Age == 0 matches, whereas the database gives NULL and that
        /// comparison matches no row.
        /// </summary>
        static Expression Guard(Expression target, Expression access) =>
            target == null || target.Type.IsValueType || target is ParameterExpression || target is ConstantExpression || access.Type == typeof(void) ? access
                : Expression.Condition(Expression.Equal(target, Expression.Constant(null, target.Type)), Expression.Default(access.Type), access);

        protected override Expression VisitMember(MemberExpression m)
        {
            var target = Visit(m.Expression);
            return Guard(target, m.Update(target));
        }

        protected override Expression VisitMethodCall(MethodCallExpression m)
        {
            var target = Visit(m.Object);
            return Guard(target, m.Update(target, Visit(m.Arguments)));
        }
    }
}
