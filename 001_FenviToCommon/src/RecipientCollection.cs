using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace FenviTo.Common
{
    /// <summary>
    /// A collection of <see cref="Recipient"/> items.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "Not needed.")]
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "Not needed.")]
    public class RecipientCollection : CollectionBase
    {
        /// <summary>
        /// Adds a Recipient to the collection.
        /// </summary>
        /// <param name="value"></param>
        public void Add(Recipient value)
        {
            // CollectionBase's default validation rejects null with ArgumentNullException; the
            // typed overloads are what keep every item a Recipient for the indexer's cast.
            List.Add(value);
        }

        /// <summary>
        /// Adds a Recipient to the collection using the field values specified.
        /// </summary>
        /// <param name="address">The email address to deliver the message to.</param>
        public void Add(string address)
        {
            Add(new Recipient(address));
        }

        /// <summary>
        /// Adds a Recipient to the collection using the field values specified.
        /// </summary>
        /// <param name="address">The email address to deliver the message to.</param>
        /// <param name="displayName">The name to be shown to the end user when viewing a message.</param>
        public void Add(string address, string displayName)
        {
            Add(new Recipient(address, displayName));
        }

        /// <summary>
        /// Adds a Recipient to the collection using the field values specified.
        /// </summary>
        /// <param name="address">The email address to deliver the message to.</param>
        /// <param name="recipientType">The type of recipient - To, Cc, or Bcc.</param>
        public void Add(string address, MapiMailMessage.RecipientType recipientType)
        {
            Add(new Recipient(address, recipientType));
        }

        /// <summary>
        /// Adds a Recipient to the collection using the field values specified.
        /// </summary>
        /// <param name="address">The email address to deliver the message to.</param>
        /// <param name="displayName">The name to be shown to the end user when viewing a message.</param>
        /// <param name="recipientType">The type of recipient - To, Cc, or Bcc.</param>
        public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            Add(new Recipient(address, displayName, recipientType));
        }

        /// <summary>
        /// Indexes the collection and returns the Recipient stored at the index specified.
        /// </summary>
        /// <param name="index">The index of the Recipient to return.</param>
        /// <returns>A Recipient object at the specified index within the collection.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "False positive.")]
        public Recipient this[int index]
        {
            get { return (Recipient)(List[index]); }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Future use.")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes", Justification = "Not a COM type.")]
        internal InteropRecipientCollection GetInteropRepresentation()
        {
            return new InteropRecipientCollection(this);
        }

        /// <summary>
        /// Owns one unmanaged block; copies of this struct share the handle, so exactly one copy
        /// should be disposed.
        /// </summary>
        internal struct InteropRecipientCollection : IDisposable
        {
            private IntPtr _handle;
            private int _count;

            public InteropRecipientCollection(RecipientCollection outer)
            {
                // The count is captured once; Dispose walks this many entries, so it must match
                // what was written.
                _count = outer.Count;

                // An empty collection allocates nothing and yields a zero handle; Dispose then
                // does nothing.
                if (_count == 0)
                {
                    _handle = IntPtr.Zero;
                    return;
                }

                // Entries sit back to back at the marshaled size; if the struct marshals to 24
                // bytes, three recipients take 72 bytes at offsets 0, 24 and 48.
                int size = Marshal.SizeOf(typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc));
                _handle = Marshal.AllocHGlobal(_count * size);
                // Offsets are computed in a long so the arithmetic holds in both 32- and 64-bit
                // processes.
                long current = (long)_handle;
                foreach (Recipient native in outer)
                {
                    MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interop = native.GetInteropRepresentation();
                    // false because the new block holds no earlier structures whose fields would
                    // need freeing.
                    Marshal.StructureToPtr(interop, (IntPtr)current, false);
                    current += size;
                }
            }

            public IntPtr Handle
            {
                get { return _handle; }
            }

            #region Disposing of object
            public void Dispose()
            {
                if (_handle != IntPtr.Zero)
                {
                    Type elemType = typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc);
                    int size = Marshal.SizeOf(elemType);
                    long current = (long)_handle;

                    for (int i = 0; i < _count; i++)
                    {
                        // Releases the native strings StructureToPtr allocated for each entry;
                        // this must run before FreeHGlobal, which frees the block holding the
                        // pointers to them.
                        Marshal.DestroyStructure((IntPtr)current, elemType);
                        current += size;
                    }

                    Marshal.FreeHGlobal(_handle);
                    // Clearing the handle makes a second Dispose on this same instance do nothing.
                    _handle = IntPtr.Zero;
                    _count = 0;
                }
            }
            #endregion
        }
    }
}
