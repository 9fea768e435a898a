/*
 * Lays out equal circles of size diameter on a plate, either in straight rows and columns or, when
 * isCrissCross is set, in a staggered pattern where every other row is shifted by half a column
 * pitch. For each candidate cell it builds the square around the circle and rejects it in one of
 * two ways. On a round plate (PlateisCircle), it is rejected if any corner falls outside the
 * usable circle; on a rectangular plate, if a corner lies in one of the four corner notches. When
 * both ignore flags are set, a cell is also rejected if its square overlaps the ignore rectangle.
 * Each accepted cell appends a scaled centre to centerX/centerY and zeros to offsetX, offsetY and
 * isrotateList, and bumps graphicNum; each row then appends its accepted count to colnumList. None
 * of these lists or counters is cleared here, so results accumulate onto whatever they already
 * hold.
 */
using System;
using System.Drawing;
using PlateStatus;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// Sets rowCount, colCount, placeWideSpace and placeHeghtSpace before walking the grid,
        /// because every cell coordinate inside the loops is built from them; the staggered branch
        /// also sets newSpacingHeightOffect and newSpacingOffect first.
        /// </summary>
        private void GetArrowInfoEllipse()
        {
            if (isCrissCross)
            {
                // Both cell dimensions equal diameter, which is why later y formulas can use
                // newGrWidth and newGrHeigh interchangeably.
                newGrWidth = diameter;
                newGrHeigh = diameter;
                newSpacingHeightOffect = spacingHeightOffect;
                float recX;
                float recX2;
                float recX3;
                // Pitch between columns of the same row, chosen so a cell and its diagonal
                // neighbour in the next row (half a pitch across, half the row-pair pitch down)
                // have centres exactly diameter+spacingOffect apart. Example: diameter 10,
                // spacingOffect 2, spacingHeightOffect 2 gives 2*sqrt(144-36) ≈ 20.78. If
                // diameter+spacingOffect were smaller than (diameter+spacingHeightOffect)/2,
                // Math.Sqrt would return NaN.
                float newSpacingOffect1 = (float)((Math.Sqrt(Math.Pow(diameter+spacingOffect, 2) - Math.Pow(diameter / 2f + newSpacingHeightOffect / 2f, 2)))*2);
                // Horizontal gap between neighbouring cells in one row; with the numbers above,
                // 20.78 - 10 ≈ 10.78.
                newSpacingOffect = newSpacingOffect1 - diameter;
                // Counts row pairs and doubles them, so rowCount is always even and row j sits
                // (diameter+spacingHeightOffect)*j/2 down. Example: usable height 90 over pitch 12
                // is 7.5, which Math.Round takes to 8, giving 16 rows. Rounding up can produce
                // rows or columns that do not fit; the bounds tests inside the loops drop those
                // cells.
                rowCount = (int)(Math.Round((plateHeight - 2 * plateSpaceHeight) / (diameter + spacingHeightOffect)))*2;
                // Rounded, not floored, for the same reason as rowCount, so the last column may
                // overhang and rely on the per-cell filters.
                colCount = (int)(Math.Round(((plateWidth - 2 * plateSpaceWidth) / newSpacingOffect1)));
                // Reduces to (usable width - span of an even row) / 2, where the span is
                // pitch*(colCount-1)+diameter; this centres even rows horizontally and goes
                // negative when Round overshoots.
                placeWideSpace = ((plateWidth - plateSpaceWidth) - (((newGrWidth + newSpacingOffect) * (colCount - 1) + newGrWidth + plateSpaceWidth))) / 2;
                // Bottom edge of the last odd row: rowCount/2-1 full pairs, one cell, the
                // half-pair shift, plus the top margin.
                recX = (newGrHeigh + newSpacingHeightOffect) * (rowCount / 2 - 1) + newGrHeigh + (newGrHeigh / 2f + newSpacingHeightOffect / 2f) + plateSpaceHeight; ;
                // Bottom edge of the odd row one pair higher, used when the last pair does not fit
                // at all.
                recX2 = ((newGrHeigh + newSpacingHeightOffect) * (rowCount / 2 - 2) + newGrHeigh + (newGrHeigh / 2f + newSpacingHeightOffect / 2f) + plateSpaceHeight);
                // Bottom edge of the last even row, without the half-pair shift.
                recX3 = ((newGrHeigh + newSpacingHeightOffect) * (rowCount / 2 - 1) + newGrHeigh + plateSpaceHeight);
                // Picks the lowest row bottom that still fits above the bottom margin and splits
                // the leftover space evenly. Example: plateHeight 100, plateSpaceHeight 5,
                // diameter 10, spacing 2, 16 rows gives recX 105 and recX3 99, both over 95, then
                // recX2 93, so placeHeghtSpace is 1. If none fit, placeHeghtSpace keeps whatever
                // value it already holds.
                if (recX < plateHeight - plateSpaceHeight)
                {
                    placeHeghtSpace = ((plateHeight - plateSpaceHeight) - recX) / 2;
                }
                else if (recX3 < plateHeight - plateSpaceHeight)
                {
                    placeHeghtSpace = ((plateHeight - plateSpaceHeight) - recX3) / 2;
                }
                else if (recX2 < plateHeight - plateSpaceHeight)
                {
                    placeHeghtSpace = ((plateHeight - plateSpaceHeight) - recX2) / 2;
                }

                // Even rows start at the left margin; odd rows are shifted right by half a pitch,
                // giving the staggered pattern.
                for (int j = 0; j < rowCount; j++)
                {
                    // NewCol counts only the accepted cells in this row, not colCount.
                    this.NewCol = 0;
                    if (j % 2 == 0)
                    {
                        for (int n = 0; n < colCount; n++)
                        {
                            //居上的左右
                            PointF p0 = new PointF((float)((newGrWidth + newSpacingOffect) * n + StartX + plateSpaceWidth + placeWideSpace), (float)((newGrWidth + newSpacingHeightOffect) * j / 2f + StartY + placeHeghtSpace + plateSpaceHeight));
                            // p0 and p1 are the top-left and top-right corners of the cell's
                            // bounding square; y2 below is its bottom edge, so (x3,y3) and (x4,y4)
                            // are the bottom-right and bottom-left corners.
                            PointF p1 = new PointF((float)((newGrWidth + newSpacingOffect) * n + newGrWidth + StartX + placeWideSpace + plateSpaceWidth), (float)((newGrWidth + newSpacingHeightOffect) * j / 2f + StartY + placeHeghtSpace + plateSpaceHeight));
                            float x1 = p1.X;
                            float x2 = p0.X;
                            float y2 = (float)((newGrHeigh + newSpacingHeightOffect) * j / 2f + newGrHeigh + StartY + placeHeghtSpace + plateSpaceHeight);
                            float x3 = p1.X;
                            float y3 = y2;
                            float x4 = p0.X;
                            float y4 = y2;
                            // A corner counts as inside when its squared distance from the plate
                            // centre (StartX+PlateWidth/2, StartY+PlateHeight/2) is strictly less
                            // than (PlateWidth/2 - plateSpaceWidth)^2; only the width sets this
                            // radius.
                            C1In = (StartX + PlateWidth / 2 - p0.X) * (StartX + PlateWidth / 2 - p0.X) + (StartY + PlateHeight / 2 - p0.Y) * (StartY + PlateHeight / 2 - p0.Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C2In = (StartX + PlateWidth / 2 - p1.X) * (StartX + PlateWidth / 2 - p1.X) + (StartY + PlateHeight / 2 - p1.Y) * (StartY + PlateHeight / 2 - p1.Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            // y3 and y2 hold the same value here, so this is the squared distance
                            // of the bottom-right corner.
                            C3In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3) + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y2) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C4In = (StartX + PlateWidth / 2 - x4) * (StartX + PlateWidth / 2 - x4) + (StartY + PlateHeight / 2 - y4) * (StartY + PlateHeight / 2 - y4) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);

                            //左上顶点坐标,过滤无效区域不绘制
                            if (PlateisCircle)
                            {
                                // All four corners must be inside, so the whole square, not just
                                // the circle, has to fit in the usable disc.
                                if (C1In && C2In && C3In && C4In)
                                {
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // Keeps the cell only if its square lies fully left of,
                                        // right of, above or below the ignore rectangle spanned by
                                        // iP1x..iP2x and iP1y..iP3y; an edge that merely touches
                                        // the rectangle still counts as outside.
                                        if (p1.X <= iP1x || p0.X >= iP2x || y3 <= iP1y || p0.Y >= iP3y)
                                        {
                                            NewCol += 1;
                                            graphicNum += 1;
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            // The centre is the square's top-left plus half the
                                            // diameter, divided by the ratio and then shifted left
                                            // by half of Width minus plateWidth. All five lists
                                            // grow together, so index k refers to the same cell in
                                            // each.
                                            centerX.Add((p0.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add((p0.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                    else
                                    {
                                        NewCol += 1;
                                        graphicNum += 1;
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        centerX.Add((p0.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);
                                        centerY.Add((p0.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                        isrotateList.Add(0f);
                                    }
                                }
                            }
                            else if (y2 < StartY + plateHeight - plateSpaceHeight && p1.X < StartX + plateWidth - plateSpaceWidth)
                            {
                                // Reached only when the cell's bottom edge and right edge lie
                                // strictly inside the plate margins, which trims cells produced by
                                // the rounded counts. Each of the four nested tests rejects one
                                // corner of the square lying in the skipWidth by skipLength notch
                                // at the matching plate corner, top-left first.
                                if (p0.X >= StartX + skipWidth || p0.Y >= StartY + skipLength)
                                {
                                    if (p1.X <= StartX + plateWidth - skipWidth || p1.Y >= StartY + skipLength)
                                    {
                                        if (x2 >= StartX + skipWidth || y2 <= StartY + plateHeight - skipLength)
                                        {
                                            if (x1 <= StartX + plateWidth - skipWidth || y3 <= StartY + plateHeight - skipLength)
                                            {
                                                // Same ignore-rectangle test as the round-plate
                                                // case, applied after the notch filters.
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    if (p1.X <= iP1x || p0.X >= iP2x || y3 <= iP1y || p0.Y >= iP3y)
                                                    {
                                                        NewCol += 1;
                                                        graphicNum += 1;
                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        centerX.Add((p0.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add((p0.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                                        isrotateList.Add(0f);
                                                    }

                                                }
                                                else
                                                {
                                                    NewCol += 1;
                                                    graphicNum += 1;
                                                    offsetX.Add(0);
                                                    offsetY.Add(0);
                                                    centerX.Add((p0.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add((p0.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // One entry per row, including even rows where every cell was rejected, so
                        // colnumList gains exactly rowCount entries per call.
                        colnumList.Add(NewCol);
                    }
                    else
                    {

                        // Odd rows use the same column count, so on a rectangular plate the last
                        // shifted cell is often removed by the right-edge test.
                        for (int i = 0; i < colCount; i++)
                        {
                            //上移
                            PointF p9 = new PointF((float)(((newGrWidth + newSpacingOffect) * i + StartX + newGrWidth / 2f + placeWideSpace + newSpacingOffect / 2 + plateSpaceWidth)), (float)((newGrHeigh + newSpacingHeightOffect) * (j - 1) / 2f + StartY + placeHeghtSpace + newGrHeigh / 2f + newSpacingHeightOffect / 2f + plateSpaceHeight));
                            // p9 is the top-left of the shifted cell, moved right by half a pitch
                            // (diameter/2 + gap/2). Its y, (pitch)*(j-1)/2 plus half a pitch,
                            // equals (pitch)*j/2, matching the even-row formula. Example: j=1 with
                            // diameter 10 and spacing 2 gives a top 6 below the first row. p10 is
                            // the top-right corner.
                            PointF p10 = new PointF((float)((newGrWidth + newSpacingOffect) * i + newGrWidth / 2f + StartX + placeWideSpace + newSpacingOffect / 2f + newGrWidth + plateSpaceWidth), (float)((newGrHeigh + newSpacingHeightOffect) * (j - 1) / 2f + StartY + placeHeghtSpace + newGrHeigh / 2f + newSpacingHeightOffect / 2f + plateSpaceHeight));
                            float x6 = p10.X;
                            float y6 = p10.Y;
                            // x7,y7 and x8,y8 are the bottom-right and bottom-left corners of the
                            // shifted square.
                            float x7 = (float)((newGrWidth + newSpacingOffect) * i + newGrWidth / 2f + StartX + placeWideSpace + newSpacingOffect / 2f + newGrWidth + plateSpaceWidth);
                            float y7 = (float)((newGrHeigh + newSpacingHeightOffect) * (j - 1) / 2f + newGrHeigh + placeHeghtSpace + newGrHeigh / 2f + StartY + newSpacingHeightOffect / 2f + plateSpaceHeight);
                            float x8 = (float)((newGrWidth + newSpacingOffect) * i + StartX + newGrWidth / 2f + placeWideSpace + newSpacingOffect / 2f + plateSpaceWidth);
                            float y8 = (float)((newGrHeigh + newSpacingHeightOffect) * (j - 1) / 2f + newGrHeigh + placeHeghtSpace + newGrHeigh / 2f + StartY + newSpacingHeightOffect / 2f + plateSpaceHeight);
                            // p11 has the same coordinates as p9 and serves as the top edge in the
                            // ignore test.
                            PointF p11 = new PointF((float)((newGrWidth + newSpacingOffect) * i + StartX + newGrWidth / 2f + placeWideSpace + newSpacingOffect / 2f + plateSpaceWidth), (float)((newGrHeigh + newSpacingHeightOffect) * (j - 1) / 2f + StartY + placeHeghtSpace + newGrHeigh / 2f + newSpacingHeightOffect / 2f + plateSpaceHeight));
                            // Same strict inside-the-disc test as in even rows, applied to the
                            // shifted square's corners.
                            C1In = (StartX + PlateWidth / 2 - p9.X) * (StartX + PlateWidth / 2 - p9.X) + (StartY + PlateHeight / 2 - p9.Y) * (StartY + PlateHeight / 2 - p9.Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C2In = (StartX + PlateWidth / 2 - x6) * (StartX + PlateWidth / 2 - x6) + (StartY + PlateHeight / 2 - y6) * (StartY + PlateHeight / 2 - y6) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C3In = (StartX + PlateWidth / 2 - x7) * (StartX + PlateWidth / 2 - x7) + (StartY + PlateHeight / 2 - y8) * (StartY + PlateHeight / 2 - y7) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C4In = (StartX + PlateWidth / 2 - x8) * (StartX + PlateWidth / 2 - x8) + (StartY + PlateHeight / 2 - y8) * (StartY + PlateHeight / 2 - y8) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            //居下的左右                           
                            if (PlateisCircle)
                            {
                                if (C1In && C2In && C3In && C4In)
                                {
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // x7 is the right edge, p9.X the left edge, y8 the bottom
                                        // and p11.Y the top of the shifted square.
                                        if (x7 <= iP1x || p9.X >= iP2x || y8 <= iP1y || p11.Y >= iP3y)
                                        {
                                            NewCol += 1;
                                            graphicNum += 1;
                                            // Centre is taken from p9, the shifted top-left, with
                                            // the same scaling and offset as even rows.
                                            centerX.Add((p9.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add((p9.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                    else
                                    {
                                        NewCol += 1;
                                        graphicNum += 1;
                                        centerX.Add((p9.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);
                                        centerY.Add((p9.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        isrotateList.Add(0f);
                                    }
                                }
                            }
                            else if (y7 < StartY + plateHeight - plateSpaceHeight && x6 < StartX + plateWidth - plateSpaceWidth)
                            {
                                // Same four notch tests as even rows, using p9/x6 for the top
                                // corners and x8/x7 for the bottom ones.
                                if (p9.X >= StartX + skipWidth || p9.Y >= StartY + skipLength)
                                {
                                    if (x6 <= StartX + plateWidth - skipWidth || y6 >= StartY + skipLength)
                                    {
                                        if (x8 >= StartX + skipWidth || y7 <= StartY + plateHeight - skipLength)
                                        {
                                            if (x7 <= StartX + plateWidth - skipWidth || y8 <= StartY + plateHeight - skipLength)
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    //左上起点在忽略区域
                                                    if (x7 <= iP1x || p9.X >= iP2x || y8 <= iP1y || p11.Y >= iP3y)
                                                    {
                                                        NewCol += 1;
                                                        graphicNum += 1;
                                                        centerX.Add((p9.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add((p9.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                                else
                                                {
                                                    NewCol += 1;
                                                    graphicNum += 1;
                                                    centerX.Add((p9.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add((p9.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0);
                                                    offsetY.Add(0);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Appended for every odd row as well, keeping colnumList aligned with row
                        // index j.
                        colnumList.Add(NewCol);
                    }
                }
                // Ends the method so the square-grid layout below does not also append cells.
                return;
            }
            // The square grid uses the same pitch in both directions for every row, with no shift.
            newGrWidth = diameter;
            newGrHeigh = diameter;
            //行数
            rowCount = (int)Math.Floor((PlateHeight - 2 * plateSpaceHeight) / (diameter + spacingHeightOffect));
            //列数
            colCount = (int)Math.Floor((PlateWidth - 2 * plateSpaceWidth) / (diameter + spacingOffect));
            // Centres the block vertically; the last row has no trailing gap, hence the added
            // spacing. Example: PlateHeight 100, plateSpaceHeight 5, diameter 10, spacing 2 gives
            // floor(90/12)=7 rows, block 84-2=82, offset (90-82)/2=4. Because Floor keeps
            // rows*pitch within the usable height, no bottom-edge test is needed below.
            placeHeghtSpace = ((PlateHeight - 2 * plateSpaceHeight) - (newGrHeigh + SpacingHeightOffect) * (rowCount) + SpacingHeightOffect) / 2;
            // Same centring horizontally: leftover usable width after colCount cells and
            // colCount-1 gaps, halved.
            placeWideSpace = ((PlateWidth - 2 * plateSpaceWidth) - (newGrWidth + spacingOffect) * (colCount) + spacingOffect) / 2;
            // Rows run top to bottom and columns left to right, so list order follows reading
            // order of the accepted cells.
            for (int j = 0; j < rowCount; j++)
            {
                this.NewCol = 0;
                for (int n = 0; n < colCount; n++)
                {
                    // p0 is the top-left of the square; its y uses newGrWidth, which equals
                    // newGrHeigh here.
                    PointF p0 = new PointF((float)((newGrWidth + spacingOffect) * n + StartX + plateSpaceWidth + placeWideSpace), (float)((newGrWidth + spacingHeightOffect) * j + StartY + plateSpaceHeight + placeHeghtSpace));
                    PointF p1 = new PointF((float)((newGrWidth + spacingOffect) * n + StartX + newGrWidth + plateSpaceWidth + placeWideSpace), (float)((newGrWidth + spacingHeightOffect) * j + StartY + plateSpaceHeight + placeHeghtSpace));
                    float x1 = p1.X;
                    float x2 = p0.X;
                    // Bottom edge of the square, shared by both bottom corners.
                    float y2 = (float)((newGrHeigh + spacingHeightOffect) * j + StartY + newGrHeigh + plateSpaceHeight + placeHeghtSpace);
                    float x3 = p1.X;
                    float y3 = y2;
                    float x4 = p0.X;
                    float y4 = y2;
                    // p2 has the same coordinates as p0 and is used as the top edge in the ignore
                    // tests.
                    PointF p2 = new PointF((float)((newGrWidth + spacingOffect) * n + StartX + plateSpaceWidth + placeWideSpace), (float)((newGrWidth + spacingHeightOffect) * j + StartY + plateSpaceHeight + placeHeghtSpace));

                    // Same strict inside-the-disc test as the staggered layout.
                    C1In = (StartX + PlateWidth / 2 - p0.X) * (StartX + PlateWidth / 2 - p0.X) + (StartY + PlateHeight / 2 - p0.Y) * (StartY + PlateHeight / 2 - p0.Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                    C2In = (StartX + PlateWidth / 2 - p1.X) * (StartX + PlateWidth / 2 - p1.X) + (StartY + PlateHeight / 2 - p1.Y) * (StartY + PlateHeight / 2 - p1.Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                    C3In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3) + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y2) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                    C4In = (StartX + PlateWidth / 2 - x4) * (StartX + PlateWidth / 2 - x4) + (StartY + PlateHeight / 2 - y4) * (StartY + PlateHeight / 2 - y4) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                    //左上顶点坐标,过滤无效区域不绘制
                    if (PlateisCircle)
                    {
                        // Requiring all four corners keeps the entire bounding square inside the
                        // disc.
                        if (C1In && C2In && C3In && C4In)
                        {
                            if (isIgnore && isIgnoreDisplay)
                            {
                                //左上起点在忽略区域
                                if (x3 <= iP1x || p0.X >= iP2x || y3 <= iP1y || p2.Y >= iP3y)
                                {
                                    graphicNum += 1;
                                    NewCol += 1;
                                    centerX.Add((p0.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);//偏移
                                    centerY.Add((p0.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0f);
                                }
                            }
                            else
                            {
                                graphicNum += 1;
                                NewCol += 1;
                                centerX.Add((p0.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);//偏移
                                centerY.Add((p0.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0f);
                            }
                        }
                    }
                    else if (p0.X >= StartX + skipWidth || p0.Y >= StartY + skipLength)
                    {
                        // The top-left test sits on the else-if above; this and the next two
                        // reject cells whose top-right, bottom-left or bottom-right corner falls
                        // in a corner notch.
                        if (p1.X <= StartX + PlateWidth - skipWidth || p1.Y >= StartY + skipLength)
                        {
                            if (x2 >= StartX + skipWidth || y2 <= StartY + PlateHeight - skipLength)
                            {
                                if (x1 <= StartX + PlateWidth - skipWidth || y3 <= StartY + PlateHeight - skipLength)
                                {
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        //左上起点在忽略区域
                                        if (x1 <= iP1x || p0.X >= iP2x || y3 <= iP1y || p2.Y >= iP3y)
                                        {
                                            graphicNum += 1;
                                            NewCol += 1;
                                            centerX.Add((p0.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);//偏移
                                            centerY.Add((p0.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            isrotateList.Add(0f);
                                        }

                                    }
                                    else
                                    {
                                        graphicNum += 1;
                                        NewCol += 1;
                                        centerX.Add((p0.X + (newGrWidth / 2f)) / ratioWidth - (Width - plateWidth) / 2);//偏移
                                        centerY.Add((p0.Y + (newGrHeigh / 2f)) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        isrotateList.Add(0f);
                                    }
                                }
                            }
                        }
                    }
                }
                // Records this row's accepted count; summing colnumList entries from this call
                // gives the number of centres it appended.
                colnumList.Add(NewCol);
            }
        }
    }
}
