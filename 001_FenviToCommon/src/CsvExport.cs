#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace FenviTo.Common
{
    /// <summary>
    /// Writes data to a delimited text table using common delimitation settings.
    /// </summary>
    /// <remarks>Supports lazy evaluation of field enumerables.</remarks>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
        Justification = "The class has the capability to dispose any child fields it may contain, it is the responsibility of " +
                        "the user to keep fields alive for the duration of use of this class.")]
    public class CsvExport
    {
        /// <summary>
        /// Static readonly rather than const because Environment.NewLine is only known at run time.
        /// </summary>
        private static readonly string defaultRowDelimeter = Environment.NewLine;

        private const string defaultFieldDelimeter = ",";
        private const bool defaultAddHeaderRow = false;
        private const bool defaultEnquoteCellValues = true;
        private const char defaultQuoteCharacter = '"';
        private const char defaultInternalQuotePrefix = '"';

        /// <summary>
        /// A list of fields to export.
        /// </summary>
        protected IList<IEnumerable> FieldLists { get; private set; }

        /// <summary>
        /// A list of header entries for all fields.
        /// </summary>
        protected IList<String> Headers { get; private set; }

        /// <summary>
        /// A list of format specifiers for fields.
        /// </summary>
        protected IList<String> Formats { get; private set; }

        /// <summary>
        /// A list of format providers for fields.
        /// </summary>
        protected IList<IFormatProvider> FormatProviders { get; private set; }

        /// <summary>
        /// Gets the number of fields that were added to the export.
        /// </summary>
        /// <value>The number of fields that were added to the export.</value>
        public int NumberOfFields
        {
            get
            {
                return FieldLists.Count;
            }
        }

        /// <summary>
        /// Gets or sets the string that should separate two individual fields.
        /// </summary>
        /// <value>The string that should separate two individual fields.</value>
        public string FieldDelimeter { get; set; }
        
        /// <summary>
        /// Gets or sets the string that should separate two individual entries,
        /// for example a new-line or a carriage return.
        /// </summary>
        /// <value>The string that should separate two individual entries.</value>
        public string RowDelimeter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add a header row to the output.
        /// </summary>
        /// <value>
        /// <c>true</c> if a header row using the headers passed to the server in any
        /// of the <see cref="AddField(IEnumerable)"/>-instances; otherwise <c>false</c>.
        /// </value>
        public bool AddHeaderRow { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether cell values should be enquoted.
        /// Values are ALWAYS enquoted if they contain the <see cref="FieldDelimeter"/>
        /// to avoid ambiguity while parsing.
        /// </summary>
        /// <value>
        /// <c>true</c> if the cell values should be enquoted; 
        /// otherwise <c>false</c>.
        /// </value>
        public bool EnquoteCellValues { get; set; }

        /// <summary>
        /// Gets or sets the character to use for quoting cell values. Do not expose
        /// to the user, rather use a <see langword="static"/> property to set the quote
        /// character. Used only if <see cref="EnquoteCellValues"/> is <c>true</c> or if
        /// a cell value contains the <see cref="FieldDelimeter"/>.
        /// </summary>
        /// <value>The character to use for quoting cell values.</value>
        public char QuoteCharacter { get; set; }

        /// <summary>
        /// Gets or sets the character to use to prefix the quote character, if this
        /// character is contained within a cell value. Typically this is the end-quote
        /// character, but can also be a separate end-quote character (such as "\" or
        /// "\\").
        /// </summary>
        /// <value>The prefix character.</value>
        public char InternalQuotePrefix { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsvExport"/> class.
        /// </summary>
        public CsvExport()
        {
            FieldLists = new List<IEnumerable>();
            Headers = new List<string>();
            Formats = new List<string>();
            FormatProviders = new List<IFormatProvider>();

            FieldDelimeter = defaultFieldDelimeter;
            RowDelimeter = defaultRowDelimeter;
            AddHeaderRow = defaultAddHeaderRow;
            EnquoteCellValues = defaultEnquoteCellValues;
            QuoteCharacter = defaultQuoteCharacter;
            InternalQuotePrefix = defaultInternalQuotePrefix;
        }

        /// <summary>
        /// Adds a new field to the export, default headers and convert ToString-conversion
        /// is used.
        /// </summary>
        /// <param name="field">The field to add to the export.</param>
        public void AddField(IEnumerable field)
        {
            AddField(field, null);
        }

        /// <summary>
        /// Adds a new field to the export, using the ToString-method to convert objects.
        /// </summary>
        /// <param name="field">The field to add to the export.</param>
        /// <param name="header">The header associated with the field.</param>
        public void AddField(IEnumerable field, string header)
        {
            AddField(field, header, null, null);
        }

        /// <summary>
        /// Adds a new field to the export, using formatting when converting each
        /// object to its string representation.
        /// </summary>
        /// <param name="field">The field to add to the export.</param>
        /// <param name="header">The header associated with the field.</param>
        /// <param name="format">The format specifier.</param>
        /// <param name="formatProvider">An object supplying culture-specific formatting information.</param>
        /// <exception cref="ArgumentException"><paramref name="format"/> is specified
        /// while <paramref name="formatProvider"/> is <c>null</c> or vice versa.</exception>
        public void AddField(IEnumerable field, string header, string format, IFormatProvider formatProvider)
        {
            // XOR is true when exactly one of the two is null. The constructor used takes a
            // message and an inner exception, so the text goes into Message and not ParamName.
            if (format == null ^ formatProvider == null)
            {
                throw new ArgumentNullException("Both or neither of 'format' and 'formatProvider' should be null.", (Exception)null);
            }
            // The four lists are always appended together, so index i refers to the same field in
            // each.
            FieldLists.Add(field);
            Headers.Add(header);
            Formats.Add(format);
            FormatProviders.Add(formatProvider);
        }

        /// <summary>
        /// Adds fields to the export, using default headers and simple ToString-conversion.
        /// </summary>
        /// <param name="fields">The fields to add to the export.</param>
        /// <exception cref="ArgumentNullException"><paramref name="fields"/> is <c>null</c>.</exception>
        public void AddFields(IList<IEnumerable> fields)
        {
            if (fields == null)
            {
                throw new ArgumentNullException("fields", "Fields parameter cannot be null.");
            }
            foreach (IEnumerable fieldList in fields)
            {
                AddField(fieldList);
            }
        }

        /// <summary>
        /// Adds fields with corresponding headers to the export, using simple
        /// string representation conversion.
        /// </summary>
        /// <param name="fields">The fields to add to the export.</param>
        /// <param name="headers">The headers corresponding to the fields.</param>
        /// <exception cref="ArgumentNullException"><paramref name="fields"/> or
        /// <paramref name="headers"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">The fields and headers lists are
        /// not of equal size.</exception>
        public void AddFields(IList<IEnumerable> fields, IList<string> headers)
        {
            if (fields == null)
            {
                throw new ArgumentNullException("fields", "Fields parameter cannot be null.");
            }
            if (headers == null)
            {
                throw new ArgumentNullException("headers", "Headers parameter cannot be null.");
            }
            if (fields.Count != headers.Count)
            {
                throw new ArgumentException("The fields and headers lists must be of equal size.");
            }
            for (int i = 0; i < fields.Count; ++i)
            {
                AddField(fields[i], headers[i]);
            }
        }

        /// <summary>
        /// Adds fields with corresponding headers to the export, using formatting when converting each
        /// object to its string representation.
        /// </summary>
        /// <param name="fields">The fields to add to the export.</param>
        /// <param name="headers">The headers corresponding to the fields.</param>
        /// <param name="formats">The format specifiers corresponding to the fields and headers.</param>
        /// <param name="formatProviders">The format providers corresponding to the fields, headers
        /// and format specifiers.</param>
        /// <exception cref="ArgumentNullException"><paramref name="fields"/>,
        /// <paramref name="headers"/>, <paramref name="formats"/> or
        /// <paramref name="formatProviders"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">All the field, header and format lists are not of
        /// the same length.</exception>
        public void AddFields(IList<IEnumerable> fields, IList<string> headers, IList<string> formats, IList<IFormatProvider> formatProviders)
        {
            if (fields == null)
            {
                throw new ArgumentNullException("fields", "Fields parameter cannot be null.");
            }
            if (headers == null)
            {
                throw new ArgumentNullException("headers", "Headers parameter cannot be null.");
            }
            if (formats == null)
            {
                throw new ArgumentNullException("formats", "Formats parameter cannot be null.");
            }
            if (formatProviders == null)
            {
                throw new ArgumentNullException("formatProviders", "Format providers parameter cannot be null.");
            }
            // The null checks above already ran, so the null throw inside IsEqualLength is never
            // reached from here.
            if (!CollectionMethods.IsEqualLength(fields, headers, formats, formatProviders))
            {
                throw new ArgumentException("All list parameters must be of equal length.");
            }
            for (int i = 0; i < fields.Count; ++i)
            {
                AddField(fields[i], headers[i], formats[i], formatProviders[i]);
            }
        }

        /// <summary>
        /// Writes the export to disk.
        /// </summary>
        /// <param name="path">A relative or absolute path to the file to write the
        /// exported data to.</param>
        public void Write(string path)
        {
            using (StreamWriter fileStream = new StreamWriter(path))
            {
                Write(fileStream);
            }
        }

        /// <summary>
        /// Writes the export to a <see cref="TextWriter"/> sink.
        /// </summary>
        /// <param name="writer">The output stream writer to write the export to.</param>
        /// <exception cref="InvalidOperationException">Field instances contains
        /// inconsistent number of elements.</exception>
        public virtual void Write(TextWriter writer)
        {
            IList<IEnumerator> enumerators = new List<IEnumerator>(FieldLists.Count);
            try
            {
                foreach (IEnumerable field in FieldLists)
                {
                    enumerators.Add(field.GetEnumerator());
                }

                // Every field is advanced once before any output. writtenTotal stays true only if all
                // fields have a first element; with no fields it starts false, and nothing is written,
                // not even headers.
                bool writtenTotal = enumerators.Count > 0;
                bool writtenSomething = false;
                foreach (IEnumerator enumerator in enumerators)
                {
                    bool enumeratorMayContinue = enumerator.MoveNext();
                    writtenTotal &= enumeratorMayContinue;
                    writtenSomething |= enumeratorMayContinue;
                }

                // Write headers, if any.
                if (AddHeaderRow)
                {
                    // Add headers.
                    for (int i = 0; i < enumerators.Count; ++i)
                    {
                        string header = Headers[i] ?? String.Empty;

                        // The default AddField passes a null header, which is written as an empty
                        // header cell.
                        if (EnquoteCellValues || header.Contains(FieldDelimeter))
                        {
                            header = header.EnquoteString(QuoteCharacter, InternalQuotePrefix);
                        }
                        writer.Write(header);

                        // Add field/row delimeter.
                        if (i != enumerators.Count - 1)
                        {
                            writer.Write(FieldDelimeter);
                        }
                        else
                        {
                            writer.Write(RowDelimeter);
                        }
                    }
                }

                while (writtenTotal)
                {
                    for (int i = 0; i < enumerators.Count; ++i)
                    {
                        // Only Current is read here; an element that is null is written as an empty cell.
                        object value = enumerators[i].Current;
                        string valueAsString;
                        // The format is used only when both a format and a provider were given and the
                        // value implements IFormattable. Otherwise plain ToString is used.
                        if (!String.IsNullOrEmpty(Formats[i]) && FormatProviders[i] != null &&
                            value as IFormattable != null)
                        {
                            valueAsString = ((IFormattable)value).ToString(Formats[i], FormatProviders[i]);
                        }
                        else
                        {
                            valueAsString = value == null ? String.Empty : value.ToString();
                        }

                        // A value containing the field delimiter is quoted even when EnquoteCellValues
                        // is false. A value containing a row delimiter or a quote character is not
                        // quoted in that case.
                        if (EnquoteCellValues || valueAsString.Contains(FieldDelimeter))
                        {
                            valueAsString = valueAsString.EnquoteString(QuoteCharacter, InternalQuotePrefix);
                        }
                        writer.Write(valueAsString);

                        // Add field/row delimeter.
                        if (i != enumerators.Count - 1)
                        {
                            writer.Write(FieldDelimeter);
                        }
                        else
                        {
                            writer.Write(RowDelimeter);
                        }
                    }

                    // Rows are written until any one field runs out. If the others still had elements,
                    // writtenSomething is true and the throw below fires after the complete rows have
                    // already been written.
                    writtenTotal = true;
                    writtenSomething = false;
                    foreach (IEnumerator enumerator in enumerators)
                    {
                        bool enumeratorMayContinue = enumerator.MoveNext();
                        writtenTotal &= enumeratorMayContinue;
                        writtenSomething |= enumeratorMayContinue;
                    }
                }

                // This is an illegal move. Enumeration sources must not contain varying
                // number of elements.
                if (writtenSomething)
                {
                    throw new InvalidOperationException("The fields do not contain the same number of elements.");
                }
            }
            finally
            {
                // Enumerators of lazy fields may hold resources, so each is disposed once the
                // export ends or fails.
                foreach (IEnumerator enumerator in enumerators)
                {
                    (enumerator as IDisposable)?.Dispose();
                }
            }
        }
    }
}
