/*
 * Lays out a grid of rhombus-shaped marks on a plate for the partial PlateStatusBuilder. From
 * diameter, the spacing fields and the plate margins, it works out each mark's size, how many rows
 * and columns fit, and where each mark sits. rotateAngle picks the shape and arrangement: upright
 * diamonds in a staggered or plain grid, rhombi with vertical or with horizontal sides in a plain
 * grid, or flat diamonds in a staggered grid. A candidate is kept only if it passes that case's
 * plate-edge or circle test, the corner cut-outs and the ignore-rectangle test. Each kept mark
 * appends one entry to centerX, centerY, offsetX, offsetY and isrotateList and bumps graphicNum,
 * while colnumList receives one count per row; the method only appends to these lists and never
 * clears them.
 */
using PlateStatus;
using System;
using System.Drawing;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// Sets GrHeight and GrWidth first. The case chosen by rotateAngle then sets the newGr*
        /// size and spacing fields, rowCount and colCount, and walks every grid cell. For each cell
        /// it computes four vertices and keeps the mark if it passes that case's tests. Nothing is
        /// returned; every result lands in shared fields and lists.
        /// </summary>
        private void GetArrowInfoRhombus35()
        {
            // The two angles add up to 90 degrees, so 2 × diameter × sin of each gives the long
            // and short diagonals of a rhombus with side diameter and a 35° acute angle. With
            // diameter 10, sin 72.5° ≈ 0.9537 and sin 17.5° ≈ 0.3007, giving about 19.07 and 6.01.
            float heightAngle = 72.5f;
            float widthAngle = 17.5f;
            // GrHeight and GrWidth always hold the upright, tall and narrow extents, whatever
            // rotateAngle is; the cases below write only the newGr* fields.
            GrHeight = (float)(2f * diameter * Math.Sin(Math.PI * (double)heightAngle / 180.0));
            GrWidth = (float)(2f * diameter * Math.Sin(Math.PI * (double)widthAngle / 180.0));
            // Only four rotateAngle values have a case; for any other value nothing is written
            // after GrHeight and GrWidth, and no marks are added.
            switch (rotateAngle)
            {
                case AngleStyle.ANG_15:
                    {
                        // ANG_15 keeps the upright orientation, so newGrHeigh is the long diagonal
                        // and newGrWidth the short one, the same values as GrHeight and GrWidth.
                        heightAngle = 72.5f;
                        widthAngle = 17.5f;
                        newGrHeigh = (float)(2f * diameter * Math.Sin(Math.PI * (double)heightAngle / 180.0));
                        newGrWidth = (float)(2f * diameter * Math.Sin(Math.PI * (double)widthAngle / 180.0));
                        // The staggered row gap is the sum of this term and spacingCorrection.
                        // With spacingHeightOffect 2, this term is 2 × 0.3007 ≈ 0.601.
                        float verticalSpacing = (float)(spacingHeightOffect * Math.Sin(Math.PI * (double)widthAngle / 180.0));
                        // Projects spacingHeightOffect through sin 72.5°, subtracts half of
                        // spacingOffect and scales the result by tan 72.5° ≈ 3.1716. With both
                        // spacings 2, that is (1.907 − 1) × 3.1716 ≈ 2.878. If half of
                        // spacingOffect is larger than the projected part, the correction is
                        // negative and shrinks the gap.
                        float spacingCorrection = (float)((spacingHeightOffect * Math.Sin(Math.PI * (double)heightAngle / 180.0) - (double)(spacingOffect / 2f)) * Math.Tan(Math.PI * (double)heightAngle / 180.0));
                        // Example total: 0.601 + 2.878 ≈ 3.479. This sets the pitch only in the
                        // criss-cross branch; the plain grid further down uses spacingHeightOffect
                        // directly.
                        newSpacingHeightOffect = verticalSpacing + spacingCorrection;
                        // The horizontal gap passes through unchanged, so newSpacingOffect equals
                        // spacingOffect in this case.
                        newSpacingOffect = spacingOffect;
                        // The criss-cross branch puts even rows on a base grid and shifts odd rows
                        // by half a column and half a row pitch. It ends in break, so the
                        // plain-grid code after it runs only when isCrissCross is false.
                        if (isCrissCross)
                        {
                            // Counts rows in half-pitch steps, plus one, because even and odd rows
                            // interleave. Example: usable height 100 − 2 × 5 = 90, pitch 19.07 + 2
                            // × 3.479 ≈ 26.03, 90 / 26.03 × 2 ≈ 6.91, floor 6, plus 1 gives 7
                            // rows. The extra row may overhang; the edge or circle tests drop
                            // those marks.
                            rowCount = (int)(Math.Floor((double)((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + 2f * newSpacingHeightOffect) * 2f)) + 1.0);
                            // Columns use the same plus-one rule: 90 / (6.01 + 2) ≈ 11.24 gives 11
                            // + 1 = 12 columns, and the last one can fall outside and be filtered
                            // later.
                            colCount = (int)(Math.Floor((double)((plateWidth - 2f * plateSpaceWidth) / (newGrWidth + spacingOffect))) + 1.0);
                            // Three candidate used heights, each built on rowCount / 2, which is
                            // integer division (7 / 2 = 3). They differ in the number of full
                            // pitches and in the trailing terms. Example with 7 rows and
                            // plateSpaceHeight 5: Full = 26.03 × 2 + 5 + 19.07 + 3.479 + 9.535 ≈
                            // 89.14.
                            float usedHeightFull = (newGrHeigh + 2f * newSpacingHeightOffect) * (rowCount / 2 - 1) + plateSpaceHeight + newGrHeigh + newSpacingHeightOffect + newGrHeigh / 2f;
                            float usedHeightShort = (newGrHeigh + 2f * newSpacingHeightOffect) * (rowCount / 2 - 2) + plateSpaceHeight + newGrHeigh + newSpacingHeightOffect + newGrHeigh / 2f;
                            float usedHeightEven = (newGrHeigh + 2f * newSpacingHeightOffect) * (rowCount / 2 - 1) + plateSpaceHeight + newGrHeigh;
                            // The first candidate that still ends above plateHeight −
                            // plateSpaceHeight sets placeHeghtSpace to half the room left over,
                            // which centres the grid vertically. Example: (100 − 5 − 89.14) / 2 ≈
                            // 2.93. If none of the three fits, placeHeghtSpace keeps whatever
                            // value it already held.
                            if ((double)usedHeightFull < plateHeight - (double)plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - usedHeightFull) / 2f;
                            }
                            else if ((double)usedHeightEven < plateHeight - (double)plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - usedHeightEven) / 2f;
                            }
                            else if ((double)usedHeightShort < plateHeight - (double)plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - usedHeightShort) / 2f;
                            }
                            // The same three-way choice for width, using colCount − 2 or colCount
                            // − 3 full column pitches. Offset and Short add half a pitch, the
                            // shift applied to odd rows.
                            float usedWidthOffset = (newGrWidth + spacingOffect) * (colCount - 2) + plateSpaceWidth + (newGrWidth + spacingOffect) / 2f + newGrWidth;
                            float usedWidthPlain = (newGrWidth + spacingOffect) * (colCount - 2) + plateSpaceWidth + newGrWidth;
                            float usedWidthShort = (newGrWidth + spacingOffect) * (colCount - 3) + plateSpaceWidth + (newGrWidth + spacingOffect) / 2f + newGrWidth;
                            // Example with 12 columns, pitch 8.01 and plateSpaceWidth 5: Offset =
                            // 80.1 + 5 + 4.005 + 6.01 ≈ 95.12 does not fit under 95. Plain = 80.1
                            // + 5 + 6.01 ≈ 91.11 does, so placeWideSpace = (95 − 91.11) / 2 ≈
                            // 1.95. Unlike the height, the last option is taken with no test.
                            if ((double)usedWidthOffset < plateWidth - (double)plateSpaceWidth)
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - usedWidthOffset) / 2f;
                            }
                            else if ((double)usedWidthPlain < plateWidth - (double)plateSpaceWidth)
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - usedWidthPlain) / 2f;
                            }
                            else
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - usedWidthShort) / 2f;
                            }
                            // Every row index adds one colnumList entry; even rows use the base
                            // positions and odd rows the shifted ones.
                            for (int i = 0; i < rowCount; i++)
                            {
                                // NewCol counts the marks kept in the current row and is reset
                                // here, so each colnumList entry covers exactly one row.
                                NewCol = 0;
                                if (i % 2 == 0)
                                {
                                    for (int j = 0; j < colCount; j++)
                                    {
                                        // The vertices are the diamond's four tips: left and right
                                        // at the horizontal extremes, top and bottom on the
                                        // vertical axis through topX. Every x includes StartX,
                                        // placeWideSpace and plateSpaceWidth, and every y includes
                                        // StartY, placeHeghtSpace and plateSpaceHeight.
                                        float leftX = (newGrWidth + spacingOffect) * j + StartX + placeWideSpace + plateSpaceWidth;
                                        // The pitch is multiplied by i and divided by 2f in float
                                        // arithmetic, so row 2 sits one full pitch (≈ 26.03 in the
                                        // example) below row 0. leftY and rightY mark the
                                        // diamond's vertical middle.
                                        float leftY = (newGrHeigh + 2f * newSpacingHeightOffect) * i / 2f + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh / 2f;
                                        float topX = (newGrWidth + spacingOffect) * j + newGrWidth / 2f + StartX + placeWideSpace + plateSpaceWidth;
                                        float topY = (newGrHeigh + 2f * newSpacingHeightOffect) * i / 2f + StartY + placeHeghtSpace + plateSpaceHeight;
                                        float rightX = (newGrWidth + spacingOffect) * j + plateSpaceWidth + StartX + placeWideSpace + newGrWidth;
                                        float rightY = leftY;
                                        float bottomX = topX;
                                        float bottomY = (newGrHeigh + 2f * newSpacingHeightOffect) * i / 2f + StartY + placeHeghtSpace + plateSpaceHeight + newGrHeigh;
                                        new PointF(leftX, leftY);
                                        new PointF(topX, topY);
                                        new PointF(rightX, rightY);
                                        new PointF(bottomX, bottomY);
                                        new PointF(leftX, leftY);
                                        // Each CnIn flag tests one tip against a circle centred on
                                        // the plate middle, with radius PlateWidth / 2 −
                                        // plateSpaceWidth, by comparing squared distances.
                                        // Example: PlateWidth 100 and plateSpaceWidth 5 give
                                        // radius 45, so a tip 40 from the centre (1600 < 2025) is
                                        // inside. A tip exactly on the circle counts as outside
                                        // because the comparison is strict.
                                        C1In = (StartX + PlateWidth / 2f - leftX) * (StartX + PlateWidth / 2f - leftX) + (StartY + PlateHeight / 2f - leftY) * (StartY + PlateHeight / 2f - leftY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                        C2In = (StartX + PlateWidth / 2f - topX) * (StartX + PlateWidth / 2f - topX) + (StartY + PlateHeight / 2f - topY) * (StartY + PlateHeight / 2f - topY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                        C3In = (StartX + PlateWidth / 2f - rightX) * (StartX + PlateWidth / 2f - rightX) + (StartY + PlateHeight / 2f - rightY) * (StartY + PlateHeight / 2f - rightY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                        C4In = (StartX + PlateWidth / 2f - bottomX) * (StartX + PlateWidth / 2f - bottomX) + (StartY + PlateHeight / 2f - bottomY) * (StartY + PlateHeight / 2f - bottomY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                        // On a circular plate only the circle test and the ignore
                                        // test apply; the edge and skip-corner checks in the else
                                        // branch are not used.
                                        if (PlateisCircle)
                                        {
                                            // All four tips must be inside. Since the rhombus is
                                            // the convex hull of its tips and the disc is convex,
                                            // the whole mark then lies inside the circle.
                                            if (C1In && C2In && C3In && C4In)
                                            {
                                                // The ignore rectangle counts only when both
                                                // isIgnore and isIgnoreDisplay are set; otherwise
                                                // every mark that passed the boundary test is kept.
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    // Keeps the mark only if its bounding box lies
                                                    // entirely at or left of iP1x, at or right of iP2x,
                                                    // at or above iP1y, or at or below iP3y, with y
                                                    // growing downward as in the rest of this layout. A
                                                    // box touching the rectangle's edge still passes.
                                                    if ((double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                    {
                                                        // Keeping a mark means bumping NewCol and graphicNum
                                                        // and appending one entry to each of the five lists,
                                                        // so the lists grow together.
                                                        NewCol++;
                                                        graphicNum++;
                                                        // topX is the diamond's horizontal centre and leftY
                                                        // its vertical centre. Each is divided by ratioWidth
                                                        // or ratioHeight, then shifted by half the
                                                        // difference between Width and plateWidth, or
                                                        // between Height and plateHeight.
                                                        centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                        // Offset and rotation entries are stored as zero for
                                                        // every mark kept anywhere in this method.
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                                else
                                                {
                                                    // Same bookkeeping as the ignore branch, without the
                                                    // overlap test.
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                        }
                                        else if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth)
                                        {
                                            // The four nested tests each cut out one plate corner.
                                            // This one rejects a mark whose left tip is within
                                            // skipWidth of StartX while its top tip is within
                                            // skipLength of StartY. A mark clear of the band on
                                            // either axis passes.
                                            if ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength)
                                            {
                                                // Top-right corner: rejected when the right tip is
                                                // within skipWidth of the right edge and the top tip
                                                // within skipLength of the top.
                                                if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength)
                                                {
                                                    // Bottom-left corner: rejected when the left tip is
                                                    // within skipWidth of the left edge and the bottom
                                                    // tip within skipLength of the bottom.
                                                    if ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                                    {
                                                        // Bottom-right corner: rejected when both the right
                                                        // tip and the bottom tip fall inside that corner
                                                        // band.
                                                        if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                                        {
                                                            if (isIgnore && isIgnoreDisplay)
                                                            {
                                                                if ((double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                                {
                                                                    NewCol++;
                                                                    graphicNum++;
                                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                                    offsetX.Add(0f);
                                                                    offsetY.Add(0f);
                                                                    isrotateList.Add(0f);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                NewCol++;
                                                                graphicNum++;
                                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                                offsetX.Add(0f);
                                                                offsetY.Add(0f);
                                                                isrotateList.Add(0f);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // One entry per row, even when the row kept no marks, so
                                    // colnumList gains rowCount entries in total.
                                    colnumList.Add(NewCol);
                                }
                                else
                                {
                                    // Odd rows sit between two even rows, shifted right by half a
                                    // column pitch and down by half the diamond height plus the
                                    // row gap.
                                    for (int k = 0; k < colCount; k++)
                                    {
                                        // rowShift is half a column pitch plus StartX; with pitch
                                        // 8.01, an odd row starts 4.005 further right than the
                                        // even row above it.
                                        float rowShift = (newGrWidth + spacingOffect) / 2f + StartX;
                                        float leftX = (newGrWidth + spacingOffect) * k + plateSpaceWidth + rowShift + placeWideSpace;
                                        // Odd row i takes even row i − 1 as its base and adds
                                        // newGrHeigh + newSpacingHeightOffect to reach its middle
                                        // line. Example: row 1's top lies 19.07 / 2 + 3.479 ≈
                                        // 13.01 below row 0's top, halfway to row 2 at 26.03.
                                        float leftY = (newGrHeigh + 2f * newSpacingHeightOffect) * (i - 1) / 2f + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh + newSpacingHeightOffect;
                                        // The remaining tips come from leftX and leftY in double
                                        // arithmetic and are cast back to float, giving the same
                                        // diamond as on even rows.
                                        float topX = (float)((double)leftX + newGrWidth / 2.0);
                                        float topY = (float)((double)leftY - newGrHeigh / 2.0);
                                        float rightX = (float)((double)leftX + newGrWidth);
                                        float rightY = leftY;
                                        float bottomX = topX;
                                        float bottomY = (float)((double)topY + newGrHeigh);
                                        new PointF(leftX, leftY);
                                        new PointF(topX, topY);
                                        new PointF(rightX, rightY);
                                        new PointF(bottomX, bottomY);
                                        new PointF(leftX, leftY);
                                        // Same circle test as for even rows.
                                        C1In = (StartX + PlateWidth / 2f - leftX) * (StartX + PlateWidth / 2f - leftX) + (StartY + PlateHeight / 2f - leftY) * (StartY + PlateHeight / 2f - leftY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                        C2In = (StartX + PlateWidth / 2f - topX) * (StartX + PlateWidth / 2f - topX) + (StartY + PlateHeight / 2f - topY) * (StartY + PlateHeight / 2f - topY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                        C3In = (StartX + PlateWidth / 2f - rightX) * (StartX + PlateWidth / 2f - rightX) + (StartY + PlateHeight / 2f - rightY) * (StartY + PlateHeight / 2f - rightY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                        C4In = (StartX + PlateWidth / 2f - bottomX) * (StartX + PlateWidth / 2f - bottomX) + (StartY + PlateHeight / 2f - bottomY) * (StartY + PlateHeight / 2f - bottomY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                        if (PlateisCircle)
                                        {
                                            if (C1In && C2In && C3In && C4In)
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    if ((double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                    {
                                                        NewCol++;
                                                        graphicNum++;
                                                        centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                                else
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                        }
                                        else if ((double)bottomY <= plateHeight + (double)StartY - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth)
                                        {
                                            // Same four corner cut-outs as for even rows; the
                                            // bottom edge is written as plateHeight + StartY,
                                            // which is the same value.
                                            if ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength)
                                            {
                                                if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength)
                                                {
                                                    if ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= plateHeight + (double)StartY - skipLength)
                                                    {
                                                        if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= plateHeight + (double)StartY - skipLength)
                                                        {
                                                            if (isIgnore && isIgnoreDisplay)
                                                            {
                                                                if ((double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                                {
                                                                    NewCol++;
                                                                    graphicNum++;
                                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                                    offsetX.Add(0f);
                                                                    offsetY.Add(0f);
                                                                    isrotateList.Add(0f);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                NewCol++;
                                                                graphicNum++;
                                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                                offsetX.Add(0f);
                                                                offsetY.Add(0f);
                                                                isrotateList.Add(0f);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Odd rows likewise add exactly one count per row.
                                    colnumList.Add(NewCol);
                                }
                            }
                            // Leaves the case, so the plain grid below never runs after a
                            // criss-cross layout.
                            break;
                        }
                        // Plain grid: rows and columns have no plus-one, and the pitch uses
                        // spacingHeightOffect and spacingOffect directly, so
                        // newSpacingHeightOffect has no effect here. Example: 90 / (19.07 + 2) ≈
                        // 4.27 gives 4 rows.
                        rowCount = (int)Math.Floor((double)((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + spacingHeightOffect)));
                        colCount = (int)Math.Floor((double)((plateWidth - 2f * plateSpaceWidth) / (newGrWidth + spacingOffect)));
                        // Centres the grid vertically. It takes the usable height minus rowCount
                        // pitches, adds back one gap because n marks need only n − 1 gaps, and
                        // halves the result. Example with SpacingHeightOffect also 2: (90 − 21.07
                        // × 4 + 2) / 2 ≈ 3.86.
                        placeHeghtSpace = (plateHeight - 2f * plateSpaceHeight - (newGrHeigh + SpacingHeightOffect) * rowCount + spacingHeightOffect) / 2f;
                        // Same centring for columns: with 11 columns of pitch 8.01, (90 − 88.11 +
                        // 2) / 2 ≈ 1.95.
                        placeWideSpace = (plateWidth - 2f * plateSpaceWidth - (newGrWidth + spacingOffect) * colCount + spacingOffect) / 2f;
                        for (int l = 0; l < rowCount; l++)
                        {
                            NewCol = 0;
                            for (int m = 0; m < colCount; m++)
                            {
                                float leftX = (newGrWidth + spacingOffect) * m + StartX + placeWideSpace + plateSpaceWidth;
                                // Each row sits one pitch below the previous one with no stagger,
                                // so every row shares the same x positions.
                                float leftY = (newGrHeigh + spacingHeightOffect) * l + plateSpaceHeight + placeHeghtSpace + StartY + newGrHeigh / 2f;
                                float topX = (newGrWidth + spacingOffect) * m + newGrWidth / 2f + placeWideSpace + StartX + plateSpaceWidth;
                                float topY = (newGrHeigh + spacingHeightOffect) * l + StartY + placeHeghtSpace + plateSpaceHeight;
                                float rightX = (newGrWidth + spacingOffect) * m + plateSpaceWidth + placeWideSpace + StartX + newGrWidth;
                                float rightY = leftY;
                                float bottomX = topX;
                                float bottomY = (newGrHeigh + spacingHeightOffect) * l + StartY + placeHeghtSpace + plateSpaceHeight + newGrHeigh;
                                new PointF(leftX, leftY);
                                new PointF(topX, topY);
                                new PointF(rightX, rightY);
                                new PointF(bottomX, bottomY);
                                new PointF(leftX, leftY);
                                // Same circle test as in the criss-cross rows.
                                C1In = (StartX + PlateWidth / 2f - leftX) * (StartX + PlateWidth / 2f - leftX) + (StartY + PlateHeight / 2f - leftY) * (StartY + PlateHeight / 2f - leftY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                C2In = (StartX + PlateWidth / 2f - topX) * (StartX + PlateWidth / 2f - topX) + (StartY + PlateHeight / 2f - topY) * (StartY + PlateHeight / 2f - topY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                C3In = (StartX + PlateWidth / 2f - rightX) * (StartX + PlateWidth / 2f - rightX) + (StartY + PlateHeight / 2f - rightY) * (StartY + PlateHeight / 2f - rightY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                C4In = (StartX + PlateWidth / 2f - bottomX) * (StartX + PlateWidth / 2f - bottomX) + (StartY + PlateHeight / 2f - bottomY) * (StartY + PlateHeight / 2f - bottomY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                if (PlateisCircle)
                                {
                                    if (C1In && C2In && C3In && C4In)
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if ((double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                            {
                                                if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight)
                                                {
                                                    NewCol++;
                                                }
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                        else
                                        {
                                            // With no ignore rectangle active, every mark inside
                                            // the circle is counted and stored.
                                            NewCol++;
                                            graphicNum++;
                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                }
                                else if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth)
                                {
                                    // Same four corner cut-outs as in the criss-cross branch.
                                    if ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength)
                                    {
                                        if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength)
                                        {
                                            if ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                            {
                                                if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                                {
                                                    if (isIgnore && isIgnoreDisplay)
                                                    {
                                                        if ((double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                        {
                                                            if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight)
                                                            {
                                                                NewCol++;
                                                            }
                                                            graphicNum++;
                                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                            offsetX.Add(0f);
                                                            offsetY.Add(0f);
                                                            isrotateList.Add(0f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        NewCol++;
                                                        graphicNum++;
                                                        centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Each plain row adds its count to colnumList.
                            colnumList.Add(NewCol);
                        }
                        break;
                    }
                // ANG_120 turns the rhombus so two sides are vertical, each of length diameter.
                // The slanted edge has run diameter × sin 35° and rise diameter × sin 55°, and
                // since sin 55° = cos 35° it also has length diameter. There is no stagger, no
                // centring and no circle test.
                case AngleStyle.ANG_120:
                    {
                        // newGrWidth is the horizontal run of the slanted edge (10 × 0.5736 ≈ 5.74
                        // for diameter 10). newGrHeigh is the vertical side, 10.
                        newGrWidth = (float)(diameter * Math.Sin(35 * Math.PI / 180));
                        newGrHeigh = diameter;
                        // The row gap is spacingHeightOffect divided by sin 35°, so 2 becomes
                        // about 3.49.
                        newSpacingHeightOffect = (float)(spacingHeightOffect / Math.Sin(35 * Math.PI / 180));
                        // Plain floor counts: usable height 90 over pitch 13.49 gives 6 rows. The
                        // pitch holds only the vertical side, while a mark spans diameter × (1 +
                        // sin 55°) ≈ 18.19 in height, so the bottom test drops rows that overhang.
                        rowCount = (int)Math.Floor((double)((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + newSpacingHeightOffect)));
                        colCount = (int)Math.Floor((double)((plateWidth - 2f * plateSpaceWidth) / (newGrWidth + spacingOffect)));
                        for (int row = 0; row < rowCount; row++)
                        {
                            NewCol = 0;
                            for (int col = 0; col < colCount; col++)
                            {
                                // first and fourth are the top and bottom of the left side; second
                                // and third are the top and bottom of the right side.
                                float firstX = (newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth;
                                // The left side starts diameter × sin 55° below the row top, about
                                // 8.19 for diameter 10, so the right side is the higher one.
                                float firstY = (float)((newGrHeigh + newSpacingHeightOffect) * row + plateSpaceHeight + StartY + diameter * Math.Sin(55 * Math.PI / 180));
                                float secondX = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + diameter * Math.Sin(35 * Math.PI / 180));
                                float secondY = (newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                                float thirdX = secondX;
                                float thirdY = (float)((double)secondY + newGrHeigh);
                                float fourthX = firstX;
                                // fourthY is the lowest point of the mark, so it is the only value
                                // tested against the bottom margin.
                                float fourthY = (float)((double)firstY + diameter);
                                new PointF(firstX, firstY);
                                new PointF(secondX, secondY);
                                new PointF(thirdX, thirdY);
                                new PointF(fourthX, fourthY);
                                new PointF(firstX, firstY);
                                // Only the bottom is tested. The column pitch already holds the
                                // full width newGrWidth, so with a non-negative spacingOffect the
                                // last column ends at least spacingOffect inside the right margin.
                                if ((double)fourthY <= StartY + (double)plateHeight - plateSpaceHeight)
                                {
                                    // Corner cut-outs as in ANG_15. firstX and secondY serve as
                                    // the left and top extremes, and secondX, thirdX and fourthY
                                    // as the right and bottom ones.
                                    if ((double)firstX >= StartX + (double)skipWidth || (double)secondY >= StartY + (double)skipLength)
                                    {
                                        if ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)secondY >= StartY + (double)skipLength)
                                        {
                                            if ((double)fourthX >= StartX + (double)skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength)
                                            {
                                                if ((double)thirdX <= StartX + (double)plateWidth - skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength)
                                                {
                                                    if (isIgnore && isIgnoreDisplay)
                                                    {
                                                        // Ignore-rectangle test on the bounding box: thirdX
                                                        // is the right edge, firstX the left, fourthY the
                                                        // bottom and secondY the top.
                                                        if ((double)thirdX <= iP1x || firstX >= iP2x || fourthY <= iP1y || secondY >= iP3y)
                                                        {
                                                            graphicNum++;
                                                            NewCol++;
                                                            // The stored x is the middle of the horizontal run,
                                                            // firstX + newGrWidth / 2; the stored y is firstY,
                                                            // the top of the left side.
                                                            centerX.Add((float)((double)firstX + newGrWidth / 2.0) / ratioWidth - (Width - plateWidth) / 2f);
                                                            centerY.Add(firstY / ratioHeight - (Height - plateHeight) / 2f);
                                                            offsetX.Add(0f);
                                                            offsetY.Add(0f);
                                                            isrotateList.Add(0f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        graphicNum++;
                                                        NewCol++;
                                                        centerX.Add((float)((double)firstX + newGrWidth / 2.0) / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add(firstY / ratioHeight - (Height - plateHeight) / 2f);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            colnumList.Add(NewCol);
                        }
                        break;
                    }
                // ANG_30 turns the rhombus so two sides are horizontal, each of length diameter.
                // The top edge is shifted right by diameter × sin 55° relative to the bottom edge,
                // and the height is diameter × sin 35°.
                case AngleStyle.ANG_30:
                    {
                        newGrWidth = diameter;
                        newGrHeigh = (float)(diameter * Math.Sin(35 * Math.PI / 180));
                        // The column gap is spacingOffect / sin 35°, while the row gap stays
                        // spacingHeightOffect.
                        newSpacingOffect = (float)(spacingOffect / Math.Sin(35 * Math.PI / 180));
                        newSpacingHeightOffect = spacingHeightOffect;
                        // Plain floor counts. With diameter 10 and both spacings 2, the row pitch
                        // is 5.74 + 2, so floor(90 / 7.74) gives 11 rows. The column pitch is 10 +
                        // 3.49, so floor(90 / 13.49) gives 6 columns.
                        rowCount = (int)Math.Floor((double)((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + newSpacingHeightOffect)));
                        colCount = (int)Math.Floor((double)((plateWidth - 2f * plateSpaceWidth) / (newGrWidth + newSpacingOffect)));
                        for (int row = 0; row < rowCount; row++)
                        {
                            NewCol = 0;
                            for (int col = 0; col < colCount; col++)
                            {
                                // firstX is the top-left tip, diameter × sin 55° (≈ 8.19) right of
                                // the column's left edge, so a mark spans diameter + 8.19
                                // horizontally.
                                float firstX = (float)((newGrWidth + newSpacingOffect) * col + plateSpaceWidth + StartX + diameter * Math.Sin(55 * Math.PI / 180));
                                float firstY = (newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                                float secondX = (float)((double)firstX + newGrWidth);
                                float secondY = (newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                                // thirdX comes back to the column's left edge plus diameter: the
                                // bottom-right tip.
                                float thirdX = (float)((double)secondX - diameter * Math.Sin(55 * Math.PI / 180));
                                float thirdY = (float)((double)secondY + newGrHeigh);
                                // fourthX is the column's left edge and the leftmost point of the
                                // mark.
                                float fourthX = (newGrWidth + newSpacingOffect) * col + StartX + plateSpaceWidth;
                                float fourthY = thirdY;
                                new PointF(firstX, firstY);
                                new PointF(secondX, secondY);
                                new PointF(thirdX, thirdY);
                                new PointF(fourthX, fourthY);
                                new PointF(firstX, firstY);
                                // Only the right side is tested. The row pitch holds the full
                                // height, but the horizontal span (≈ 18.19 for diameter 10)
                                // exceeds the column pitch, so later columns can overhang the
                                // right margin.
                                if ((double)secondX <= StartX + (double)plateWidth - plateSpaceWidth)
                                {
                                    // Corner cut-outs use fourthX as the left extreme, secondX as
                                    // the right, secondY as the top and fourthY as the bottom.
                                    if ((double)fourthX >= StartX + (double)skipWidth || (double)secondY >= StartY + (double)skipLength)
                                    {
                                        if ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)secondY >= StartY + (double)skipLength)
                                        {
                                            if ((double)fourthX >= StartX + (double)skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength)
                                            {
                                                if ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength)
                                                {
                                                    if (isIgnore && isIgnoreDisplay)
                                                    {
                                                        // Ignore-rectangle test on the bounding box, with
                                                        // the same four extremes as the corner tests.
                                                        if ((double)secondX <= iP1x || fourthX >= iP2x || fourthY <= iP1y || secondY >= iP3y)
                                                        {
                                                            graphicNum++;
                                                            NewCol++;
                                                            // The stored x is fourthX + newGrWidth / 2, the
                                                            // middle of the bottom edge. The stored y is the
                                                            // vertical midpoint, firstY + newGrHeigh / 2.
                                                            centerX.Add((float)((double)fourthX + newGrWidth / 2.0) / ratioWidth - (Width - plateWidth) / 2f);
                                                            centerY.Add((float)((double)firstY + newGrHeigh / 2.0) / ratioHeight - (Height - plateHeight) / 2f);
                                                            offsetX.Add(0f);
                                                            offsetY.Add(0f);
                                                            isrotateList.Add(0f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        graphicNum++;
                                                        NewCol++;
                                                        centerX.Add((float)((double)fourthX + newGrWidth / 2.0) / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add((float)((double)firstY + newGrHeigh / 2.0) / ratioHeight - (Height - plateHeight) / 2f);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            colnumList.Add(NewCol);
                        }
                        break;
                    }
                // ANG_0 swaps the two angles so the diamond lies flat, with newGrWidth the long
                // diagonal and newGrHeigh the short one. Rows are always staggered, and
                // isCrissCross is not consulted.
                case AngleStyle.ANG_0:
                    {
                        heightAngle = 17.5f;
                        widthAngle = 72.5f;
                        // With diameter 10 this gives a height of about 6.01 and a width of about
                        // 19.07.
                        newGrHeigh = (float)(2f * diameter * Math.Sin(Math.PI * (double)heightAngle / 180.0));
                        newGrWidth = (float)(2f * diameter * Math.Sin(Math.PI * (double)widthAngle / 180.0));
                        // Same two-part row gap as ANG_15, with the angles swapped. With both
                        // spacings 2, the first part is 2 × 0.9537 ≈ 1.907 and the correction is
                        // (2 × 0.3007 − 1) × tan 17.5° ≈ −0.399 × 0.3153 ≈ −0.126, so
                        // newSpacingHeightOffect ≈ 1.78.
                        float verticalSpacing = (float)(spacingHeightOffect * Math.Sin(Math.PI * (double)widthAngle / 180.0));
                        float spacingCorrection = (float)((spacingHeightOffect * Math.Sin(Math.PI * (double)heightAngle / 180.0) - (double)(spacingOffect / 2f)) * Math.Tan(Math.PI * (double)heightAngle / 180.0));
                        newSpacingHeightOffect = verticalSpacing + spacingCorrection;
                        newSpacingOffect = spacingOffect;
                        // Plus-one counts as in the criss-cross branch. Rows: pitch 6.01 + 2 ×
                        // 1.78 ≈ 9.58, and 90 / 9.58 × 2 ≈ 18.8, so 19 rows. Columns: 90 / 21.07 ≈
                        // 4.27, so 5. Overhanging marks are removed by the edge test below.
                        rowCount = (int)(Math.Floor((double)((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + 2f * newSpacingHeightOffect) * 2f)) + 1.0);
                        colCount = (int)(Math.Floor((double)((plateWidth - 2f * plateSpaceWidth) / (newGrWidth + spacingOffect))) + 1.0);
                        // No centring space is added in this case, so the grid starts at the
                        // top-left margin.
                        for (int row = 0; row < rowCount; row++)
                        {
                            NewCol = 0;
                            // Even rows sit on the base grid; odd rows are shifted by half a
                            // column pitch and half a row.
                            if (row % 2 == 0)
                            {
                                for (int col = 0; col < colCount; col++)
                                {
                                    float leftX = (newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth;
                                    // Even row r lies r / 2 pitches down, so row 2 is one full
                                    // pitch (≈ 9.58) below row 0.
                                    float leftY = (newGrHeigh + 2f * newSpacingHeightOffect) * row / 2f + StartY + plateSpaceHeight + newGrHeigh / 2f;
                                    float topX = (newGrWidth + spacingOffect) * col + newGrWidth / 2f + StartX + plateSpaceWidth;
                                    float topY = (newGrHeigh + 2f * newSpacingHeightOffect) * row / 2f + StartY + plateSpaceHeight;
                                    float rightX = (newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + newGrWidth;
                                    float rightY = leftY;
                                    float bottomX = topX;
                                    float bottomY = topY + newGrHeigh;
                                    new PointF(leftX, leftY);
                                    new PointF(topX, topY);
                                    new PointF(rightX, rightY);
                                    new PointF(bottomX, bottomY);
                                    new PointF(leftX, leftY);
                                    // Only rectangular-plate rules apply: the bottom and right
                                    // tips must stay inside the margins, then come the four corner
                                    // cut-outs and the ignore test. PlateisCircle is not checked
                                    // in this case.
                                    if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth)
                                    {
                                        if ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength)
                                        {
                                            if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength)
                                            {
                                                if ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                                {
                                                    if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                                    {
                                                        if (isIgnore && isIgnoreDisplay)
                                                        {
                                                            // Same ignore-rectangle overlap test on the
                                                            // diamond's bounding box as in ANG_15.
                                                            if ((double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                            {
                                                                NewCol++;
                                                                graphicNum++;
                                                                // Stores the diamond centre (topX, leftY) in the
                                                                // same scaled form as the other cases.
                                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                                offsetX.Add(0f);
                                                                offsetY.Add(0f);
                                                                isrotateList.Add(0f);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            NewCol++;
                                                            graphicNum++;
                                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                            offsetX.Add(0f);
                                                            offsetY.Add(0f);
                                                            isrotateList.Add(0f);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Each even row adds its count to colnumList.
                                colnumList.Add(NewCol);
                            }
                            else
                            {
                                // Odd rows repeat the even-row tests on the shifted positions.
                                for (int col = 0; col < colCount; col++)
                                {
                                    // rowShift is half a column pitch (≈ 10.54 with width 19.07
                                    // and spacing 2) plus StartX; unlike ANG_15, no placeWideSpace
                                    // is added.
                                    float rowShift = (newGrWidth + spacingOffect) / 2f + StartX;
                                    float leftX = (newGrWidth + spacingOffect) * col + plateSpaceWidth + rowShift;
                                    // Odd row r has its middle newGrHeigh + newSpacingHeightOffect
                                    // below the top of even row r − 1. Its top therefore lies half
                                    // the height plus the gap lower, ≈ 3.0 + 1.78 = 4.79 in the
                                    // example.
                                    float leftY = (newGrHeigh + 2f * newSpacingHeightOffect) * (row - 1) / 2f + plateSpaceHeight + StartY + newGrHeigh + newSpacingHeightOffect;
                                    float topX = (float)((double)leftX + newGrWidth / 2.0);
                                    float topY = (float)((double)leftY - newGrHeigh / 2.0);
                                    float rightX = (float)((double)leftX + newGrWidth);
                                    float rightY = leftY;
                                    float bottomX = topX;
                                    float bottomY = (float)((double)topY + newGrHeigh);
                                    new PointF(leftX, leftY);
                                    new PointF(topX, topY);
                                    new PointF(rightX, rightY);
                                    new PointF(bottomX, bottomY);
                                    new PointF(leftX, leftY);
                                    // Same edge and corner tests as on even rows.
                                    if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth)
                                    {
                                        if ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength)
                                        {
                                            if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength)
                                            {
                                                if ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                                {
                                                    if ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                                    {
                                                        if (isIgnore && isIgnoreDisplay)
                                                        {
                                                            // Same ignore-rectangle test as on even rows.
                                                            if ((double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                            {
                                                                NewCol++;
                                                                graphicNum++;
                                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                                offsetX.Add(0f);
                                                                offsetY.Add(0f);
                                                                isrotateList.Add(0f);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            NewCol++;
                                                            graphicNum++;
                                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                            offsetX.Add(0f);
                                                            offsetY.Add(0f);
                                                            isrotateList.Add(0f);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Odd rows likewise add one count per row.
                                colnumList.Add(NewCol);
                            }
                        }
                        // Ends ANG_0.
                        break;
                    }
            }
        }
    }
}
