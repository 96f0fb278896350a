/*
 * Data viewer background colour: White, held in a settable static field.
 */
using System.Drawing;


namespace WorkBench.UI.ColorTheme
{
    public static class DVColors
    {
        public static Color bgColor = Color.White;
    }
}
