/*
 * Immutable holders that take the place of the GDI+ pen, brush, font and rectangle;
 * SvgGraphicsHelper reads their values when it builds SVG elements.
 */
using System;
using System.Drawing;

namespace PlateStatusSVG.SvgHelper
{
    /// <summary>
    /// 画笔：颜色、线宽与虚线样式（null 为实线）
    /// </summary>
    public class SvgxPen
    {
        /// <summary>
        /// The dashes array reference is stored, not copied, so later changes made by the caller
        /// show up in later drawing.
        /// </summary>
        public SvgxPen(Color color, float width, float[] dashes)
        {
            Color = color;
            Width = width;
            Dashes = dashes;
        }

        public Color Color { get; }
        public float Width { get; }
        public float[] Dashes { get; }
    }

    /// <summary>
    /// 填充画刷
    /// </summary>
    public class SvgxBrush : IDisposable
    {
        public SvgxBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; }

        /// <summary>
        /// Releases nothing, because the brush holds only a colour.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public static class SvgxBrushes
    {
        /// <summary>
        /// A single shared instance that every caller reads.
        /// </summary>
        public static SvgxBrush Black { get; } = new SvgxBrush(Color.Black);
    }

    /// <summary>
    /// 字体：字体名与字号
    /// </summary>
    public class SvgxFont
    {
        public SvgxFont(string family, float size)
        {
            Family = family;
            Size = size;
        }

        public string Family { get; }
        public float Size { get; }
    }

    /// <summary>
    /// FillRectangle copies X and Y straight into the SVG x and y attributes, so they are the
    /// top-left corner.
    /// </summary>
    public class SvgRectangleF
    {
        public SvgRectangleF(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public float X { get; }
        public float Y { get; }
        public float Width { get; }
        public float Height { get; }
    }
}
