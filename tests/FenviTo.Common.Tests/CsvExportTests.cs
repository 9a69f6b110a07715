/*
 * Writes CsvExport output to a StringWriter and compares the exact text. The tests cover quoting
 * of every cell or only of cells holding the delimiter, headers, empty cells for null values,
 * per-column format and provider, and the errors for bad arguments and for columns of unequal
 * length. Each added IEnumerable is one column, and rows are read across the columns.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using Xunit;

namespace FenviTo.Common.Tests
{
    public class CsvExportTests
    {
        /// <summary>
        /// Returns everything Write produced, so a test can compare the whole text, including the
        /// row delimiter after the last row.
        /// </summary>
        private static string Write(CsvExport export)
        {
            var writer = new StringWriter();
            export.Write(writer);
            return writer.ToString();
        }

        [Fact]
        public void Write_QuotesEveryCellByDefaultAndDoublesInternalQuotes()
        {
            // The row delimiter is set explicitly so the expected text doesn't depend on the
            // default.
            var export = new CsvExport { RowDelimeter = "\n" };
            export.AddFields(new IEnumerable[] { new[] { "a", "say \"hi\"" }, new[] { 1, 2 } });
            // Column one gives a and say "hi", and column two gives 1 and 2. With quoting on,
            // every cell is enclosed and inner quotes are doubled.
            Assert.Equal("\"a\",\"1\"\n\"say \"\"hi\"\"\",\"2\"\n", Write(export));
        }

        [Fact]
        public void Write_UsesDelimiterAndQuotesOnlyCellsContainingIt()
        {
            var export = new CsvExport { FieldDelimeter = ";", RowDelimeter = "|", EnquoteCellValues = false };
            export.AddField(new[] { "x;y", "z" });
            export.AddField(new[] { "1,5", "2" });
            // x;y holds the field delimiter and is quoted. 1,5 holds only a comma, which isn't the
            // delimiter here, so it stays bare. A | ends each row, including the last.
            Assert.Equal("\"x;y\";1,5|z;2|", Write(export));
        }

        [Fact]
        public void Write_AddsHeaderRow()
        {
            var export = new CsvExport { RowDelimeter = "\n", AddHeaderRow = true, EnquoteCellValues = false };
            export.AddFields(new IEnumerable[] { new[] { 1 }, new[] { 2 } }, new[] { "Id", "Time, min" });
            // Time, min contains the default comma delimiter, so the header cell is quoted even
            // though quoting is off.
            Assert.Equal("Id,\"Time, min\"\n1,2\n", Write(export));
        }

        [Fact]
        public void Write_GivesEmptyCellsForDefaultHeadersAndNullValues()
        {
            var export = new CsvExport { RowDelimeter = "\n", AddHeaderRow = true, EnquoteCellValues = false };
            export.AddField(new[] { "a", null });
            export.AddFields(new IEnumerable[] { new[] { 1, 2 } });
            // AddField without a header gives an empty header cell, so the header row is a lone
            // comma. The null in column one becomes an empty cell.
            Assert.Equal(",\na,1\n,2\n", Write(export));
        }

        [Fact]
        public void Write_AppliesFormatAndProvider()
        {
            var export = new CsvExport { FieldDelimeter = ";", RowDelimeter = "\n", EnquoteCellValues = false };
            var swedish = new CultureInfo("sv-SE");
            // With format 0.00 under Swedish, 1.5 gives 1,50 and 2 gives 2,00. The second column
            // has neither format nor provider and is written as is. The comma needs no quoting
            // because the delimiter is a semicolon.
            export.AddFields(new IEnumerable[] { new[] { 1.5, 2 }, new[] { "t", "u" } },
                new string[2], new[] { "0.00", null }, new IFormatProvider[] { swedish, null });
            Assert.Equal("1,50;t\n2,00;u\n", Write(export));
        }

        [Fact]
        public void AddField_RejectsFormatWithoutProvider()
        {
            // A format with a null provider gives ArgumentNullException. A format array whose
            // length differs from the fields array gives ArgumentException.
            Assert.Throws<ArgumentNullException>(() => new CsvExport().AddField(new int[1], "h", "0.0", null));
            Assert.Throws<ArgumentException>(() => new CsvExport().AddFields(new IEnumerable[1], new string[1], new string[2], new IFormatProvider[1]));
        }

        [Fact]
        public void Write_RejectsFieldsOfUnequalLength()
        {
            var export = new CsvExport();
            // Columns of 2 and 1 values are accepted when added, and the mismatch is reported only
            // when Write runs.
            export.AddFields(new IEnumerable[] { new[] { 1, 2 }, new[] { 3 } });
            Assert.Throws<InvalidOperationException>(() => Write(export));
        }
    }
}
