// A stand-in for the DataGridView printing library, written for this project with only the
// members it calls.
using System.Drawing;

namespace Printing.DataGridViewPrint
{
    /// <summary>
    /// A text printed with the table: its title, or a header or footer on every page.
    /// </summary>
    public class PrintBlock
    {
        public PrintBlock(string text, Color color, Font font)
        {
            Text = text;
            Color = color;
            Font = font;
        }

        public string Text { get; private set; }
        public Color Color { get; private set; }
        public Font Font { get; private set; }
    }
}
