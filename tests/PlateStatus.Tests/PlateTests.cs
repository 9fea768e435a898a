/*
 * Builds plates through PlateStatusBuilder with varied inputs and checks the SVG returned, read
 * back through PlateSvg, against the builder's own layout data. The checks cover bars, round
 * plates, the no-glue area, colouring, exclusions, notes and the IPlateRenderInput view. Several
 * tests set a builder property after Build() and expect the layout to be redone with the same
 * result.
 */
using System.Drawing;
using PlateStatusCore.SVGLogic;
using Xunit;

namespace PlateStatus.Tests;

// J11–J18: bars, round plate, no-glue area, colours, exclusions, notes, layout data, IPlateRenderInput.
public class PlateTests
{
    /// <summary>
    /// Every test starts from a 400 by 400 canvas, and expected numbers such as the no-glue band
    /// from x 180 to 220 are worked out for this size.
    /// </summary>
    private static PlateRenderInput Input(RenderStyle style = RenderStyle.Square) => new PlateRenderInput { Width = 400, Height = 400, RenderStyle = style };

    [Fact]
    public void BarsForTwoSuctionNozzlesAreSlantedAndPlacedInPairs()
    {
        var input = Input(RenderStyle.Bar);
        input.SuckerCount = 2;
        input.IsCrissCross = true;
        // Angle is set on the builder after construction, and the test expects the bars to be
        // drawn slanted.
        var builder = new PlateStatusBuilder(input) { Angle = 60 };
        var plate = new PlateSvg(builder.Build());

        // Only polygons with a real fill are taken as bars, so unfilled outline polygons are left
        // out.
        var bars = plate.Elements("polygon").Where(p => PlateSvg.Fill(p) != "none").ToList();
        Assert.Equal(builder.GraphicNum, bars.Count);
        var corners = PlateSvg.Corners(bars[0]).ToList();
        // If the first two corners have different Y values, the bar's edge is not horizontal.
        Assert.NotEqual(corners[0].Y, corners[1].Y);
        Assert.Equal(builder.NewGrWidth + 4f, builder.SlotsOffset, 3);
        // (IntervalCout + 1) placements of every group of (IntervalCout + 1) * SuckerCount columns, in each row
        Assert.Equal(builder.RowCount * (builder.ColCount / 4) * 2, builder.LayoutCount);
        Assert.Equal(builder.LayoutCount, builder.CenterX.Count);
    }

    [Fact]
    public void RoundPlateKeepsOnlyStationsInsideItsCircle()
    {
        var input = Input();
        // Width 500 and height 400 put the plate centre at (250, 200), which the outline check
        // below expects.
        input.Width = 500;
        input.PlateisCircle = true;
        var plate = new PlateSvg(new PlateStatusBuilder(input).Build());

        // The first ellipse whose rx is exactly 150 is taken as the plate outline.
        var outline = plate.Elements("ellipse").First(e => PlateSvg.Number(e, "rx") == 150);
        Assert.Equal((250f, 200f), (PlateSvg.Number(outline, "cx"), PlateSvg.Number(outline, "cy")));
        Assert.NotEmpty(plate.Stations);
        // Squared distances avoid a square root, and every station corner must lie strictly within
        // 140 of the centre, which is 10 inside the outline radius.
        Assert.All(plate.Stations.SelectMany(PlateSvg.Corners), c => Assert.True((c.X - 250) * (c.X - 250) + (c.Y - 200) * (c.Y - 200) < 140 * 140));
    }

    [Theory]
    [InlineData(RenderStyle.Square, 40f)]
    [InlineData(RenderStyle.Triangle, 20f)]   // centre line: a triangle whose top lies in the area and its middle below it
    public void NoGlueAreaIsFramedAndLeftEmpty(RenderStyle style, float ignoreHeight)
    {
        var input = Input(style);
        input.IgnoreHeight = ignoreHeight;
        // The station count without the area is taken first, so the count with it can be shown to
        // be smaller.
        int all = new PlateStatusBuilder(input).GraphicNum;
        input.IsIgnore = true;
        input.IsIgnoreDisplay = true;
        var builder = new PlateStatusBuilder(input);
        var plate = new PlateSvg(builder.Build());

        // The red-framed rect must span x 180 to 220, a 40-wide band centred on x 200.
        Assert.Contains(plate.Elements("rect"), r => r.Attribute("style")!.Value.Contains("stroke:red") && PlateSvg.Number(r, "x") == 180 && PlateSvg.Number(r, "width") == 40);
        Assert.True(builder.GraphicNum < all);
        Assert.Equal(builder.GraphicNum, plate.Stations.Count);
        foreach (var station in plate.Stations)
        {
            var corners = PlateSvg.Corners(station).ToList();
            // A station passes if its extent lies wholly left, right, above or below the area,
            // which spans y 200 ± ignoreHeight / 2. For 40 that is y 180 to 220, and touching an
            // edge is allowed.
            bool apart = corners.Max(c => c.X) <= 180 || corners.Min(c => c.X) >= 220 || corners.Max(c => c.Y) <= 200 - ignoreHeight / 2 || corners.Min(c => c.Y) >= 200 + ignoreHeight / 2;
            Assert.True(apart);
        }
        builder.IsIgnore = true;   // lays the stations out again, the area now in place
        Assert.Equal(plate.Stations.Count, builder.GraphicNum);
    }

