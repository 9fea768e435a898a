/*
 * Adds SVG elements to an SvgDocument through extension methods shaped like GDI+ Graphics calls.
 * Draw methods add stroked shapes with no fill through Outline, while Fill methods add solid
 * shapes. Filled ellipses and polygons go through AddStation, which numbers them in a data-index
 * attribute only while the document has a counter: ResetIndex sets the counter to zero and
 * RemoveIndex drops it. Counters sit in a ConditionalWeakTable, so the table does not keep a
 * document alive. Arrow markers are built once per id inside a new defs element and are referenced
 * by url.
 */
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using Svg;

namespace PlateStatusSVG.SvgHelper
{
    /// <summary>
    /// 以 GDI+ Graphics 的方式向 SVG 文档添加图元
    /// </summary>
    public static class SvgGraphicsHelper
    {
        // 文档的工位编号：ResetIndex 开始，RemoveIndex 结束
        private static readonly ConditionalWeakTable<SvgDocument, StrongBox<int>> stationIndex = new ConditionalWeakTable<SvgDocument, StrongBox<int>>();

        /// <summary>
        /// Starts or restarts numbering for g, because AddOrUpdate replaces any existing counter;
        /// the next filled ellipse or polygon gets data-index 1.
        /// </summary>
        public static void ResetIndex(SvgDocument g)
        {
            stationIndex.AddOrUpdate(g, new StrongBox<int>(0));
        }

        /// <summary>
        /// After this, filled shapes added to g carry no data-index. Calling it for a document that
        /// has no counter does nothing.
        /// </summary>
        public static void RemoveIndex(SvgDocument g)
        {
            stationIndex.Remove(g);
        }

        /// <summary>
        /// With pointer-events set to none, a browser passes clicks and hovers through the element
        /// to whatever lies beneath it.
        /// </summary>
        public static void SetNonInteractive(SvgElement element)
        {
            element.CustomAttributes["pointer-events"] = "none";
        }

        public static void DrawRectangle(this SvgDocument g, SvgxPen pen, float x, float y, float width, float height)
        {
            g.Children.Add(Outline(new SvgRectangle { X = x, Y = y, Width = width, Height = height }, pen));
        }

        /// <summary>
        /// This does not go through AddStation, so filled rectangles never get a data-index, even
        /// while numbering is on.
        /// </summary>
        public static void FillRectangle(this SvgDocument g, Color color, SvgRectangleF rect)
        {
            g.Children.Add(new SvgRectangle { X = rect.X, Y = rect.Y, Width = rect.Width, Height = rect.Height, Fill = new SvgColourServer(color) });
        }

        public static void DrawEllipse(this SvgDocument g, SvgxPen pen, float x, float y, float width, float height)
        {
            g.Children.Add(Outline(Ellipse(x, y, width, height), pen));
        }

        public static void FillEllipse(this SvgDocument g, SvgxBrush brush, float x, float y, float width, float height)
        {
            var ellipse = Ellipse(x, y, width, height);
            ellipse.Fill = new SvgColourServer(brush.Color);
            AddStation(g, ellipse);
        }

        public static void FillPolygon(this SvgDocument g, SvgxBrush brush, PointF[] points)
        {
            var polygon = Polygon(points);
            polygon.Fill = new SvgColourServer(brush.Color);
            AddStation(g, polygon);
        }

        public static void DrawPolygon(this SvgDocument g, SvgxPen pen, PointF[] points)
        {
            g.Children.Add(Outline(Polygon(points), pen));
        }

        public static void DrawString(this SvgDocument g, string text, SvgxFont font, SvgxBrush brush, float x, float y)
        {
            // SVG 的 y 是基线，GDI+ 的 y 是文字顶边
            g.Children.Add(new SvgText(text)
            {
                X = new SvgUnitCollection { x },
                Y = new SvgUnitCollection { y + font.Size },
                FontFamily = font.Family,
                FontSize = font.Size,
                Fill = new SvgColourServer(brush.Color)
            });
        }

