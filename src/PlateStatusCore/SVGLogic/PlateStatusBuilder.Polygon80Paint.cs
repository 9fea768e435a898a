/*
 * Draws a grid of six-sided wells into an SVG document and records data for each well it draws: a
 * number label, a scaled centre point, a zero offset and a rotation angle. Shape size and spacing
 * come from the builder's diameter and spacing fields. In criss-cross mode, even columns hold a
 * shape pointed at the bottom and odd columns hold an inverted shape that nests between them;
 * otherwise the bottom-pointed shape repeats at a fixed pitch. A shape is kept only if it fits the
 * round or square plate and, when ignoring is enabled, lies wholly outside the ignore rectangle.
 * Colours are picked by row and by how many wells that row has drawn so far. The first well stored
 * in centerX also supplies a six-point outline template.
 */
using PlateStatus;
using System;
using System.Collections.Generic;
using System.Drawing;
using Svg;
using PlateStatusSVG.SvgHelper;


namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput

    {
        #region Paint Main PolyGon 80 Well Slop
        /// <summary>
        /// Nothing is returned; the results are the shapes added to g and the entries appended to
        /// the builder's lists and counters. numIndex, graphicNum, centerX, centerY, isrotateList,
        /// pointX and pointY are not reset here, so a second call without clearing them elsewhere
        /// continues the numbering and appends after the earlier entries. offsetX and offsetY, in
        /// contrast, are replaced with empty lists on every call.
        /// </summary>
        private void PaintMainPolygon80(SvgDocument g)
        {
            // Row index into jaggeArrayColor. It advances once per grid row at the end of the
            // outer loop, whether or not that row drew anything, so the colour array needs a row
            // for every grid row up to the last row that actually draws a well.
            int jaggedArrayIndex = 0;
            model = "W";
            // Fresh lists on every call, each gaining one zero per drawn well, so afterwards their
            // counts equal the number of wells drawn by this call. centerX and centerY may already
            // hold entries from before.
            this.offsetX = new List<float>();
            this.offsetY = new List<float>();
            // colIndex counts the wells actually drawn in the current row and picks the colour
            // column. rotateAngle is the value stored in isrotateList for each drawn well: 0 for
            // the bottom-pointed shape and 180 for the inverted one.
            int colIndex, rotateAngle;
            //跳孔判断Cis、CrssCross
            if (isCrissCross == true)
            {
                //多边形结构参数
                newGrHeigh = (float)(diameter * Math.Sin(50 * (Math.PI / 180))
                + diameter * Math.Sin(40 * (Math.PI / 180))
                / Math.Tan(30 * (Math.PI / 180)));
                // Shape size from the diameter d. Height is d·sin50 + (d·sin40)/tan30, because the
                // division binds only to the second term. Width is 2·cos10·d, which equals
                // 2·d·sin80, the left-to-right span of each vertex set below. With d = 10 the
                // height is about 7.66 + 11.13 = 18.79 and the width about 19.70.
                newGrWidth = (float)(2 * Math.Cos(10 * (Math.PI / 180)) * diameter);
                // Horizontal gap used between neighbouring even and odd columns in this mode:
                // spacingOffect divided by cos20, plus d·sin40, minus d·sin50·tan20, plus
                // d·sin10·tan20. With d = 10 and spacingOffect = 2 this is about 2.128 + 6.428 −
                // 2.788 + 0.632 ≈ 6.40.
                newSpacingOffect = (float)(spacingOffect / Math.Cos(20 * (Math.PI / 180))
                + Math.Sin(40 * (Math.PI / 180)) * diameter
                - (Math.Sin(50 * (Math.PI / 180)) * diameter * Math.Tan(20 * (Math.PI / 180)))
                + diameter * Math.Sin(10 * (Math.PI / 180)) * Math.Tan(20 * (Math.PI / 180)));
                // Rows are stacked at a pitch of newGrHeigh + spacingHeightOffect, so row i starts
                // i pitches below StartY + plateSpaceHeight + placeHeghtSpace.
                for (int i = 0; i < rowCount; i++)
                {
                    // Reset at the start of each row because colour columns in jaggeArrayColor are
                    // counted from zero within each row.
                    colIndex = 0;
                    for (int j = 0; j < colCount; j++)
                    {
                        // Even columns get the shape with its point at the bottom. Odd columns get
                        // the inverted shape with its point at the top, so the two alternate along
                        // a row.
                        if (j % 2 == 0)
                        {
                            // Even columns advance one width plus two gaps for each pair of
                            // columns. For j = 0 the offset is 0; for j = 2 it is newGrWidth +
                            // 2·newSpacingOffect, about 32.50 with the numbers above. The product
                            // is float, so the division by 2 is not integer division.
                            float x1 = (float)((newGrWidth + 2 * newSpacingOffect) * j / 2)
                            + StartX + placeWideSpace + plateSpaceWidth; //a1 x
                            // Left vertex a1 sits d·sin10 below the row top, about 1.74 for d =
                            // 10.
                            float y1 = (float)((newGrHeigh + spacingHeightOffect) * i
                            + plateSpaceHeight + StartY + placeHeghtSpace
                            + diameter * Math.Sin(10 * (Math.PI / 180))); //a1 y
                            // Top vertex b1 lies on the row top and on the shape's vertical middle
                            // line, d·sin80 to the right of a1 (about 9.85 for d = 10).
                            float x2 = (float)(x1 + diameter * Math.Sin(80 * (Math.PI / 180))); //b1 x
                            float y2 = (float)((newGrHeigh + spacingHeightOffect) * i 
                               + StartY + placeHeghtSpace + plateSpaceHeight); //b1 y
                            // Right vertex c1 mirrors a1 at the same height, 2·d·sin80 =
                            // newGrWidth to its right. x3 is therefore the shape's right edge,
                            // used by the plate and ignore tests.
                            float x3 = (float)(x1 + 2 * diameter * Math.Sin(80 * (Math.PI / 180))); //c1 x
                            float y3 = (float)(y2 + diameter * Math.Sin(10 * (Math.PI / 180))); //c1 y
                            // Lower right vertex d1 is d·sin40 right of the middle line and
                            // d·sin50 above the bottom. With d = 10, x1 = 0 and y2 = 0 it lands at
                            // about (16.28, 11.13).
                            float x4 = (float)(x1 + diameter * (Math.Sin(80 * (Math.PI / 180))
                            + Math.Sin(40 * (Math.PI / 180)))); //d1 x
                            // y4 is measured up from the bottom rather than down from the top, so
                            // d1 and f1 stay tied to the bottom point whatever the height formula
                            // gives.
                            float y4 = (float)(y2 + newGrHeigh - diameter * Math.Sin(50 * (Math.PI / 180))); //d1 y
                            float x5 = x2; //e1 x
                            // Bottom point e1 lies straight below b1 at the full height, so y5 is
                            // the lowest y of the shape and serves as the bottom edge in the
                            // tests.
                            float y5 = (float)(y2 + newGrHeigh); //e1 y
                            // Lower left vertex f1 mirrors d1 across the middle line: about (3.42,
                            // 11.13) in the same example.
                            float x6 = (float)(x1 + diameter * (Math.Sin(80 * (Math.PI / 180)) - Math.Sin(40 * (Math.PI / 180)))); //f1 x
                            float y6 = y4; //f1 y
                            PointF point1 = new PointF(x1, y1);
                            PointF point2 = new PointF(x2, y2);
                            PointF point3 = new PointF(x3, y3);
                            PointF point4 = new PointF(x4, y4);
                            PointF point5 = new PointF(x5, y5);
                            PointF point6 = new PointF(x6, y6);
                            // The first vertex is repeated so the point list closes the outline.
                            // The template loops stop one element short to leave this repeat out,
                            // so the stored template has six points.
                            PointF point7 = new PointF(x1, y1);
                            //将坐标值添加入数组
                            PointF[] points = new PointF[] {point1, point2, point3,
                                                point4, point5, point6, point7};
                            // Round-plate test. A vertex counts as inside when its squared
                            // distance from the plate centre is strictly less than the squared
                            // radius PlateWidth / 2 − plateSpaceWidth. Only the width sets the
                            // radius. Example: PlateWidth 100 and plateSpaceWidth 10 give radius
                            // 40 and a limit of 1600; a vertex 30 right of and 30 below the centre
                            // gives 900 + 900 = 1800 and fails.
                            C1In = (StartX + PlateWidth / 2 - x1) * (StartX + PlateWidth / 2 - x1)
                            + (StartY + PlateHeight / 2 - y1) * (StartY + PlateHeight / 2 - y1)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C2In = (StartX + PlateWidth / 2 - x2) * (StartX + PlateWidth / 2 - x2)
                               + (StartY + PlateHeight / 2 - y2) * (StartY + PlateHeight / 2 - y2)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C3In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3)
                               + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y3)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C4In = (StartX + PlateWidth / 2 - x4) * (StartX + PlateWidth / 2 - x4)
                               + (StartY + PlateHeight / 2 - y4) * (StartY + PlateHeight / 2 - y4)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C5In = (StartX + PlateWidth / 2 - x5) * (StartX + PlateWidth / 2 - x5)
                               + (StartY + PlateHeight / 2 - y5) * (StartY + PlateHeight / 2 - y5)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C6In = (StartX + PlateWidth / 2 - x6) * (StartX + PlateWidth / 2 - x6)
                               + (StartY + PlateHeight / 2 - y6) * (StartY + PlateHeight / 2 - y6)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            // The six inside flags are computed for every shape but read only on a
                            // round plate; a square plate uses the edge and corner tests further
                            // down.
                            if (PlateisCircle)
                            {
                                // All six vertices must pass. A single vertex outside the margin
                                // drops the whole well, which then takes no colour, number or list
                                // entry.
                                if (C1In && C2In && C3In && C4In && C5In && C6In)
                                {
                                    // Ignore filtering applies only when both flags are set.
                                    // Otherwise every shape that fits the plate is drawn.
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // Bounding-box test against the ignore rectangle, spanning
                                        // iP1x to iP2x and iP1y to iP3y. The shape is kept if it
                                        // lies wholly to the left, right, above or below that
                                        // rectangle. Touching an edge counts as outside because
                                        // the comparisons include equality, while any overlap
                                        // skips the well.
                                        if (x3 <= iP1x || x1 >= iP2x || y5 <= iP1y || y2 >= iP3y)
                                        {
                                            // The colour row is the grid row and the colour column
                                            // is the number of wells already drawn in this row. A
                                            // row with skipped positions therefore uses fewer
                                            // colours than colCount, and a row with too few
                                            // entries throws here. The brush is disposed when the
                                            // block ends.
                                            using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                            {
                                                g.FillPolygon(b, points);
                                                // The outline and the number are drawn together, and
                                                // only when borders are enabled. With borders off
                                                // the well is filled without a label, but numIndex
                                                // still advances.
                                                if (isRenderBorder)
                                                {
                                                    g.DrawPolygon(borderPen, points);
                                                    // The label shows the current numIndex in a font
                                                    // half the diameter tall. It is placed a fifth of
                                                    // the width left of the middle line and two thirds
                                                    // of the height above the bottom point.
                                                    g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                        SvgxBrushes.Black, (float)(x2 - newGrWidth / 5), (float)(y5 - newGrHeigh / 1.5));
                                                }
                                            }
                                            // These counters advance only for drawn wells, so
                                            // labels and list positions follow the drawn shapes
                                            // rather than grid positions.
                                            colIndex += 1;
                                            numIndex++;
                                            graphicNum++;
                                            // Centre x is the middle vertex in output units:
                                            // divide by ratioWidth, then subtract half the
                                            // difference between Width and plateWidth. Example: x2
                                            // = 250, ratioWidth = 2, Width = 300 and plateWidth =
                                            // 200 give 125 − 50 = 75.
                                            centerX.Add(x2 / ratioWidth - (Width - plateWidth) / 2);
                                            // Vertical distance from the top vertex b1 down to the
                                            // stored centre: d·sin10 + d·sin80·tan30, about 1.74 +
                                            // 5.69 = 7.42 for d = 10.
                                            float centerGap = (float)(diameter * Math.Sin(10 * (Math.PI / 180)) +
                                            diameter * Math.Sin(80 * (Math.PI / 180)) *
                                            Math.Tan(30 * (Math.PI / 180)));
                                            // Centre y is scaled and shifted like x, using
                                            // ratioHeight and half the difference between Height
                                            // and plateHeight; the gap is added before scaling.
                                            centerY.Add((y2 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                            // One zero per drawn well keeps the offsets the same
                                            // length as this call's additions to the centre lists.
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            rotateAngle = 0;
                                            // Bottom-pointed shapes are recorded with angle 0, at
                                            // the same list position as their centre.
                                            isrotateList.Add(rotateAngle);
                                            // Only when this well is the first entry in centerX
                                            // are its vertices saved as a template in pointX and
                                            // pointY. Each is divided by the ratios and has the
                                            // first stored centre subtracted. Later wells add
                                            // nothing, and if centerX already held entries before
                                            // this call, no template is written.
                                            if (centerX.Count == 1)
                                            {
                                                for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                                {
                                                    pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                    pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With ignore filtering off, every shape that passed the
                                        // round-plate test is drawn, using the same colour lookup
                                        // and bookkeeping as the filtered branch above.
                                        using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                        {
                                            g.FillPolygon(b, points);
                                            if (isRenderBorder)
                                            {
                                                g.DrawPolygon(borderPen, points);
                                                g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                    SvgxBrushes.Black, (float)(x2 - newGrWidth / 5), (float)(y5 - newGrHeigh / 1.5));
                                            }
                                        }
                                        colIndex += 1;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add(x2 / ratioWidth - (Width - plateWidth) / 2);
                                        // Same centre gap as in the filtered branch, recomputed
                                        // for each drawn well; it depends only on d.
                                        float centerGap = (float)(diameter * Math.Sin(10 * (Math.PI / 180)) +
                                        diameter * Math.Sin(80 * (Math.PI / 180)) *
                                        Math.Tan(30 * (Math.PI / 180)));
                                        centerY.Add((y2 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        rotateAngle = 0;
                                        isrotateList.Add(rotateAngle);
                                        // The template check repeats here so the first recorded
                                        // well supplies the outline whichever branch drew it.
                                        if (centerX.Count == 1)
                                        {
                                            for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                            {
                                                pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                            }
                                        }
                                    }
                                }
                            }
                            else   //方形孔
                            {
                                // Square-plate test on the bounding box. The right edge x3 must
                                // stay inside the right margin, and four corner regions skipWidth
                                // wide and skipLength tall are cut away. A corner rejects a shape
                                // only when both its side test and its top or bottom test fail.
                                // For example, a shape with x1 < StartX + skipWidth and y2 <
                                // StartY + skipLength sits in the top left corner and is skipped.
                                if (x3 <= StartX + plateWidth - plateSpaceWidth &&
                                   (x1 >= StartX + skipWidth || y2 >= StartY + skipLength) &&
                                   (x3 <= StartX + plateWidth - skipWidth || y2 >= StartY + skipLength) &&
                                   (x3 <= StartX + plateWidth - plateSpaceWidth || y2 >= StartY + plateHeight - skipLength) &&
                                   (x1 >= StartX + skipWidth || y5 <= StartY + plateHeight - skipLength) &&
                                   (x3 <= StartX + plateWidth - skipWidth || y5 <= StartY + plateHeight - skipLength))
                                {
                                    // The ignore rule is applied after the corner cut, exactly as
                                    // on a round plate.
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // The shape survives only if its box lies entirely on one
                                        // side of the ignore rectangle; x1 and x3 are its left and
                                        // right edges, y2 and y5 its top and bottom.
                                        if (x3 <= iP1x || x1 >= iP2x || y5 <= iP1y || y2 >= iP3y)
                                        {
                                            using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                            {
                                                g.FillPolygon(b, points);
                                                if (isRenderBorder)
                                                {
                                                    g.DrawPolygon(borderPen, points);
                                                    g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                        SvgxBrushes.Black, (float)(x2 - newGrWidth / 5), (float)(y5 - newGrHeigh / 1.5));
                                                }
                                            }
                                            colIndex += 1;
                                            numIndex++;
                                            graphicNum++;
                                            centerX.Add(x2 / ratioWidth - (Width - plateWidth) / 2);
                                            // Centre gap for the bottom-pointed shape, the same
                                            // value as in the round-plate branches.
                                            float centerGap = (float)(diameter * Math.Sin(10 * (Math.PI / 180)) +
                                            diameter * Math.Sin(80 * (Math.PI / 180)) *
                                            Math.Tan(30 * (Math.PI / 180)));
                                            centerY.Add((y2 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            rotateAngle = 0;
                                            isrotateList.Add(rotateAngle);
                                            if (centerX.Count == 1)
                                            {
                                                for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                                {
                                                    pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                    pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With ignore filtering off, every shape that survives the
                                        // corner cut is drawn and recorded.
                                        using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                        {
                                            g.FillPolygon(b, points);
                                            if (isRenderBorder)
                                            {
                                                g.DrawPolygon(borderPen, points);
                                                g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                    SvgxBrushes.Black, (float)(x2 - newGrWidth / 5), (float)(y5 - newGrHeigh / 1.5));
                                            }
                                        }

                                        // Counting stays tied to drawn wells in the square-plate
                                        // branches too, so the colour column and label sequence
                                        // skip the cut corners.
                                        colIndex += 1;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add(x2 / ratioWidth - (Width - plateWidth) / 2);
                                        float centerGap = (float)(diameter * Math.Sin(10 * (Math.PI / 180)) +
                                        diameter * Math.Sin(80 * (Math.PI / 180)) *
                                        Math.Tan(30 * (Math.PI / 180)));
                                        centerY.Add((y2 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        rotateAngle = 0;
                                        isrotateList.Add(rotateAngle);
                                        if (centerX.Count == 1)
                                        {
                                            for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                            {
                                                pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Odd columns hold the inverted shape. Its top point a2 sits one width
                            // plus one gap right of the preceding even column's start: for j = 1
                            // with the numbers above, 19.70 + 6.40 = 26.10 from the base. The even
                            // shape to its left ends at 19.70. In this example, the even shape's
                            // lower right edge and the odd shape's upper left edge run parallel,
                            // offset about 5.9 apart vertically.
                            float x11 = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2)
                            + newGrWidth + StartX + placeWideSpace + (newSpacingOffect) + plateSpaceWidth; //a2 x
                            // a2 lies on the row top, so y11 is the highest y of this shape and
                            // its top edge in the tests.
                            float y11 = (float)((newGrHeigh + spacingHeightOffect) * i
                            + StartY + placeHeghtSpace + plateSpaceHeight); //a2 y
                            // b2 is d·sin40 right of the top point and d·sin50 below it, about
                            // (+6.43, +7.66) for d = 10.
                            float x22 = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2)
                            + newGrWidth + StartX + placeWideSpace + newSpacingOffect + (float)(diameter * Math.Sin(40 * (Math.PI / 180)))
                            + plateSpaceWidth; //b2 x
                            float y22 = (float)((newGrHeigh + spacingHeightOffect) * i
                            + plateSpaceHeight + StartY + placeHeghtSpace + diameter * Math.Sin(50 * (Math.PI / 180))); //b2 y
                            // c2 is the rightmost vertex, d·sin80 right of the top point, so x33
                            // is the right edge used by the tests.
                            float x33 = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2)
                            + newGrWidth + StartX + placeWideSpace + newSpacingOffect + (float)(diameter * Math.Sin(80 * (Math.PI / 180)))
                             + plateSpaceWidth; //c2 x
                            // c2 sits d·sin10 above the bottom, about 17.05 below the row top for
                            // d = 10, mirroring how a1 sits just below the top in the even shape.
                            float y33 = (float)((newGrHeigh + spacingHeightOffect) * i
                               + plateSpaceHeight + StartY + placeHeghtSpace + (float)(newGrHeigh - diameter * Math.Sin(10 * (Math.PI / 180)))); //c2 y
                            // d2, the middle of the bottom, lies straight below the top point at
                            // the full height, so y44 is the lowest y.
                            float x44 = x11; //d2 x
                            float y44 = (float)((newGrHeigh + spacingHeightOffect) * i
                            + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh); //d2 y
                            // e2 mirrors c2 to the left at the same height, so x55 is the left
                            // edge; x55 to x33 spans 2·d·sin80, which is newGrWidth.
                            float x55 = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2)
                            + plateSpaceWidth + newGrWidth + StartX + placeWideSpace
                            + newSpacingOffect - (float)(diameter * Math.Sin(80 * (Math.PI / 180))); //e2 x
                            float y55 = y33;
                            // f2 mirrors b2 to the left at the same height.
                            float x66 = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2)
                                + plateSpaceWidth + newGrWidth + StartX + placeWideSpace
                                + newSpacingOffect - (float)(diameter * Math.Sin(40 * (Math.PI / 180))); //f2 x
                            float y66 = y22; //f2 y
                            PointF point1 = new PointF(x11, y11);
                            PointF point2 = new PointF(x22, y22);
                            PointF point3 = new PointF(x33, y33);
                            PointF point4 = new PointF(x44, y44);
                            PointF point5 = new PointF(x55, y55);
                            PointF point6 = new PointF(x66, y66);
                            // The first vertex is repeated to close the outline, as for the even
                            // shape.
                            PointF point7 = new PointF(x11, y11);
                            //将坐标值添加入数组
                            PointF[] points = new PointF[] {point1, point2, point3,
                                                point4, point5, point6, point7};
                            // Same round-plate inside test as for the even shape, applied to the
                            // six inverted vertices.
                            C1In = (StartX + PlateWidth / 2 - x11) * (StartX + PlateWidth / 2 - x11)
                               + (StartY + PlateHeight / 2 - y11) * (StartY + PlateHeight / 2 - y11)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C2In = (StartX + PlateWidth / 2 - x22) * (StartX + PlateWidth / 2 - x22)
                               + (StartY + PlateHeight / 2 - y22) * (StartY + PlateHeight / 2 - y22)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C3In = (StartX + PlateWidth / 2 - x33) * (StartX + PlateWidth / 2 - x33)
                               + (StartY + PlateHeight / 2 - y33) * (StartY + PlateHeight / 2 - y33)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C4In = (StartX + PlateWidth / 2 - x44) * (StartX + PlateWidth / 2 - x44)
                               + (StartY + PlateHeight / 2 - y44) * (StartY + PlateHeight / 2 - y44)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C5In = (StartX + PlateWidth / 2 - x55) * (StartX + PlateWidth / 2 - x55)
                               + (StartY + PlateHeight / 2 - y55) * (StartY + PlateHeight / 2 - y55)
                               < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C6In = (StartX + PlateWidth / 2 - x66) * (StartX + PlateWidth / 2 - x66)
                               + (StartY + PlateHeight / 2 - y66) * (StartY + PlateHeight / 2 - y66)
                                   < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            if (PlateisCircle)
                            {
                                if (C1In && C2In && C3In && C4In && C5In && C6In)
                                {
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // The bounding box for the inverted shape uses x55 and x33
                                        // as its left and right edges, and y11 and y44 as its top
                                        // and bottom.
                                        if (x33 <= iP1x || x55 >= iP2x || y44 <= iP1y || y11 >= iP3y)
                                        {
                                            using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                            {
                                                g.FillPolygon(b, points);
                                                if (isRenderBorder)
                                                {
                                                    g.DrawPolygon(borderPen, points);
                                                    // The label for the inverted shape starts half a
                                                    // width left of b2, rather than a fifth, and sits
                                                    // two thirds of the height above the level of e2 and
                                                    // c2.
                                                    g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                        SvgxBrushes.Black, (float)(x22 - newGrWidth / 2), (float)(y55 - newGrHeigh / 1.5));
                                                }
                                            }
                                            colIndex++;
                                            numIndex++;
                                            graphicNum++;
                                            // Centre x comes from the top point a2, which lies on
                                            // the shape's vertical middle line.
                                            centerX.Add(x11 / ratioWidth - (Width - plateWidth) / 2);
                                            // Distance from a2 down to the stored centre: d·sin50
                                            // + d·sin40·tan30, about 7.66 + 3.71 = 11.37 for d =
                                            // 10, compared with 7.42 below the top for the other
                                            // shape.
                                            float centerGap = (float)(diameter * Math.Sin(50 * (Math.PI / 180)) +
                                            diameter * Math.Sin(40 * (Math.PI / 180)) *
                                            Math.Tan(30 * (Math.PI / 180)));
                                            centerY.Add((y11 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            // Inverted shapes record 180 in isrotateList, at the
                                            // same list position as their centre.
                                            rotateAngle = 180;
                                            isrotateList.Add(rotateAngle);
                                            // If an inverted shape becomes the first entry in
                                            // centerX, the template is built from the inverted
                                            // vertices. This happens when the first-column shape
                                            // of the first row is skipped but the one in column j
                                            // = 1 is drawn.
                                            if (centerX.Count == 1)
                                            {
                                                for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                                {
                                                    pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                    pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                        {
                                            g.FillPolygon(b, points);
                                            if (isRenderBorder)
                                            {
                                                g.DrawPolygon(borderPen, points);
                                                g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                    SvgxBrushes.Black, (float)(x22 - newGrWidth / 2), (float)(y55 - newGrHeigh / 1.5));
                                            }
                                        }
                                        colIndex++;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add(x11 / ratioWidth - (Width - plateWidth) / 2);
                                        float centerGap = (float)(diameter * Math.Sin(50 * (Math.PI / 180)) +
                                        diameter * Math.Sin(40 * (Math.PI / 180)) *
                                        Math.Tan(30 * (Math.PI / 180)));
                                        centerY.Add((y11 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        rotateAngle = 180;
                                        isrotateList.Add(rotateAngle);
                                        if (centerX.Count == 1)
                                        {
                                            for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                            {
                                                pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                            }
                                        }
                                    }
                                }
                            }
                            else  //方形
                            {
                                // Square-plate test for the inverted shape, written as nested
                                // conditions. The right edge x33 must stay inside the right margin
                                // before any corner test runs.
                                if (x33 <= StartX + plateWidth - plateSpaceWidth)
                                {
                                    // Top left corner: the shape is rejected only when its left
                                    // edge x55 is within skipWidth of the plate's left side and
                                    // its top y11 is within skipLength of the top.
                                    if (x55 >= StartX + skipWidth || y11 >= StartY + skipLength)
                                    {
                                        // Top right corner, the mirror image: rejected only when
                                        // x33 reaches within skipWidth of the right side while the
                                        // top is still within skipLength.
                                        if (x33 <= StartX + plateWidth - skipWidth || y11 >= StartY + skipLength)
                                        {
                                            // This test checks y22, the level of b2 and f2, rather
                                            // than the top point.
                                            if (x33 <= StartX + plateWidth - plateSpaceWidth || y22 >= StartY + plateHeight - skipLength)
                                            {
                                                // Bottom left corner, measured up from the plate's
                                                // bottom edge using the lowest y, y44.
                                                if (x55 >= StartX + skipWidth || y44 <= StartY + plateHeight - skipLength)
                                                {
                                                    // Bottom right corner: rejected only when the right
                                                    // edge is near the right side and the bottom is
                                                    // within skipLength of the plate's bottom.
                                                    if (x33 <= StartX + plateWidth - skipWidth || y44 <= StartY + plateHeight - skipLength)
                                                    {
                                                        if (isIgnore && isIgnoreDisplay)
                                                        {
                                                            // Same ignore-rectangle rule, using the inverted
                                                            // shape's bounding box.
                                                            if (x33 <= iP1x || x55 >= iP2x || y44 <= iP1y || y11 >= iP3y)
                                                            {
                                                                using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                                                {
                                                                    g.FillPolygon(b, points);
                                                                    if (isRenderBorder)
                                                                    {
                                                                        g.DrawPolygon(borderPen, points);
                                                                        g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                                            SvgxBrushes.Black, (float)(x22 - newGrWidth / 2), (float)(y55 - newGrHeigh / 1.5));
                                                                    }
                                                                }
                                                                // Drawn inverted wells take the next colour column
                                                                // and the next label number, just like even wells,
                                                                // so numbering runs left to right across both
                                                                // shapes.
                                                                colIndex++;
                                                                numIndex++;
                                                                graphicNum++;
                                                                centerX.Add(x11 / ratioWidth - (Width - plateWidth) / 2);
                                                                float centerGap = (float)(diameter * Math.Sin(50 * (Math.PI / 180)) +
                                                                diameter * Math.Sin(40 * (Math.PI / 180)) *
                                                                Math.Tan(30 * (Math.PI / 180)));
                                                                centerY.Add((y11 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                                                offsetX.Add(0);
                                                                offsetY.Add(0);
                                                                rotateAngle = 180;
                                                                isrotateList.Add(rotateAngle);
                                                                if (centerX.Count == 1)
                                                                {
                                                                    for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                                                    {
                                                                        pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                                        pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // With ignore filtering off, a shape that passes
                                                            // every corner test is drawn and recorded directly.
                                                            using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                                            {
                                                                g.FillPolygon(b, points);
                                                                if (isRenderBorder)
                                                                {
                                                                    g.DrawPolygon(borderPen, points);
                                                                    g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                                        SvgxBrushes.Black, (float)(x22 - newGrWidth / 2), (float)(y55 - newGrHeigh / 1.5));
                                                                }
                                                            }
                                                            colIndex++;
                                                            numIndex++;
                                                            graphicNum++;
                                                            centerX.Add(x11 / ratioWidth - (Width - plateWidth) / 2);
                                                            float centerGap = (float)(diameter * Math.Sin(50 * (Math.PI / 180)) +
                                                            diameter * Math.Sin(40 * (Math.PI / 180)) *
                                                            Math.Tan(30 * (Math.PI / 180)));
                                                            centerY.Add((y11 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                                            offsetX.Add(0);
                                                            offsetY.Add(0);
                                                            rotateAngle = 180;
                                                            isrotateList.Add(rotateAngle);
                                                            if (centerX.Count == 1)
                                                            {
                                                                for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                                                {
                                                                    pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                                    pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Moves to the next colour row after each grid row, whether or not any well in
                    // it was drawn.
                    jaggedArrayIndex++;
                }
            }
            //非跳孔
            else
            {
                //多边形结构参数
                newGrHeigh = (float)(diameter * Math.Sin(50 * (Math.PI / 180))
                + diameter * Math.Sin(40 * (Math.PI / 180))
                / Math.Tan(30 * (Math.PI / 180)));
                // The non-criss-cross layout uses the same size fields, but every column holds the
                // bottom-pointed shape, and the column pitch below uses spacingOffect directly.
                newGrWidth = (float)(2 * Math.Cos(10 * (Math.PI / 180)) * diameter);
                newSpacingOffect = (float)(spacingOffect / Math.Cos(20 * (Math.PI / 180))
                + Math.Sin(40 * (Math.PI / 180)) * diameter
                - (Math.Sin(50 * (Math.PI / 180)) * diameter * Math.Tan(20 * (Math.PI / 180)))
                + diameter * Math.Sin(10 * (Math.PI / 180)) * Math.Tan(20 * (Math.PI / 180)));
                // Rows are stacked at the same pitch as in the criss-cross branch, and colour
                // indexing works the same way.
                for (int i = 0; i < rowCount; i++)
                {
                    colIndex = 0;
                    for (int j = 0; j < colCount; j++)
                    {
                        // Columns step by newGrWidth + spacingOffect, for example 19.70 + 2 =
                        // 21.70 per column for d = 10 and spacingOffect = 2. placeWideSpace is
                        // added after the cast, which gives the same sum.
                        float x1 = (float)((newGrWidth + spacingOffect) * j
                                + StartX + plateSpaceWidth) + placeWideSpace; //a1 x
                        // From here on, vertices a1 to f1 use the same offsets from x1 and y2 as
                        // the bottom-pointed shape in the criss-cross branch.
                        float y1 = (float)((newGrHeigh + spacingHeightOffect) * i
                        + plateSpaceHeight + StartY + diameter * Math.Sin(10 * (Math.PI / 180))) + placeHeghtSpace; //a1 y
                        float x2 = (float)(x1 + diameter * Math.Sin(80 * (Math.PI / 180))); //b1 x
                        float y2 = (float)((newGrHeigh + spacingHeightOffect) * i
                           + StartY + plateSpaceHeight) + placeHeghtSpace; //b1 y
                        float x3 = (float)(x1 + 2 * diameter * Math.Sin(80 * (Math.PI / 180))); //c1 x
                        float y3 = (float)(y2 + diameter * Math.Sin(10 * (Math.PI / 180))); //c1 y
                        float x4 = (float)(x1 + diameter * (Math.Sin(80 * (Math.PI / 180))
                         + Math.Sin(40 * (Math.PI / 180)))); //d1 x
                        float y4 = (float)(y2 + newGrHeigh - diameter * Math.Sin(50 * (Math.PI / 180))); //d1 y
                        float x5 = x2; //e1 x
                        float y5 = (float)(y2 + newGrHeigh); //e1 y
                        float x6 = (float)(x1 + diameter * (Math.Sin(80 * (Math.PI / 180)) - Math.Sin(40 * (Math.PI / 180)))); //f1 x
                        float y6 = y4; //f1 y
                        PointF point1 = new PointF(x1, y1);
                        PointF point2 = new PointF(x2, y2);
                        PointF point3 = new PointF(x3, y3);
                        PointF point4 = new PointF(x4, y4);
                        PointF point5 = new PointF(x5, y5);
                        PointF point6 = new PointF(x6, y6);
                        PointF point7 = new PointF(x1, y1);
                        //将坐标值添加入数组
                        PointF[] points = new PointF[] {point1, point2, point3,
                                            point4, point5, point6, point7};
                        // Same round-plate inside test as above: strict squared-distance
                        // comparison for each of the six vertices.
                        C1In = (StartX + PlateWidth / 2 - x1) * (StartX + PlateWidth / 2 - x1)
                        + (StartY + PlateHeight / 2 - y1) * (StartY + PlateHeight / 2 - y1)
                           < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C2In = (StartX + PlateWidth / 2 - x2) * (StartX + PlateWidth / 2 - x2)
                           + (StartY + PlateHeight / 2 - y2) * (StartY + PlateHeight / 2 - y2)
                           < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C3In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3)
                           + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y3)
                           < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C4In = (StartX + PlateWidth / 2 - x4) * (StartX + PlateWidth / 2 - x4)
                           + (StartY + PlateHeight / 2 - y4) * (StartY + PlateHeight / 2 - y4)
                           < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C5In = (StartX + PlateWidth / 2 - x5) * (StartX + PlateWidth / 2 - x5)
                           + (StartY + PlateHeight / 2 - y5) * (StartY + PlateHeight / 2 - y5)
                           < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C6In = (StartX + PlateWidth / 2 - x6) * (StartX + PlateWidth / 2 - x6)
                           + (StartY + PlateHeight / 2 - y6) * (StartY + PlateHeight / 2 - y6)
                           < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        // Shape selection follows the same structure as the criss-cross branch:
                        // the round-plate test or the square corner cut first, then the optional
                        // ignore rectangle.
                        if (PlateisCircle)
                        {
                            if (C1In && C2In && C3In && C4In && C5In && C6In)
                            {
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    // Drawn only if the shape's bounding box lies entirely outside
                                    // the ignore rectangle.
                                    if (x3 <= iP1x || x1 >= iP2x || y5 <= iP1y || y2 >= iP3y)
                                    {
                                        // Colour, label, centre and template handling match the
                                        // bottom-pointed criss-cross case, and every well here
                                        // records angle 0.
                                        using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                        {
                                            g.FillPolygon(b, points);
                                            if (isRenderBorder)
                                            {
                                                g.DrawPolygon(borderPen, points);
                                                g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                    SvgxBrushes.Black, (float)(x2 - newGrWidth / 5), (float)(y5 - newGrHeigh / 1.5));
                                            }
                                        }
                                        colIndex += 1;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add(x2 / ratioWidth - (Width - plateWidth) / 2);
                                        float centerGap = (float)(diameter * Math.Sin(10 * (Math.PI / 180)) +
                                        diameter * Math.Sin(80 * (Math.PI / 180)) *
                                        Math.Tan(30 * (Math.PI / 180)));
                                        centerY.Add((y2 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        rotateAngle = 0;
                                        isrotateList.Add(rotateAngle);
                                        if (centerX.Count == 1)
                                        {
                                            for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                            {
                                                pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With ignore filtering off, every shape inside the round
                                    // plate is drawn and recorded.
                                    using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                    {
                                        g.FillPolygon(b, points);
                                        if (isRenderBorder)
                                        {
                                            g.DrawPolygon(borderPen, points);
                                            g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                SvgxBrushes.Black, (float)(x2 - newGrWidth / 5), (float)(y5 - newGrHeigh / 1.5));
                                        }
                                    }
                                    colIndex += 1;
                                    numIndex++;
                                    graphicNum++;
                                    centerX.Add(x2 / ratioWidth - (Width - plateWidth) / 2);
                                    float centerGap = (float)(diameter * Math.Sin(10 * (Math.PI / 180)) +
                                    diameter * Math.Sin(80 * (Math.PI / 180)) *
                                    Math.Tan(30 * (Math.PI / 180)));
                                    centerY.Add((y2 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    rotateAngle = 0;
                                    isrotateList.Add(rotateAngle);
                                    if (centerX.Count == 1)
                                    {
                                        for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                        {
                                            pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                            pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                        }
                                    }
                                }
                            }
                        }
                        else   //方形孔
                        {
                            // The same right margin and four corner conditions as for the
                            // bottom-pointed criss-cross shape, applied with x1, x3, y2 and y5 as
                            // the box edges.
                            if (x3 <= StartX + plateWidth - plateSpaceWidth &&
                               (x1 >= StartX + skipWidth || y2 >= StartY + skipLength) &&
                               (x3 <= StartX + plateWidth - skipWidth || y2 >= StartY + skipLength) &&
                               (x3 <= StartX + plateWidth - plateSpaceWidth || y2 >= StartY + plateHeight - skipLength) &&
                               (x1 >= StartX + skipWidth || y5 <= StartY + plateHeight - skipLength) &&
                               (x3 <= StartX + plateWidth - skipWidth || y5 <= StartY + plateHeight - skipLength))
                            {
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    // The ignore rectangle applies after the corner cut.
                                    if (x3 <= iP1x || x1 >= iP2x || y5 <= iP1y || y2 >= iP3y)
                                    {
                                        using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                        {
                                            g.FillPolygon(b, points);
                                            if (isRenderBorder)
                                            {
                                                g.DrawPolygon(borderPen, points);
                                                g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                    SvgxBrushes.Black, (float)(x2 - newGrWidth / 5), (float)(y5 - newGrHeigh / 1.5));
                                            }
                                        }
                                        colIndex += 1;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add(x2 / ratioWidth - (Width - plateWidth) / 2);
                                        float centerGap = (float)(diameter * Math.Sin(10 * (Math.PI / 180)) +
                                        diameter * Math.Sin(80 * (Math.PI / 180)) *
                                        Math.Tan(30 * (Math.PI / 180)));
                                        centerY.Add((y2 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        rotateAngle = 0;
                                        isrotateList.Add(rotateAngle);
                                        if (centerX.Count == 1)
                                        {
                                            for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                            {
                                                pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                                pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With ignore filtering off, every shape that survives the
                                    // corner cut is drawn.
                                    using (SvgxBrush b = new SvgxBrush(jaggeArrayColor[jaggedArrayIndex][colIndex]))
                                    {
                                        g.FillPolygon(b, points);
                                        if (isRenderBorder)
                                        {
                                            g.DrawPolygon(borderPen, points);
                                            g.DrawString(numIndex.ToString(), new SvgxFont("verdana", diameter / 2f),
                                                SvgxBrushes.Black, (float)(x2 - newGrWidth / 5), (float)(y5 - newGrHeigh / 1.5));
                                        }
                                    }
                                    colIndex += 1;
                                    numIndex++;
                                    graphicNum++;
                                    centerX.Add(x2 / ratioWidth - (Width - plateWidth) / 2);
                                    float centerGap = (float)(diameter * Math.Sin(10 * (Math.PI / 180)) +
                                    diameter * Math.Sin(80 * (Math.PI / 180)) *
                                    Math.Tan(30 * (Math.PI / 180)));
                                    centerY.Add((y2 + centerGap) / ratioHeight - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    rotateAngle = 0;
                                    isrotateList.Add(rotateAngle);
                                    if (centerX.Count == 1)
                                    {
                                        for (int pointIndex = 0; pointIndex < points.Length - 1; pointIndex++)
                                        {
                                            pointX.Add(points[pointIndex].X / ratioWidth - centerX[0]);
                                            pointY.Add(points[pointIndex].Y / ratioHeight - centerY[0]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Next colour row, reached once per grid row even when the row drew nothing.
                    jaggedArrayIndex++;
                }

            }

        }
        #endregion Paint Main PolyGon 80 Well Slop
    }
}
