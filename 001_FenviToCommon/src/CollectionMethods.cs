#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;

#endregion

namespace FenviTo.Common
{
    /// <summary>
    /// Additional methods for collections.
    /// </summary>
    public static class CollectionMethods
    {
        /// <summary>
        /// Returns the index of the element contained in the list that is closest to the specified
        /// value.
        /// </summary>
        /// <param name="list">The list to traverse, to find the data point closest to the value.</param>
        /// <param name="value">A numeric value to find the closest element to.</param>
        /// <param name="sortedList">Whether the list is sorted (if it is, a much more efficient
        /// search method is used).</param>
        /// <returns>The index of the element in the list that is closest in value to the specified 
        /// value. If more than one element has the same distance to the specified value, the first 
        /// index is returned.</returns>
        public static int FindIndexClosestToValue<T>(this IList<T> list, T value, bool sortedList)
            where T : IConvertible
        {
            // -1 is only a seed; a non-empty list always overwrites it, so callers never receive
            // -1.
            int closestValueIndex = -1;

            // The target is converted before the null and empty checks, so a value whose
            // conversion throws fails first.
            double doubleValue = value.ToDouble(null);

            if (list == null)
            {
                throw new ArgumentNullException("list", "List parameter must not be null.");
            }

            if (list.Count == 0)
            {
                throw new ArgumentException("List parameter must not be empty.", "list");
            }

            if (sortedList)
            {
                int left = 0;
                int right = list.Count - 1;

                // Binary search keeps the invariant list[left] < value <= list[right] as far as
                // the data allows, and stops when the two indices are adjacent. Example: a list of
                // 0, 10, 20, 30 with value 12 ends with left 1 and right 2.
                while (right - left > 1)
                {
                    // Written as left + (right - left) / 2 so that the sum of two large indices
                    // cannot overflow.
                    int mid = left + (right - left) / 2;

                    T midValue = list[mid];
                    // Elements equal to the value move right, so an exact match ends up in right
                    // unless it sits at index 0.
                    if (midValue.ToDouble(null) < doubleValue)
                    {
                        left = mid;
                    }
                    else
                    {
                        right = mid;
                    }
                }
                
                // With one element, left and right are both 0 and the loop is skipped, so index 0
                // is returned. A value outside the range picks whichever end is nearer.
                T rightValue = list[right];
                // Strict less-than sends ties to left, the lower index. Example: in 0, 10, 20, 30
                // with value 15, both gaps are 5 and index 1 is returned.
                if (rightValue.ToDouble(null) - doubleValue < doubleValue - list[left].ToDouble(null))
                {
                    closestValueIndex = right;
                }
                else
                {
                    closestValueIndex = left;
                }
            }
            else
            {
                // NaN makes the first comparison below true, so index 0 is always taken as the
                // first candidate.
                double minimumDistance = Double.NaN;

                // Find the element that has the minimum distance to the input value.
                for (int listIndex = 0; listIndex < list.Count; ++listIndex)
                {
                    double curDistance = System.Math.Abs(list[listIndex].ToDouble(null) - doubleValue);
                    // Written as !(a >= b) rather than a < b so that the NaN start is accepted.
                    // Strict improvement keeps the first index among equal distances.
                    if (!(curDistance >= minimumDistance))
                    {
                        closestValueIndex = listIndex;
                        minimumDistance = curDistance;
                    }
                }
            }
            return closestValueIndex;
        }

        /// <summary>
        /// Returns the index of the element contained in the list that is closest to the specified
        /// value. May give a huge speed-up for sorted lists provided a good ballpark estimate of the
        /// location of the closest element is provided. As an example, if a zero-th time-point index
        /// is required, specify the closest index you can estimate without any heavy calculations to
        /// the <see cref="FindIndexClosestToValue{T}(IList{T}, T, bool)"/> method. If performing calculations on a 
        /// sorted list is not a problem, <see cref="FindIndexClosestToValue{T}(IList{T}, T, bool)"/> is the safer method.
        /// </summary>
        /// <param name="list">The list to traverse, to find the data point closest to the value.</param>
        /// <param name="value">A numeric value to find the closest element to.</param>
        /// <param name="startIndex">The starting index to search from (an estimate of the optimal
        /// index).</param>
        /// <returns>The index of the element in the list that is closest in value to the specified 
        /// value. If more than one element has the same distance to the specified value, the first 
        /// index is returned.</returns>
        public static int FindIndexClosestToValue<T>(this IList<T> list, T value, int startIndex)
            where T : IConvertible
        {
            // There is no null, empty or range check here, so startIndex must already be a valid
            // index into a non-empty list.
            double doubleValue = value.ToDouble(null);
            int forwardIndex = startIndex;
            int backwardIndex = startIndex;

            // Search forward.
            while (forwardIndex + 1 < list.Count
                && System.Math.Abs(list[forwardIndex + 1].ToDouble(null) - doubleValue)
                <= System.Math.Abs(list[forwardIndex].ToDouble(null) - doubleValue))
            {
                ++forwardIndex;
            }

            // Search backward.
            while (backwardIndex - 1 >= 0
                && System.Math.Abs(list[backwardIndex - 1].ToDouble(null) - doubleValue)
                <= System.Math.Abs(list[backwardIndex].ToDouble(null) - doubleValue))
            {
                --backwardIndex;
            }

            // Compare the minimums in the forward and backward directions.
            if (System.Math.Abs(list[forwardIndex].ToDouble(null) - doubleValue)
                < System.Math.Abs(list[backwardIndex].ToDouble(null) - doubleValue))
            {
                return forwardIndex;
            }

            if (System.Math.Abs(list[forwardIndex].ToDouble(null) - doubleValue)
                > System.Math.Abs(list[backwardIndex].ToDouble(null) - doubleValue))
            {
                return backwardIndex;
            }

            // The minimums are, for some reason (this should be very rare), equal: the first
            // index is returned, as documented and as the sorted overload does.
            return backwardIndex;
        }