        /// <summary>
        /// Returns the line so that WithArrow can be chained onto the call.
        /// </summary>
        public static SvgLine DrawLine(this SvgDocument g, SvgxPen pen, float x1, float y1, float x2, float y2)
        {
            var line = Outline(new SvgLine { StartX = x1, StartY = y1, EndX = x2, EndY = y2 }, pen);
            g.Children.Add(line);
            return line;
        }

        /// <summary>
        /// Either flag, both or neither may be set. The start polygon has its tip at x 0 and the
        /// end polygon has its tip at x 10, so with auto orient both arrows point away from the
        /// line.
        /// </summary>
        public static SvgLine WithArrow(this SvgLine line, SvgDocument g, bool start = false, bool end = false)
        {
            if (start)
            {
                line.MarkerStart = new System.Uri("url(#" + Arrow(g, "arrow-start", "10,0 0,5 10,10") + ")", System.UriKind.Relative);
            }
            if (end)
            {
                line.MarkerEnd = new System.Uri("url(#" + Arrow(g, "arrow-end", "0,0 10,5 0,10") + ")", System.UriKind.Relative);
            }
            return line;
        }

        /// <summary>
        /// The id lookup keeps this to one marker per id in g. Its 10 by 10 viewBox is drawn at 6
        /// by 6, and RefX and RefY of 5 put the polygon's centre on the line end.
        /// </summary>
        private static string Arrow(SvgDocument g, string id, string points)
        {
            if (g.GetElementById(id) == null)
            {
                var marker = new SvgMarker { ID = id, RefX = 5, RefY = 5, MarkerWidth = 6, MarkerHeight = 6, Orient = new SvgOrient { IsAuto = true }, ViewBox = new SvgViewBox(0, 0, 10, 10) };
                // Splitting "0,0 10,5 0,10" on spaces and commas gives six floats, which are read
                // as three x,y pairs.
                marker.Children.Add(new SvgPolygon { Points = ToPoints(points.Split(' ', ',').Select(float.Parse)), Fill = new SvgColourServer(Color.Black) });
                var defs = new SvgDefinitionList();
                defs.Children.Add(marker);
                g.Children.Add(defs);
            }
            return id;
        }

        private static void AddStation(SvgDocument g, SvgVisualElement station)
        {
            // The counter goes up before it is written, so numbers start at 1. StrongBox lets the
            // stored value change in place.
            if (stationIndex.TryGetValue(g, out var index))
            {
                index.Value++;
                station.CustomAttributes["data-index"] = index.Value.ToString();
            }
            g.Children.Add(station);
        }

        private static T Outline<T>(T element, SvgxPen pen) where T : SvgElement
        {
            element.Fill = SvgPaintServer.None;
            element.Stroke = new SvgColourServer(pen.Color);
            element.StrokeWidth = pen.Width;
            // Dash lengths scale with pen width, as in GDI+ dash patterns. For example, dashes
            // {3,1} at width 2 give a dash array of 6,2.
            if (pen.Dashes != null)
            {
                element.StrokeDashArray = new SvgUnitCollection();
                element.StrokeDashArray.AddRange(pen.Dashes.Select(d => new SvgUnit(d * pen.Width)));
            }
            return element;
        }

        private static SvgEllipse Ellipse(float x, float y, float width, float height)
        {
            // Converts a GDI+ bounding box to centre and radii: x=10, y=20, w=40, h=30 gives
            // centre (30,35) with radii 20 and 15.
            return new SvgEllipse { CenterX = x + width / 2, CenterY = y + height / 2, RadiusX = width / 2, RadiusY = height / 2 };
        }

        private static SvgPolygon Polygon(PointF[] points)
        {
            // Flattens the points into x1,y1,x2,y2 and so on, as the SVG points list expects.
            return new SvgPolygon { Points = ToPoints(points.SelectMany(p => new[] { p.X, p.Y })) };
        }

        private static SvgPointCollection ToPoints(System.Collections.Generic.IEnumerable<float> values)
        {
            var collection = new SvgPointCollection();
            collection.AddRange(values.Select(v => new SvgUnit(v)));
            return collection;
        }
    }
}
