/*
 * Compares two lists element by element, in order, using each element's default equality; two
 * nulls are equal, and one null is unequal.
 */
using System.Collections.Generic;
using System.Linq;

namespace MIDAVO.Digital.Ralvador.Mobile.Core
{
    public class ListComparer<T> : IEqualityComparer<List<T>> where T : class
    {
        public bool Equals(List<T> x, List<T> y)
        {
            var result = false;

            if (x == null && y == null)
            {
                result = true;
            }
            else if (x != null && y != null)
            {
                result = (x.SequenceEqual(y));
            }

            return result;
        }

        /// <summary>
        /// Every list hashes to 0, so hashed collections fall back to Equals for every comparison.
        /// </summary>
        public int GetHashCode(List<T> obj)
        {
            return 0;
        }
    }
}