        /// <summary>
        /// Returns whether the lengths of three collections are equal.
        /// </summary>
        /// <typeparam name="TFirst">The type of the first collection.</typeparam>
        /// <typeparam name="TSecond">The type of the second collection.</typeparam>
        /// <typeparam name="TThird">The type of the third collection.</typeparam>
        /// <param name="first">The first collection.</param>
        /// <param name="second">The second collection.</param>
        /// <param name="third">The third collection.</param>
        /// <returns><c>true</c> if all collections are of equal length and are not in
        /// an invalid state; <c>false</c> otherwise.</returns>
        public static bool IsEqualLength<TFirst, TSecond, TThird>(ICollection<TFirst> first,
            ICollection<TSecond> second, ICollection<TThird> third)
        {
            if (first == null || second == null || third == null)
            {
                // This overload of the constructor takes a message and an inner exception, so
                // ParamName stays null.
                throw new ArgumentNullException("Collection parameters must not be null.", (Exception)null);
            }

            return first.Count == second.Count && first.Count == third.Count;
        }

        /// <summary>
        /// Returns whether the lengths of four collections are equal.
        /// </summary>
        /// <typeparam name="TFirst">The type of the first collection.</typeparam>
        /// <typeparam name="TSecond">The type of the second collection.</typeparam>
        /// <typeparam name="TThird">The type of the third collection.</typeparam>
        /// <typeparam name="TFourth">The type of the fourth collection.</typeparam>
        /// <param name="first">The first collection.</param>
        /// <param name="second">The second collection.</param>
        /// <param name="third">The third collection.</param>
        /// <param name="fourth">The fourth collection.</param>
        /// <returns><c>true</c> if all collections are of equal length and are not in
        /// an invalid state; <c>false</c> otherwise.</returns>
        public static bool IsEqualLength<TFirst, TSecond, TThird, TFourth>(ICollection<TFirst> first,
            ICollection<TSecond> second, ICollection<TThird> third, ICollection<TFourth> fourth)
        {
            if (first == null || second == null || third == null || fourth == null)
            {
                throw new ArgumentNullException("Collection parameters must not be null.", (Exception)null);
            }

            return first.Count == second.Count && first.Count == third.Count && first.Count == fourth.Count;
        }

