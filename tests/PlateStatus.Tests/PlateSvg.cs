/*
 * Parses the SVG text returned by PlateStatusBuilder.Build() into an XDocument so tests can query
 * its stations, text labels and geometry. Static helpers read a shape's fill colour, numeric
 * attributes and corner points, which tests compare with the builder's layout lists.
 */
using System.Globalization;
using System.Xml.Linq;

namespace PlateStatus.Tests;

/// <summary>
/// Reads back what Build() returned: the stations (elements with data-index), their labels and corners.
/// </summary>
internal class PlateSvg
{
    public PlateSvg(string svg)
    {
        Document = XDocument.Parse(svg);
        // Any element with a data-index attribute counts as a station, whatever its tag, and the
        // list keeps document order.
        Stations = Document.Descendants().Where(e => e.Attribute("data-index") != null).ToList();
    }

    public XDocument Document { get; }
    public List<XElement> Stations { get; }

    public IEnumerable<int> Indexes => Stations.Select(e => int.Parse(e.Attribute("data-index")!.Value));

    public IEnumerable<string> Texts => Elements("text").Select(e => e.Value);

    public IEnumerable<int> Labels => Texts.Where(t => int.TryParse(t, out _)).Select(int.Parse);

    public IEnumerable<XElement> Elements(string name) => Document.Descendants().Where(e => e.Name.LocalName == name);

    /// <summary>
    /// Takes the first "fill:" entry of the style attribute and drops its five-character prefix, so
    /// "fill:red;stroke:black" gives "red". It throws if there is no style or no fill entry.
    /// </summary>
    public static string Fill(XElement e) => e.Attribute("style")!.Value.Split(';').First(s => s.StartsWith("fill:"))[5..];

    public static float Number(XElement e, string attribute) => float.Parse(e.Attribute(attribute)!.Value, CultureInfo.InvariantCulture);

    /// <summary>The corners of a polygon, or the four extreme points of an ellipse.</summary>
    public static IEnumerable<(float X, float Y)> Corners(XElement e)
    {
        if (e.Name.LocalName == "ellipse")
        {
            float cx = Number(e, "cx"), cy = Number(e, "cy"), rx = Number(e, "rx"), ry = Number(e, "ry");
            return new[] { (cx - rx, cy), (cx + rx, cy), (cx, cy - ry), (cx, cy + ry) };
        }
        var v = e.Attribute("points")!.Value.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        // Numbers are paired as x,y in order, and an odd trailing number is dropped by the integer
        // division.
        return Enumerable.Range(0, v.Length / 2).Select(i => (v[2 * i], v[2 * i + 1]));
    }
}
