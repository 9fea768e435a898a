/*
 * Lays out a field of regular octagons, each with side length diameter, over a plate area and
 * paints them into an SvgDocument. Each octagon's eight vertices are derived from a cell position,
 * then the cell is kept or dropped by the plate shape (all vertices inside a circle, or a
 * rectangle with notched corners) and by an optional excluded rectangle. Every kept octagon is
 * filled with a colour from jaggeArrayColor, optionally outlined and numbered, and its scaled
 * centre is appended to centerX and centerY. The first kept octagon also seeds pointX and pointY
 * with its vertex offsets. Two layouts exist: a staggered criss-cross layout that returns early,
 * and a plain row and column grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Svg;
using PlateStatus;
using PlateStatusSVG.SvgHelper;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {

        /// <summary>
        /// Paints every surviving octagon into g in row-major order and appends per-cell data to
        /// the builder's shared lists. numIndex, graphicNum, centerX, centerY, isrotateList, pointX
        /// and pointY are not reset here, so numbering and list contents carry on from whatever
        /// they held on entry. The geometry fields (diameter, newGrWidth, spacing and margin
        /// values, StartX and StartY) and jaggeArrayColor must be set before the call.
        /// </summary>
        void PaintMainOctagonal(SvgDocument g)
        {
            // Row cursor into jaggeArrayColor. It is incremented once per pass of the outer loop
            // in every branch, so it always equals i when a colour is looked up.
            int rowIndex = 0;
            // Records which cell shape produced the lists filled below; "O" is the value this
            // octagonal painter sets.
            this.model = "O";
            // Only the offset lists are replaced here. Each kept cell appends one zero to offsetX,
            // offsetY and isrotateList, so after the call offsetX and offsetY have exactly one
            // entry per cell kept in this call.
            this.offsetX = new List<float>();
            this.offsetY = new List<float>();
            // The criss-cross layout staggers the rows: rows sit half a vertical pitch apart and
            // odd rows are shifted right by half a horizontal pitch. After its loops the method
            // returns, so the plain grid below never runs in this mode.
            if (this.isCrissCross)
            {
                // Each pass of i is one staggered row. Even and odd rows use separate copies of
                // the same vertex, test and paint logic, and differ only in the x00, y00 and x06
                // formulas.
                for (int i = 0; i < this.rowCount; i++)
                {
                    // Counts only the cells actually painted in this row, not the grid column j.
                    // jaggeArrayColor[rowIndex] is therefore consumed densely: the third painted
                    // cell uses index 2 even if an earlier j was skipped.
                    int colIndex = 0;
                    // Even rows start at the left margin. Their vertical offset is pitch * i / 2,
                    // so with pitch 36 rows 0, 2 and 4 sit at 0, 36 and 72.
                    if (i % 2 == 0)
                    {
                        // Walks every column position. Cells that fail a test are simply not
                        // painted, and the loop moves on to the next j.
                        for (int j = 0; (j < this.colCount); ++j)
                        {
                            // x00 is the left end of the octagon's top edge: the cell's left side
                            // plus the diagonal's horizontal run diameter*sin45. Example with
                            // newGrWidth 30, spacingOffect 5, j 2, StartX 0, placeWideSpace 0,
                            // plateSpaceWidth 10 and diameter 10: the left side is 35*2+10 = 80,
                            // so x00 = 80+7.071 = 87.071.
                            float x00 = (float)((this.newGrWidth + this.spacingOffect) * j + this.plateSpaceWidth + this.StartX + this.placeWideSpace + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));
                            // Top of the octagon. The division by 2 halves the vertical pitch for
                            // even staggered rows, so row 2 lands where row 1 would in the plain
                            // grid.
                            float y00 = (float)((this.newGrHeigh + this.spacingHeightOffect) * i / 2.0f + this.StartY + this.placeHeghtSpace + this.plateSpaceHeight);

                            // The top edge runs horizontally for one full side length. Continuing
                            // the example, x01 = 97.071.
                            float x01 = (float)(x00 + this.diameter);
                            float y01 = y00;

                            // p02 ends the upper-right diagonal, which is diameter*sin45 across
                            // and down. In the example x02 = 104.142, which is the octagon's
                            // rightmost x, so the overall width is diameter*(1+sqrt2), about 24.14
                            // for diameter 10.
                            float x02 = (float)(x01 + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));
                            float y02 = (float)(y00 + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));

                            // The right edge is vertical with length diameter, from y02 down to
                            // y03.
                            float x03 = x02;
                            float y03 = (float)(y02 + this.diameter);

                            // p04 is the bottom end of the lower-right diagonal. Its y (y02 +
                            // diameter + diameter*sin45) is the octagon's lowest point, so the
                            // total height equals the width.
                            float x04 = x01;
                            float y04 = (float)(y02 + this.diameter + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));

                            // The bottom edge mirrors the top, from x01 back to x00 at the lowest
                            // y. y05 is used later as the octagon's bottom bound.
                            float x05 = x00;
                            float y05 = y04;

                            // x06 is the cell's left side without the diagonal run, i.e. the
                            // octagon's leftmost x. In the example it is 80. It serves as the left
                            // bound in every filter and as the base of the stored centre.
                            float x06 = (float)((this.newGrWidth + this.spacingOffect) * j + this.StartX + this.placeWideSpace + this.plateSpaceWidth);
                            float y06 = y03;

                            // The left edge is vertical from y06 (= y03) up to y07 (= y02). y07 is
                            // also reused as the label's y position.
                            float x07 = x06;
                            float y07 = y02;

                            // Vertices are ordered clockwise from the top-left of the top edge,
                            // which gives a simple convex outline.
                            PointF p00 = new PointF(x00, y00);
                            PointF p01 = new PointF(x01, y01);
                            PointF p02 = new PointF(x02, y02);
                            PointF p03 = new PointF(x03, y03);
                            PointF p04 = new PointF(x04, y04);
                            PointF p05 = new PointF(x05, y05);
                            PointF p06 = new PointF(x06, y06);
                            PointF p07 = new PointF(x07, y07);
                            // p08 repeats p00, so the outline passed to the drawing calls is
                            // explicitly closed.
                            PointF p08 = new PointF(x00, y00);

                            // Nine entries, eight distinct vertices plus the closing copy. Later
                            // loops stop at Length - 1 so the duplicate is not stored twice.
                            PointF[] pointArray = new PointF[9] { p00, p01, p02, p03, p04, p05, p06, p07, p08 };

                            // Circle test for vertex p00: squared distance from the plate centre
                            // (StartX + PlateWidth/2, StartY + PlateHeight/2) must be strictly
                            // less than the squared usable radius PlateWidth/2 - plateSpaceWidth.
                            // Example: PlateWidth 100, plateSpaceWidth 5, centre (50,50) gives
                            // radius 45, limit 2025. A vertex at (80,80) gives 900+900 = 1800,
                            // which is inside. A vertex exactly on the circle counts as outside.
                            this.C1In = (((this.StartX + (this.PlateWidth / 2f) - x00) * (this.StartX + (this.PlateWidth / 2f) - x00) + (this.StartY + (this.PlateHeight / 2f) - y00) * (this.StartY + (this.PlateHeight / 2f) - y00)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            // The same inequality is repeated for p01 through p07. Only PlateWidth
                            // sets the radius, so the region is a circle even if PlateHeight
                            // differs.
                            this.C2In = (((this.StartX + (this.PlateWidth / 2f) - x01) * (this.StartX + (this.PlateWidth / 2f) - x01) + (this.StartY + (this.PlateHeight / 2f) - y01) * (this.StartY + (this.PlateHeight / 2f) - y01)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C3In = (((this.StartX + (this.PlateWidth / 2f) - x02) * (this.StartX + (this.PlateWidth / 2f) - x02) + (this.StartY + (this.PlateHeight / 2f) - y02) * (this.StartY + (this.PlateHeight / 2f) - y02)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C4In = (((this.StartX + (this.PlateWidth / 2f) - x03) * (this.StartX + (this.PlateWidth / 2f) - x03) + (this.StartY + (this.PlateHeight / 2f) - y03) * (this.StartY + (this.PlateHeight / 2f) - y03)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C5In = (((this.StartX + (this.PlateWidth / 2f) - x04) * (this.StartX + (this.PlateWidth / 2f) - x04) + (this.StartY + (this.PlateHeight / 2f) - y04) * (this.StartY + (this.PlateHeight / 2f) - y04)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C6In = (((this.StartX + (this.PlateWidth / 2f) - x05) * (this.StartX + (this.PlateWidth / 2f) - x05) + (this.StartY + (this.PlateHeight / 2f) - y05) * (this.StartY + (this.PlateHeight / 2f) - y05)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C7In = (((this.StartX + (this.PlateWidth / 2f) - x06) * (this.StartX + (this.PlateWidth / 2f) - x06) + (this.StartY + (this.PlateHeight / 2f) - y06) * (this.StartY + (this.PlateHeight / 2f) - y06)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            // These flags are builder fields overwritten for every cell. They are
                            // computed in rectangular mode too but read only in the circle branch,
                            // and after the method they hold the last cell's results.
                            this.C8In = (((this.StartX + (this.PlateWidth / 2f) - x07) * (this.StartX + (this.PlateWidth / 2f) - x07) + (this.StartY + (this.PlateHeight / 2f) - y07) * (this.StartY + (this.PlateHeight / 2f) - y07)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));

                            // PlateisCircle selects the acceptance rule:
                            // all-vertices-inside-circle here, or the rectangular bounds and
                            // corner notches in the else branch.
                            if (this.PlateisCircle)
                            {
                                // A convex octagon whose eight corners all lie inside a disc lies
                                // wholly inside it. So one corner at or beyond the radius drops
                                // the whole cell without painting or counting it.
                                if (this.C1In && this.C2In && this.C3In && this.C4In && this.C5In && this.C6In && this.C7In && this.C8In)
                                {
                                    // The excluded rectangle applies only when both isIgnore and
                                    // isIgnoreDisplay are true. Otherwise every cell that passes
                                    // the shape test is painted.
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // Bounding-box overlap with the rectangle from (iP1x,
                                        // iP1y) to (iP2x, iP3y); overlapping cells fall into the
                                        // empty block and are skipped. Example with iP1x 50, iP2x
                                        // 100, iP1y 60, iP3y 120: an octagon spanning x 80..104
                                        // and y 90..114 passes all four comparisons and is
                                        // skipped. Merely touching an edge is not an overlap,
                                        // because the comparisons are strict.
                                        if (x02 > this.iP1x && x06 < this.iP2x && y05 > this.iP1y && y00 < this.iP3y)
                                        {
                                        }
                                        else
                                        {
                                            // The colour comes from jaggeArrayColor at the current
                                            // row and the painted-cell count. The row array must
                                            // therefore hold at least as many entries as cells
                                            // painted in that row. The brush is disposed when the
                                            // using block ends.
                                            using (var drawBackBrush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                            {
                                                // Passes the closed nine-point outline and the
                                                // cell's brush to FillPolygon on the document.
                                                g.FillPolygon(drawBackBrush, pointArray);
                                                // Borders and labels are optional. The fill happens
                                                // whether or not isRenderBorder is set.
                                                if (this.isRenderBorder)
                                                {
                                                    g.DrawPolygon(borderPen, pointArray);
                                                    // The label is numIndex before it is incremented, so
                                                    // the first painted cell shows the value numIndex
                                                    // held on entry. It sits at x00 - diameter/4 and at
                                                    // y07, the top of the left edge, with a font size of
                                                    // a quarter of newGrWidth.
                                                    g.DrawString(numIndex.ToString(),
                                                        new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                        (float)(x00 - diameter / 4f), y07);
                                                }
                                            }

                                            // colIndex, numIndex and graphicNum advance only for
                                            // painted cells, so skipped cells leave no gaps in the
                                            // colour index or the numbering.
                                            colIndex++;
                                            // numIndex persists across calls and branches, giving
                                            // each painted octagon a running number.
                                            numIndex++;
                                            graphicNum++;

                                            // Centre x is the cell's left side plus half of
                                            // newGrWidth, divided by ratioWidth, minus half the
                                            // horizontal difference between Width and plateWidth.
                                            // Example: x06 80, newGrWidth 30, ratioWidth 2, Width
                                            // 240, plateWidth 200 gives 95/2 - 20 = 27.5.
                                            this.centerX.Add((float)(x06 + newGrWidth / 2.0f) / ratioWidth - ((this.Width - this.plateWidth) / 2f));
                                            // Centre y uses the octagon's top plus half of
                                            // newGrHeigh, scaled by ratioHeight and shifted by
                                            // half of Height - plateHeight, mirroring the x
                                            // calculation.
                                            this.centerY.Add((float)(y00 + newGrHeigh / 2.0f) / ratioHeight - ((this.Height - this.plateHeight) / 2f));
                                            // One zero offset and one zero rotation are appended
                                            // per centre, keeping these lists index-aligned with
                                            // the centres added by this call.
                                            this.offsetX.Add(0.0f);
                                            this.offsetY.Add(0.0f);
                                            this.isrotateList.Add(0.0f);

                                            // True only when this cell's centre is the first entry
                                            // in centerX, i.e. the list was empty before this call
                                            // and this is the first painted cell. Only then are
                                            // template vertex offsets recorded.
                                            if (this.centerX.Count == 1)
                                            {
                                                // Stops at Length - 1, so the eight distinct
                                                // vertices are stored and the closing copy p08 is
                                                // left out.
                                                for (int y = 0; y < pointArray.Length - 1; y++)
                                                {
                                                    // Each vertex is scaled by the same ratio as the
                                                    // centres and expressed relative to centerX[0] and
                                                    // centerY[0]. pointX and pointY thus describe the
                                                    // octagon's outline around a stored centre.
                                                    pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                                    pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without an active excluded rectangle, a cell inside the
                                        // circle is painted directly, with the same colour lookup,
                                        // border, label and list updates as above.
                                        using (var drawBackBrush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                        {
                                            g.FillPolygon(drawBackBrush, pointArray);
                                            if (this.isRenderBorder)
                                            {
                                                g.DrawPolygon(borderPen, pointArray);
                                                g.DrawString(numIndex.ToString(),
                                                    new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                    (float)(x00 - diameter / 4f), y07);
                                            }
                                        }
                                        // The counters advance exactly as in the
                                        // excluded-rectangle path, so both paths share one
                                        // numbering sequence.
                                        colIndex++;
                                        numIndex++;
                                        graphicNum++;

                                        // The centre formula is identical in every branch, so
                                        // centres from staggered and plain layouts use the same
                                        // coordinate frame.
                                        this.centerX.Add((float)(x06 + newGrWidth / 2.0f) / ratioWidth - ((this.Width - this.plateWidth) / 2f));
                                        this.centerY.Add((float)(y00 + newGrHeigh / 2.0f) / ratioHeight - ((this.Height - this.plateHeight) / 2f));
                                        this.offsetX.Add(0.0f);
                                        this.offsetY.Add(0.0f);
                                        this.isrotateList.Add(0.0f);

                                        // The template outline is recorded at most once per call,
                                        // from whichever branch paints the first cell when centerX
                                        // started empty.
                                        if (this.centerX.Count == 1)
                                        {
                                            for (int y = 0; y < pointArray.Length - 1; y++)
                                            {
                                                pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                                pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Rectangular plate: the octagon's rightmost x02 and lowest y05
                                // must stay within the plate minus its margins. Example: StartX 0,
                                // plateWidth 200, plateSpaceWidth 10 allows x02 up to 190, so an
                                // octagon reaching 195 is dropped. Comparisons use <=, so touching
                                // the limit is allowed.
                                if ((x02 <= this.StartX + plateWidth - plateSpaceWidth) && (y05 <= this.StartY + plateHeight - plateSpaceHeight))
                                {
                                    // Top-left notch: the cell is dropped only if its left side is
                                    // left of StartX + skipWidth and its top is above StartY +
                                    // skipLength. Example: skipWidth 40, skipLength 30 drops a
                                    // cell at x06 15, y00 10 but keeps one at x06 15, y00 50.
                                    if ((x06 >= this.StartX + skipWidth) || (y00 >= this.StartY + skipLength))
                                    {
                                        // Top-right notch: dropped only when the right side x02
                                        // passes plateWidth - skipWidth and the top (y01 equals
                                        // y00) is still within skipLength of the plate top.
                                        if ((x02 <= this.StartX + plateWidth - skipWidth) || (y01 >= this.StartY + skipLength))
                                        {
                                            // Bottom-left notch: dropped only when the left side
                                            // is within skipWidth of the plate's left and the
                                            // bottom y05 is within skipLength of the plate bottom.
                                            if ((x06 >= this.StartX + skipWidth) || (y05 <= this.StartY + plateHeight - skipLength))
                                            {
                                                // Bottom-right notch: dropped only when both the
                                                // right side and the bottom fall inside the corner
                                                // band. A skipWidth or skipLength of zero or less
                                                // makes the matching notch never apply, since one
                                                // comparison then always holds.
                                                if ((x02 <= this.StartX + plateWidth - skipWidth) || (y05 <= this.StartY + plateHeight - skipLength))
                                                {
                                                    // Inside the notched rectangle, the optional
                                                    // excluded rectangle is checked the same way as in
                                                    // circle mode.
                                                    if (isIgnore && isIgnoreDisplay)
                                                    {
                                                        // Same strict overlap test on the bounding box
                                                        // x06..x02 by y00..y05. Overlapping cells are left
                                                        // unpainted and uncounted.
                                                        if (x02 > iP1x && x06 < iP2x && y05 > iP1y && y00 < iP3y)
                                                        {
                                                        }
                                                        else
                                                        {
                                                            // Painted cells here use the same dense colour
                                                            // lookup, so a notched-off corner cell does not
                                                            // consume a colour entry.
                                                            using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                                            {
                                                                g.FillPolygon(drawBackBrush, pointArray);
                                                                if (this.isRenderBorder)
                                                                {
                                                                    g.DrawPolygon(borderPen, pointArray);
                                                                    g.DrawString(numIndex.ToString(),
                                                                        new SvgxFont("verdana", newGrWidth / 4),
                                                                        SvgxBrushes.Black, (float)(x00 - diameter / 4f),
                                                                        y07);
                                                                }
                                                            }
                                                            // Advancing colIndex here is what moves the next
                                                            // painted cell on to the next colour in this row.
                                                            colIndex++;
                                                            numIndex++;
                                                            graphicNum++;

                                                            // The centre is stored in the same scaled,
                                                            // plate-relative units as in circle mode.
                                                            this.centerX.Add(
                                                                (float)(x06 + newGrWidth / 2.0f) / ratioWidth -
                                                                ((this.Width - this.plateWidth) / 2f));
                                                            this.centerY.Add(
                                                                (float)(y00 + newGrHeigh / 2.0f) / ratioHeight -
                                                                ((this.Height - this.plateHeight) / 2f));
                                                            this.offsetX.Add(0.0f);
                                                            this.offsetY.Add(0.0f);
                                                            this.isrotateList.Add(0.0f);

                                                            // Vertex offsets come from the first painted octagon
                                                            // regardless of which shape rule admitted it.
                                                            if (this.centerX.Count == 1)
                                                            {
                                                                for (int y = 0; y < pointArray.Length - 1; y++)
                                                                {
                                                                    pointX.Add(pointArray[y].X / ratioWidth -
                                                                               centerX[0]);
                                                                    pointY.Add(pointArray[y].Y / ratioHeight -
                                                                               centerY[0]);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No excluded rectangle is active, so any cell
                                                        // passing the bounds and all four notch tests is
                                                        // painted.
                                                        using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                                        {
                                                            g.FillPolygon(drawBackBrush, pointArray);
                                                            if (this.isRenderBorder)
                                                            {
                                                                g.DrawPolygon(borderPen, pointArray);
                                                                g.DrawString(numIndex.ToString(),
                                                                    new SvgxFont("verdana", newGrWidth / 4),
                                                                    SvgxBrushes.Black, (float)(x00 - diameter / 4f),
                                                                    y07);
                                                            }
                                                        }
                                                        // Counting happens after drawing, so the label drawn
                                                        // above carries the pre-increment numIndex.
                                                        colIndex++;
                                                        numIndex++;
                                                        graphicNum++;

                                                        // The centre x depends only on the column's left
                                                        // side and newGrWidth, not on the octagon's computed
                                                        // width.
                                                        this.centerX.Add(
                                                            (float)(x06 + newGrWidth / 2.0f) / ratioWidth -
                                                            ((this.Width - this.plateWidth) / 2f));
                                                        this.centerY.Add(
                                                            (float)(y00 + newGrHeigh / 2.0f) / ratioHeight -
                                                            ((this.Height - this.plateHeight) / 2f));
                                                        this.offsetX.Add(0.0f);
                                                        this.offsetY.Add(0.0f);
                                                        this.isrotateList.Add(0.0f);

                                                        // When centerX already held entries on entry, this
                                                        // condition is never true in this call and pointX
                                                        // and pointY receive nothing.
                                                        if (this.centerX.Count == 1)
                                                        {
                                                            for (int y = 0; y < pointArray.Length - 1; y++)
                                                            {
                                                                pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                                                pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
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
                        // Advanced once per even row, whether or not any cell in it was painted.
                        rowIndex++;
                    }
                    else
                    {
                        // Odd staggered rows shift right by half a horizontal pitch so their cells
                        // sit between the even rows' cells.
                        for (int j = 0; (j < this.colCount); ++j)
                        {
                            // x00 adds (newGrWidth + spacingOffect)/2 to the even-row formula.
                            // Example: newGrWidth 30 and spacingOffect 5 shift odd rows right by
                            // 17.5.
                            float x00 = (float)((this.newGrWidth + this.spacingOffect) * j + this.plateSpaceWidth + this.StartX + this.placeWideSpace + this.newGrWidth / 2.0f + this.spacingOffect / 2.0f + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));
                            // (i-1)/2 pitches plus half a pitch equals i/2 pitches, so odd rows
                            // follow the same vertical spacing as even rows. With newGrHeigh 30
                            // and spacingHeightOffect 6 (pitch 36), row 1 sits at 18 and row 3 at
                            // 54.
                            float y00 = (float)((this.newGrHeigh + this.spacingHeightOffect) * (i - 1) / 2.0f + this.newGrHeigh / 2.0f + this.StartY + this.placeHeghtSpace + this.spacingHeightOffect / 2.0f + this.plateSpaceHeight);

                            float x01 = (float)(x00 + this.diameter);
                            float y01 = y00;

                            float x02 = (float)(x01 + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));
                            float y02 = (float)(y00 + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));

                            float x03 = x02;
                            float y03 = (float)(y02 + this.diameter);

                            float x04 = x01;
                            float y04 = (float)(y02 + this.diameter + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));

                            float x05 = x00;
                            float y05 = y04;

                            // The left side gets the same half-pitch shift as x00, so the octagon
                            // stays diameter*sin45 wide on its left diagonal.
                            float x06 = (float)((this.newGrWidth + this.spacingOffect) * j + this.newGrWidth / 2.0f + this.spacingOffect / 2.0f + this.StartX + this.placeWideSpace + this.plateSpaceWidth);
                            float y06 = y03;

                            float x07 = x06;
                            float y07 = y02;

                            PointF p00 = new PointF(x00, y00);
                            PointF p01 = new PointF(x01, y01);
                            PointF p02 = new PointF(x02, y02);
                            PointF p03 = new PointF(x03, y03);
                            PointF p04 = new PointF(x04, y04);
                            PointF p05 = new PointF(x05, y05);
                            PointF p06 = new PointF(x06, y06);
                            PointF p07 = new PointF(x07, y07);
                            PointF p08 = new PointF(x00, y00);


                            // The outline is built exactly as for even rows; only the base
                            // position differs.
                            PointF[] pointArray = new PointF[9] { p00, p01, p02, p03, p04, p05, p06, p07, p08 };

                            this.C1In = (((this.StartX + (this.PlateWidth / 2f) - x00) * (this.StartX + (this.PlateWidth / 2f) - x00) + (this.StartY + (this.PlateHeight / 2f) - y00) * (this.StartY + (this.PlateHeight / 2f) - y00)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C2In = (((this.StartX + (this.PlateWidth / 2f) - x01) * (this.StartX + (this.PlateWidth / 2f) - x01) + (this.StartY + (this.PlateHeight / 2f) - y01) * (this.StartY + (this.PlateHeight / 2f) - y01)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C3In = (((this.StartX + (this.PlateWidth / 2f) - x02) * (this.StartX + (this.PlateWidth / 2f) - x02) + (this.StartY + (this.PlateHeight / 2f) - y02) * (this.StartY + (this.PlateHeight / 2f) - y02)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C4In = (((this.StartX + (this.PlateWidth / 2f) - x03) * (this.StartX + (this.PlateWidth / 2f) - x03) + (this.StartY + (this.PlateHeight / 2f) - y03) * (this.StartY + (this.PlateHeight / 2f) - y03)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C5In = (((this.StartX + (this.PlateWidth / 2f) - x04) * (this.StartX + (this.PlateWidth / 2f) - x04) + (this.StartY + (this.PlateHeight / 2f) - y04) * (this.StartY + (this.PlateHeight / 2f) - y04)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C6In = (((this.StartX + (this.PlateWidth / 2f) - x05) * (this.StartX + (this.PlateWidth / 2f) - x05) + (this.StartY + (this.PlateHeight / 2f) - y05) * (this.StartY + (this.PlateHeight / 2f) - y05)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C7In = (((this.StartX + (this.PlateWidth / 2f) - x06) * (this.StartX + (this.PlateWidth / 2f) - x06) + (this.StartY + (this.PlateHeight / 2f) - y06) * (this.StartY + (this.PlateHeight / 2f) - y06)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            this.C8In = (((this.StartX + (this.PlateWidth / 2f) - x07) * (this.StartX + (this.PlateWidth / 2f) - x07) + (this.StartY + (this.PlateHeight / 2f) - y07) * (this.StartY + (this.PlateHeight / 2f) - y07)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                            // Shape filtering for odd rows repeats the even-row rules unchanged,
                            // so only the shifted positions change which cells survive.
                            if (this.PlateisCircle)
                            {
                                // With the shift, odd-row cells near the right edge of a circular
                                // plate are more likely to have a vertex fall outside the radius
                                // and be dropped.
                                if (this.C1In && this.C2In && this.C3In && this.C4In && this.C5In && this.C6In && this.C7In && this.C8In)
                                {
                                    if (this.isIgnore && this.isIgnoreDisplay)
                                    {
                                        // The same strict bounding-box overlap with the excluded
                                        // rectangle, applied to the shifted odd-row positions.
                                        if (x02 > this.iP1x && x06 < this.iP2x && y05 > this.iP1y && y00 < this.iP3y)
                                        {
                                        }
                                        else
                                        {
                                            // Odd rows index jaggeArrayColor at their own
                                            // rowIndex, so colours are supplied per staggered row
                                            // rather than per pair of rows.
                                            using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                            {
                                                g.FillPolygon(drawBackBrush, pointArray);
                                                if (this.isRenderBorder)
                                                {
                                                    g.DrawPolygon(borderPen, pointArray);
                                                    g.DrawString(numIndex.ToString(),
                                                        new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                        (float)(x00 - diameter / 4f), y07);
                                                }
                                            }
                                            colIndex++;
                                            numIndex++;
                                            graphicNum++;

                                            // Because x06 already contains the half-pitch shift,
                                            // odd-row centres come out shifted by the same amount
                                            // divided by ratioWidth.
                                            this.centerX.Add((float)(x06 + newGrWidth / 2.0f) / ratioWidth - ((this.Width - this.plateWidth) / 2f));
                                            this.centerY.Add((float)(y00 + newGrHeigh / 2.0f) / ratioHeight - ((this.Height - this.plateHeight) / 2f));
                                            this.offsetX.Add(0.0f);
                                            this.offsetY.Add(0.0f);
                                            this.isrotateList.Add(0.0f);

                                            // If an odd row happens to paint the very first cell
                                            // of the call, its shifted octagon supplies the
                                            // template offsets.
                                            if (this.centerX.Count == 1)
                                            {
                                                for (int y = 0; y < pointArray.Length - 1; y++)
                                                {
                                                    pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                                    pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Inside the circle with no excluded rectangle active:
                                        // paint directly.
                                        using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                        {
                                            g.FillPolygon(drawBackBrush, pointArray);
                                            if (this.isRenderBorder)
                                            {
                                                g.DrawPolygon(borderPen, pointArray);
                                                g.DrawString(numIndex.ToString(),
                                                    new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                    (float)(x00 - diameter / 4f), y07);
                                            }
                                        }
                                        colIndex++;
                                        numIndex++;
                                        graphicNum++;

                                        // Centres are appended in painting order, so list index n
                                        // matches the cell labelled with the n-th number from this
                                        // call.
                                        this.centerX.Add((float)(x06 + newGrWidth / 2.0f) / ratioWidth - ((this.Width - this.plateWidth) / 2f));
                                        this.centerY.Add((float)(y00 + newGrHeigh / 2.0f) / ratioHeight - ((this.Height - this.plateHeight) / 2f));
                                        this.offsetX.Add(0.0f);
                                        this.offsetY.Add(0.0f);
                                        this.isrotateList.Add(0.0f);
                                        

                                        if (this.centerX.Count == 1)
                                        {
                                            for (int y = 0; y < pointArray.Length - 1; y++)
                                            {
                                                pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                                pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Odd-row rectangular bounds: the shifted rightmost x02 must still
                                // lie within plateWidth - plateSpaceWidth. With a half-pitch shift
                                // the last column is often dropped here.
                                if (x02 <= this.StartX + plateWidth - plateSpaceWidth && y05 <= this.StartY + plateHeight - plateSpaceHeight)
                                {
                                    // The same four notch tests as for even rows follow. Each can
                                    // reject only when both its horizontal and its vertical
                                    // condition fail.
                                    if ((x06 >= this.StartX + skipWidth) || (y00 >= this.StartY + skipLength))
                                    {
                                        if ((x02 <= this.StartX + plateWidth - skipWidth) || (y01 >= this.StartY + skipLength))
                                        {
                                            if ((x06 >= this.StartX + skipWidth) || (y05 <= this.StartY + plateHeight - skipLength))
                                            {
                                                if ((x02 <= this.StartX + plateWidth - skipWidth) || (y05 <= this.StartY + plateHeight - skipLength))
                                                {
                                                    // The excluded rectangle check for odd rows in
                                                    // rectangular mode.
                                                    if (this.isIgnore && this.isIgnoreDisplay)
                                                    {
                                                        if (x02 > this.iP1x && x06 < this.iP2x && y05 > this.iP1y && y00 < this.iP3y)
                                                        {
                                                        }
                                                        else
                                                        {
                                                            // Colour lookup for an odd-row cell outside the
                                                            // excluded rectangle.
                                                            using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                                            {
                                                                g.FillPolygon(drawBackBrush, pointArray);
                                                                if (this.isRenderBorder)
                                                                {
                                                                    g.DrawPolygon(borderPen, pointArray);
                                                                    g.DrawString(numIndex.ToString(),
                                                                        new SvgxFont("verdana", newGrWidth / 4),
                                                                        SvgxBrushes.Black, (float)(x00 - diameter / 4f),
                                                                        y07);
                                                                }
                                                            }
                                                            colIndex++;
                                                            numIndex++;
                                                            graphicNum++;

                                                            // The centre uses the shifted x06, consistent with
                                                            // the other odd-row branches.
                                                            this.centerX.Add(
                                                                (float)(x06 + newGrWidth / 2.0f) / ratioWidth -
                                                                ((this.Width - this.plateWidth) / 2f));
                                                            this.centerY.Add(
                                                                (float)(y00 + newGrHeigh / 2.0f) / ratioHeight -
                                                                ((this.Height - this.plateHeight) / 2f));
                                                            this.offsetX.Add(0.0f);
                                                            this.offsetY.Add(0.0f);
                                                            this.isrotateList.Add(0.0f);

                                                            if (this.centerX.Count == 1)
                                                            {
                                                                for (int y = 0; y < pointArray.Length - 1; y++)
                                                                {
                                                                    pointX.Add(pointArray[y].X / ratioWidth -
                                                                               centerX[0]);
                                                                    pointY.Add(pointArray[y].Y / ratioHeight -
                                                                               centerY[0]);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No excluded rectangle is active, so odd-row cells
                                                        // passing all bounds are painted here.
                                                        using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                                        {
                                                            g.FillPolygon(drawBackBrush, pointArray);
                                                            if (this.isRenderBorder)
                                                            {
                                                                g.DrawPolygon(borderPen, pointArray);
                                                                g.DrawString(numIndex.ToString(),
                                                                    new SvgxFont("verdana", newGrWidth / 4),
                                                                    SvgxBrushes.Black, (float)(x00 - diameter / 4f),
                                                                    y07);
                                                            }
                                                        }
                                                        colIndex++;
                                                        numIndex++;
                                                        graphicNum++;

                                                        // Centre, zero offsets and zero rotation are
                                                        // appended together, keeping the parallel lists
                                                        // aligned.
                                                        this.centerX.Add(
                                                            (float)(x06 + newGrWidth / 2.0f) / ratioWidth -
                                                            ((this.Width - this.plateWidth) / 2f));
                                                        this.centerY.Add(
                                                            (float)(y00 + newGrHeigh / 2.0f) / ratioHeight -
                                                            ((this.Height - this.plateHeight) / 2f));
                                                        this.offsetX.Add(0.0f);
                                                        this.offsetY.Add(0.0f);
                                                        this.isrotateList.Add(0.0f);

                                                        if (this.centerX.Count == 1)
                                                        {
                                                            for (int y = 0; y < pointArray.Length - 1; y++)
                                                            {
                                                                pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                                                pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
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

                        // Ends an odd row. Even and odd rows each advance rowIndex by one, so the
                        // colour array needs rowCount rows in staggered mode.
                        rowIndex++;

                    }
                }

                // Leaves the method so the plain grid below does not paint a second layer over the
                // staggered one.
                return;
            }



            // Plain grid layout: rows are a full vertical pitch apart and no row is shifted.
            for (int i = 0; (i < this.rowCount); ++i)
            {
                // As in the staggered layout, this counts painted cells in the row and indexes the
                // colour row densely.
                int colIndex = 0;
                // One octagon position per column. Positions that fail the filters are skipped
                // without consuming a colour or a number.
                for (int j = 0; (j < this.colCount); ++j)
                {
                    // Same left-side and diagonal-run formula as even staggered rows. With the
                    // earlier example values, x00 = 87.071 for j 2.
                    float x00 = (float)((this.newGrWidth + this.spacingOffect) * j + this.StartX + this.placeWideSpace + this.plateSpaceWidth + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));
                    // Full-pitch vertical step: with pitch 36, rows 0, 1 and 2 start at offsets 0,
                    // 36 and 72 from the top margin.
                    float y00 = (float)((this.newGrHeigh + this.spacingHeightOffect) * i + this.StartY + this.placeHeghtSpace + this.plateSpaceHeight);

                    float x01 = (float)(x00 + this.diameter);
                    float y01 = y00;

                    float x02 = (float)(x01 + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));
                    float y02 = (float)(y00 + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));

                    float x03 = x02;
                    float y03 = (float)(y02 + this.diameter);

                    float x04 = x01;
                    float y04 = (float)(y02 + this.diameter + this.diameter * Math.Sin((45.0 * (System.Math.PI / 180.0))));

                    float x05 = x00;
                    float y05 = y04;

                    // Leftmost x of the octagon, identical to the even staggered rows.
                    float x06 = (float)((this.newGrWidth + this.spacingOffect) * j + this.StartX + this.placeWideSpace + this.plateSpaceWidth);
                    float y06 = y03;

                    float x07 = x06;
                    float y07 = y02;

                    PointF p00 = new PointF(x00, y00);
                    PointF p01 = new PointF(x01, y01);
                    PointF p02 = new PointF(x02, y02);
                    PointF p03 = new PointF(x03, y03);
                    PointF p04 = new PointF(x04, y04);
                    PointF p05 = new PointF(x05, y05);
                    PointF p06 = new PointF(x06, y06);
                    PointF p07 = new PointF(x07, y07);
                    PointF p08 = new PointF(x00, y00);

                    PointF[] pointArray = new PointF[9] { p00, p01, p02, p03, p04, p05, p06, p07, p08 };

                    // The same strict inside-circle test for each vertex against the radius
                    // PlateWidth/2 - plateSpaceWidth, recomputed for every grid cell.
                    this.C1In = (((this.StartX + (this.PlateWidth / 2f) - x00) * (this.StartX + (this.PlateWidth / 2f) - x00) + (this.StartY + (this.PlateHeight / 2f) - y00) * (this.StartY + (this.PlateHeight / 2f) - y00)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                    this.C2In = (((this.StartX + (this.PlateWidth / 2f) - x01) * (this.StartX + (this.PlateWidth / 2f) - x01) + (this.StartY + (this.PlateHeight / 2f) - y01) * (this.StartY + (this.PlateHeight / 2f) - y01)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                    this.C3In = (((this.StartX + (this.PlateWidth / 2f) - x02) * (this.StartX + (this.PlateWidth / 2f) - x02) + (this.StartY + (this.PlateHeight / 2f) - y02) * (this.StartY + (this.PlateHeight / 2f) - y02)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                    this.C4In = (((this.StartX + (this.PlateWidth / 2f) - x03) * (this.StartX + (this.PlateWidth / 2f) - x03) + (this.StartY + (this.PlateHeight / 2f) - y03) * (this.StartY + (this.PlateHeight / 2f) - y03)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                    this.C5In = (((this.StartX + (this.PlateWidth / 2f) - x04) * (this.StartX + (this.PlateWidth / 2f) - x04) + (this.StartY + (this.PlateHeight / 2f) - y04) * (this.StartY + (this.PlateHeight / 2f) - y04)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                    this.C6In = (((this.StartX + (this.PlateWidth / 2f) - x05) * (this.StartX + (this.PlateWidth / 2f) - x05) + (this.StartY + (this.PlateHeight / 2f) - y05) * (this.StartY + (this.PlateHeight / 2f) - y05)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                    this.C7In = (((this.StartX + (this.PlateWidth / 2f) - x06) * (this.StartX + (this.PlateWidth / 2f) - x06) + (this.StartY + (this.PlateHeight / 2f) - y06) * (this.StartY + (this.PlateHeight / 2f) - y06)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));
                    this.C8In = (((this.StartX + (this.PlateWidth / 2f) - x07) * (this.StartX + (this.PlateWidth / 2f) - x07) + (this.StartY + (this.PlateHeight / 2f) - y07) * (this.StartY + (this.PlateHeight / 2f) - y07)) < (this.PlateWidth / 2f - this.plateSpaceWidth) * (this.PlateWidth / 2f - this.plateSpaceWidth));

                    // PlateisCircle chooses between the all-corners-inside-circle rule and the
                    // notched rectangle rule.
                    if (this.PlateisCircle)
                    {
                        // All eight corners must be strictly inside the circle for the cell to be
                        // painted.
                        if (this.C1In && this.C2In && this.C3In && this.C4In && this.C5In && this.C6In && this.C7In && this.C8In)
                        {
                            if (this.isIgnore && this.isIgnoreDisplay)
                            {
                                // x03 equals x02 and x07 equals x06, so this is the same
                                // bounding-box overlap test as in the staggered branches.
                                if (x03 > this.iP1x && x07 < this.iP2x && y05 > this.iP1y && y00 < this.iP3y)
                                {
                                }
                                else
                                {
                                    // A painted grid cell takes the next colour in its row of
                                    // jaggeArrayColor.
                                    using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                    {
                                        g.FillPolygon(drawBackBrush, pointArray);
                                        if (this.isRenderBorder)
                                        {
                                            g.DrawPolygon(borderPen, pointArray);
                                            g.DrawString(numIndex.ToString(),
                                                new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                (float)(x00 - diameter / 4f), y07);
                                        }
                                    }

                                    colIndex++;
                                    numIndex++;
                                    graphicNum++;

                                    // Centre x: cell left side plus half of newGrWidth, scaled by
                                    // ratioWidth, then shifted by half of Width - plateWidth.
                                    this.centerX.Add((float)(x06 + newGrWidth / 2.0f) / ratioWidth - ((this.Width - this.plateWidth) / 2f));
                                    this.centerY.Add((float)(y00 + newGrHeigh / 2.0f) / ratioHeight - ((this.Height - this.plateHeight) / 2f));

                                    // Zero offsets and zero rotation per painted cell keep
                                    // offsetX, offsetY and isrotateList aligned with the centres
                                    // from this call.
                                    offsetX.Add(0.0f);
                                    offsetY.Add(0.0f);
                                    this.isrotateList.Add(0.0f);

                                    // The template outline is captured only from the first centre
                                    // in the list.
                                    if (this.centerX.Count == 1)
                                    {
                                        for (int y = 0; y < pointArray.Length - 1; y++)
                                        {
                                            pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                            pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Circle mode with no excluded rectangle: every cell passing the
                                // vertex test is painted.
                                using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                {
                                    g.FillPolygon(drawBackBrush, pointArray);
                                    if (this.isRenderBorder)
                                    {
                                        g.DrawPolygon(borderPen, pointArray);
                                        g.DrawString(numIndex.ToString(),
                                            new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                            (float)(x00 - diameter / 4f), y07);
                                    }
                                }
                                colIndex++;
                                numIndex++;
                                graphicNum++;

                                // Same centre formula as above, so both circle sub-paths store
                                // matching coordinates.
                                this.centerX.Add((float)(x06 + newGrWidth / 2.0f) / ratioWidth - ((this.Width - this.plateWidth) / 2f));
                                this.centerY.Add((float)(y00 + newGrHeigh / 2.0f) / ratioHeight - ((this.Height - this.plateHeight) / 2f));

                                offsetX.Add(0.0f);
                                offsetY.Add(0.0f);
                                this.isrotateList.Add(0.0f);

                                // Records eight relative vertex offsets once, skipping the closing
                                // duplicate point.
                                if (this.centerX.Count == 1)
                                {
                                    for (int y = 0; y < pointArray.Length - 1; y++)
                                    {
                                        pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                        pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Rectangular plate: the right bound uses x03, which equals x02, and the
                        // bottom uses y05. Both must stay within the plate minus its margins,
                        // edges inclusive.
                        if ((x03 <= this.StartX + plateWidth - plateSpaceWidth) && (y05 <= this.StartY + plateHeight - plateSpaceHeight))
                        {
                            // Top-left notch of size skipWidth by skipLength. A cell is dropped
                            // only when its left side and its top both fall inside it.
                            if ((x06 >= this.StartX + skipWidth) || (y00 >= this.StartY + skipLength))
                            {
                                // Top-right notch: reject only when the right side is beyond
                                // plateWidth - skipWidth and the top is within skipLength of
                                // StartY.
                                if ((x03 <= this.StartX + plateWidth - skipWidth) || (y01 >= this.StartY + skipLength))
                                {
                                    // Bottom-left notch: reject only when the left side is within
                                    // skipWidth and the bottom is within skipLength of the plate
                                    // bottom.
                                    if ((x06 >= this.StartX + skipWidth) || (y05 <= this.StartY + plateHeight - skipLength))
                                    {
                                        // Bottom-right notch: reject only when both the right side
                                        // and the bottom fall inside the corner band.
                                        if ((x03 <= this.StartX + plateWidth - skipWidth) || (y05 <= this.StartY + plateHeight - skipLength))
                                        {
                                            if (this.isIgnore && this.isIgnoreDisplay)
                                            {
                                                // The excluded-rectangle overlap test for grid cells
                                                // in rectangular mode. Strict comparisons mean
                                                // touching does not exclude.
                                                if (x03 > this.iP1x && x06 < this.iP2x && y05 > this.iP1y && y00 < this.iP3y)
                                                {
                                                }
                                                else
                                                {
                                                    // Painting and bookkeeping match every other branch,
                                                    // so grid cells share the running numIndex and
                                                    // graphicNum.
                                                    using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                                    {
                                                        g.FillPolygon(drawBackBrush, pointArray);
                                                        if (this.isRenderBorder)
                                                        {
                                                            g.DrawPolygon(borderPen, pointArray);
                                                            g.DrawString(numIndex.ToString(),
                                                                new SvgxFont("verdana", newGrWidth / 4),
                                                                SvgxBrushes.Black, (float)(x00 - diameter / 4f),
                                                                y07);
                                                        }
                                                    }
                                                    colIndex++;
                                                    numIndex++;
                                                    graphicNum++;

                                                    // Stored centres are plate-relative and divided by
                                                    // the ratio values, the same frame as the staggered
                                                    // layout.
                                                    this.centerX.Add((float)(x06 + newGrWidth / 2.0f) / ratioWidth - ((this.Width - this.plateWidth) / 2f));
                                                    this.centerY.Add((float)(y00 + newGrHeigh / 2.0f) / ratioHeight - ((this.Height - this.plateHeight) / 2f));


                                                    offsetX.Add(0.0f);
                                                    offsetY.Add(0.0f);
                                                    this.isrotateList.Add(0.0f);

                                                    if (this.centerX.Count == 1)
                                                    {
                                                        for (int y = 0; y < pointArray.Length - 1; y++)
                                                        {
                                                            pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                                            pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Rectangular mode without an active excluded
                                                // rectangle: paint every cell that passed bounds and
                                                // notches.
                                                using (var drawBackBrush = new SvgxBrush(this.jaggeArrayColor[rowIndex][colIndex]))
                                                {
                                                    g.FillPolygon(drawBackBrush, pointArray);
                                                    if (this.isRenderBorder)
                                                    {
                                                        g.DrawPolygon(borderPen, pointArray);
                                                        g.DrawString(numIndex.ToString(),
                                                            new SvgxFont("verdana", newGrWidth / 4),
                                                            SvgxBrushes.Black, (float)(x00 - diameter / 4f),
                                                            y07);
                                                    }
                                                }
                                                colIndex++;
                                                numIndex++;
                                                graphicNum++;

                                                // The centre is appended after drawing, in the same
                                                // order as the labels.
                                                this.centerX.Add((float)(x06 + newGrWidth / 2.0f) / ratioWidth - ((this.Width - this.plateWidth) / 2f));
                                                this.centerY.Add((float)(y00 + newGrHeigh / 2.0f) / ratioHeight - ((this.Height - this.plateHeight) / 2f));

                                                offsetX.Add(0.0f);
                                                offsetY.Add(0.0f);
                                                this.isrotateList.Add(0.0f);

                                                // When this is the first centre in the list, its
                                                // eight vertices relative to the centre become the
                                                // stored outline.
                                                if (this.centerX.Count == 1)
                                                {
                                                    for (int y = 0; y < pointArray.Length - 1; y++)
                                                    {
                                                        pointX.Add(pointArray[y].X / ratioWidth - centerX[0]);
                                                        pointY.Add(pointArray[y].Y / ratioHeight - centerY[0]);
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

                // Advanced once per grid row whether or not any cell was painted, so
                // jaggeArrayColor needs at least rowCount rows.
                rowIndex++;
            }
        }
    }
}
