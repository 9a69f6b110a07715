// A stand-in for the DataGridView printing library, written for this project with only the
// members it calls.
using System.Drawing;

namespace Printing.DataGridViewPrint.Tools
{
    /// <summary>
    /// The title printed above the table on its first page, wrapped to the page width.
    /// </summary>
    public class TitlePrintBlock : PrintBlock
    {
        public TitlePrintBlock(string text, Color color, Font font) : base(text, color, font)
        {
        }
    }
}
