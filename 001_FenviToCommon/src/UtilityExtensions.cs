using System;
using System.Windows.Forms;
using FenviTo.Common.Properties;

namespace FenviTo.Common
{
    /// <summary>
    /// Misc. reusable extension helpers.
    /// </summary>
    public static class UtilityExtensions
    {
        /// <summary>
        /// Displays the <see cref="Exception"/> in a <see cref="MessageBox"/> to the user using default text settings.
        /// </summary>
        /// <param name="exc">The exception to show information about.</param>
        public static void DisplayToUser(this Exception exc)
        {
            // With a null owner the box has no owner window.
            DisplayToUser(exc, null);
        }
        /// <summary>
        /// Displays the <see cref="Exception"/> in a <see cref="MessageBox"/> to the user using default text settings.
        /// </summary>
        /// <param name="exc">The exception to show information about.</param>
        /// <param name="owner">The owner window for the displayed message box.</param>
        public static void DisplayToUser(this Exception exc, IWin32Window owner)
        {
            // The resource text must use {0} for the type name, {1} for the message and {2} for
            // the stack trace; an exception never thrown has no stack trace, which formats as
            // empty.
            MessageBox.Show(owner, string.Format(Resources.MsgBox_Error_Generic_Text, exc.GetType().Name, exc.Message, exc.StackTrace), Resources.MsgBox_Error_Generic_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
