using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace FenviTo.Common
{
    /// <summary>
    /// Extension methods for enumerations.
    /// </summary>
    public static class EnumerationExtensions
    {
        /// <summary>
        /// Gets an enum value's customized description attribute. Returns <see cref="Enum.ToString"/> of the <see param="value"/> if no description attribute was specified.
        /// </summary>
        /// <param name="value">The enum value to get description attribute from.</param>
        /// <returns>The enum value's customized description or its normal <see cref="Enum.ToString"/>, in the case no description attribute was specified.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't seem to work. Thinks value can be null.")]
        public static string GetDescription(this Enum value)
        {
            // The check is explicit because an extension method can be called on a null reference
            // without any exception being raised first.
            if (value == null) throw new ArgumentNullException("value");
            var type = value.GetType();
            string name = Enum.GetName(type, value);
            // Enum.GetName returns null when the value matches no single member, e.g. a cast
            // number or a combination of flags, so ToString is used instead.
            if (name == null) return value.ToString();

            var field = type.GetField(name);

            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

            // Members without a DescriptionAttribute fall back to their plain name.
            if (attribute == null) return value.ToString();
            return attribute.Description;
        }
    }
}
