#region Using Directives

using System;

#endregion

namespace FenviTo.Common
{
    /// <summary>
    /// Enum describing tri-state option.
    /// </summary>
    public enum YesNoAskEnum
    {
        /// <summary>
        /// Negative.
        /// </summary>
        No,

        /// <summary>
        /// Positive.
        /// </summary>
        Yes,

        /// <summary>
        /// The action is to be confirmed by the user.
        /// </summary>
        Ask
    }
}
