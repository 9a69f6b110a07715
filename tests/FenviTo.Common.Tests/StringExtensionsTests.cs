/*
 * Checks the string and date helpers: ISO 8601 text for dates, parsing a time of day from digits
 * or from parts joined by a separator, and quoting and unquoting with a chosen quote and escape
 * character. CultureScope sets both current cultures for a block and restores the earlier ones on
 * Dispose.
 */
using System;
using System.Globalization;
using Xunit;

namespace FenviTo.Common.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void Iso8601_FormatsDateAndDateTime()
        {
            var dateTime = new DateTime(2021, 3, 5, 14, 7, 30);
            Assert.Equal("2021-03-05", dateTime.DateAsIso8601());
            // The date-and-time form uses a space rather than T and drops the seconds, so 14:07:30
            // gives 14:07.
            Assert.Equal("2021-03-05 14:07", dateTime.DateTimeAsIso8601());
        }

        /// <summary>
        /// Three digits read as H MM, so 930 is 09:30, and six digits give hours, minutes and
        /// seconds. A point or an underscore may separate the parts.
        /// </summary>
        [Theory]
        [InlineData("930", 9, 30, 0)]
        [InlineData("143015", 14, 30, 15)]
        [InlineData("14.30", 14, 30, 0)]
        [InlineData("07_05_09", 7, 5, 9)]
        public void ParseAsTimeOfDay_AcceptsDigitsOrSeparator(string text, int hours, int minutes, int seconds)
        {
            // Parsing runs under Swedish culture, and the using block restores the previous
            // culture even if an assertion fails.
            using (new CultureScope("sv-SE"))
            {
                DateTime timeOfDay = text.ParseAsTimeOfDay();
                Assert.Equal(new TimeSpan(hours, minutes, seconds), timeOfDay.TimeOfDay);
                // The parsed time is placed on today's date.
                Assert.Equal(DateTime.Today, timeOfDay.Date);
            }
        }

        /// <summary>
        /// 2460 has 60 minutes, -100 is negative, and a hyphen isn't among the separators accepted.
        /// For each, the Try form returns false and the plain form throws ArgumentException.
        /// </summary>
        [Theory]
        [InlineData("2460")]
        [InlineData("-100")]
        [InlineData("14-30")]
        public void ParseAsTimeOfDay_RejectsInvalidTime(string text)
        {
            DateTime timeOfDay;
            Assert.False(text.TryParseAsTimeOfDay(out timeOfDay));
            Assert.Throws<ArgumentException>(() => text.ParseAsTimeOfDay());
        }

        /// <summary>
        /// When the escape prefix equals the quote, inner quotes are doubled. With a backslash
        /// prefix, both the quote and the backslash itself are escaped, so C:\a"b becomes
        /// "C:\\a\"b". Each case dequotes back to the plain text.
        /// </summary>
        [Theory]
        [InlineData("a\"b\"", '"', '"', "\"a\"\"b\"\"\"")]
        [InlineData("it's", '\'', '\\', "'it\\'s'")]
        [InlineData("C:\\a\"b", '"', '\\', "\"C:\\\\a\\\"b\"")]
        public void EnquoteAndDequote_AreInverse(string plain, char quote, char prefix, string quoted)
        {
            Assert.Equal(quoted, plain.EnquoteString(quote, prefix));
            Assert.Equal(plain, quoted.DequoteString(quote, prefix));
        }

        /// <summary>
        /// These use the default arguments. abc isn't enclosed in quotes, "a"b" has an unescaped
        /// quote inside, and "a"" ends on an escaped quote with no closing one.
        /// </summary>
        [Theory]
        [InlineData("abc")]
        [InlineData("\"a\"b\"")]
        [InlineData("\"a\"\"")]
        public void DequoteString_RejectsMalformedString(string text)
        {
            Assert.Throws<ArgumentException>(() => text.DequoteString());
        }
    }

    internal sealed class CultureScope : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the cultures saved here are the
        /// ones in force before the scope changes them.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture, uiCulture = CultureInfo.CurrentUICulture;

        public CultureScope(string name)
        {
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(name);
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
        }
    }
}
