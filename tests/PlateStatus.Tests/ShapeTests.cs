/*
 * Checks every station shape and rotation the builder accepts. Each one is built straight and
 * criss-cross, on square and round plates, and the stations drawn must match the count laid out,
 * the expected Model letter and the inner frame. A second test checks that each rhombus rotation
 * gives an orientation different from the others.
 */
using PlateStatusCore.SVGLogic;
using Xunit;

namespace PlateStatus.Tests;

// J1–J10: every station shape, straight and criss-cross, on a square and on a round plate.
public class ShapeTests
{
    /// <summary>
    /// Chinese and English enum names appear side by side because the aliases share values, so
    /// RenderStyle.工位4 and Triangle select the same shape.
    /// </summary>
    [Theory]
    [InlineData(RenderStyle.工位1, AngleStyle.Angle_0, "R")]
    [InlineData(RenderStyle.Rectangle, AngleStyle.Angle_0, "L")]
    [InlineData(RenderStyle.Square, AngleStyle.Angle_0, "S")]
    [InlineData(RenderStyle.Triangle, AngleStyle.RightUp, "T")]
    [InlineData(RenderStyle.工位4, AngleStyle.角度90, "T")]
    [InlineData(RenderStyle.Pentagon, AngleStyle.Angle_0, "W")]
    [InlineData(RenderStyle.Rhombus35, AngleStyle.ANG_0, "V")]
    [InlineData(RenderStyle.Rhombus35, AngleStyle.ANG_15, "V")]
    [InlineData(RenderStyle.Rhombus35, AngleStyle.ANG_30, "V")]
    [InlineData(RenderStyle.Rhombus35, AngleStyle.ANG_120, "V")]
    [InlineData(RenderStyle.Rhombus55, AngleStyle.Angle0, "D")]
    [InlineData(RenderStyle.Rhombus55, AngleStyle.Angle30, "D")]
    [InlineData(RenderStyle.Rhombus55, AngleStyle.Angle60, "D")]
    [InlineData(RenderStyle.Rhombus55, AngleStyle.Angle120, "D")]
    [InlineData(RenderStyle.Rhombus80, AngleStyle.Angle_80, "C")]
    [InlineData(RenderStyle.Rhombus80, AngleStyle.Angle_160, "C")]
    [InlineData(RenderStyle.Rhombus80, AngleStyle.Angle_280, "C")]
    [InlineData(RenderStyle.Rhombus80, AngleStyle.Angle_45, "C")]
    [InlineData(RenderStyle.Hexagon, AngleStyle.Angle_0, "H")]
    [InlineData(RenderStyle.Octagonal, AngleStyle.Angle_0, "O")]
    public void EveryShapeDrawsTheStationsItLaysOut(RenderStyle style, AngleStyle angle, string model)
    {
        // The nested loops run all four combinations of criss-cross and round plate for each
        // shape.
        foreach (var crissCross in new[] { false, true })
        foreach (var round in new[] { false, true })
        {
            var input = new PlateRenderInput { Width = 400, Height = 400, RenderStyle = style, RotateAngle = angle, IsCrissCross = crissCross, PlateisCircle = round };
            var builder = new PlateStatusBuilder(input);
            int laidOut = builder.GraphicNum;
            var plate = new PlateSvg(builder.Build());

            Assert.True(laidOut > 0);
            // Indexes and text labels must both run 1, 2, … laidOut in order, so Build() draws
            // exactly the stations laid out, numbered consecutively.
            Assert.Equal(Enumerable.Range(1, laidOut), plate.Indexes);
            Assert.Equal(Enumerable.Range(1, laidOut), plate.Labels);
            Assert.Equal(laidOut, builder.CenterX.Count);
            Assert.Equal(model, builder.Model);
            // Bounds are checked only on the square plate, and the 0.1 margin allows for float
            // rounding.
            if (!round)
            {
                // inside the inner frame: 50 + 10 … 350 - 10
                Assert.All(plate.Stations.SelectMany(PlateSvg.Corners), c => Assert.InRange(c.X, 59.9f, 340.1f));
                Assert.All(plate.Stations.SelectMany(PlateSvg.Corners), c => Assert.InRange(c.Y, 59.9f, 340.1f));
            }
        }
    }

    [Theory]
    [InlineData(RenderStyle.Rhombus35, new[] { AngleStyle.ANG_0, AngleStyle.ANG_15, AngleStyle.ANG_30, AngleStyle.ANG_120 })]
    [InlineData(RenderStyle.Rhombus55, new[] { AngleStyle.Angle0, AngleStyle.Angle30, AngleStyle.Angle60, AngleStyle.Angle120 })]
    [InlineData(RenderStyle.Rhombus80, new[] { AngleStyle.Angle_80, AngleStyle.Angle_160, AngleStyle.Angle_280, AngleStyle.Angle_45 })]
    public void EachRhombusRotationDrawsItsOwnOrientation(RenderStyle style, AngleStyle[] angles)
    {
        var shapes = angles.Select(a =>
        {
            // Only the first station of each rotation is compared, built on a default square
            // plate.
            var first = new PlateSvg(new PlateStatusBuilder(new PlateRenderInput { Width = 400, Height = 400, RenderStyle = style, RotateAngle = a }).Build()).Stations[0];
            var corners = PlateSvg.Corners(first).ToList();
            // the corners relative to the first one: the same for a shifted copy, other for a turned one
            return string.Join(";", corners.Select(c => $"{Math.Round(c.X - corners[0].X)},{Math.Round(c.Y - corners[0].Y)}"));
        });
        // Each rotation must give its own key, so no two rotations draw the first station the same
        // way.
        Assert.Equal(angles.Length, shapes.Distinct().Count());
    }
}
