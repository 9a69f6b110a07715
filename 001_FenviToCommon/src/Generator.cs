using System;
using System.Collections.Generic;

namespace FenviTo.Common
{
    /// <summary>
    /// Not yet in .NET Framework... :-(
    /// </summary>
    public static class Generator
    {
        /// <summary>
        /// Coupling one value (that stays the same) to all the values in the other enumerable.
        /// </summary>
        public static IList<GenericPair<TFirst, TSecond>> GeneratePairList<TFirst, TSecond>(TFirst first, IEnumerable<TSecond> seconds)
        {
            List<GenericPair<TFirst, TSecond>> ret = new List<GenericPair<TFirst, TSecond>>();

            // Empty input gives an empty list; the enumerable is walked once.
            foreach (TSecond second in seconds)
            {
                ret.Add(new GenericPair<TFirst, TSecond>(first, second));
            }

            return ret;
        }

        /// <summary>
        /// Coupling one value (that stays the same) to all the values in the other enumerable.
        /// </summary>
        public static IList<GenericPair<TFirst, TSecond>> GeneratePairList<TFirst, TSecond>(IEnumerable<TFirst> firsts, TSecond second)
        {
            List<GenericPair<TFirst, TSecond>> ret = new List<GenericPair<TFirst, TSecond>>();

            foreach (TFirst first in firsts)
            {
                ret.Add(new GenericPair<TFirst, TSecond>(first, second));
            }

            return ret;
        }
        /// <summary>
        /// Couples the elements of two enumerables (a and all b, b and all a).
        /// Both enumerables must enumerate the same number of elements.
        /// </summary>
        public static IList<GenericPair<TFirst, TSecond>> GeneratePairList<TFirst, TSecond>(IEnumerable<TFirst> first, IEnumerable<TSecond> second)
        {
            IList<GenericPair<TFirst, TSecond>> ret = new List<GenericPair<TFirst, TSecond>>();
            // Filling the list here runs the whole pairing at once, so a length mismatch throws
            // before this method returns, not later while the caller walks the result.
            foreach (var valuePair in GeneratePairEnumerable(first, second))
			{                
				ret.Add(valuePair);
			}
			
			return ret;
        }

		/// <summary>
		/// Couples the elements of two enumerables (a and all b, b and all a).
		/// Both enumerables must enumerate the same number of elements.
		/// </summary>
		public static IEnumerable<GenericPair<TFirst, TSecond>> GeneratePairEnumerable<TFirst, TSecond>(IEnumerable<TFirst> first, IEnumerable<TSecond> second)
		{
			// This is an iterator, so the null check runs only when enumeration starts, not when
			// the method is called.
			if (first == null || second == null)
			{
				throw new ArgumentNullException("IEnumerable arguments must not be null.");
			}

			using (IEnumerator<TFirst> firstEnum = first.GetEnumerator())
			using (IEnumerator<TSecond> secondEnum = second.GetEnumerator())
			{
				// Both enumerators always advance together, so after the loop the two flags differ
				// exactly when one sequence ran out first.
				bool movedFirst = firstEnum.MoveNext();
				bool movedSecond = secondEnum.MoveNext();

				while (movedFirst && movedSecond)
				{
					// Elements are paired by position: (a1, b1), (a2, b2) and so on, not every a
					// with every b.
					yield return new GenericPair<TFirst, TSecond>(firstEnum.Current, secondEnum.Current);
					movedFirst = firstEnum.MoveNext();
					movedSecond = secondEnum.MoveNext();
				}

				// Something went wrong, either of the Enumerables is bigger than the other.
				if (movedFirst != movedSecond)
				{
					// Pairs already yielded have been consumed by then; e.g. 3 and 2 elements
					// yield two pairs and then throw.
					throw new ArgumentException("The enumerables enumerator must not enumerate different number of elements.");
				}
			}
		}
    }
}
