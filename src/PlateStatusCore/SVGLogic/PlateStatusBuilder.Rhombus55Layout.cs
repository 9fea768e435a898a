/*
 * Works out where 55° rhombus stations sit on the plate for the current rotation and appends their
 * centres to the builder's shared lists, which drawing code reads afterwards. For the chosen
 * AngleStyle the method sets the shape extents and adjusted spacings, counts how many rows and
 * columns fit inside the plate margins, then visits each cell and computes the shape's extreme
 * points. A cell is kept only if it passes the plate-shape test (inner circle, or rectangle with
 * corner skip squares) and, when the ignore area is both enabled and shown, lies wholly outside
 * that area. Each kept shape adds one entry to centerX, centerY, offsetX, offsetY and isrotateList
 * and increments graphicNum, and each row appends its kept count to colnumList. Those lists must
 * already exist, and iP1x..iP3y must hold the current ignore rectangle before this runs.
 */
using System;
using PlateStatus;
using AngleStyle = PlateStatus.AngleStyle;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput,IPlateRenderOutput
    {
        /// <summary>
        /// Writes GrHeight/GrWidth, newGrHeigh/newGrWidth, the adjusted spacings and
        /// rowCount/colCount, plus placeHeghtSpace/placeWideSpace for the 0° layout. An AngleStyle
        /// other than the four handled cases still sets GrHeight and GrWidth but adds nothing to
        /// the lists.
        /// </summary>
        private void GetArrowInfoRhombus55()
        {
            // 2·d·sin(62.5°) and 2·d·sin(27.5°) are the two diagonals of a rhombus with side d and
            // a 55° angle, since sin 62.5° = cos 27.5°. With the default diameter 15 they come to
            // about 26.61 and 13.85. Both fields are set this way whatever the rotation.
            GrHeight = (float)(2.0 * diameter * Math.Sin(250.0 / 4.0 * Math.PI / 180.0));
            GrWidth = (float)(2.0 * diameter * Math.Sin(55.0 / 2.0 * Math.PI / 180.0));
            switch (rotateAngle)
            {
                // The 0° case stands the long diagonal upright, so each shape is about 26.61 tall
                // and 13.85 wide with d = 15.
                case AngleStyle.Angle0:
                    {
                        newGrHeigh = (float)(2.0 * diameter * Math.Sin(250.0 / 4.0 * Math.PI / 180.0));
                        newGrWidth = (float)(2.0 * diameter * Math.Sin(55.0 / 2.0 * Math.PI / 180.0));
                        // Vertical gap used between staggered half-rows, derived from
                        // spacingHeightOffect and half of spacingOffect. With both spacings at 4:
                        // 4·sin27.5° ≈ 1.85, plus (4·sin62.5° − 2)·tan62.5° ≈ 1.55·1.92 ≈ 2.97,
                        // giving about 4.82.
                        newSpacingHeightOffect = (float)(spacingHeightOffect * Math.Sin(55.0 / 2.0 * Math.PI / 180.0)) + (spacingHeightOffect * (float)Math.Sin(250.0 / 4.0 * Math.PI / 180.0) - spacingOffect / 2f) * (float)Math.Tan(250.0 / 4.0 * Math.PI / 180.0);
                        // Criss-cross places odd rows half a column to the right and half a
                        // vertical pitch lower so the diamonds interlock. Otherwise the shapes
                        // form a plain rectangular grid.
                        if (isCrissCross)
                        {
                            // Counts half-rows. One vertical pitch is newGrHeigh +
                            // 2·newSpacingHeightOffect and holds two staggered rows. With
                            // defaults, usable height is 300 − 20 = 280 and the pitch is ≈ 26.61 +
                            // 9.64 = 36.25, so 280/36.25·2 ≈ 15.45 gives 15 rows.
                            rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + 2f * newSpacingHeightOffect) * 2f);
                            // Takes one column more than fits at pitch newGrWidth + spacingOffect:
                            // 280/17.85 ≈ 15.7 floors to 15, then becomes 16. Cells that overflow
                            // are dropped later by the edge tests.
                            colCount = (int)Math.Floor((plateWidth - 2.0 * plateSpaceWidth) / (double)(newGrWidth + spacingOffect)) + 1;
                            // Candidate heights of the staggered block, measured from the plate
                            // top and including the top margin. fullHeight and evenHeight count
                            // rowCount/2 − 1 whole pitches and reducedHeight one fewer. fullHeight
                            // and reducedHeight end on an offset odd row (extra
                            // newSpacingHeightOffect plus half a shape), while evenHeight ends on
                            // a plain shape. rowCount/2 is integer division, so 15 rows gives 7.
                            float fullHeight = (newGrHeigh + 2f * newSpacingHeightOffect) * (rowCount / 2 - 1) + plateSpaceHeight + newGrHeigh + newSpacingHeightOffect + newGrHeigh / 2f;
                            float reducedHeight = (newGrHeigh + 2f * newSpacingHeightOffect) * (rowCount / 2 - 2) + plateSpaceHeight + newGrHeigh + newSpacingHeightOffect + newGrHeigh / 2f;
                            float evenHeight = (newGrHeigh + 2f * newSpacingHeightOffect) * (rowCount / 2 - 1) + plateSpaceHeight + newGrHeigh;
                            // The first candidate that ends above the bottom margin sets the top
                            // padding to half of what is left. With defaults, fullHeight = 36.25·6
                            // + 10 + 26.61 + 4.82 + 13.31 ≈ 272.2, which is below 290, so
                            // placeHeghtSpace ≈ 8.9. If no candidate fits, placeHeghtSpace keeps
                            // whatever value it already had.
                            if (fullHeight < plateHeight - plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - fullHeight) / 2f;
                            }
                            else if (evenHeight < plateHeight - plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - evenHeight) / 2f;
                            }
                            else if (reducedHeight < plateHeight - plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - reducedHeight) / 2f;
                            }
                            // Width candidates are measured from the plate left and include the
                            // left margin. fullWidth is colCount − 2 column pitches plus the
                            // odd-row shift ((2w + s)/2 − w/2) plus one shape. evenWidth drops the
                            // shift, and reducedWidth drops one pitch. With defaults, fullWidth =
                            // 17.85·14 + 10 + 22.78 ≈ 282.7.
                            float fullWidth = (float)((double)(newGrWidth + spacingOffect) * (colCount - 2)) + plateSpaceWidth + ((float)((double)(newGrWidth * 2f) + spacingOffect) / 2f - newGrWidth / 2f + newGrWidth);
                            float evenWidth = (float)((double)(newGrWidth + spacingOffect) * (colCount - 2)) + plateSpaceWidth + newGrWidth;
                            float reducedWidth = (float)((double)(newGrWidth + spacingOffect) * (colCount - 3)) + plateSpaceWidth + ((float)((double)(newGrWidth * 2f) + spacingOffect) / 2f - newGrWidth / 2f + newGrWidth);
                            // Same first-fit choice as for height, except the last branch applies
                            // reducedWidth unconditionally. So placeWideSpace is set on every pass
                            // and goes negative when even that width overflows. With defaults,
                            // (290 − 282.7)/2 ≈ 3.66.
                            if (fullWidth < plateWidth - plateSpaceWidth)
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - fullWidth) / 2f;
                            }
                            else if (evenWidth < plateWidth - plateSpaceWidth)
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - evenWidth) / 2f;
                            }
                            else
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - reducedWidth) / 2f;
                            }
                            // Row index i is in half-pitches: both even and odd rows place their
                            // top at roughly i·pitch/2, but they use different X origins.
                            for (int i = 0; i < rowCount; i++)
                            {
                                // NewCol restarts per row so colnumList gets a per-row count,
                                // while graphicNum keeps the running total for the whole pass.
                                NewCol = 0;
                                if (i % 2 == 0)
                                {
                                    for (int j = 0; j < colCount; j++)
                                    {
                                        // The diamond's four extreme points: left and right at mid
                                        // height, top and bottom at mid width. Even rows start at
                                        // the left margin plus placeWideSpace. Row i's top lies
                                        // i·pitch/2 below the top margin plus placeHeghtSpace.
                                        float leftX = (float)((double)(newGrWidth + spacingOffect) * j + StartX + placeWideSpace + plateSpaceWidth);
                                        float leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * i / 2.0 + StartY + placeHeghtSpace + plateSpaceHeight + (double)(newGrHeigh / 2f));
                                        float topX = (float)((double)(newGrWidth + spacingOffect) * j + (double)(newGrWidth / 2f) + StartX + placeWideSpace + plateSpaceWidth);
                                        float topY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * i / 2.0 + StartY + placeHeghtSpace + plateSpaceHeight);
                                        float rightX = (float)((double)(newGrWidth + spacingOffect) * j + plateSpaceWidth + StartX + placeWideSpace + newGrWidth);
                                        float rightY = leftY;
                                        float bottomX = topX;
                                        float bottomY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * i / 2.0 + StartY + placeHeghtSpace + plateSpaceHeight + newGrHeigh);
                                        // Point-in-circle test for each vertex. The squared
                                        // distance from the plate centre (StartX + PlateWidth/2,
                                        // StartY + PlateHeight/2) must be strictly below
                                        // (PlateWidth/2 − plateSpaceWidth)². The flags are
                                        // computed for every cell but read only when PlateisCircle
                                        // is set.
                                        C1In = (StartX + (double)PlateWidth / 2.0 - (double)leftX) * (StartX + (double)PlateWidth / 2.0 - (double)leftX) + (StartY + (double)PlateHeight / 2.0 - (double)leftY) * (StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                        C2In = (StartX + (double)PlateWidth / 2.0 - (double)topX) * (StartX + (double)PlateWidth / 2.0 - (double)topX) + (StartY + (double)PlateHeight / 2.0 - (double)topY) * (StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                        C3In = (StartX + (double)PlateWidth / 2.0 - (double)rightX) * (StartX + (double)PlateWidth / 2.0 - (double)rightX) + (StartY + (double)PlateHeight / 2.0 - (double)rightY) * (StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                        C4In = (StartX + (double)PlateWidth / 2.0 - (double)bottomX) * (StartX + (double)PlateWidth / 2.0 - (double)bottomX) + (StartY + (double)PlateHeight / 2.0 - (double)bottomY) * (StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                        // Circle plates keep a diamond only when all four vertices
                                        // are inside the inner circle. The rectangle and
                                        // corner-skip test in the else branch is not applied to
                                        // them.
                                        if (PlateisCircle)
                                        {
                                            if (C1In && C2In && C3In && C4In)
                                            {
                                                // The ignore test runs only when isIgnore and
                                                // isIgnoreDisplay are both set, because iP1x..iP3y
                                                // come from the ignore rectangle drawn in Build. A
                                                // diamond is kept if its bounding box lies wholly
                                                // left of, right of, above or below that rectangle.
                                                // Touching an edge counts as outside.
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    if ((double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y)
                                                    {
                                                        NewCol++;
                                                        graphicNum++;
                                                        // Stores the centre, using topX as the mid X and
                                                        // leftY as the mid Y. Dividing by the ratio and
                                                        // subtracting (Width − plateWidth)/2, which equals
                                                        // StartX when the ratio is 1, makes it relative to
                                                        // the plate's left edge. For example, Width 400,
                                                        // plateWidth 300 and topX 80 give 80 − 50 = 30.
                                                        centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                        // This shape never has an offset or rotation, so
                                                        // zeros are appended. They keep all five lists
                                                        // index-aligned with the centres.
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
                                        else if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength))
                                        {
                                            // Reached when the rectangle test passed. The bottom
                                            // and right extremes stay within the margins, and for
                                            // each of the four corner skip squares the diamond is
                                            // clear of it either horizontally or vertically. The
                                            // top and left edges are not tested here.
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if ((double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y)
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
                                    // One entry is appended per row, even when every cell was
                                    // rejected (count 0). So this branch appends rowCount entries
                                    // in total.
                                    colnumList.Add(NewCol);
                                }
                                else
                                {
                                    for (int k = 0; k < colCount; k++)
                                    {
                                        // rowOffsetX shifts odd rows right by half a column pitch:
                                        // (2w + s)/2 − w/2 = (w + s)/2, about 8.93 with defaults.
                                        // It already includes StartX, which is why leftX adds no
                                        // StartX of its own.
                                        float rowOffsetX = (float)((double)(newGrWidth * 2f + spacingOffect) / 2.0 - (double)(newGrWidth / 2f) + StartX);
                                        float leftX = (float)((double)(newGrWidth + spacingOffect) * k + plateSpaceWidth + (double)rowOffsetX + placeWideSpace);
                                        // The odd-row mid height is (i − 1)·pitch/2 + newGrHeigh +
                                        // newSpacingHeightOffect below the top. That is exactly
                                        // half a pitch below the preceding even row's mid height,
                                        // so the rows interlock.
                                        float leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (i - 1) / 2.0 + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh + newSpacingHeightOffect);
                                        // The other vertices are derived from leftX/leftY rather
                                        // than recomputed from the grid, so they follow the
                                        // shifted origin.
                                        float topX = (float)((double)leftX + newGrWidth / 2.0);
                                        float topY = (float)((double)leftY - newGrHeigh / 2.0);
                                        float rightX = (float)((double)leftX + newGrWidth);
                                        float rightY = leftY;
                                        float bottomX = topX;
                                        float bottomY = (float)((double)topY + newGrHeigh);
                                        // Same circle test as in the even rows, applied to the
                                        // shifted vertices.
                                        C1In = (StartX + (double)PlateWidth / 2.0 - (double)leftX) * (StartX + (double)PlateWidth / 2.0 - (double)leftX) + (StartY + (double)PlateHeight / 2.0 - (double)leftY) * (StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                        C2In = (StartX + (double)PlateWidth / 2.0 - (double)topX) * (StartX + (double)PlateWidth / 2.0 - (double)topX) + (StartY + (double)PlateHeight / 2.0 - (double)topY) * (StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                        C3In = (StartX + (double)PlateWidth / 2.0 - (double)rightX) * (StartX + (double)PlateWidth / 2.0 - (double)rightX) + (StartY + (double)PlateHeight / 2.0 - (double)rightY) * (StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                        C4In = (StartX + (double)PlateWidth / 2.0 - (double)bottomX) * (StartX + (double)PlateWidth / 2.0 - (double)bottomX) + (StartY + (double)PlateHeight / 2.0 - (double)bottomY) * (StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                        if (PlateisCircle)
                                        {
                                            if (C1In && C2In && C3In && C4In)
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    if ((double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y)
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
                                        else if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength))
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if ((double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y)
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
                                    colnumList.Add(NewCol);
                                }
                            }
                        }
                        else
                        {
                            // Plain grid: the pitch is the shape plus the raw spacing in each
                            // direction, and no extra column is added. With defaults, 280/(26.61 +
                            // 4) ≈ 9.15 gives 9 rows and 280/17.85 ≈ 15.7 gives 15 columns.
                            rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + spacingHeightOffect));
                            colCount = (int)Math.Floor((plateWidth - 2.0 * plateSpaceWidth) / (double)(newGrWidth + spacingOffect));
                            // Centres the grid. The block spans count·pitch minus one spacing, and
                            // half of the leftover becomes the padding. With defaults, (300 − (20
                            // + 9·30.61) + 4)/2 ≈ 4.26 on top and (300 − (20 + 15·17.85) + 4)/2 ≈
                            // 8.13 on the left. The SpacingHeightOffect property reads the same
                            // field as spacingHeightOffect.
                            placeHeghtSpace = (plateHeight - (2f * plateSpaceHeight + (newGrHeigh + SpacingHeightOffect) * rowCount) + SpacingHeightOffect) / 2f;
                            placeWideSpace = (plateWidth - (2f * plateSpaceWidth + (newGrWidth + spacingOffect) * colCount) + spacingOffect) / 2f;
                            for (int row = 0; row < rowCount; row++)
                            {
                                NewCol = 0;
                                for (int col = 0; col < colCount; col++)
                                {
                                    // In the plain grid each row sits one full pitch below the
                                    // last, not half a pitch as in the staggered layout. Both
                                    // paddings apply to every row.
                                    float leftX = (float)((double)(newGrWidth + spacingOffect) * col + StartX + placeWideSpace + plateSpaceWidth);
                                    float leftY = (float)((double)(newGrHeigh + spacingHeightOffect) * row + StartY + plateSpaceHeight + placeHeghtSpace + (double)(newGrHeigh / 2f));
                                    float topX = (float)((double)(newGrWidth + spacingOffect) * col + (double)(newGrWidth / 2f) + StartX + placeWideSpace + plateSpaceWidth);
                                    float topY = (float)((double)(newGrHeigh + spacingHeightOffect) * row + StartY + placeHeghtSpace + plateSpaceHeight);
                                    float rightX = (float)((double)(newGrWidth + spacingOffect) * col + plateSpaceWidth + placeWideSpace + StartX + newGrWidth);
                                    float rightY = leftY;
                                    float bottomX = topX;
                                    float bottomY = (float)((double)(newGrHeigh + spacingHeightOffect) * row + StartY + placeHeghtSpace + plateSpaceHeight + newGrHeigh);
                                    C1In = (StartX + (double)PlateWidth / 2.0 - (double)leftX) * (StartX + (double)PlateWidth / 2.0 - (double)leftX) + (StartY + (double)PlateHeight / 2.0 - (double)leftY) * (StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                    C2In = (StartX + (double)PlateWidth / 2.0 - (double)topX) * (StartX + (double)PlateWidth / 2.0 - (double)topX) + (StartY + (double)PlateHeight / 2.0 - (double)topY) * (StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                    C3In = (StartX + (double)PlateWidth / 2.0 - (double)rightX) * (StartX + (double)PlateWidth / 2.0 - (double)rightX) + (StartY + (double)PlateHeight / 2.0 - (double)rightY) * (StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                    C4In = (StartX + (double)PlateWidth / 2.0 - (double)bottomX) * (StartX + (double)PlateWidth / 2.0 - (double)bottomX) + (StartY + (double)PlateHeight / 2.0 - (double)bottomY) * (StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                    if (PlateisCircle)
                                    {
                                        if (C1In && C2In && C3In && C4In)
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if ((double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y)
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
                                    else if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if ((double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y)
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
                                // Again one count per row, giving rowCount entries for this
                                // layout.
                                colnumList.Add(NewCol);
                            }
                        }
                        break;
                    }
                case AngleStyle.Angle30:
                    // The 30° case uses a box newGrWidth = d·sin55° wide (≈ 12.29) and newGrHeigh
                    // = d tall. It divides the vertical spacing by sin55° (4/0.819 ≈ 4.88). There
                    // is no centring, staggering or circle test: the grid starts at the bare
                    // margins.
                    newGrWidth = (float)(diameter * Math.Sin(55 * Math.PI / 180));
                    newGrHeigh = diameter;
                    newSpacingHeightOffect = (float)(spacingHeightOffect / Math.Sin(55 * Math.PI / 180));
                    // With defaults, 280/(15 + 4.88) ≈ 14.08 gives 14 rows and 280/(12.29 + 4) ≈
                    // 17.2 gives 17 columns.
                    rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + newSpacingHeightOffect));
                    colCount = (int)Math.Floor((plateWidth - 2.0 * plateSpaceWidth) / (double)(newGrWidth + spacingOffect));
                    for (int row = 0; row < rowCount; row++)
                    {
                        NewCol = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            float firstX = (float)((double)(newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth);
                            // 70 / 2 and 110 / 2 are integer divisions that yield exactly 35 and
                            // 55, so nothing is truncated. firstY sits sin35°·d below the row top,
                            // and secondX sits sin55°·d right of the column start. The fourth
                            // point shares firstX and lies d below firstY.
                            float firstY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * row + plateSpaceHeight + StartY + Math.Sin(70 / 2 * Math.PI / 180.0) * diameter);
                            float secondX = (float)((double)(newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + Math.Sin(110 / 2 * Math.PI / 180.0) * diameter);
                            float secondY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight);
                            float thirdX = secondX;
                            float fourthX = firstX;
                            float fourthY = (float)((double)firstY + diameter);
                            // Kept when fourthY stays above the bottom margin and the corner skip
                            // rules hold. firstX/fourthX serve as the left extent, secondX/thirdX
                            // as the right, secondY as the top and fourthY as the bottom. The
                            // right margin is not tested in this case.
                            if ((double)fourthY <= StartY + (double)plateHeight - plateSpaceHeight && ((double)firstX >= StartX + (double)skipWidth || (double)secondY >= StartY + (double)skipLength) && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)secondY >= StartY + (double)skipLength) && ((double)fourthX >= StartX + (double)skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength) && ((double)thirdX <= StartX + (double)plateWidth - skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength))
                            {
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    if ((double)thirdX <= iP1x || (double)firstX >= iP2x || (double)fourthY <= iP1y || (double)secondY >= iP3y)
                                    {
                                        graphicNum++;
                                        NewCol++;
                                        // The centre X is the middle of the column box. The centre
                                        // Y is firstY, which lies sin35°·d (≈ 8.6 for d = 15)
                                        // below the row top.
                                        centerX.Add((firstX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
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
                                    centerX.Add((firstX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add(firstY / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                        }
                        colnumList.Add(NewCol);
                    }
                    break;
                // The 60° case swaps the box: newGrWidth = d and newGrHeigh = d·sin55°. The
                // horizontal spacing is divided by sin55°, while the vertical spacing is used as
                // is. newSpacingOffect is written only in this case of the method.
                case AngleStyle.Angle60:
                    newGrWidth = diameter;
                    newGrHeigh = (float)(diameter * Math.Sin(55 * Math.PI / 180));
                    newSpacingOffect = (float)(spacingOffect / Math.Sin(55 * Math.PI / 180));
                    newSpacingHeightOffect = spacingHeightOffect;
                    // With defaults, 280/(12.29 + 4) ≈ 17.2 gives 17 rows and 280/(15 + 4.88) ≈
                    // 14.08 gives 14 columns.
                    rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + newSpacingHeightOffect));
                    colCount = (int)Math.Floor((plateWidth - 2.0 * plateSpaceWidth) / (double)(newGrWidth + newSpacingOffect));
                    for (int row = 0; row < rowCount; row++)
                    {
                        NewCol = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // firstX sits sin35°·d right of the column start, and secondX lies a
                            // full d beyond it. The right-edge test below therefore checks a point
                            // (1 + sin35°)·d from the column start.
                            float firstX = (float)((double)(newGrWidth + newSpacingOffect) * col + plateSpaceWidth + StartX + Math.Sin(70 / 2 * Math.PI / 180.0) * diameter);
                            float firstY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight);
                            float secondX = (float)((double)firstX + newGrWidth);
                            float secondY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight);
                            float thirdY = (float)((double)secondY + newGrHeigh);
                            float fourthX = (float)((double)(newGrWidth + newSpacingOffect) * col + StartX + plateSpaceWidth);
                            float fourthY = thirdY;
                            // Kept when secondX stays inside the right margin and the corner skip
                            // rules hold. The bottom margin is not tested in this case.
                            if ((double)secondX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)fourthX >= StartX + (double)skipWidth || (double)secondY >= StartY + (double)skipLength) && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)secondY >= StartY + (double)skipLength) && ((double)fourthX >= StartX + (double)skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength) && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength))
                            {
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    if ((double)secondX <= iP1x || (double)fourthX >= iP2x || (double)fourthY <= iP1y || (double)secondY >= iP3y)
                                    {
                                        graphicNum++;
                                        NewCol++;
                                        // The centre is the middle of the d by d·sin55° box whose
                                        // top-left is (fourthX, firstY).
                                        centerX.Add((fourthX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                        centerY.Add((firstY + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                        offsetX.Add(0f);
                                        offsetY.Add(0f);
                                        isrotateList.Add(0f);
                                    }
                                }
                                else
                                {
                                    graphicNum++;
                                    NewCol++;
                                    centerX.Add((fourthX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add((firstY + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                        }
                        colnumList.Add(NewCol);
                    }
                    break;
                case AngleStyle.Angle120:
                    {
                        // The diagonals are swapped relative to Angle0, so the long one lies
                        // horizontally (≈ 26.61 wide, 13.85 tall with d = 15). The half-row gap
                        // uses the complementary angles: 4·sin62.5° ≈ 3.55 plus (4·sin27.5° −
                        // 2)·tan27.5° ≈ −0.08, about 3.47 with both spacings at 4.
                        newGrHeigh = (float)(2.0 * diameter * Math.Sin(55.0 / 2.0 * Math.PI / 180.0));
                        newGrWidth = (float)(2.0 * diameter * Math.Sin(250.0 / 4.0 * Math.PI / 180.0));
                        newSpacingHeightOffect = (float)(spacingHeightOffect * Math.Sin((90.0 - 55.0 / 2.0) * Math.PI / 180.0)) + (spacingHeightOffect * (float)Math.Sin(55.0 / 2.0 * Math.PI / 180.0) - spacingOffect / 2f) * (float)Math.Tan((90.0 - 250.0 / 4.0) * Math.PI / 180.0);
                        // This case is always staggered, whatever isCrissCross says, with no extra
                        // column and no centring. With defaults, 280/(13.85 + 6.94)·2 ≈ 26.9 gives
                        // 26 half-rows and 280/(26.61 + 4) ≈ 9.15 gives 9 columns.
                        rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + 2f * newSpacingHeightOffect) * 2f);
                        colCount = (int)Math.Floor((plateWidth - 2.0 * plateSpaceWidth) / (double)(newGrWidth + spacingOffect));
                        for (int row = 0; row < rowCount; row++)
                        {
                            NewCol = 0;
                            if (row % 2 == 0)
                            {
                                for (int col = 0; col < colCount; col++)
                                {
                                    // Even rows start at the bare margins, with no placeWideSpace
                                    // or placeHeghtSpace.
                                    float leftX = (float)((double)(newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth);
                                    float leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * row / 2.0 + StartY + plateSpaceHeight + (double)(newGrHeigh / 2f));
                                    float topX = (float)((double)(newGrWidth + spacingOffect) * col + (double)(newGrWidth / 2f) + StartX + plateSpaceWidth);
                                    float topY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * row / 2.0 + StartY + plateSpaceHeight);
                                    float rightX = (float)((double)(newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + newGrWidth);
                                    float bottomY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * row / 2.0 + plateSpaceHeight + StartY + newGrHeigh);
                                    // Same rectangle and corner-skip test as Angle0. There is no
                                    // circle test here, so circular plates are bounded only by
                                    // this rectangle, whose height equals plateWidth for them.
                                    if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if ((double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y)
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
                                colnumList.Add(NewCol);
                            }
                            else
                            {
                                for (int col = 0; col < colCount; col++)
                                {
                                    // Odd rows shift right by (w + s)/2 as in Angle0. leftX has no
                                    // placeWideSpace term, matching this case's even rows.
                                    float rowOffsetX = (float)((double)(newGrWidth * 2f + spacingOffect) / 2.0 - (double)(newGrWidth / 2f) + StartX);
                                    float leftX = (float)((double)(newGrWidth + spacingOffect) * col + plateSpaceWidth + (double)rowOffsetX);
                                    // The odd-row mid height is half a pitch below the preceding
                                    // even row's mid height, the same interlock as in the 0°
                                    // staggered layout.
                                    float leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (row - 1) / 2.0 + plateSpaceHeight + StartY + newGrHeigh + newSpacingHeightOffect);
                                    float topX = leftX + newGrWidth / 2f;
                                    float topY = leftY - newGrHeigh / 2f;
                                    float rightX = (float)((double)leftX + newGrWidth);
                                    float bottomY = topY + newGrHeigh;
                                    if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if ((double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y)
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
                                colnumList.Add(NewCol);
                            }
                        }
                        break;
                    }
            }
        }
    }
}
