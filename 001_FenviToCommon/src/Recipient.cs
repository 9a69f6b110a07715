using System.Diagnostics.CodeAnalysis;

namespace FenviTo.Common
{
    /// <summary>
    /// Defines properties used when adding a recipient to a MapiMailMessage.
    /// </summary>
    public class Recipient
    {
        /// <summary>
        /// The email address of the recipient.
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// A custom name shown to the end user instead of the email address.
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// The recipient type, To, CC or BCC.
        /// </summary>
        public MapiMailMessage.RecipientType RecipientType { get; set; }

        /// <summary>
        /// Initializes as new instance of a Recipient object.
        /// </summary>
        /// <param name="address">The email address of the recipient.</param>
        public Recipient(string address)
        {
            Address = address;
            // Constructors without a type argument default to To.
            RecipientType = MapiMailMessage.RecipientType.To;
        }

        /// <summary>
        /// Initializes as new instance of a Recipient object.
        /// </summary>
        /// <param name="address">The email address of the recipient.</param>
        /// <param name="displayName">A custom name shown to the end user instead of the email address.</param>
        public Recipient(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
            RecipientType = MapiMailMessage.RecipientType.To;
        }

        /// <summary>
        /// Initializes as new instance of a Recipient object.
        /// </summary>
        /// <param name="address">The email address of the recipient.</param>
        /// <param name="recipientType">The recipient type, To, CC or BCC.</param>
        public Recipient(string address, MapiMailMessage.RecipientType recipientType)
        {
            Address = address;
            // DisplayName stays null here, so the interop form carries the address as the name.
            RecipientType = recipientType;
        }

        /// <summary>
        /// Initializes as new instance of a Recipient object.
        /// </summary>
        /// <param name="address">The email address of the recipient.</param>
        /// <param name="displayName">A custom name shown to the end user instead of the email address.</param>
        /// <param name="recipientType">The recipient type, To, CC or BCC.</param>
        public Recipient(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            Address = address;
            DisplayName = displayName;
            RecipientType = recipientType;
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Future use.")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes", Justification = "Not a COM type.")]
        internal MapiMailMessage.MAPIHelperInterop.MapiRecipDesc GetInteropRepresentation()
        {
            // MAPI's name gets the display name if there is one, otherwise the address; the
            // address field is filled only when a separate display name exists, so an address-only
            // recipient carries it solely as the name.
            MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interopRecipient = new MapiMailMessage.MAPIHelperInterop.MapiRecipDesc { Name = DisplayName ?? Address };

            if (DisplayName != null) interopRecipient.Address = Address;

            // The enum's numbers pass straight through as the MAPI recipient class, so renumbering
            // RecipientType changes what is sent.
            interopRecipient.RecipientClass = (int)RecipientType;

            return interopRecipient;
        }
    }
}
