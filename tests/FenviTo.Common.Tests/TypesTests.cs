/*
 * Checks the shared types and helpers: pair generation from scalars and sequences, value equality,
 * hashing and deep cloning of GenericPair and GenericTriplet including null items, change
 * notification on Point, Swedish culture detection and invariant formatting, numeric type
 * classification, and enum descriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace FenviTo.Common.Tests
{
    public class TypesTests
    {
        /// <summary>
        /// Yes has a Description attribute and No doesn't, so the tests cover both the attribute
        /// text and the fallback to the member name.
        /// </summary>
        public enum Described
        {
            [Description("Ja")] Yes,
            No
        }

        [Fact]
        public void GeneratePairList_CouplesEachOverload()
        {
            IEnumerable<int> numbers = new[] { 1, 2 };
            IEnumerable<string> letters = new[] { "a", "b" };
            // A scalar paired with a sequence is paired with each element, in either position. Two
            // sequences are paired element by element by position.
            Assert.Equal(new[] { "0a", "0b" }, Generator.GeneratePairList(0, letters).Select(p => p.First + p.Second));
            Assert.Equal(new[] { "1z", "2z" }, Generator.GeneratePairList(numbers, "z").Select(p => p.First + p.Second));
            Assert.Equal(new[] { "1a", "2b" }, Generator.GeneratePairList(numbers, letters).Select(p => p.First + p.Second));
            Assert.Equal(new[] { "1a", "2b" }, Generator.GeneratePairEnumerable(numbers, letters).Select(p => p.First + p.Second));
        }

        [Fact]
        public void GeneratePairList_RejectsUnequalLengths()
        {
            // Sequences of 2 and 1 elements give ArgumentException rather than a shortened list.
            Assert.Throws<ArgumentException>(() => Generator.GeneratePairList((IEnumerable<int>)new[] { 1, 2 }, (IEnumerable<string>)new[] { "a" }));
        }

        [Fact]
        public void GenericPair_EqualsAndDeepClone()
        {
            // A pair nested inside a pair checks that Clone copies the inner pair as well. The
            // clone is equal and has the same hash, but its First is a different instance.
            var pair = new GenericPair<GenericPair<int, string>, string>(new GenericPair<int, string>(1, "a"), "b");
            var clone = (GenericPair<GenericPair<int, string>, string>)pair.Clone();
            Assert.Equal(pair, clone);
            Assert.Equal(pair.GetHashCode(), clone.GetHashCode());
            Assert.NotSame(pair.First, clone.First);
            Assert.NotEqual(new GenericPair<int, string>(1, "a"), new GenericPair<int, string>(1, "c"));
            // The same values with different type arguments are not equal, so Equals takes the
            // pair's type into account.
            Assert.False(new GenericPair<int, int>(1, 2).Equals(new GenericPair<long, int>(1, 2)));
        }

        [Fact]
        public void GenericTriplet_EqualsAndDeepClone()
        {
            var triplet = new GenericTriplet<int, GenericPair<int, int>, string>(1, new GenericPair<int, int>(2, 3), "c");
            var clone = (GenericTriplet<int, GenericPair<int, int>, string>)triplet.Clone();
            Assert.Equal(triplet, clone);
            Assert.Equal(triplet.GetHashCode(), clone.GetHashCode());
            // The triplet's middle item is a pair and is cloned, not shared. Changing only the
            // last item makes the triplets unequal.
            Assert.NotSame(triplet.Second, clone.Second);
            Assert.NotEqual(triplet, new GenericTriplet<int, GenericPair<int, int>, string>(1, new GenericPair<int, int>(2, 3), "d"));
        }

        [Fact]
        public void GenericPairAndTriplet_EqualAndHashWithNullItems()
        {
            // Default construction leaves both items null. Equality and hashing handle null items,
            // and a pair with one null item differs from one with two.
            var pair = new GenericPair<string, string>();
            Assert.Equal(pair, new GenericPair<string, string>());
            Assert.NotEqual(pair, new GenericPair<string, string>(null, "b"));
            Assert.Equal(pair.GetHashCode(), new GenericPair<string, string>().GetHashCode());
            var triplet = new GenericTriplet<string, int, string>("a", 1, null);
            Assert.Equal(triplet, new GenericTriplet<string, int, string>("a", 1, null));
            Assert.Equal(triplet.GetHashCode(), new GenericTriplet<string, int, string>("a", 1, null).GetHashCode());
        }

        [Fact]
        public void Point_NotifiesOnlyRealChanges()
        {
            var point = new Point(1, 2);
            var changed = new List<string>();
            point.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // Setting X to its current value 1 raises nothing, while setting it to 5 raises X. Y
            // behaves the same, so exactly X and then Y are recorded.
            point.X = 1;
            point.X = 5;
            point.Y = 2;
            point.Y = 6;
            Assert.Equal(new[] { "X", "Y" }, changed);
        }

        [Fact]
        public void Globalization_DetectsSwedishAndFormatsInvariant()
        {
            using (new CultureScope("sv-SE"))
            {
                Assert.True(Globalization.IsSwedishUICulture());
                // Swedish would write 1,5, so the point shows the value is formatted invariant. A
                // string passed to ToInvariantStringIfPossible comes back unchanged.
                Assert.Equal("1.5", 1.5.ToInvariantString());
                Assert.Equal("2.25", ((object)2.25).ToInvariantStringIfPossible());
                Assert.Equal("text", "text".ToInvariantStringIfPossible());
            }
            using (new CultureScope("en-US"))
            {
                Assert.False(Globalization.IsSwedishUICulture());
            }
        }

        /// <summary>
        /// Each row gives a value, whether it counts as integral, and whether it counts as
        /// floating. Decimal counts as floating, and char counts as neither.
        /// </summary>
        public static IEnumerable<object[]> NumberKinds()
        {
            yield return new object[] { (sbyte)1, true, false };
            yield return new object[] { 1, true, false };
            yield return new object[] { 1UL, true, false };
            yield return new object[] { 1f, false, true };
            yield return new object[] { 1m, false, true };
            yield return new object[] { 'c', false, false };
        }

        [Theory]
        [MemberData(nameof(NumberKinds))]
        public void Math_ClassifiesNumberTypes(object value, bool integral, bool floating)
        {
            Assert.Equal(integral, value.IsIntegralType());
            Assert.Equal(floating, value.IsFloatingType());
        }

        [Theory]
        [InlineData(Described.Yes, "Ja")]
        [InlineData(Described.No, "No")]
        [InlineData((Described)7, "7")]
        public void GetDescription_PrefersDescriptionAttribute(Described value, string expected)
        {
            // 7 is not a member of Described, so its number is given as text.
            Assert.Equal(expected, value.GetDescription());
        }
    }
}
