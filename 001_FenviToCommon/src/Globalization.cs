using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;

namespace FenviTo.Common
{
    /// <summary>
    /// Contains extension methods for globalization.
    /// </summary>
    public static class Globalization
    {
        /// <summary>
        /// Determines whether Swedish is the current UI culture.
        /// </summary>
        public static bool IsSwedishUICulture()
        {
            // Only the two-letter language is compared, so sv-SE and sv-FI both count. This reads
            // the UI culture, not CurrentCulture, which drives number and date formatting.
            return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "sv";
        }

        /// <summary>
        /// Generates a string in the <see cref="CultureInfo.InvariantCulture"/> from an <see cref="IFormattable"/> object.
        /// </summary>
        /// <param name="formattableObject">An <see cref="IFormattable"/> object to generate a string from.</param>
        /// <returns>A string in the <see cref="CultureInfo.InvariantCulture"/> from an <see cref="IFormattable"/> object.</returns>
        public static string ToInvariantString(this IFormattable formattableObject)
        {
            // A null format picks the type's default format, and the invariant culture fixes
            // separators, e.g. 1.5 stays "1.5" under a Swedish culture instead of "1,5".
            return formattableObject.ToString(null, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generates a string in the <see cref="CultureInfo.InvariantCulture"/> from an arbitrary object.
        /// </summary>
        /// <remarks>If the object is an <see cref="IFormattable"/> object, that object's <see cref="ToInvariantString"/> method is used, otherwise the regular <see cref="System.Object.ToString"/> is used.</remarks>
        /// <param name="valueToStringify">An object to generate a string from.</param>
        /// <returns>A string in the <see cref="CultureInfo.InvariantCulture"/> from an arbitrary object.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Intentionally omitted argument validation.")]
        public static string ToInvariantStringIfPossible(this object valueToStringify)
        {
            // Non-formattable objects use their own ToString, which may still depend on the
            // current culture.
            IFormattable formattableValue = valueToStringify as IFormattable;

            if (formattableValue != null)
            {
                return formattableValue.ToString(null, CultureInfo.InvariantCulture);
            }

            // A null argument gets here and throws NullReferenceException.
            return valueToStringify.ToString();
        }
    }
}