        /// <summary>
        /// Returns whether the lengths of an enumerating collection of collections are equal
        /// for all combinations.
        /// </summary>
        /// <typeparam name="T">The type of the collections.</typeparam>
        /// <param name="collectionEnumerable">An enumerable collection of collections.</param>
        /// <returns><c>true</c> if all collections are of equal length and are not in
        /// an invalid state; <c>false</c> otherwise.</returns>
        public static bool IsEqualLength<T>(IEnumerable<ICollection<T>> collectionEnumerable)
        {
            if (collectionEnumerable == null)
            {
                throw new ArgumentNullException("collectionEnumerable", "Collections parameter cannot be null.");
            }

            using (IEnumerator<ICollection<T>> enumerator = collectionEnumerable.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    throw new ArgumentException("Collections parameter must not be empty.", "collectionEnumerable");
                }
                // A null collection inside the sequence throws NullReferenceException at this point or
                // in the loop below.
                int firstCollectionLength = enumerator.Current.Count;

                while (enumerator.MoveNext())
                {
                    if (firstCollectionLength != enumerator.Current.Count)
                    {
                        // Returns at the first mismatch without reading the rest of the sequence.
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Replaces all occurrences of the specified elements in the list by the specified
        /// value.
        /// </summary>
        /// <typeparam name="T">The type of the collection and values.</typeparam>
        /// <param name="list">The list to modify.</param>
        /// <param name="elementsToReplace">The elements to replace.</param>
        /// <param name="replacementValue">The value to replace the specified elements by.</param>
        /// <returns>The modified list (the same instance as <paramref name="list"/>).</returns>
        public static IList<T> ReplaceElements<T>(this IList<T> list, IEnumerable<T> elementsToReplace,
            T replacementValue)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list", "List parameter cannot be null.");
            }
            int index;
            // A null elementsToReplace throws when enumerated. An element equal to
            // replacementValue is skipped: replacing it changes nothing, and IndexOf would keep
            // finding the written value.
            foreach (T elementToReplace in elementsToReplace)
            {
                // Each IndexOf rescans the list from the start, so the cost is about the list
                // length times the number of occurrences.
                while (!EqualityComparer<T>.Default.Equals(elementToReplace, replacementValue)
                    && (index = list.IndexOf(elementToReplace)) >= 0)
                {
                    list[index] = replacementValue;
                }
            }
            return list;
        }

        /// <summary>
        /// Parses a string of objects delimited by a space-character.
        /// </summary>
        /// <typeparam name="T">The type of the elements contained within the string.</typeparam>
        /// <param name="stringOfObjects">The string to parse.</param>
        /// <exception cref="InvalidOperationException">The type parameter cannot be converted from a string.</exception>
        /// <returns>A collection of parsed objects contained within the string.</returns>
        public static IEnumerable<T> ObjectsFromString<T>(this string stringOfObjects)
        {
            return ObjectsFromString<T>(stringOfObjects, ' ');
        }

        /// <summary>
        /// Parses a string of objects.
        /// </summary>
        /// <typeparam name="T">The type of the elements contained within the string.</typeparam>
        /// <param name="stringOfObjects">The string to parse.</param>
        /// <param name="separator">The character to split the string by, separating individual elements.</param>
        /// <exception cref="InvalidOperationException">The type parameter cannot be converted from a string.</exception>
        /// <returns>A collection of parsed objects contained within the string.</returns>
        public static IEnumerable<T> ObjectsFromString<T>(this string stringOfObjects, char separator)
        {
            // The body runs lazily, on first enumeration, so neither the conversion check nor a
            // null string fails at the call itself.
            StringReader stringOfObjectsStream = new StringReader(stringOfObjects);
            StringBuilder currentStringPart = new StringBuilder(); //.Length is necessary to detect zero-length strings within vector.
            TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(T));

            if (!typeConverter.CanConvertFrom(typeof(string)))
            {
                throw new InvalidOperationException("Cannot convert from a string to an instance of " +
                                                    typeof(T).Name + ".");
            }

            for (int currentCharValue; (currentCharValue = stringOfObjectsStream.Read()) != -1;)
            {
                char currentChar = Convert.ToChar(currentCharValue);

                // Consecutive separators give an empty part, which is converted as an empty
                // string.
                if (currentChar == separator)
                {
                    yield return (T)typeConverter.ConvertFromInvariantString(currentStringPart.ToString());
                    currentStringPart.Remove(0, currentStringPart.Length);
                }
                else
                {
                    currentStringPart.Append(currentChar);
                }
            }

            // A trailing separator adds no empty element at the end, unlike separators in the
            // middle. An empty input yields nothing.
            if (currentStringPart.Length > 0)
            {
                yield return (T)typeConverter.ConvertFromInvariantString(currentStringPart.ToString());
            }
        }

        /// <summary>
        /// Assigns the elements of the source list to the target list, beginning
        /// at index 0.
        /// </summary>
        /// <typeparam name="T">The type of the lists to assign from/to.</typeparam>
        /// <param name="target">The target list.</param>
        /// <param name="source">The source list, to copy elements from.</param>
        public static void Assign<T>(this IList<T> target, IEnumerable<T> source)
        {
            Assign(target, source, 0);
        }

        /// <summary>
        /// Assigns the elements of the source list to the target list, beginning at
        /// a specific index in the target.
        /// </summary>
        /// <typeparam name="T">The type of the lists to assign from/to.</typeparam>
        /// <param name="target">The target list.</param>
        /// <param name="source">The source list, to copy elements from.</param>
        /// <param name="startIndex">The index in the target to start copying to.</param>
        public static void Assign<T>(this IList<T> target, IEnumerable<T> source, int startIndex)
        {
            foreach (T item in source)
            {
                // The target is written through its indexer, so it must already be long enough.
                // Example: a target of 3 elements with startIndex 2 accepts only one item.
                target[startIndex++] = item;
            }
        }
    }
}
