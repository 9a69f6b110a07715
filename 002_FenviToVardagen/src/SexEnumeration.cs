/*
 * Byte-backed sex values, each tagged with a localized description resource key.
 */
namespace FenviTo.Vardagen
{
	public enum SexEnumeration : byte
	{
		/// <summary>
		/// Being first, NotSpecified is zero, the default for any unset field of this type.
		/// </summary>
		[ LocalizedDescription( "SexEnumeration_NotSpecified" ) ]
		NotSpecified,
		[ LocalizedDescription( "SexEnumeration_Male" ) ]
		Male,
		[ LocalizedDescription( "SexEnumeration_Female" ) ]
		Female,
		[ LocalizedDescription( "SexEnumeration_Other" ) ]
		Other,
	}
}
