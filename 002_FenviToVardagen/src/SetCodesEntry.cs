using System;

namespace FenviTo.Vardagen
{
    /// <summary>
    /// One valid row of a set category's day-data editor: its time, its set code letters as one
    /// string and its duration in minutes.
    /// </summary>
    public class SetCodesEntry
    {
        public DateTime Time { get; set; }
        public string Codes { get; set; }
        public int Duration { get; set; }
    }
}
