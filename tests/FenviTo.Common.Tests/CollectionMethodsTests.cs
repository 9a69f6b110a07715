/*
 * Checks the collection helpers: the nearest-value index search on sorted and unsorted lists and
 * from a start index, length comparison of several collections, in-place element replacement,
 * parsing a separated string into typed values, and copying into an array at an offset. Each test
 * builds its own data, apart from the shared sorted array, which no test changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace FenviTo.Common.Tests
{
    public class CollectionMethodsTests
    {
        /// <summary>
        /// The values are spaced by 10 so each expected index can be worked out by hand. The
        /// binary-search and start-index theories share this array and never write to it.
        /// </summary>
        private static readonly int[] Sorted = { 0, 10, 20, 30, 40 };

        /// <summary>
        /// 12 is 2 from 10 and 8 from 20, so it gives index 1. 15 is 5 from both 10 and 20, and the
        /// tie goes to the lower index, 1. Values below 0 give the first index and values above 40
        /// give the last.
        /// </summary>
        [Theory]
        [InlineData(12, 1)]
        [InlineData(18, 2)]
        [InlineData(15, 1)]
        [InlineData(-5, 0)]
        [InlineData(99, 4)]
        public void FindIndexClosestToValue_SortedBinarySearch(int value, int expected)
        {
            Assert.Equal(expected, Sorted.FindIndexClosestToValue(value, true));
        }

        [Fact]
        public void FindIndexClosestToValue_UnsortedTakesFirstNearest()
        {
            // 6 is 1 away from the 5s at indices 1 and 3, so the first of the equally near
            // elements, index 1, is expected.
            Assert.Equal(1, new[] { 25, 5, 12, 5, 15 }.FindIndexClosestToValue(6, false));
        }

        [Fact]
        public void FindIndexClosestToValue_RejectsNullAndEmptyList()
        {
            // A null list gives ArgumentNullException and an empty one gives ArgumentException.
            Assert.Throws<ArgumentNullException>(() => ((int[])null).FindIndexClosestToValue(1, true));
            Assert.Throws<ArgumentException>(() => new int[0].FindIndexClosestToValue(1, false));
        }

        /// <summary>
        /// From index 0, 32 is nearest to 30 at index 3. From index 4, the search for 12 walks back
        /// to 10 at index 1. For 21, starting on 20 at index 2 stays there.
        /// </summary>
        [Theory]
        [InlineData(32, 0, 3)]
        [InlineData(12, 4, 1)]
        [InlineData(21, 2, 2)]
        public void FindIndexClosestToValue_WalksFromStartIndex(int value, int startIndex, int expected)
        {
            Assert.Equal(expected, Sorted.FindIndexClosestToValue(value, startIndex));
        }

        [Fact]
        public void IsEqualLength_ComparesAllCollections()
        {
            int[] two = { 1, 2 };
            string[] otherTwo = { "a", "b" };
            // The three- and four-collection overloads take collections whose element types
            // differ, so only the counts are compared. The last two checks use the sequence
            // overload.
            Assert.True(CollectionMethods.IsEqualLength(two, otherTwo, two));
            Assert.False(CollectionMethods.IsEqualLength(two, otherTwo, new int[3]));
            Assert.True(CollectionMethods.IsEqualLength(two, otherTwo, two, otherTwo));
            Assert.False(CollectionMethods.IsEqualLength(two, otherTwo, two, new string[1]));
            Assert.True(CollectionMethods.IsEqualLength(new ICollection<int>[] { two, new int[2] }));
            Assert.False(CollectionMethods.IsEqualLength(new ICollection<int>[] { two, two, new int[1] }));
        }

        [Fact]
        public void IsEqualLength_RejectsNullAndEmptyArguments()
        {
            // A null in any position gives ArgumentNullException, and a sequence holding no
            // collections gives ArgumentException rather than true.
            Assert.Throws<ArgumentNullException>(() => CollectionMethods.IsEqualLength(new int[1], new int[1], (int[])null));
            Assert.Throws<ArgumentNullException>(() => CollectionMethods.IsEqualLength(new int[1], new int[1], new int[1], (int[])null));
            Assert.Throws<ArgumentNullException>(() => CollectionMethods.IsEqualLength((IEnumerable<ICollection<int>>)null));
            Assert.Throws<ArgumentException>(() => CollectionMethods.IsEqualLength(new ICollection<int>[0]));
        }

        [Fact]
        public void ReplaceElements_ReplacesEveryOccurrenceInPlace()
        {
            var list = new List<int> { 1, 2, 3, 2, 4 };
            // Both 2s and the 4 become 0, and the returned list is the same instance as the input.
            Assert.Same(list, list.ReplaceElements(new[] { 2, 4 }, 0));
            Assert.Equal(new[] { 1, 0, 3, 0, 0 }, list);
        }

        /// <summary>
        /// xUnit applies Timeout only to async tests, which is why the call runs inside Task.Run.
        /// The test fails after five seconds if the replacement value 2, which is also among the
        /// values to replace, keeps being replaced. The expected result is that 1 becomes 2 and the
        /// existing 2 stays, giving 2, 2, 3.
        /// </summary>
        [Fact(Timeout = 5000)]
        public async Task ReplaceElements_EndsWhenReplacementIsAmongElements()
        {
            var list = new List<int> { 1, 2, 3 };
            await Task.Run(() => list.ReplaceElements(new[] { 1, 2 }, 2));
            Assert.Equal(new[] { 2, 2, 3 }, list);
        }

        [Fact]
        public void ObjectsFromString_ParsesInvariantValues()
        {
            // Space is the default separator. The trailing semicolon adds no element, while the
            // empty piece between two commas is kept as an empty string. Values are read in
            // invariant form, so 1.5 is written with a point.
            Assert.Equal(new[] { 1, 22, 333 }, "1 22 333".ObjectsFromString<int>());
            Assert.Equal(new[] { 1.5, -2 }, "1.5;-2;".ObjectsFromString<double>(';'));
            Assert.Equal(new[] { "a", "", "b" }, "a,,b".ObjectsFromString<string>(','));
        }

        [Fact]
        public void ObjectsFromString_RejectsTypeWithoutStringConverter()
        {
            // ToList forces enumeration, so the exception is caught whether the type check runs at
            // the call or while iterating.
            Assert.Throws<InvalidOperationException>(() => "x".ObjectsFromString<object>().ToList());
        }

        [Fact]
        public void Assign_CopiesFromStartIndex()
        {
            var target = new int[4];
            // Without a start index the copy begins at 0. The second call then fills indices 2 and
            // 3 and keeps the first two values.
            target.Assign(new[] { 7, 8 });
            target.Assign(new[] { 5, 6 }, 2);
            Assert.Equal(new[] { 7, 8, 5, 6 }, target);
        }
    }
}
