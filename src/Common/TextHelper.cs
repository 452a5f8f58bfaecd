using System;
using System.Drawing;
using System.Linq;

namespace CalleTro.Common
{
    /// <summary>
    /// Measures text with System.Drawing and lays it out for the chart's labels and title.
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// The text's size in pixels; leading spaces widen it.
        /// </summary>
        public static SizeF MeasureString(string text, Font font)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                return graphics.MeasureString(text, font);
            }
        }

        /// <summary>
        /// Puts each character on a line of its own, e.g. "温度" gives "温", a line break, "度".
        /// </summary>
        public static string HorizontalTextToVerticalText(string text)
        {
            return string.Join(Environment.NewLine, text.Select(c => c.ToString()));
        }

        /// <summary>
        /// The largest font size, from font.Size down and never below 1, at which the text fits
        /// the container.
        /// </summary>
        public static float FontResize(SizeF containerSize, string text, Font font)
        {
            for (float size = font.Size; size > 1f; size--)
            {
                using (Font sizedFont = new Font(font.FontFamily, size))
                {
                    SizeF textSize = MeasureString(text, sizedFont);
                    if (textSize.Width <= containerSize.Width && textSize.Height <= containerSize.Height)
                        return size;
                }
            }
            return 1f;
        }
    }
}