    [Fact]
    public void CurrentPosColoursTheFirstStationsRed()
    {
        var input = Input(RenderStyle.Hexagon);
        // The first ten stations in document order must be red and the rest light grey, in the
        // lower-case SVG colour names.
        input.CurrentPos = 10;
        var plate = new PlateSvg(new PlateStatusBuilder(input).Build());

        var fills = plate.Stations.Select(PlateSvg.Fill).ToList();
        Assert.Equal(Enumerable.Repeat("red", 10), fills.Take(10));
        Assert.All(fills.Skip(10), f => Assert.Equal("lightgrey", f));
    }

    [Fact]
    public void ColoursAreSetByNumberAndByLocationAndReset()
    {
        var builder = new PlateStatusBuilder(Input());
        // Stations 1 to 15 are coloured, and row 0 holds 12 of them, so 15 - 12 = 3 fall in row 1
        // at positions 0 to 2. Position 3 keeps the default.
        builder.SetColorByNum(15);
        Assert.Equal(Color.Red, builder.jaggeArrayColor[1][2]);   // row 0 holds 12 stations
        Assert.Equal(Color.LightGray, builder.jaggeArrayColor[1][3]);

        builder.SetColorByLocation(2, 4, Color.Blue);
        Assert.Equal(Color.Blue, builder.jaggeArrayColor[2][4]);
        // Only the absence of an exception is checked here.
        builder.SetColorByLocation(99, 0, Color.Blue);   // outside the plate: ignored

        builder.GeneralColor = Color.Green;
        // After the reset, every cell of every row must hold GeneralColor rather than the earlier
        // red and blue.
        builder.ResetColorAll();
        Assert.All(builder.jaggeArrayColor.SelectMany(row => row), c => Assert.Equal(Color.Green, c));
    }

    [Fact]
    public void ExcludedStationsAreRosyBrownAndNothingElseTakesThePointer()
    {
        var input = Input(RenderStyle.Rhombus55);
        input.RotateAngle = AngleStyle.Angle30;
        input.ExclusionList = new[] { 2, 5 };
        var plate = new PlateSvg(new PlateStatusBuilder(input).Build());

        // Indexes are compared as strings in document order.
        var excluded = plate.Stations.Where(s => PlateSvg.Fill(s) == "rosybrown").Select(s => s.Attribute("data-index")!.Value);
        Assert.Equal(new[] { "2", "5" }, excluded);
        // The pattern also matches elements that have no data-index. Each such element must carry
        // pointer-events="none", and a missing attribute fails because null is not "none".
        var others = plate.Document.Root!.Descendants().Where(e => e.Attribute("data-index") is not { Value: "2" or "5" });
        Assert.All(others, e => Assert.Equal("none", e.Attribute("pointer-events")?.Value));
    }

    [Fact]
    public void NotesLetterTheDimensionsWithArrows()
    {
        var input = Input();
        input.IsNoteDisPlay = true;
        input.IsIgnoreDisplay = true;
        var plate = new PlateSvg(new PlateStatusBuilder(input).Build());

        // Numeric texts are station labels, and all other texts must be exactly these six letters
        // in this order.
        Assert.Equal(new[] { "g", "h", "c", "d", "x", "y" }, plate.Texts.Where(t => !int.TryParse(t, out _)));
        // Only lines with an arrowhead at both ends are counted.
        var arrows = plate.Elements("line").Where(l => l.Attribute("marker-start") != null && l.Attribute("marker-end") != null);
        Assert.Equal(6, arrows.Count());
        Assert.NotNull(plate.Document.Descendants().FirstOrDefault(e => e.Name.LocalName == "marker" && e.Attribute("id")?.Value == "arrow-end"));
    }

