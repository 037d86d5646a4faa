/*
 * Compares two objects by a key that a delegate picks from each, so LINQ calls like Distinct can
 * match items on one field.
 */
using System;
using System.Collections.Generic;

namespace MIDAVO.Digital.Global.Core.Common
{
    public class GenericCompare<T> : IEqualityComparer<T>
        where T : class
    {
        public GenericCompare(Func<T, object> expr)
        {
            Expression = expr;
        }

        private Func<T, object> Expression { get; }

        public bool Equals(T x, T y)
        {
            var first = Expression.Invoke(x);
            var second = Expression.Invoke(y);

            // A null key never counts as equal, not even to another null key.
            return first != null && first.Equals(second);
        }

        public int GetHashCode(T obj)
        {
            return Expression.Invoke(obj).GetHashCode();
        }
    }
}
