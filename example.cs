// A short example of the FenviTo.Common library, run by Mono's csharp shell as the README shows.
using FenviTo.Common;

CsvExport export = new CsvExport { AddHeaderRow = true };
export.AddField(new[] { "Anna Berg", "Erik Dahl" }, "Name");
export.AddField(new[] { 8.5, 12.25 }, "Hours", "0.00", System.Globalization.CultureInfo.InvariantCulture);
export.Write(Console.Out);
Console.WriteLine("830".ParseAsTimeOfDay().ToString("HH:mm"));
