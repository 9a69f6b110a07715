using System;
using System.Runtime.InteropServices;

namespace FenviTo.Common
{
    /// <summary>
    /// A mail message handed to the system's Simple MAPI client. Holds the recipient types and
    /// the MAPI recipient record that <see cref="Recipient"/> and <see cref="RecipientCollection"/> use.
    /// </summary>
    public class MapiMailMessage
    {
        /// <summary>
        /// Specifies the type of a recipient, with MAPI's recipient class numbers.
        /// </summary>
        public enum RecipientType
        {
            /// <summary>A primary recipient (MAPI_TO).</summary>
            To = 1,
            /// <summary>A carbon copy recipient (MAPI_CC).</summary>
            CC = 2,
            /// <summary>A blind carbon copy recipient (MAPI_BCC).</summary>
            BCC = 3
        }

        /// <summary>
        /// Interop definitions of Simple MAPI.
        /// </summary>
        internal class MAPIHelperInterop
        {
            /// <summary>
            /// MAPI's recipient record (MapiRecipDesc).
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class MapiRecipDesc
            {
                public int Reserved;
                public int RecipientClass;
                public string Name;
                public string Address;
                public int eIDSize;
                public IntPtr EntryID;
            }
        }
    }
}
