/*
 * Lays out equilateral triangles on a circular or rectangular plate and records one entry for each
 * triangle that is kept. GetArrowInfoTriangle reads the shape size, spacing, margins, corner
 * cut-out sizes and ignore rectangle from builder fields. It then sizes a row-by-column grid,
 * walks every cell and computes the cell's vertices in drawing coordinates. A cell is kept only
 * when its vertices pass the plate-shape tests and, when ignoring is on, when its bounding box
 * lies clear of the ignore rectangle. Each kept triangle appends to centerX, centerY, offsetX,
 * offsetY and isrotateList together and increments graphicNum, and every row adds one count to
 * colnumList. Nothing is cleared here, so those lists and graphicNum keep whatever they held
 * before the call.
 */
using PlateStatus;
using System;
using System.Drawing;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// Chooses the layout from rotateAngle. RightUp gives triangles with horizontal flat edges,
        /// and CenterLine turns them so one edge is vertical. Every coordinate comes from the size,
        /// spacing, margin, skip, ignore and ratio fields, so those must be set before this runs.
        /// It writes the grid fields newGrWidth, newGrHeigh, rowCount, colCount and the place
        /// spaces as a side effect.
        /// </summary>
        private void GetArrowInfoTriangle()
        {
            switch (this.rotateAngle)
            {
                // Any AngleStyle other than RightUp and CenterLine returns at once, leaving the
                // grid fields and output lists exactly as they were.
                default:
                    return;
                case PlateStatus.AngleStyle.RightUp:
                    // The side runs along x as diameter and the height is side·sin60, so diameter
                    // 20 gives a triangle 20 wide and about 17.32 tall.
                    this.newGrHeigh = (float)(this.diameter * System.Math.Sin(60 * Math.PI / 180));
                    this.newGrWidth = this.diameter;
                    // Criss-cross alternates two facings within each row. Even columns have their
                    // flat edge on the row's top line and odd columns have it on the bottom line,
                    // so neighbours nest against each other. The else branch is a plain grid where
                    // every cell faces the same way.
                    if (isCrissCross)
                    {
                        // Neighbouring triangles in this layout face each other along 60° slanted
                        // edges. A horizontal shift of spacingOffect/sin60 therefore gives a
                        // perpendicular gap of spacingOffect, so spacingOffect 5 becomes about
                        // 5.77.
                        this.newSpacingOffect = (float)(this.spacingOffect / System.Math.Sin(60 * Math.PI / 180));
                        // Counts how many triangle heights plus vertical gaps fit between the top
                        // and bottom margins. With plateHeight 100, plateSpaceHeight 5, height 20
                        // and gap 5, this is floor(90/25) = 3. A result of zero leaves the row
                        // loop below empty.
                        this.rowCount = (int)System.Math.Floor((double)((plateHeight - 2.0f * this.plateSpaceHeight) / (this.newGrHeigh + this.spacingHeightOffect)));
                        // One pair of columns, one of each facing, takes newGrWidth +
                        // 2·newSpacingOffect. The pair count is doubled and one is added for the
                        // interleaved column, so width 100, margins 5, side 20 and offset 5 give
                        // floor(90/30·2)+1 = 7. Not every column has to fit, because the
                        // right-margin test in the loop drops any overflow.
                        this.colCount = (int)(System.Math.Floor((double)((PlateWidth - 2.0f * this.plateSpaceWidth) / (this.newGrWidth + 2.0f * this.newSpacingOffect) * 2.0f)) + 1.0);
                        this.placeWideSpace = (plateWidth - plateSpaceWidth - ((this.newGrWidth + 2.0f * this.newSpacingOffect) * ((this.colCount - 1) / 2 - 1) + this.newGrWidth / 2.0f + this.newSpacingOffect + this.newGrWidth + plateSpaceWidth)) / 2.0f;
                        // Splits the height left over after rowCount rows and their gaps evenly
                        // above and below. In the example above, 3 rows take 3·20 + 2·5 = 70, so
                        // (100 - 5 - 75)/2 = 10 goes on each side.
                        this.placeHeghtSpace = (PlateHeight - plateSpaceHeight - ((newGrHeigh + spacingHeightOffect) * (this.rowCount - 1) + newGrHeigh + plateSpaceHeight)) / 2;
                        // These are three candidate row extents, each measured from the plate's
                        // left edge and including the left margin. numWidth reaches the right base
                        // corner of the odd column with pair index colCount/2 - 1, and numWidth3
                        // is the same extent one pitch shorter.
                        float numWidth = (this.newGrWidth + 2.0f * this.newSpacingOffect) * (this.colCount / 2 - 1) + this.newGrWidth / 2.0f + this.newSpacingOffect + this.newGrWidth + plateSpaceWidth;
                        float numWidth2 = (this.newGrWidth + 2.0f * this.newSpacingOffect) * (this.colCount / 2) + this.newGrWidth / 2.0f + plateSpaceWidth;
                        float numWidth3 = (this.newGrWidth + 2.0f * this.newSpacingOffect) * (this.colCount / 2 - 2) + this.newGrWidth / 2.0f + this.newSpacingOffect + this.newGrWidth + plateSpaceWidth;
                        // Takes the first candidate that ends before plateWidth - plateSpaceWidth
                        // and centres the row with half the leftover; numWidth3 is the fallback
                        // and is not tested. Take plateWidth 100, margin 5, side 20, offset 5 and
                        // 7 columns, so 7/2 = 3 by integer division. numWidth = 100 and numWidth2
                        // = 105 both miss 95, so numWidth3 = 70 gives a space of (95 - 70)/2 =
                        // 12.5.
                        if (numWidth < plateWidth - plateSpaceWidth)
                        {
                            this.placeWideSpace = (plateWidth - plateSpaceWidth - numWidth) / 2;
                        }
                        else if (numWidth2 < plateWidth - plateSpaceWidth)
                        {
                            this.placeWideSpace = (plateWidth - plateSpaceWidth - numWidth2) / 2;
                        }
                        else
                        {
                            this.placeWideSpace = (plateWidth - plateSpaceWidth - numWidth3) / 2;
                        }
                        // In this branch k walks rows and j walks columns. NewCol counts only the
                        // triangles kept in the current row, so it restarts for every row.
                        for (int k = 0; k < this.rowCount; k++)
                        {
                            this.NewCol = 0;
                            for (int j = 0; j < this.colCount; j++)
                            {
                                // Even j is a triangle with vertex 1 top-left, vertex 2 top-right
                                // and vertex 3 as the tip at the bottom centre. It sits j/2 pair
                                // pitches from the row start, which is StartX + placeWideSpace +
                                // plateSpaceWidth.
                                if (j % 2 == 0)
                                {
                                    float x1 = (float)((this.newGrWidth + 2.0f * this.newSpacingOffect) * j / 2 + this.StartX + this.placeWideSpace + plateSpaceWidth);
                                    float y1 = (float)((this.newGrHeigh + this.spacingHeightOffect) * k + this.StartY + this.placeHeghtSpace + plateSpaceHeight);

                                    float x2 = (float)((this.newGrWidth + 2.0f * this.newSpacingOffect) * j / 2 + this.StartX + this.newGrWidth + this.placeWideSpace + plateSpaceWidth);
                                    float y2 = (float)((this.newGrHeigh + this.spacingHeightOffect) * k + this.StartY + this.placeHeghtSpace + plateSpaceHeight);

                                    float x3 = (float)((this.newGrWidth + 2.0f * this.newSpacingOffect) * j / 2 + this.StartX + this.newGrWidth / 2.0f + this.placeWideSpace + plateSpaceWidth);
                                    float y3 = (float)((this.newGrHeigh + this.spacingHeightOffect) * k + this.StartY + this.newGrHeigh + this.placeHeghtSpace + plateSpaceHeight);

                                    // Each C flag tests whether one vertex lies strictly inside a
                                    // circle centred on the plate with radius PlateWidth/2 -
                                    // plateSpaceWidth. Squared distances are compared, so no
                                    // square root is needed. A disc is convex, so three vertices
                                    // inside it put the whole triangle inside it.
                                    C1In = (StartX + PlateWidth / 2.0f - x1) * (StartX + PlateWidth / 2.0f - x1) + (StartY + PlateHeight / 2.0f - y1) * (StartY + PlateHeight / 2.0f - y1) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                    C2In = (StartX + PlateWidth / 2.0f - x2) * (StartX + PlateWidth / 2.0f - x2) + (StartY + PlateHeight / 2.0f - y2) * (StartY + PlateHeight / 2.0f - y2) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                    C3In = (StartX + PlateWidth / 2.0f - x3) * (StartX + PlateWidth / 2.0f - x3) + (StartY + PlateHeight / 2.0f - y3) * (StartY + PlateHeight / 2.0f - y3) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                    // Circular plates rely on the three C flags alone, while
                                    // rectangular plates use the margin and corner tests in the
                                    // else branch.
                                    if (this.PlateisCircle)
                                    {
                                        if (this.C1In && this.C2In && this.C3In)
                                        {
                                            // When isIgnore and isIgnoreDisplay are both set, the
                                            // triangle is kept only if its bounding box lies
                                            // wholly at or before iP1x, at or past iP2x, at or
                                            // before iP1y, or at or past iP3y in y. In other words
                                            // the box must not overlap the ignore rectangle, and
                                            // touching its edge still counts as clear.
                                            if (this.isIgnore && this.isIgnoreDisplay)
                                            {
                                                if (x2 <= this.iP1x || x1 >= this.iP2x || y3 <= this.iP1y || y1 >= this.iP3y)
                                                {
                                                    this.NewCol++;
                                                    this.graphicNum++;
                                                    // Each kept triangle appends once to all five lists
                                                    // in the same order, which keeps them index-aligned.
                                                    // The centre is the centroid, x3 and y1 + h/3,
                                                    // because two vertices lie on y1 and one on y1 + h.
                                                    // It is divided by ratioWidth or ratioHeight and
                                                    // shifted by half of Width - plateWidth or Height -
                                                    // plateHeight. Offsets are 0 and the rotation is 0
                                                    // for this facing.
                                                    this.centerX.Add(x3 / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                    this.centerY.Add((y1 + this.newGrHeigh / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                    this.offsetX.Add(0);
                                                    this.offsetY.Add(0);
                                                    this.isrotateList.Add(0.0f);
                                                }
                                            }
                                            else
                                            {
                                                this.NewCol++;
                                                this.graphicNum++;
                                                this.centerX.Add(x3 / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                this.centerY.Add((y1 + this.newGrHeigh / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                this.offsetX.Add(0);
                                                this.offsetY.Add(0);
                                                this.isrotateList.Add(0.0f);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // On a rectangular plate the top-right vertex must stay
                                        // within the right margin. Each of the four OR clauses
                                        // guards one skipWidth by skipLength corner cut-out and
                                        // fails only when the triangle sits inside both that
                                        // corner's x band and its y band. The clauses use x1 as
                                        // the leftmost x, x2 as the rightmost, y1 as the top and
                                        // y3 as the bottom.
                                        if (x2 <= this.StartX + this.PlateWidth - plateSpaceWidth && (x1 >= this.StartX + this.skipWidth || y1 >= this.StartY + this.skipLength) && (x2 <= this.StartX + this.PlateWidth - this.skipWidth || y2 >= this.StartY + this.skipLength) && (x1 >= this.StartX + this.skipWidth || y3 <= this.StartY + this.plateHeight - this.skipLength) && (x2 <= this.StartX + this.PlateWidth - this.skipWidth || y3 <= this.StartY + this.plateHeight - this.skipLength))
                                        {
                                            if (this.isIgnore && this.isIgnoreDisplay)
                                            {
                                                if (x2 <= this.iP1x || x1 >= this.iP2x || y3 <= this.iP1y || y1 >= this.iP3y)
                                                {
                                                    this.NewCol++;
                                                    this.graphicNum++;
                                                    this.centerX.Add(x3 / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                    this.centerY.Add((y1 + this.newGrHeigh / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                    this.offsetX.Add(0);
                                                    this.offsetY.Add(0);
                                                    this.isrotateList.Add(0.0f);
                                                }
                                            }
                                            else
                                            {
                                                this.NewCol++;
                                                this.graphicNum++;
                                                this.centerX.Add(x3 / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                this.centerY.Add((y1 + this.newGrHeigh / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                this.offsetX.Add(0);
                                                this.offsetY.Add(0);
                                                this.isrotateList.Add(0.0f);
                                            }
                                        }
                                    }
                                }

                                else
                                {
                                    // Odd j is the interleaved triangle that sits past even column
                                    // j-1 with its flat edge on the bottom line. Vertex 1 is the
                                    // tip on the top line, vertex 3 is bottom-left and vertex 2 is
                                    // bottom-right. With side 20 and offset 5, column 1 has its
                                    // tip 25 past the row start and its base from 15 to 35. Column
                                    // 0 spans 0 to 20 and column 2 spans 30 to 50.
                                    float x1 = (float)((this.newGrWidth + 2.0f * this.newSpacingOffect) * (j - 1) / 2 + this.newSpacingOffect + this.placeWideSpace + this.newGrWidth + this.StartX + plateSpaceWidth);
                                    float y1 = (float)((this.newGrHeigh + this.spacingHeightOffect) * k + this.StartY + this.placeHeghtSpace + plateSpaceHeight);

                                    float x2 = (float)((this.newGrWidth + 2.0f * this.newSpacingOffect) * (j - 1) / 2 + this.newGrWidth / 2.0f + this.placeWideSpace + this.newSpacingOffect + this.StartX + this.newGrWidth + plateSpaceWidth);
                                    float y2 = (float)((this.newGrHeigh + this.spacingHeightOffect) * k + this.StartY + this.newGrHeigh + this.placeHeghtSpace + plateSpaceHeight);

                                    float x3 = (float)((this.newGrWidth + 2.0f * this.newSpacingOffect) * (j - 1) / 2 + this.newSpacingOffect + this.placeWideSpace + this.StartX + this.newGrWidth / 2.0f + plateSpaceWidth);
                                    float y3 = (float)((this.newGrHeigh + this.spacingHeightOffect) * k + this.StartY + this.newGrHeigh + this.placeHeghtSpace + plateSpaceHeight);

                                    C1In = (StartX + PlateWidth / 2.0f - x1) * (StartX + PlateWidth / 2.0f - x1) + (StartY + PlateHeight / 2.0f - y1) * (StartY + PlateHeight / 2.0f - y1) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                    C2In = (StartX + PlateWidth / 2.0f - x2) * (StartX + PlateWidth / 2.0f - x2) + (StartY + PlateHeight / 2.0f - y2) * (StartY + PlateHeight / 2.0f - y2) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                    C3In = (StartX + PlateWidth / 2.0f - x3) * (StartX + PlateWidth / 2.0f - x3) + (StartY + PlateHeight / 2.0f - y3) * (StartY + PlateHeight / 2.0f - y3) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                    if (this.PlateisCircle)
                                    {
                                        if (this.C1In && this.C2In && this.C3In)
                                        {
                                            if (this.isIgnore && this.isIgnoreDisplay)
                                            {
                                                // For this facing the bounding box runs from x3 to
                                                // x2 across and from y1 to y2 down, so those are the
                                                // values compared with the ignore rectangle.
                                                if (x2 <= this.iP1x || x3 >= this.iP2x || y2 <= this.iP1y || y1 >= this.iP3y)
                                                {
                                                    this.NewCol++;
                                                    this.graphicNum++;
                                                    // The centroid here is x1, the tip's x, and y1 +
                                                    // 2h/3, because two vertices sit on the bottom line.
                                                    // The entry is rotated 180°, and offsetY adds
                                                    // newGrWidth/(2√3) + newGrHeigh/3. For an
                                                    // equilateral triangle those two terms are equal, so
                                                    // the offset is 2h/3 divided by ratioHeight, about
                                                    // 11.55/ratioHeight for side 20.
                                                    this.centerX.Add(x1 / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                    this.centerY.Add((y1 + this.newGrHeigh * 2 / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                    this.offsetX.Add(0);
                                                    this.offsetY.Add((float)(this.newGrWidth / (2 * System.Math.Sqrt(3)) + this.newGrHeigh / 3) / this.ratioHeight);
                                                    this.isrotateList.Add(180.0f);
                                                }
                                            }
                                            else
                                            {
                                                this.NewCol++;
                                                this.graphicNum++;
                                                this.centerX.Add(x1 / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                this.centerY.Add((y1 + this.newGrHeigh * 2 / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                this.offsetX.Add(0);
                                                this.offsetY.Add((float)(this.newGrWidth / (2 * System.Math.Sqrt(3)) + this.newGrHeigh / 3) / this.ratioHeight);
                                                this.isrotateList.Add(180.0f);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Applies the same right-margin test and four corner
                                        // cut-out tests as the even columns, written here as
                                        // nested ifs. This facing uses x3 as the leftmost x, x2 as
                                        // the rightmost, y1 as the top and y3 as the bottom.
                                        if (x2 <= this.StartX + this.PlateWidth - plateSpaceWidth)
                                        {

                                            if (x3 >= this.StartX + this.skipWidth || y1 >= this.StartY + this.skipLength)
                                            {
                                                if (x2 <= this.StartX + this.PlateWidth - this.skipWidth || y1 >= this.StartY + this.skipLength)
                                                {
                                                    if (x3 >= this.StartX + this.skipWidth || y3 <= this.StartY + this.plateHeight - this.skipLength)
                                                    {
                                                        if (x2 <= this.StartX + this.PlateWidth - this.skipWidth || y3 <= this.StartY + this.plateHeight - this.skipLength)
                                                        {
                                                            if (isIgnore && this.isIgnoreDisplay)
                                                            {
                                                                if (x2 <= this.iP1x || x3 >= this.iP2x || y2 <= this.iP1y || y1 >= this.iP3y)
                                                                {
                                                                    this.NewCol++;
                                                                    this.graphicNum++;
                                                                    this.centerX.Add(x1 / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                                    this.centerY.Add((y1 + this.newGrHeigh * 2 / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                                    this.offsetX.Add(0);
                                                                    this.offsetY.Add((float)(this.newGrWidth / (2 * System.Math.Sqrt(3)) + this.newGrHeigh / 3) / this.ratioHeight);
                                                                    this.isrotateList.Add(180.0f);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                this.NewCol++;
                                                                this.graphicNum++;
                                                                this.centerX.Add(x1 / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                                this.centerY.Add((y1 + this.newGrHeigh * 2 / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                                this.offsetX.Add(0);
                                                                this.offsetY.Add((float)(this.newGrWidth / (2 * System.Math.Sqrt(3)) + this.newGrHeigh / 3) / this.ratioHeight);
                                                                this.isrotateList.Add(180.0f);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Each row's count is appended even when the row kept no triangles, so
                            // this branch adds exactly rowCount entries to colnumList in row
                            // order.
                            this.colnumList.Add(this.NewCol);
                        }
                    }
                    else
                    {
                        // In the plain grid every cell shares one facing, with a pitch of side +
                        // spacingOffect across and height + spacingHeightOffect down. Both
                        // spacings are used as given, without the sin60 conversion applied in the
                        // criss-cross layout.
                        this.rowCount = (int)System.Math.Floor((double)((PlateHeight - 2.0f * this.plateSpaceHeight) / (this.newGrHeigh + this.spacingHeightOffect)));
                        this.colCount = (int)System.Math.Floor((double)((PlateWidth - 2.0f * this.plateSpaceWidth) / (this.newGrWidth + this.spacingOffect)));
                        // Centres the block vertically. The trailing gap after the last row is
                        // added back before halving the leftover, so plateHeight 100, margin 5,
                        // height 20, gap 5 and 3 rows give (90 - 75 + 5)/2 = 10.
                        this.placeHeghtSpace = (PlateHeight - 2.0f * this.plateSpaceHeight - (this.newGrHeigh + this.spacingHeightOffect) * this.rowCount + this.spacingHeightOffect) / 2;
                        // The same centring is done across: width 100, margin 5, side 20 and gap 5
                        // give colCount = floor(90/25) = 3 and a space of (90 - 75 + 5)/2 = 10 on
                        // each side.
                        this.placeWideSpace = (PlateWidth - 2.0f * this.plateSpaceWidth - (this.newGrWidth + this.spacingOffect) * this.colCount + this.spacingOffect) / 2;
                        // Here j walks rows and k walks columns, the reverse of the criss-cross
                        // loops.
                        for (int j = 0; j < this.rowCount; j++)
                        {
                            this.NewCol = 0;
                            for (int k = 0; k < this.colCount; k++)
                            {
                                // Start is the top-left vertex, Right is top-right and BottomBack
                                // is the tip at the bottom centre. These match x1, x2 and x3 of
                                // the even criss-cross columns.
                                float initialPointStartx = (float)((this.newGrWidth + this.spacingOffect) * k + this.StartX + plateSpaceWidth + this.placeWideSpace);
                                float initialPointStarty = (float)((this.newGrHeigh + this.spacingHeightOffect) * j + this.StartY + plateSpaceHeight + this.placeHeghtSpace);
                                float initialPointRightx = (float)((this.newGrWidth + this.spacingOffect) * k + this.StartX + this.newGrWidth + plateSpaceWidth + this.placeWideSpace);
                                float initialPointRighty = (float)((this.newGrHeigh + this.spacingHeightOffect) * j + this.StartY + plateSpaceHeight + this.placeHeghtSpace);

                                float initialPointBottomBackx = (float)((this.newGrWidth + this.spacingOffect) * k + this.StartX + this.newGrWidth / 2.0f + plateSpaceWidth + this.placeWideSpace);
                                float initialPointBottomBacky = (float)((this.newGrHeigh + this.spacingHeightOffect) * j + this.StartY + this.newGrHeigh + plateSpaceHeight + this.placeHeghtSpace);

                                C1In = (StartX + PlateWidth / 2.0f - initialPointStartx) * (StartX + PlateWidth / 2.0f - initialPointStartx) + (StartY + PlateHeight / 2.0f - initialPointStarty) * (StartY + PlateHeight / 2 - initialPointStarty) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                C2In = (StartX + PlateWidth / 2.0f - initialPointRightx) * (StartX + PlateWidth / 2.0f - initialPointRightx) + (StartY + PlateHeight / 2.0f - initialPointRighty) * (StartY + PlateHeight / 2.0f - initialPointRighty) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                C3In = (StartX + PlateWidth / 2.0f - initialPointBottomBackx) * (StartX + PlateWidth / 2.0f - initialPointBottomBackx) + (StartY + PlateHeight / 2.0f - initialPointBottomBacky) * (StartY + PlateHeight / 2.0f - initialPointBottomBacky) < (PlateWidth / 2.0f - plateSpaceWidth) * (PlateWidth / 2.0f - plateSpaceWidth);
                                if (this.PlateisCircle)
                                {
                                    if (this.C1In && this.C2In && this.C3In)
                                    {
                                        if (this.isIgnore && this.isIgnoreDisplay)
                                        {
                                            // The triangle is kept only when its bounding box,
                                            // Startx to Rightx and Starty to BottomBacky, lies
                                            // clear of the ignore rectangle.
                                            if (initialPointRightx <= this.iP1x || initialPointStartx >= this.iP2x || initialPointBottomBacky <= this.iP1y || initialPointStarty >= this.iP3y)
                                            {
                                                this.NewCol++;
                                                this.graphicNum++;
                                                // The centre is the centroid again: BottomBack's x
                                                // and the top line plus h/3. Offsets and rotation
                                                // are zero because every cell shares one facing.
                                                this.centerX.Add(initialPointBottomBackx / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                this.centerY.Add((initialPointStarty + this.newGrHeigh / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                this.offsetX.Add(0);
                                                this.offsetY.Add(0);
                                                this.isrotateList.Add(0.0f);
                                            }
                                        }
                                        else
                                        {
                                            this.NewCol++;
                                            this.graphicNum++;
                                            this.centerX.Add(initialPointBottomBackx / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                            this.centerY.Add((initialPointStarty + this.newGrHeigh / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                            this.offsetX.Add(0);
                                            this.offsetY.Add(0);
                                            this.isrotateList.Add(0.0f);
                                        }
                                    }
                                }
                                else
                                {
                                    // Checks the right margin, then the four corner cut-outs. Each
                                    // clause fails only for a triangle inside both the x band and
                                    // the y band of a skipWidth by skipLength corner.
                                    if (initialPointRightx <= this.StartX + this.PlateWidth - plateSpaceWidth)
                                    {
                                        if (initialPointStartx >= this.StartX + this.skipWidth || initialPointStarty >= this.StartY + this.skipLength)
                                        {
                                            if (initialPointRightx <= this.StartX + this.PlateWidth - this.skipWidth || initialPointRighty >= this.StartY + this.skipLength)
                                            {
                                                if (initialPointStartx >= this.StartX + this.skipWidth || initialPointBottomBacky <= this.StartY + this.plateHeight - this.skipLength)
                                                {
                                                    if (initialPointRightx <= this.StartX + this.PlateWidth - this.skipWidth || initialPointBottomBacky <= this.StartY + this.plateHeight - this.skipLength)
                                                    {
                                                        if (isIgnore && this.isIgnoreDisplay)
                                                        {
                                                            if (initialPointRightx <= this.iP1x || initialPointStartx >= this.iP2x || initialPointBottomBacky <= this.iP1y || initialPointStarty >= this.iP3y)
                                                            {
                                                                this.NewCol++;
                                                                this.graphicNum++;
                                                                this.centerX.Add(initialPointBottomBackx / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                                this.centerY.Add((initialPointStarty + this.newGrHeigh / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                                this.offsetX.Add(0);
                                                                this.offsetY.Add(0);
                                                                this.isrotateList.Add(0.0f);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            this.NewCol++;
                                                            this.graphicNum++;
                                                            this.centerX.Add(initialPointBottomBackx / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                            this.centerY.Add((initialPointStarty + this.newGrHeigh / 3) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                            this.offsetX.Add(0);
                                                            this.offsetY.Add(0);
                                                            this.isrotateList.Add(0.0f);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Every row appends its count, including zero, so colnumList stays
                            // aligned with the row index.
                            this.colnumList.Add(this.NewCol);
                        }
                    }
                    break;
                // CenterLine turns the triangle so the side of length diameter runs along y and
                // the width diameter·sin60 runs along x. This gives each triangle a vertical edge
                // and a tip at mid-height. Only rectangular bounds, corner cut-outs and the ignore
                // rectangle are tested in this case; PlateisCircle, isCrissCross and
                // isIgnoreDisplay are not read.
                case PlateStatus.AngleStyle.CenterLine:
                    this.newGrWidth = (float)(this.diameter * System.Math.Sin(60 * Math.PI / 180));
                    this.newGrHeigh = this.diameter;
                    // Alternate rows face each other along 60° edges, so a vertical shift of
                    // spacingHeightOffect/sin60 gives a perpendicular gap of spacingHeightOffect.
                    // The horizontal spacing is used unchanged.
                    this.newSpacingHeightOffect = (float)(this.spacingHeightOffect / System.Math.Sin(60 * Math.PI / 180));
                    this.newSpacingOffect = this.spacingOffect;
                    // One pair of rows takes newGrHeigh + 2·newSpacingHeightOffect, and doubling
                    // the pair count gives the single-row count. With plateHeight 100, margins 5,
                    // side 20 and offset 5, that is floor(90/30·2) = 6. There is no centring space
                    // in this case, so the grid starts right at the top-left margin.
                    this.rowCount = (int)System.Math.Floor((double)((plateHeight - 2.0f * this.plateSpaceHeight) / (this.newGrHeigh + 2.0f * this.newSpacingHeightOffect) * 2.0f));
                    // Columns sit at a pitch of the triangle width plus spacingOffect. Width 100,
                    // margins 5, side 20 (width about 17.32) and spacing 5 give floor(90/22.32) =
                    // 4.
                    this.colCount = (int)System.Math.Floor((double)((PlateWidth - 2.0f * this.plateSpaceWidth) / (this.newGrWidth + this.newSpacingOffect)));
                    for (int j = 0; j < this.rowCount; j++)
                    {
                        // In even rows the vertical edge runs at onePointX from onePointY to
                        // threePointY, and the tip is at twoPointX halfway down. Odd rows sit half
                        // a row pitch lower and are recorded with a 180° rotation.
                        if (j % 2 == 0)
                        {
                            //每列
                            this.NewCol = 0;
                            for (int k = 0; k < this.colCount; k++)
                            {
                                var onePointX = (float)((this.newGrWidth + this.newSpacingOffect) * k + this.StartX + plateSpaceWidth);
                                // Even row j starts j/2 row pitches down. With pitch 30, rows 0, 2
                                // and 4 start 0, 30 and 60 below the margin.
                                var onePointY = (float)((this.newGrHeigh + 2.0f * this.newSpacingHeightOffect) * j / 2 + this.StartY + plateSpaceHeight);

                                var twoPointX = (float)(onePointX + this.newGrWidth);
                                var twoPointY = (float)(onePointY + this.newGrHeigh / 2.0f);

                                var threePointY = (float)(onePointY + this.newGrHeigh);


                                //右下边缘x在最大x轴内、底部y轴内
                                if (threePointY <= this.StartY + plateHeight - plateSpaceHeight && twoPointX <= this.StartX + plateWidth - plateSpaceWidth)
                                {
                                    //忽略区域外
                                    if (onePointX >= this.StartX + skipWidth || onePointY >= this.StartY + skipLength)
                                    {
                                        //忽略区域外
                                        if (twoPointX <= this.StartX + plateWidth - skipWidth || onePointY >= this.StartY + skipLength)
                                        {
                                            //忽略区域外
                                            if (onePointX >= this.StartX + skipWidth || threePointY <= this.StartY + plateHeight - skipLength)
                                            {
                                                //忽略区域外
                                                if (twoPointX <= this.StartX + plateWidth - skipWidth || threePointY <= this.StartY + plateHeight - skipLength)
                                                {
                                                    //去掉白名单
                                                    if (this.isIgnore)
                                                    {
                                                        // The triangle is kept only when its bounding box,
                                                        // onePointX to twoPointX and onePointY to
                                                        // threePointY, lies clear of the ignore rectangle.
                                                        // Here isIgnore alone turns the test on.
                                                        if (twoPointX <= this.iP1x || onePointX >= this.iP2x || threePointY <= this.iP1y || onePointY >= this.iP3y)
                                                        {
                                                            this.NewCol++;
                                                            this.graphicNum++;
                                                            // The centroid of the even-row triangle is one third
                                                            // of the width in from the vertical edge and half
                                                            // the side down. Offsets and rotation stay 0.
                                                            this.centerX.Add((onePointX + this.newGrWidth / 3) / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                            this.centerY.Add((onePointY + this.newGrHeigh / 2) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                            this.offsetX.Add(0);
                                                            this.offsetY.Add(0);
                                                            this.isrotateList.Add(0.0f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        this.NewCol++;
                                                        this.graphicNum++;
                                                        this.centerX.Add((onePointX + this.newGrWidth / 3) / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                        this.centerY.Add((onePointY + this.newGrHeigh / 2) / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                        this.offsetX.Add(0);
                                                        this.offsetY.Add(0);
                                                        this.isrotateList.Add(0.0f);
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Both row parities append their own count, so colnumList receives
                            // rowCount entries in row order.
                            this.colnumList.Add(this.NewCol);
                        }
                        else
                        {
                            this.NewCol = 0;
                            for (int k = 0; k < this.colCount; k++)
                            {
                                var onePointX = (float)((this.newGrWidth + this.newSpacingOffect) * k + this.StartX + plateSpaceWidth);
                                // The middle line of odd row j lies (j-1)/2 pitches, plus one
                                // side, plus one vertical offset below the margin. With side 20
                                // and offset 5, row 1 is centred at 25 and spans 15 to 35, which
                                // places it between even rows 0 (0 to 20) and 2 (30 to 50).
                                var onePointY = (float)((this.newGrHeigh + 2.0f * this.newSpacingHeightOffect) * (j - 1) / 2 + plateSpaceHeight + StartY + this.newGrHeigh + this.newSpacingHeightOffect);

                                var twoPointX = (float)(onePointX + this.newGrWidth);
                                // In odd rows twoPointY is the top, threePointY is the bottom and
                                // onePointY is the middle. The bounds, corner and ignore tests
                                // below use these values that way.
                                var twoPointY = (float)(onePointY - this.newGrHeigh / 2);

                                var threePointY = (float)(onePointY + this.newGrHeigh / 2);


                                //右下边缘x在最大x轴内、底部y轴内
                                if (threePointY <= this.StartY + plateHeight - plateSpaceHeight && twoPointX <= this.StartX + plateWidth - plateSpaceWidth)
                                {
                                    //忽略区域外
                                    if (onePointX >= this.StartX + skipWidth || twoPointY >= this.StartY + skipLength)
                                    {
                                        //忽略区域外
                                        if (twoPointX <= this.StartX + plateWidth - skipWidth || twoPointY >= this.StartY + skipLength)
                                        {
                                            //忽略区域外
                                            if (onePointX >= this.StartX + skipWidth || threePointY <= this.StartY + plateHeight - skipLength)
                                            {
                                                //忽略区域外
                                                if (twoPointX <= this.StartX + plateWidth - skipWidth || threePointY <= this.StartY + plateHeight - skipLength)
                                                {
                                                    // This is the same ignore test as in the even rows,
                                                    // with twoPointY taking the place of the top edge.
                                                    if (this.isIgnore)
                                                    {
                                                        if (twoPointX <= this.iP1x || onePointX >= this.iP2x || threePointY <= this.iP1y || twoPointY >= this.iP3y)
                                                        {
                                                            this.NewCol++;
                                                            this.graphicNum++;
                                                            // The entry is recorded at the same x + w/3 and the
                                                            // row's middle y, rotated 180°, with offsetX =
                                                            // newGrHeigh/(2√3)/ratioHeight. Because newGrWidth
                                                            // is diameter·sin60, newGrHeigh/(2√3) equals
                                                            // newGrWidth/3, which is about 5.77 for side 20.
                                                            this.centerX.Add((onePointX + this.newGrWidth / 3) / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                            this.centerY.Add(onePointY / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                            this.offsetY.Add(0);
                                                            this.offsetX.Add((float)(this.newGrHeigh / (2 * System.Math.Sqrt(3)) / this.ratioHeight));
                                                            this.isrotateList.Add(180.0f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        this.NewCol++;
                                                        this.graphicNum++;
                                                        this.centerX.Add((onePointX + this.newGrWidth / 3) / this.ratioWidth - (this.Width - this.plateWidth) / 2);
                                                        this.centerY.Add(onePointY / this.ratioHeight - (this.Height - this.plateHeight) / 2);
                                                        this.offsetY.Add(0);
                                                        this.offsetX.Add((float)(this.newGrHeigh / (2 * System.Math.Sqrt(3)) / this.ratioHeight));
                                                        this.isrotateList.Add(180.0f);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            this.colnumList.Add(this.NewCol);
                        }
                    }
                    break;
            }
        }
    }
}
