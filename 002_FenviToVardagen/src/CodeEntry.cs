using System;

namespace FenviTo.Vardagen
{
    /// <summary>
    /// One valid row of a category's day-data editor: its time, its code and its duration in
    /// minutes.
    /// </summary>
    public class CodeEntry
    {
        public DateTime Time { get; set; }
        public int Code { get; set; }
        public int Duration { get; set; }
    }
}
