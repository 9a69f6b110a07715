using System;

namespace FenviTo.Common
{
    /// <summary>
    /// Provides useful extensions methods for mathematical types.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Math")]
    public static class Math
    {
        /// <summary>
        /// Determines whether is the specified object is an integral type of <see cref="Type"/>.
        /// </summary>
        /// <param name="value">The value to determine.</param>
        /// <returns>Thre return values says whether the value is of a given integral type.</returns>
        public static bool IsIntegralType(this object value)
        {
            // Only the boxed primitive types count: char, bool, enums and nullable wrappers all
            // return false.
            return
                value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is ulong;
        }
        /// <summary>
        /// Determines whether is the specified object is an float type of <see cref="Type"/>.
        /// </summary>
        /// <param name="value">The value to determine.</param>
        /// <returns>Thre return values says whether the value is of a given float type.</returns>
        public static bool IsFloatingType(this object value)
        {
            // decimal counts as floating here, even though it is not a binary floating-point type.
            return value is float || value is double || value is decimal;
        }
    }
}
