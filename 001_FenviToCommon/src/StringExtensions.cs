using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace FenviTo.Common
{
    /// <summary>
    /// Proves useful extension methods to strings.
    /// </summary>
    public static class StringExtensions
    {
        private const char DefaultQuoteCharacter = '"';

        /// <summary>
        /// Returns an ISO 8601 formatted date-string.
        /// </summary>
        /// <param name="date">The date to return as an ISO 8601 string.</param>
        /// <returns>An ISO 8601 formatted date-string.</returns>
        public static string DateAsIso8601(this DateTime date)
        {
            // Starts from the invariant format info. With ShortDatePattern "d" and "/" replaced by
            // the separator, 5 March 2021 gives "2021-03-05".
            DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
            dateFormat.DateSeparator = "-";
            dateFormat.ShortDatePattern = "yyyy/MM/dd";
            return date.ToString("d", dateFormat);
        }

        /// <summary>
        /// Returns an ISO 8601 formatted date + time-string.
        /// </summary>
        /// <param name="dateTime">The datetime to return as an ISO 8601 string.</param>
        /// <returns>An ISO 8601 formatted date + time-string.</returns>
        public static string DateTimeAsIso8601(this DateTime dateTime)
        {
            DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
            dateFormat.DateSeparator = "-";
            // This holds minutes but no seconds or "T" separator. Example: "2021-03-05 14:07".
            dateFormat.FullDateTimePattern = "yyyy/MM/dd HH:mm";
            return dateTime.ToString("F", dateFormat);
        }

        /// <summary>
        /// Tries to parses the string to a time-of-day.
        /// </summary>
        /// <param name="timeRepresentation">The string representation of the time of day.</param>
        /// <param name="timeOfDay">The resulting time of day.</param>
        /// <returns><c>true</c> if the operation succeeded; otherwise <c>false</c>.</returns>
        public static bool TryParseAsTimeOfDay(this string timeRepresentation, out DateTime timeOfDay)
        {
            // .NET does not natively support parsing pure times-of-day. We need to do our own
            // parsing here.
            if (timeRepresentation.Length > 2 && timeRepresentation.Length <= 6)
            {
                int timeIntRepresentation;
                if (Int32.TryParse(timeRepresentation, out timeIntRepresentation))
                {
                    int hours = 0, minutes = 0, seconds = 0;
                    // Example: "930" gives 9:30, and "143015" gives 14:30:15. The range decides
                    // the layout, so "012345" is 12345 and is read as 1:23:45.
                    if (timeIntRepresentation >= 0 && timeIntRepresentation <= 9999)         // [HH][MM]
                    {
                        hours = timeIntRepresentation / 100;
                        minutes = timeIntRepresentation % 100;
                    }
                    else if (timeIntRepresentation >= 0 && timeIntRepresentation <= 999999)  // [HH][MM][SS]
                    {
                        hours = timeIntRepresentation / 10000;
                        minutes = timeIntRepresentation / 100 % 100;
                        seconds = timeIntRepresentation % 100;
                    }

                    // Checking for non-negative values rejects something like "-100", which would
                    // otherwise give hours 0 and minutes -100 % 100 = 0.
                    if (timeIntRepresentation >= 0 && hours < 24 && minutes < 60 && seconds < 60)
                    {
                        // The time is placed on the local current day. DST shifts can make
                        // AddHours drift from wall-clock time.
                        timeOfDay = DateTime.Today.AddHours(hours).AddMinutes(minutes).AddSeconds(seconds);
                        return true;
                    }
                }
            }

            // More complex parsing; try parsing as a DateTime with an invalid day but valid
            // HH:MM.
            string[] parseFormats = { "t", "T" };   // Valid for culture; format specifiers for HH[:]MM[:SS]
            
            // Need to iterate over a possible combination of startEndTimeSeparators, as
            // the time separator can be changed for each parsing-iteration and thus needs to be
            // set explicitly for each individual parsing attempt.
            char[] startEndTimeSeparators = { ',', '.', ':', ' ', '_' };    // Valid for most cultures.
            // A cloned copy is used because the culture's own DateTimeFormat may be read-only, and
            // TimeSeparator is changed below.
            DateTimeFormatInfo formatInfo =
                (DateTimeFormatInfo)Thread.CurrentThread.CurrentCulture.DateTimeFormat.Clone();

            foreach (char separator in startEndTimeSeparators)
            {
                // Patterns "t" and "T" come from the current culture; only the separator is
                // swapped on each pass.
                formatInfo.TimeSeparator = separator.ToString();
                if (DateTime.TryParseExact(timeRepresentation, parseFormats, formatInfo, DateTimeStyles.None,
                                           out timeOfDay))
                {
                    return true;
                }
            }
            timeOfDay = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Parses the string to a time-of-day.
        /// </summary>
        /// <param name="timeRepresentation">The string representation of the time of day.</param>
        /// <returns>A DateTime containing the parsed time-of-day.</returns>
        /// <exception cref="ArgumentException">The specified time representation could not be parsed.</exception>
        public static DateTime ParseAsTimeOfDay(this string timeRepresentation)
        {
            DateTime timeOfDay;
            if (!TryParseAsTimeOfDay(timeRepresentation, out timeOfDay))
            {
                throw new ArgumentException("Could not interpret '" + timeRepresentation +
                                            "' as a valid time of day.", "timeRepresentation");
            }
            return timeOfDay;
        }

        /// <summary>
        /// Returns a double-quoted version of the specified string, where internal sets of
        /// quotes are prefixed by the specified quote character (usually a backslash or similar).
        /// </summary>
        /// <param name="valueToEnquote">The string to double-enquote.</param>
        /// <returns>An enquoted copy of the specified string.</returns>
        public static string EnquoteString(this string valueToEnquote)
        {
            return EnquoteString(valueToEnquote, DefaultQuoteCharacter, DefaultQuoteCharacter);
        }

        /// <summary>
        /// Returns a double-quoted version of the specified string, where internal sets of
        /// quotes are prefixed by the specified quote character (usually a backslash or similar).
        /// </summary>
        /// <param name="valueToEnquote">The string to double-enquote.</param>
        /// <param name="quoteCharacter">The character to quote values with.</param>
        /// <returns>An enquoted copy of the specified string.</returns>
        public static string EnquoteString(this string valueToEnquote, char quoteCharacter)
        {
            return EnquoteString(valueToEnquote, quoteCharacter, quoteCharacter);
        }

        /// <summary>
        /// Returns a double-quoted version of the specified string, where internal sets of
        /// quotes are prefixed by the specified quote character (usually a backslash or similar).
        /// </summary>
        /// <param name="valueToEnquote">The string to double-enquote.</param>
        /// <param name="quoteCharacter">The character to quote values with.</param>
        /// <param name="internalQuotePrefix">The character to prefix newly inserted internal quote
        /// characters with.</param>
        /// <returns>An enquoted copy of the specified string.</returns>
        public static string EnquoteString(this string valueToEnquote, char quoteCharacter, char internalQuotePrefix)
        {
            if (valueToEnquote == null)
            {
                throw new ArgumentNullException("valueToEnquote");
            }
            StringBuilder enquotedStrBuilder = new StringBuilder(valueToEnquote);
            // A prefix other than the quote is itself escaped by doubling it first, so that it
            // reads back as itself. Example: C:\a becomes "C:\\a" with a backslash prefix.
            if (internalQuotePrefix != quoteCharacter)
            {
                enquotedStrBuilder.Replace(internalQuotePrefix.ToString(), internalQuotePrefix.ToString() + internalQuotePrefix);
            }
            // The prefix is inserted before every existing quote before the outer quotes are
            // added, so the outer quotes are not doubled. Example: a"b becomes "a""b" with default
            // characters.
            enquotedStrBuilder.Replace(quoteCharacter.ToString(), internalQuotePrefix.ToString() + quoteCharacter);
            enquotedStrBuilder.Insert(0, quoteCharacter);
            enquotedStrBuilder.Append(quoteCharacter);
            return enquotedStrBuilder.ToString();
        }

        /// <summary>
        /// Returns a double-unquoted version of the specified string, where internal sets of
        /// quotes are prefixed by the specified quote character (usually a backslash or similar).
        /// </summary>
        /// <param name="valueToDequote">The string to double-dequote.</param>
        /// <returns>An dequoted copy of the specified string.</returns>
        public static string DequoteString(this string valueToDequote)
        {
            return DequoteString(valueToDequote, DefaultQuoteCharacter, DefaultQuoteCharacter);
        }

        /// <summary>
        /// Returns a double-unquoted version of the specified string, where internal sets of
        /// quotes are prefixed by the specified quote character (usually a backslash or similar).
        /// </summary>
        /// <param name="valueToDequote">The string to double-dequote.</param>
        /// <param name="quoteCharacter">The character used to quote values with.</param>
        /// <returns>An dequoted copy of the specified string.</returns>
        public static string DequoteString(this string valueToDequote, char quoteCharacter)
        {
            return DequoteString(valueToDequote, quoteCharacter, quoteCharacter);
        }

        /// <summary>
        /// Returns a double-unquoted version of the specified string, where internal sets of
        /// quotes are prefixed by the specified quote character (usually a backslash or similar).
        /// </summary>
        /// <param name="valueToDequote">The string to double-dequote.</param>
        /// <param name="quoteCharacter">The character used to quote values with.</param>
        /// <param name="internalQuotePrefix">The character used to prefix newly inserted 
        /// internal quote characters with.</param>
        /// <returns>An dequoted copy of the specified string.</returns>
        public static string DequoteString(this string valueToDequote, char quoteCharacter, char internalQuotePrefix)
        {
            if (valueToDequote == null)
            {
                throw new ArgumentNullException("valueToDequote");
            }
            // Anything shorter than 2 characters or not enclosed in the quote character is
            // rejected, so "" with its two quotes gives an empty result.
            if (valueToDequote.Length < 2 || valueToDequote[0] != quoteCharacter ||
                valueToDequote[valueToDequote.Length - 1] != quoteCharacter)
            {
                throw new ArgumentException("Invalid string argument '" + valueToDequote + "': Illegal start and end.", "valueToDequote");
            }

            StringBuilder dequotedString = new StringBuilder();

            // Step over quotes.
            int stringIndex = 1;  
            while (stringIndex < valueToDequote.Length - 1)
            {
                char curChar = valueToDequote[stringIndex];
                
                // When the prefix and the quote are the same character, any internal quote must be
                // doubled. A lone one throws.
                if (curChar == internalQuotePrefix)
                {
                    // Possible internal quote or doubled prefix character detected. Make sure it is valid.
                    if (valueToDequote[stringIndex + 1] != quoteCharacter && valueToDequote[stringIndex + 1] != internalQuotePrefix)
                    {
                        throw new ArgumentException("Expected character " + quoteCharacter + ", found character " + valueToDequote[stringIndex + 1] + ".", "valueToDequote");
                    }
                    // A prefix right before the closing quote is rejected, since the closing quote
                    // cannot also be an escaped internal one. Example: "a"" fails here.
                    if (stringIndex + 1 == valueToDequote.Length - 1)
                    {
                        throw new ArgumentException("Expected character " + quoteCharacter + ", found end of string quote character.");
                    }

                    dequotedString.Append(valueToDequote[stringIndex + 1]);
                    stringIndex += 2;
                }
                else
                {
                    dequotedString.Append(curChar);
                    ++stringIndex;
                }
            }
            return dequotedString.ToString();
        }
    }
}
