/*
 * Lays out and paints a plate's triangular wells into an SVG document, with the grid pattern
 * chosen by rotateAngle and, at 0°, by isCrissCross. PaintMainTriangle first appends a one-well
 * triangle outline to pointX/pointY, centred on its centroid. It then walks rows and columns,
 * computes each triangle's three corners in drawing units, and keeps only the triangles that fit
 * the plate: the inset circle or the margin and corner cut-outs, and optionally outside an
 * exclusion rectangle. Each kept triangle is filled from jaggeArrayColor, optionally outlined and
 * numbered, and recorded by appending its centre, offset and rotation to lists the rest of the
 * builder shares. numIndex and graphicNum continue from whatever values they hold when the method
 * is entered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PlateStatus;
using Svg;
using SvgHelper = PlateStatusSVG.SvgHelper;

namespace PlateStatusCore.SVGLogic;

public partial class PlateStatusBuilder
{
    /// <summary>
    /// Draws every triangle that fits and records per-well data in the builder's shared lists. It
    /// adds exactly one entry to each of centerX, centerY, offsetX, offsetY and isrotateList for
    /// each triangle it draws, so the lists stay aligned by index. Skipped triangles leave no entry
    /// and consume no colour. Angles other than Angle_0 and Angle_90 draw nothing, but the template
    /// points and the model value are still set.
    /// </summary>
    private void PaintMainTriangle(SvgDocument g)
    {
        // Row pointer into jaggeArrayColor; it advances once per grid row, whether or not any
        // triangle in that row was drawn.
        var rowIndex = 0;

        // Set before the switch, so it holds even when the default case returns without drawing.
        model = "T";

        // Replaced on every call, while centerX, centerY, isrotateList, pointX and pointY are only
        // appended to here.
        offsetX = new List<float>();
        offsetY = new List<float>();
        // colIndex counts drawn triangles within the current row and picks the next colour;
        // rotation is the angle recorded in isrotateList for each drawn triangle.
        int colIndex, rotation;
        // The template triangle always has its base on top and its apex below; at 90° its width
        // and height are swapped so it matches the sideways cell size.
        var baseWidth = newGrWidth;
        var baseHeight = newGrHeigh;
        // Example: newGrWidth 12 and newGrHeigh 10 give a 12 × 10 template at 0° and a 10 × 12
        // template at 90°.
        if (rotateAngle == AngleStyle.Angle_90)
        {
            baseWidth = newGrHeigh;
            baseHeight = newGrWidth;
        }

        // Converts drawing units back to the plate's own units by dividing by the ratios. For
        // example, a base of 12 × 10 with both ratios at 2 gives a 6 × 5 triangle with halfWidth
        // 3.
        var triangleWidth = baseWidth / ratioWidth;
        var halfWidth = triangleWidth / 2f;
        var triangleHeight = baseHeight / ratioHeight;
        // The origin sits half-way across and one third down, which is the centroid of a triangle
        // with a flat top edge at y 0 and its apex at y triangleHeight.
        var originX = halfWidth;
        var originY = triangleHeight / 3f;
        // Appends the corners relative to that centroid. With the 6 × 5 example they are (-3,
        // -1.67), (3, -1.67) and (0, 3.33), so the outline can be rotated about its centre.
        pointX.Add(0f - originX);
        pointY.Add(0f - originY);
        pointX.Add(triangleWidth - originX);
        pointY.Add(0f - originY);
        pointX.Add(halfWidth - originX);
        pointY.Add(triangleHeight - originY);
        var angle = rotateAngle;
        // Each case computes corners in drawing coordinates that include StartX/StartY, the plate
        // margins (plateSpaceWidth/Height) and the placement offsets
        // (placeWideSpace/placeHeghtSpace).
        switch (angle)
        {
            case AngleStyle.Angle_0:
                // In the criss-cross layout, even columns hold point-down triangles and odd
                // columns hold point-up triangles nested between them. Each pair of columns
                // advances x by newGrWidth + 2 × newSpacingOffect.
                if (isCrissCross)
                {
                    // One pass per grid row. Rows advance y by newGrHeigh + spacingHeightOffect,
                    // and every triangle in a row shares the same top and bottom y.
                    for (var m = 0; m < rowCount; m++)
                    {
                        // Reset for each row so that colours are read from the start of that row's
                        // colour array.
                        colIndex = 0;
                        for (var n = 0; n < colCount; n++)
                        {
                            // Even n gives a point-down triangle. Example with newGrWidth 10,
                            // newSpacingOffect 1 and zero offsets: n 0 spans x 0 to 10 with its
                            // apex at 5; n 2 starts at 12 and spans 12 to 22.
                            if (n % 2 == 0)
                            {
                                //所有头
                                var x1 = (float)((newGrWidth + 2f * newSpacingOffect) * n / 2f + StartX +
                                                 placeWideSpace +
                                                 plateSpaceWidth);
                                // Top edge of the point-down triangle; y2 below equals it, so
                                // vertex1 and vertex2 form the flat top.
                                var y1 = (float)((newGrHeigh + spacingHeightOffect) * m + StartY +
                                                 placeHeghtSpace +
                                                 plateSpaceHeight);
                                //右头
                                var x2 = (float)((newGrWidth + 2f * newSpacingOffect) * n / 2f + StartX +
                                                 newGrWidth + placeWideSpace + plateSpaceWidth);
                                // Same as y1, because the right corner lies on the same top edge.
                                var y2 = (float)((newGrHeigh + spacingHeightOffect) * m + StartY + placeHeghtSpace +
                                                 plateSpaceHeight);
                                // The apex is centred between the two top corners.
                                var x3 =
                                    (float)((newGrWidth + 2f * newSpacingOffect) * n / 2f + StartX +
                                            newGrWidth / 2f + placeWideSpace + plateSpaceWidth);
                                // The apex lies one full newGrHeigh below the top edge.
                                var y3 = (float)((newGrHeigh + spacingHeightOffect) * m + StartY + placeHeghtSpace +
                                                 newGrHeigh + plateSpaceHeight);

                                // The polygon repeats its first vertex as a fourth point, so the
                                // outline is closed when it is drawn.
                                var vertex1 = new PointF(x1, y1);
                                var vertex2 = new PointF(x2, y2);
                                var vertex3 = new PointF(x3, y3);
                                var vertex4 = new PointF(x1, y1);
                                var points = new PointF[4] { vertex1, vertex2, vertex3, vertex4 };
                                // Offsets from the plate centre (StartX + PlateWidth/2, StartY +
                                // PlateHeight/2) to each corner. These feed the circle test below.
                                var dx1 = StartX + PlateWidth / 2f - x1;
                                var dy1 = StartY + PlateHeight / 2f - y1;
                                var dx2 = StartX + PlateWidth / 2f - x2;
                                var dy2 = StartY + PlateHeight / 2f - y2;
                                var dx3 = StartX + PlateWidth / 2f - x3;
                                var dy3 = StartY + PlateHeight / 2f - y3;
                                // A corner counts as inside when its squared distance is strictly
                                // less than the squared inset radius PlateWidth/2 −
                                // plateSpaceWidth. Example: PlateWidth 100 and plateSpaceWidth 5
                                // give a radius of 45 (2025 squared), so dx 30, dy 34 (2056) is
                                // outside. The same radius is used for both axes.
                                C1In = dx1 * dx1 + dy1 * dy1 < (PlateWidth / 2f - plateSpaceWidth) *
                                    (PlateWidth / 2f - plateSpaceWidth);
                                C2In = dx2 * dx2 + dy2 * dy2 < (PlateWidth / 2f - plateSpaceWidth) *
                                    (PlateWidth / 2f - plateSpaceWidth);
                                C3In = dx3 * dx3 + dy3 * dy3 < (PlateWidth / 2f - plateSpaceWidth) *
                                    (PlateWidth / 2f - plateSpaceWidth);
                                // A round plate keeps a triangle only when all three corners are
                                // inside the circle. Because a disc is convex, the whole triangle
                                // then lies inside. For a rectangular plate, the else-if instead
                                // requires the right corner to be within the right margin and the
                                // triangle to avoid the four skipWidth × skipLength corner
                                // cut-outs.
                                if (PlateisCircle)
                                {
                                    // If even one corner lies on or beyond the circle, the
                                    // triangle is skipped. It then takes no colour, number or list
                                    // entry.
                                    if (C1In && C2In && C3In)
                                    {
                                        // The exclusion rectangle applies only when both isIgnore
                                        // and isIgnoreDisplay are set. Otherwise the else branch
                                        // draws the triangle without that test.
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            // Draws only when the triangle's bounding box (x1 to
                                            // x2, y1 to y3) lies wholly left of, right of, above
                                            // or below the rectangle iP1x..iP2x by iP1y..iP3y. A
                                            // box that merely touches an edge still counts as
                                            // outside.
                                            if (x2 <= iP1x || x1 >= iP2x || y3 <= iP1y ||
                                                y1 >= iP3y)
                                            {
                                                // Colour comes from the next unused slot of the
                                                // current row. The row's array needs an entry for
                                                // every triangle drawn in that row, or the index
                                                // throws.
                                                using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                {
                                                    SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                    // The outline and the well number are both drawn
                                                    // only when isRenderBorder is set. With it off,
                                                    // wells are filled but unlabelled.
                                                    if (isRenderBorder)
                                                    {
                                                        SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                        // For a point-down triangle the number sits a
                                                        // quarter width in from the left corner and a third
                                                        // of the height below the top edge. Its font size is
                                                        // diameter / 5.
                                                        SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                            new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                            SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                            (float)(y2 + newGrHeigh / 3f));
                                                    }
                                                }

                                                // 0 marks a point-down well, matching the unrotated
                                                // template built above.
                                                rotation = 0;
                                                // Advances only on a drawn triangle, so colours are
                                                // consumed in drawing order, not by grid column.
                                                colIndex++;
                                                // Running well number shared across rows and
                                                // possibly across calls; it is not reset here.
                                                numIndex++;
                                                graphicNum++;
                                                // x3 is the apex, and also the horizontal midpoint.
                                                // It is scaled back by ratioWidth and shifted by
                                                // half of Width − plateWidth.
                                                centerX.Add(x3 / ratioWidth - (Width - plateWidth) / 2f);
                                                // y1 + newGrHeigh/3 is the centroid height of a
                                                // point-down triangle, which is where the template's
                                                // origin sits.
                                                centerY.Add((y1 + newGrHeigh / 3f) / ratioHeight -
                                                            (Height - plateHeight) / 2f);
                                                // A point-down well matches the template directly,
                                                // so no offset is stored.
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                // Appended last, so every list has gained exactly
                                                // one entry for this triangle.
                                                isrotateList.Add(rotation);
                                            }
                                        }
                                        else
                                        {
                                            // Same drawing and recording as the exclusion path,
                                            // reached when no exclusion applies.
                                            using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                            {
                                                SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                if (isRenderBorder)
                                                {
                                                    SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                    SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                        new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                        SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                        (float)(y2 + newGrHeigh / 3f));
                                                }
                                            }

                                            rotation = 0;
                                            colIndex++;
                                            numIndex++;
                                            graphicNum++;
                                            centerX.Add(x3 / ratioWidth - (Width - plateWidth) / 2f);
                                            centerY.Add((y1 + newGrHeigh / 3f) / ratioHeight -
                                                        (Height - plateHeight) / 2f);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(rotation);
                                        }
                                    }
                                }
                                else if (x2 <= StartX + PlateWidth - plateSpaceWidth && //右头
                                         (x1 >= StartX + skipWidth || y1 >= StartY + skipLength) && //所有头
                                         (x2 <= StartX + PlateWidth - skipWidth ||
                                          y2 >= StartY + skipLength) && //右头
                                         (x1 >= StartX + skipWidth ||
                                          y3 <= StartY + plateHeight - skipLength) && //所有头
                                         (x2 <= StartX + PlateWidth - skipWidth ||
                                          y3 <= StartY + plateHeight - skipLength)) //右头
                                {
                                    // Reached for a rectangular plate once the margin and corner
                                    // tests hold. The same exclusion rule as the round-plate path
                                    // then applies.
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // The bounding box uses x1/x2 for the sides and y1/y3 for
                                        // the top and bottom, as in the round-plate case.
                                        if (x2 <= iP1x || x1 >= iP2x || y3 <= iP1y || y1 >= iP3y)
                                        {
                                            using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                            {
                                                SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                if (isRenderBorder)
                                                {
                                                    SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                    SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                        new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                        SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                        (float)(y2 + newGrHeigh / 3f));
                                                }
                                            }

                                            // Recording matches the round-plate path, so centre
                                            // and offset values do not depend on plate shape.
                                            rotation = 0;
                                            colIndex++;
                                            numIndex++;
                                            graphicNum++;
                                            centerX.Add(x3 / ratioWidth - (Width - plateWidth) / 2f);
                                            centerY.Add((y1 + newGrHeigh / 3f) / ratioHeight -
                                                        (Height - plateHeight) / 2f);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(rotation);
                                        }
                                    }
                                    else
                                    {
                                        using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                        {
                                            SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                            if (isRenderBorder)
                                            {
                                                SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                    new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                    SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                    (float)(y2 + newGrHeigh / 3f));
                                            }
                                        }

                                        rotation = 0;
                                        colIndex++;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add(x3 / ratioWidth - (Width - plateWidth) / 2f);
                                        centerY.Add((y1 + newGrHeigh / 3f) / ratioHeight -
                                                    (Height - plateHeight) / 2f);
                                        offsetX.Add(0f);
                                        offsetY.Add(0f);
                                        isrotateList.Add(rotation);
                                    }
                                }
                            }
                            else
                            {
                                // Odd n gives a point-up triangle whose top apex is
                                // newSpacingOffect to the right of the previous triangle's right
                                // corner. With width 10 and spacing 1: n 1 has its apex at 11 and
                                // base 6 to 16; n 3 has its apex at 23 and base 18 to 28.
                                var x1 = (float)((newGrWidth + 2f * newSpacingOffect) * (n - 1) / 2f +
                                                 newSpacingOffect + placeWideSpace + newGrWidth + StartX +
                                                 plateSpaceWidth);
                                // y1 is the top apex, shared with the row's point-down triangles.
                                var y1 = (float)((newGrHeigh + spacingHeightOffect) * m + StartY + placeHeghtSpace +
                                                 plateSpaceHeight);
                                // Bottom-right corner: half a width to the right of the apex and a
                                // full height lower.
                                var x2 = (float)((newGrWidth + 2f * newSpacingOffect) * (n - 1) / 2f + newGrWidth / 2f +
                                                 placeWideSpace + newSpacingOffect + StartX + newGrWidth +
                                                 plateSpaceWidth);
                                var y2 = (float)((newGrHeigh + spacingHeightOffect) * m + StartY + newGrHeigh +
                                                 placeHeghtSpace + plateSpaceHeight);
                                // Bottom-left corner: half a width to the left of the apex. It
                                // sits newSpacingOffect right of the neighbouring point-down apex.
                                var x3 = (float)((newGrWidth + 2f * newSpacingOffect) * (n - 1) / 2f +
                                                 newSpacingOffect + placeWideSpace + StartX + newGrWidth / 2f +
                                                 plateSpaceWidth);
                                // y3 equals y2, so vertex2 and vertex3 form the flat bottom edge.
                                var y3 = (float)((newGrHeigh + spacingHeightOffect) * m + StartY + newGrHeigh +
                                                 placeHeghtSpace + plateSpaceHeight);
                                // Corner order is apex, bottom-right, bottom-left, then the apex
                                // again to close the shape.
                                var vertex1 = new PointF(x1, y1);
                                var vertex2 = new PointF(x2, y2);
                                var vertex3 = new PointF(x3, y3);
                                var vertex4 = new PointF(x1, y1);
                                var points = new PointF[4] { vertex1, vertex2, vertex3, vertex4 };
                                // Same circle test as the even columns, applied to this triangle's
                                // corners.
                                var dx1 = StartX + PlateWidth / 2f - x1;
                                var dy1 = StartY + PlateHeight / 2f - y1;
                                var dx2 = StartX + PlateWidth / 2f - x2;
                                var dy2 = StartY + PlateHeight / 2f - y2;
                                var dx3 = StartX + PlateWidth / 2f - x3;
                                var dy3 = StartY + PlateHeight / 2f - y3;
                                C1In = dx1 * dx1 + dy1 * dy1 < (PlateWidth / 2f - plateSpaceWidth) *
                                    (PlateWidth / 2f - plateSpaceWidth);
                                C2In = dx2 * dx2 + dy2 * dy2 < (PlateWidth / 2f - plateSpaceWidth) *
                                    (PlateWidth / 2f - plateSpaceWidth);
                                C3In = dx3 * dx3 + dy3 * dy3 < (PlateWidth / 2f - plateSpaceWidth) *
                                    (PlateWidth / 2f - plateSpaceWidth);
                                // Uses the same round and rectangular rules, with the corner roles
                                // adjusted for a triangle whose point is up.
                                if (PlateisCircle)
                                {
                                    // All three corners must be strictly inside the inset circle.
                                    if (C1In && C2In && C3In)
                                    {
                                        // As before, the exclusion rectangle needs both flags set.
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            // For a point-up triangle the bounding box runs from
                                            // x3 on the left to x2 on the right, and from y1 at
                                            // the top to y2 at the bottom. The test uses those
                                            // edges.
                                            if (x2 <= iP1x || x3 >= iP2x || y2 <= iP1y || y1 >= iP3y)
                                            {
                                                using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                {
                                                    SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                    if (isRenderBorder)
                                                    {
                                                        SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                        // The label is placed a quarter width left of the
                                                        // apex and half a height down, inside the wider
                                                        // lower part.
                                                        SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                            new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                            SvgHelper.SvgxBrushes.Black,
                                                            (float)(x1 - newGrWidth / 4f), (float)(y1 + newGrHeigh / 2f));
                                                    }
                                                }

                                                // 180 marks a point-up well, the template turned
                                                // half a turn.
                                                rotation = 180;
                                                colIndex++;
                                                numIndex++;
                                                graphicNum++;
                                                // x1, the apex, is also the horizontal midpoint of
                                                // this triangle.
                                                centerX.Add(x1 / ratioWidth - (Width - plateWidth) / 2f);
                                                // The centroid of a point-up triangle is two thirds
                                                // of the height below its apex.
                                                centerY.Add((y1 + newGrHeigh * 2f / 3f) / ratioHeight -
                                                            (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                // Extra vertical offset for rotated wells.
                                                // newGrWidth/(2√3) is the inradius of an equilateral
                                                // triangle of side newGrWidth. Example: width 10,
                                                // height 9 and ratioHeight 1 give 2.887 + 3 = 5.887.
                                                offsetY.Add((newGrWidth / (2f * (float)Math.Sqrt(3.0)) + newGrHeigh / 3f) /
                                                            ratioHeight);
                                                isrotateList.Add(rotation);
                                            }
                                        }
                                        else
                                        {
                                            // Drawn without any exclusion test when isIgnore or
                                            // isIgnoreDisplay is false.
                                            using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                            {
                                                SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                if (isRenderBorder)
                                                {
                                                    SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                    SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                        new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                        SvgHelper.SvgxBrushes.Black,
                                                        (float)(x1 - newGrWidth / 4f), (float)(y1 + newGrHeigh / 2f));
                                                }
                                            }

                                            // Recorded values are identical to the exclusion path
                                            // above.
                                            rotation = 180;
                                            colIndex++;
                                            numIndex++;
                                            graphicNum++;
                                            centerX.Add(x1 / ratioWidth - (Width - plateWidth) / 2f);
                                            centerY.Add((y1 + newGrHeigh * 2f / 3f) / ratioHeight -
                                                        (Height - plateHeight) / 2f);
                                            offsetX.Add(0f);
                                            offsetY.Add((newGrWidth / (2f * (float)Math.Sqrt(3.0)) + newGrHeigh / 3f) /
                                                        ratioHeight);
                                            isrotateList.Add(rotation);
                                        }
                                    }
                                }
                                else if (x2 <= StartX + PlateWidth - plateSpaceWidth)
                                {
                                    // Rectangular plate, top-left cut-out: kept if the left corner
                                    // x3 is right of skipWidth or the top is below skipLength. The
                                    // remaining ifs check the other three corners the same way.
                                    if (x3 >= StartX + skipWidth || y1 >= StartY + skipLength)
                                    {
                                        // Top-right cut-out: kept if the right corner is left of
                                        // PlateWidth − skipWidth or the top is below skipLength.
                                        if (x2 <= StartX + PlateWidth - skipWidth || y1 >= StartY + skipLength)
                                        {
                                            // Bottom-left cut-out: compares the bottom y3 with
                                            // plateHeight − skipLength.
                                            if (x3 >= StartX + skipWidth || y3 <= StartY + plateHeight - skipLength)
                                            {
                                                // Bottom-right cut-out. Example: skipWidth 20,
                                                // skipLength 15, plate 200 high at origin 0: a
                                                // triangle with x2 185 and y3 190 fails both parts
                                                // and is skipped.
                                                if (x2 <= StartX + PlateWidth - skipWidth ||
                                                    y3 <= StartY + plateHeight - skipLength)
                                                {
                                                    // Only reached when every margin and corner test has
                                                    // passed.
                                                    if (isIgnore && isIgnoreDisplay)
                                                    {
                                                        // Uses the same point-up bounding box as the
                                                        // round-plate path.
                                                        if (x2 <= iP1x || x3 >= iP2x || y2 <= iP1y || y1 >= iP3y)
                                                        {
                                                            using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                            {
                                                                SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                                if (isRenderBorder)
                                                                {
                                                                    SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                                    SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                                        new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                                        SvgHelper.SvgxBrushes.Black,
                                                                        (float)(x1 - newGrWidth / 4f),
                                                                        (float)(y1 + newGrHeigh / 2f));
                                                                }
                                                            }

                                                            // Recorded exactly as on the round-plate path for
                                                            // point-up wells.
                                                            rotation = 180;
                                                            colIndex++;
                                                            numIndex++;
                                                            graphicNum++;
                                                            centerX.Add(x1 / ratioWidth - (Width - plateWidth) / 2f);
                                                            centerY.Add((y1 + newGrHeigh * 2f / 3f) / ratioHeight -
                                                                        (Height - plateHeight) / 2f);
                                                            offsetX.Add(0f);
                                                            offsetY.Add(
                                                                (newGrWidth / (2f * (float)Math.Sqrt(3.0)) + newGrHeigh / 3f) /
                                                                ratioHeight);
                                                            isrotateList.Add(rotation);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Drawn without the exclusion test.
                                                        using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                        {
                                                            SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                            if (isRenderBorder)
                                                            {
                                                                SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                                SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                                    new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                                    SvgHelper.SvgxBrushes.Black,
                                                                    (float)(x1 - newGrWidth / 4f),
                                                                    (float)(y1 + newGrHeigh / 2f));
                                                            }
                                                        }

                                                        // 180 rotation with the same centre and offset as
                                                        // the other point-up paths.
                                                        rotation = 180;
                                                        colIndex++;
                                                        numIndex++;
                                                        graphicNum++;
                                                        centerX.Add(x1 / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add((y1 + newGrHeigh * 2f / 3f) / ratioHeight -
                                                                    (Height - plateHeight) / 2f);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(
                                                            (newGrWidth / (2f * (float)Math.Sqrt(3.0)) + newGrHeigh / 3f) /
                                                            ratioHeight);
                                                        isrotateList.Add(rotation);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Moves to the next colour row even if every triangle in this row was
                        // skipped.
                        rowIndex++;
                    }

                    // The criss-cross layout is complete, so the method returns and the plain grid
                    // below is not drawn as well.
                    return;
                }

                // Plain grid: every cell holds a point-down triangle, columns advance by
                // newGrWidth + spacingOffect, and rows advance by newGrHeigh +
                // spacingHeightOffect.
                for (var k = 0; k < rowCount; k++)
                {
                    // Colour column restarts at the beginning of each row.
                    colIndex = 0;
                    for (var l = 0; l < colCount; l++)
                    {
                        // Example: newGrWidth 10 and spacingOffect 2 put the left corners at 0,
                        // 12, 24 and so on before the offsets are added.
                        var x1 = (float)((newGrWidth + spacingOffect) * l + StartX + plateSpaceWidth + placeWideSpace);
                        var y1 = (float)((newGrHeigh + spacingHeightOffect) * k + StartY + plateSpaceHeight +
                                         placeHeghtSpace);
                        // The right corner is one width along the same top edge.
                        var x2 = (float)((newGrWidth + spacingOffect) * l + StartX + newGrWidth + plateSpaceWidth +
                                         placeWideSpace);
                        var y2 = (float)((newGrHeigh + spacingHeightOffect) * k + StartY + plateSpaceHeight +
                                         placeHeghtSpace);
                        // The apex is centred under the top edge.
                        var x3 = (float)((newGrWidth + spacingOffect) * l + StartX + newGrWidth / 2f +
                                         plateSpaceWidth + placeWideSpace);
                        // The apex is one full height below the row top.
                        var y3 = (float)((newGrHeigh + spacingHeightOffect) * k + StartY + newGrHeigh +
                                         plateSpaceHeight + placeHeghtSpace);
                        // The shape is closed by repeating the first corner.
                        var vertex1 = new PointF(x1, y1);
                        var vertex2 = new PointF(x2, y2);
                        var vertex3 = new PointF(x3, y3);
                        var vertex4 = new PointF(x1, y1);
                        var points = new PointF[4] { vertex1, vertex2, vertex3, vertex4 };
                        // Offsets from the plate centre to each corner for the circle test.
                        var dx1 = StartX + PlateWidth / 2f - x1;
                        var dy1 = StartY + PlateHeight / 2f - y1;
                        var dx2 = StartX + PlateWidth / 2f - x2;
                        var dy2 = StartY + PlateHeight / 2f - y2;
                        var dx3 = StartX + PlateWidth / 2f - x3;
                        var dy3 = StartY + PlateHeight / 2f - y3;
                        // Same strict inset-circle test as the criss-cross layout.
                        C1In = dx1 * dx1 + dy1 * dy1 < (PlateWidth / 2f - plateSpaceWidth) *
                            (PlateWidth / 2f - plateSpaceWidth);
                        C2In = dx2 * dx2 + dy2 * dy2 < (PlateWidth / 2f - plateSpaceWidth) *
                            (PlateWidth / 2f - plateSpaceWidth);
                        C3In = dx3 * dx3 + dy3 * dy3 < (PlateWidth / 2f - plateSpaceWidth) *
                            (PlateWidth / 2f - plateSpaceWidth);
                        // Round plates need all three corners inside the circle; rectangular
                        // plates use the margin and corner tests in the else-if.
                        if (PlateisCircle)
                        {
                            if (C1In && C2In && C3In)
                            {
                                // The exclusion test requires both flags.
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    // Keeps the triangle only if its box x1..x2 by y1..y3 does not
                                    // overlap the exclusion rectangle.
                                    if (x2 <= iP1x || x1 >= iP2x || y3 <= iP1y ||
                                        y1 >= iP3y)
                                    {
                                        using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                        {
                                            SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                            if (isRenderBorder)
                                            {
                                                SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                    new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                    SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                    (float)(y2 + newGrHeigh / 3f));
                                            }
                                        }

                                        // Point-down, so there is no rotation and no offset.
                                        rotation = 0;
                                        colIndex++;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add(x3 / ratioWidth - (Width - plateWidth) / 2f);
                                        centerY.Add((y1 + newGrHeigh / 3f) / ratioHeight -
                                                    (Height - plateHeight) / 2f);
                                        offsetX.Add(0f);
                                        offsetY.Add(0f);
                                        isrotateList.Add(rotation);
                                    }
                                }
                                else
                                {
                                    // No exclusion test is applied on this path.
                                    using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                    {
                                        SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                        if (isRenderBorder)
                                        {
                                            SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                            SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                (float)(y2 + newGrHeigh / 3f));
                                        }
                                    }

                                    rotation = 0;
                                    colIndex++;
                                    numIndex++;
                                    graphicNum++;
                                    centerX.Add(x3 / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add((y1 + newGrHeigh / 3f) / ratioHeight -
                                                (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(rotation);
                                }
                            }
                        }
                        else if (x2 <= StartX + PlateWidth - plateSpaceWidth)
                        {
                            // Top-left cut-out check for a point-down triangle, using the left
                            // corner x1 and the top y1.
                            if (x1 >= StartX + skipWidth || y1 >= StartY + skipLength)
                            {
                                // Top-right cut-out check, using the right corner x2 and y2, which
                                // equals the top edge here.
                                if (x2 <= StartX + PlateWidth - skipWidth || y2 >= StartY + skipLength)
                                {
                                    // Bottom-left cut-out check, using the apex y3 as the bottom.
                                    if (x1 >= StartX + skipWidth || y3 <= StartY + plateHeight - skipLength)
                                    {
                                        // Bottom-right cut-out check. Failing any of these four
                                        // leaves the triangle undrawn.
                                        if (x2 <= StartX + PlateWidth - skipWidth ||
                                            y3 <= StartY + plateHeight - skipLength)
                                        {
                                            // Exclusion is applied only when isIgnore and
                                            // isIgnoreDisplay are both set.
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                // Same bounding-box test as the round-plate path.
                                                if (x2 <= iP1x || x1 >= iP2x || y3 <= iP1y ||
                                                    y1 >= iP3y)
                                                {
                                                    using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                    {
                                                        SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                        if (isRenderBorder)
                                                        {
                                                            SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                            SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                                new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                                SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                                (float)(y2 + newGrHeigh / 3f));
                                                        }
                                                    }

                                                    // Recorded as a point-down well with zero offset.
                                                    rotation = 0;
                                                    colIndex++;
                                                    numIndex++;
                                                    graphicNum++;
                                                    centerX.Add(x3 / ratioWidth - (Width - plateWidth) / 2f);
                                                    centerY.Add((y1 + newGrHeigh / 3f) / ratioHeight -
                                                                (Height - plateHeight) / 2f);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(rotation);
                                                }
                                            }
                                            else
                                            {
                                                // Drawn without the exclusion test.
                                                using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                {
                                                    SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                                    if (isRenderBorder)
                                                    {
                                                        SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                                        SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                            new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                            SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                            (float)(y2 + newGrHeigh / 3f));
                                                    }
                                                }

                                                rotation = 0;
                                                colIndex++;
                                                numIndex++;
                                                graphicNum++;
                                                centerX.Add(x3 / ratioWidth - (Width - plateWidth) / 2f);
                                                centerY.Add((y1 + newGrHeigh / 3f) / ratioHeight -
                                                            (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(rotation);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // One colour row per grid row, regardless of how many triangles were drawn.
                    rowIndex++;
                }

                // Leaves the switch after the plain grid; no other case runs.
                break;
            // At 90° the triangles point sideways. Even rows point right and odd rows point left,
            // nested between them. Each pair of rows advances y by newGrHeigh + 2 ×
            // newSpacingHeightOffect. In this case no circle test is made, and only isRenderBorder
            // and isIgnore control labels and exclusion.
            case AngleStyle.Angle_90:
                // Each pass is one row; every row then runs through all colCount columns.
                for (var i = 0; i < rowCount; i++)
                {
                    // Colour column restarts for each row.
                    colIndex = 0;
                    // Even rows hold right-pointing triangles with a flat left edge; odd rows hold
                    // left-pointing ones.
                    if (i % 2 == 0)
                    {
                        for (var col = 0; col < colCount; col++)
                        {
                            // Columns advance by newGrWidth + newSpacingOffect. No placeWideSpace
                            // term is added in this orientation.
                            var x1 = (float)((newGrWidth + newSpacingOffect) * col + StartX + plateSpaceWidth);
                            // Example with newGrHeigh 10 and newSpacingHeightOffect 1: row 0 spans
                            // y 0 to 10 and row 2 spans 12 to 22.
                            var y1 = (float)((newGrHeigh + 2f * newSpacingHeightOffect) * i / 2f + StartY +
                                             plateSpaceHeight);
                            // The right-hand point is one width to the right of the left edge.
                            var x2 = (float)(x1 + newGrWidth);
                            // The point sits at the vertical middle of the left edge.
                            var y2 = (float)(y1 + newGrHeigh / 2f);
                            // The bottom-left corner shares the top-left corner's x, forming the
                            // flat left edge.
                            var x3 = x1;
                            // The left edge is one full newGrHeigh tall.
                            var y3 = (float)(y1 + newGrHeigh);
                            // Corners are top-left, right point and bottom-left, then top-left
                            // again to close the shape.
                            var vertex1 = new PointF(x1, y1);
                            var vertex2 = new PointF(x2, y2);
                            var vertex3 = new PointF(x3, y3);
                            var vertex4 = new PointF(x1, y1);
                            var points = new PointF[4] { vertex1, vertex2, vertex3, vertex4 };
                            // Skips the triangle if its bottom passes plateHeight −
                            // plateSpaceHeight or its point passes plateWidth − plateSpaceWidth.
                            // Unlike the 0° layouts, both the bottom and right margins are
                            // checked.
                            if (!(y3 <= StartY + plateHeight - plateSpaceHeight) ||
                                !(x2 <= StartX + plateWidth - plateSpaceWidth))
                            {
                                continue;
                            }

                            // Skips a triangle that reaches into any skipWidth × skipLength
                            // corner. Comparisons are strict, so a triangle exactly on a cut-out
                            // boundary is kept.
                            if (x1 < StartX + skipWidth && y1 < StartY + skipLength ||
                                x2 > StartX + plateWidth - skipWidth && y1 < StartY + skipLength ||
                                x1 < StartX + skipWidth && y3 > StartY + plateHeight - skipLength ||
                                x2 > StartX + plateWidth - skipWidth && y3 > StartY + plateHeight - skipLength)
                            {
                                continue;
                            }

                            // In this orientation the exclusion rectangle depends on isIgnore
                            // alone.
                            if (isIgnore)
                            {
                                // The box runs from x1 to x2 and from y1 (top) to y3 (bottom).
                                // Touching counts as outside.
                                if (x2 <= iP1x || x1 >= iP2x || y3 <= iP1y || y1 >= iP3y)
                                {
                                    // The row's colour array must cover every triangle drawn in
                                    // this row.
                                    using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                    {
                                        SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                        if (isRenderBorder)
                                        {
                                            SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                            // The label sits a quarter width in from the left edge
                                            // and a fifth of the height above the middle point.
                                            SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                (float)(y2 - newGrHeigh / 5f));
                                        }
                                    }

                                    // Counters advance only for drawn triangles.
                                    colIndex++;
                                    numIndex++;
                                    graphicNum++;
                                    // x1 + newGrWidth/3 is the centroid's x for a triangle with a
                                    // vertical edge at x1 and its point at x1 + newGrWidth.
                                    centerX.Add((x1 + newGrWidth / 3f) / ratioWidth -
                                                (Width - plateWidth) / 2f);
                                    // The centroid's y is the middle of the left edge.
                                    centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                    // Right-pointing wells store no offset.
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    // Recorded as 0, although the template's point faces down and
                                    // this triangle points right.
                                    rotation = 0;
                                    isrotateList.Add(rotation);
                                }
                            }
                            else
                            {
                                // No exclusion test runs when isIgnore is false.
                                using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                {
                                    SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                    if (isRenderBorder)
                                    {
                                        SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                        SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                            new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                            SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                            (float)(y2 - newGrHeigh / 5f));
                                    }
                                }

                                // Same recording as the exclusion path for right-pointing wells.
                                colIndex++;
                                numIndex++;
                                graphicNum++;
                                centerX.Add((x1 + newGrWidth / 3f) / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                rotation = 0;
                                isrotateList.Add(rotation);
                            }
                        }

                        // Next colour row; it is incremented in both the even and odd branches,
                        // once per grid row.
                        rowIndex++;
                    }
                    else
                    {
                        // Odd rows sit between the even rows, offset by newGrHeigh/2 +
                        // newSpacingHeightOffect.
                        for (var col = 0; col < colCount; col++)
                        {
                            // Uses the same column pitch as even rows, so each left point lines up
                            // with the even rows' left edges.
                            var x1 = (float)((newGrWidth + newSpacingOffect) * col + StartX + plateSpaceWidth);
                            // y1 is the left point's height. With height 10 and spacing 1, row 1
                            // has y1 11 and spans 6 to 16; row 3 has y1 23 and spans 18 to 28.
                            var y1 = (float)((newGrHeigh + 2f * newSpacingHeightOffect) * (i - 1) / 2f +
                                             plateSpaceHeight + StartY + newGrHeigh + newSpacingHeightOffect);
                            var x2 = (float)(x1 + newGrWidth);
                            // Top-right corner, half a height above the point.
                            var y2 = (float)(y1 - newGrHeigh / 2f);
                            // The flat edge is on the right, so both right corners share x2.
                            var x3 = x2;
                            // Bottom-right corner, half a height below the point.
                            var y3 = (float)(y1 + newGrHeigh / 2f);
                            // Corners are left point, top-right and bottom-right, then the point
                            // again.
                            var vertex1 = new PointF(x1, y1);
                            var vertex2 = new PointF(x2, y2);
                            var vertex3 = new PointF(x3, y3);
                            var vertex4 = new PointF(x1, y1);
                            var points = new PointF[4] { vertex1, vertex2, vertex3, vertex4 };
                            // Same margin test as even rows, using y3 as the bottom and x2 as the
                            // right edge.
                            if (!(y3 <= StartY + plateHeight - plateSpaceHeight) ||
                                !(x2 <= StartX + plateWidth - plateSpaceWidth))
                            {
                                continue;
                            }

                            // Corner cut-outs use y2 as the top and y3 as the bottom of this
                            // left-pointing triangle.
                            if (x1 < StartX + skipWidth && y2 < StartY + skipLength ||
                                x2 > StartX + plateWidth - skipWidth && y2 < StartY + skipLength ||
                                x1 < StartX + skipWidth && y3 > StartY + plateHeight - skipLength ||
                                x2 > StartX + plateWidth - skipWidth && y3 > StartY + plateHeight - skipLength)
                            {
                                continue;
                            }

                            // The exclusion rectangle again depends on isIgnore alone.
                            if (isIgnore)
                            {
                                // The box runs from x1 to x2 and from y2 (top) to y3 (bottom).
                                if (x2 <= iP1x || x1 >= iP2x || y3 <= iP1y || y2 >= iP3y)
                                {
                                    using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                    {
                                        SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                        if (isRenderBorder)
                                        {
                                            SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                            // The label sits a quarter width in from the point and
                                            // a third of the height below the top corner.
                                            SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                                new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                                SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                                (float)(y2 + newGrHeigh / 3f));
                                        }
                                    }

                                    colIndex++;
                                    numIndex++;
                                    graphicNum++;
                                    // Stores x1 + newGrWidth/3, the same horizontal expression as
                                    // the right-pointing rows.
                                    centerX.Add((x1 + newGrWidth / 3f) / ratioWidth -
                                                (Width - plateWidth) / 2f);
                                    // y1 is the point's height, which is the vertical middle of
                                    // this triangle.
                                    centerY.Add(y1 / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetY.Add(0f);
                                    // Offset for left-pointing wells: newGrHeigh/(2√3) scaled by
                                    // ratioHeight. Example: newGrHeigh 10 and ratioHeight 1 give
                                    // about 2.887.
                                    offsetX.Add(newGrHeigh / (2f * (float)Math.Sqrt(3.0)) / ratioHeight);
                                    // 180 marks a left-pointing well, the opposite of the even
                                    // rows.
                                    rotation = 180;
                                    isrotateList.Add(rotation);
                                }
                            }
                            else
                            {
                                // Drawn without the exclusion test when isIgnore is false.
                                using (var brush = new SvgHelper.SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                {
                                    SvgHelper.SvgGraphicsHelper.FillPolygon(g, brush, points);
                                    if (isRenderBorder)
                                    {
                                        SvgHelper.SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                        SvgHelper.SvgGraphicsHelper.DrawString(g, numIndex.ToString(),
                                            new SvgHelper.SvgxFont("verdana", (float)(diameter / 5f)),
                                            SvgHelper.SvgxBrushes.Black, (float)(x1 + newGrWidth / 4f),
                                            (float)(y2 + newGrHeigh / 3f));
                                    }
                                }

                                // Recording matches the exclusion path for left-pointing wells.
                                colIndex++;
                                numIndex++;
                                graphicNum++;
                                centerX.Add((x1 + newGrWidth / 3f) / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add(y1 / ratioHeight - (Height - plateHeight) / 2f);
                                offsetY.Add(0f);
                                offsetX.Add(newGrHeigh / (2f * (float)Math.Sqrt(3.0)) / ratioHeight);
                                rotation = 180;
                                isrotateList.Add(rotation);
                            }
                        }

                        // Advances the colour row after the odd row.
                        rowIndex++;
                    }
                }

                break;
            // Any other angle draws nothing, leaving only the template points, the model value and
            // the emptied offset lists.
            default:
                return;
        }
    }
}