    [Fact]
    public void LayoutDataDescribesEveryStationDrawn()
    {
        var builder = new PlateStatusBuilder(Input());
        int changed = 0;
        // The handler is attached after construction. A final count of 1 means Build() raised
        // nothing and setting GraphicNum raised the event exactly once.
        builder.OnValueChanged += (_, _) => changed++;
        var plate = new PlateSvg(builder.Build());

        Assert.Equal((14, 14), (builder.RowCount, builder.ColCount));
        Assert.Equal(14 * 14 - 4, builder.GraphicNum);   // one station in each skipped corner
        Assert.Equal(builder.GraphicNum, builder.ColList.Sum());
        Assert.Equal(builder.GraphicNum, builder.OffsetX.Count);
        Assert.Equal(builder.GraphicNum, builder.IsrotateList.Count);
        Assert.Equal("S", builder.Model);
        // The only two PointX values are ±7.5, half the default WellDiameter of 15 asserted in the
        // IPlateRenderInput test.
        Assert.Equal(new[] { -7.5f, 7.5f }, builder.PointX.Distinct().OrderBy(x => x));
        for (int i = 0; i < plate.Stations.Count; i++)
        {
            var corners = PlateSvg.Corners(plate.Stations[i]).ToList();
            // CenterX is the middle of the drawn bounding box less 50. For example, corners from
            // 60 to 75 give a middle of 67.5 and a CenterX of 17.5.
            Assert.Equal((corners.Min(c => c.X) + corners.Max(c => c.X)) / 2 - 50, builder.CenterX[i], 3);
            Assert.Equal((corners.Min(c => c.Y) + corners.Max(c => c.Y)) / 2 - 50, builder.CenterY[i], 3);
        }

        builder.GraphicNum = 1;
        Assert.Equal(1, changed);
    }

    [Theory]
    [InlineData(RenderStyle.Triangle, AngleStyle.CenterLine, false)]
    [InlineData(RenderStyle.Rhombus80, AngleStyle.Angle_160, false)]
    [InlineData(RenderStyle.Rhombus80, AngleStyle.Angle_280, false)]
    [InlineData(RenderStyle.Pentagon, AngleStyle.Angle_0, true)]
    public void CentresAreTheMiddlesOfTheStationsDrawnAndLaidOut(RenderStyle style, AngleStyle angle, bool crissCross)
    {
        var input = Input(style);
        input.RotateAngle = angle;
        input.IsCrissCross = crissCross;
        input.IsIgnore = true;
        input.IsIgnoreDisplay = true;
        var builder = new PlateStatusBuilder(input);
        var plate = new PlateSvg(builder.Build());

        // Zip pairs the lists into tuples read as First and Second.
        var drawn = builder.CenterX.Zip(builder.CenterY).ToList();
        Assert.Equal(plate.Stations.Count, drawn.Count);
        for (int i = 0; i < drawn.Count; i++)
        {
            // Distinct drops repeated points, so each vertex is weighted once in the average.
            var corners = PlateSvg.Corners(plate.Stations[i]).Distinct().ToList();
            // a turned triangle's centre lies OffsetX to the right of CenterX
            Assert.Equal(corners.Average(c => c.X) - 50, drawn[i].First + builder.OffsetX[i], 3);
            Assert.Equal(corners.Average(c => c.Y) - 50, drawn[i].Second, 3);
        }
        builder.IsIgnore = true;   // lays the stations out again, now at the plate's place on the canvas
        // After the second layout, the centres must match the first ones to within a summed
        // difference of 0.001.
        Assert.Equal(drawn, builder.CenterX.Zip(builder.CenterY), (a, b) => Math.Abs(a.First - b.First) + Math.Abs(a.Second - b.Second) < 0.001f);
    }

    [Fact]
    public void BuilderAnswersAsIPlateRenderInput()
    {
        var builder = new PlateStatusBuilder(Input());
        // The builder itself implements IPlateRenderInput, so writes through view land on the
        // builder's own properties.
        IPlateRenderInput view = builder;

        Assert.Equal((15f, 4f, 4f, 10f, 10f), (view.WellDiameter, view.WellSpaceX, view.WellSpaceY, view.BrimToWellX, view.BrimToWellY));
        Assert.Equal((20f, 20f, 20f, 20f), (view.SkipLeft, view.SkipRight, view.SkipUp, view.SkipBottom));
        Assert.Equal((0f, 0f), (view.OffsetX, view.OffsetY));

        // The interface spells the member IsIgnoreDisPlay, and it maps onto the builder's
        // IsIgnoreDisplay.
        view.IsIgnoreDisPlay = true;
        Assert.True(builder.IsIgnoreDisplay);
        view.IP1x = 1; view.IP1y = 2; view.IP2x = 3; view.IP3y = 4; view.NewSpacingOffect = 5;
        Assert.Equal((1f, 2f, 3f, 4f, 5f), (builder.IP1x, builder.IP1y, builder.IP2x, builder.IP3y, builder.NewSpacingOffect));
        view.Radii = 6; view.IsSlide = true; view.HoleHeightRatio = 7;
        Assert.Equal((6f, true, 7f), (view.Radii, view.IsSlide, view.HoleHeightRatio));
    }
}
