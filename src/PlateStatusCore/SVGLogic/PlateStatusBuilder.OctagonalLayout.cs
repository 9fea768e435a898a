/*
 * Lays out a field of regular octagons on a plate, either as a plain grid or as a staggered grid
 * whose odd rows sit half a pitch right and half a pitch down, and decides which cells to keep.
 * GetArrowInfoOctagonal sizes each octagon's square cell from diameter and derives row and column
 * counts and centring margins from the plate size. It then walks every cell, traces its eight
 * vertices, and filters the cell against a circular boundary or against rectangular margins and
 * corner notches, plus an optional excluded box. Each kept cell raises graphicNum and the row
 * count NewCol, which is appended to colnumList after every row; in the staggered branch a kept
 * cell also appends a centre, zero offsets and a zero rotation flag to parallel lists. None of
 * these totals or lists is cleared here, so results add to whatever they already hold.
 */
using System;
using PlateStatus;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// 八边形计算
        /// </summary>
        private void GetArrowInfoOctagonal()
        {

            // Both branches share the cell size and the clockwise vertex trace. The staggered
            // branch interleaves two rows per vertical pitch and records cell centres; the plain
            // branch only counts kept cells.
            if (isCrissCross)
            {
                // A regular octagon with side diameter spans the side plus two 45-degree corner
                // runs of diameter·sin(π/4), i.e. diameter·(1+√2). For diameter 10 this gives 10 +
                // 2·7.071 = 24.142, and the cell is square.
                newGrWidth = (float)(diameter + 2 * diameter * Math.Sin(Math.PI / 4));
                newGrHeigh = newGrWidth;
                // Each full pitch (cell plus spacingHeightOffect) of usable height holds one even
                // row plus one odd row between rows, hence twice the floor plus one. With
                // plateHeight 200, plateSpaceHeight 10, spacing 5 and diameter 10, floor(180 /
                // 29.142) = 6 gives 13 rows. Rows that overrun the plate are dropped later by the
                // per-cell boundary tests.
                rowCount = (int)((Math.Floor((plateHeight - 2 * plateSpaceHeight) / (newGrHeigh + spacingHeightOffect))) * 2 + 1);
                // One column more than fits is generated, for the same reason. With plateWidth
                // 100, plateSpaceWidth 10 and spacingOffect 5 this is floor(80 / 29.142) + 1 = 3.
                colCount = (int)(Math.Floor((plateWidth - 2 * plateSpaceWidth) / (newGrWidth + spacingOffect)) + 1);
                // The height candidates are bottom edges of late rows: the pitch times (rowCount /
                // 2 - 1), plus the top margin, plus one octagon height (the sin + diameter + sin
                // sum equals newGrHeigh). targetMaxHeight1 and targetMaxHeight2 also include the
                // half-pitch drop of an odd row.
                float targetMaxHeight1 = (float)((newGrHeigh + spacingHeightOffect) * (rowCount / 2 - 1) + newGrHeigh / 2 + spacingHeightOffect / 2
                + plateSpaceHeight + diameter * Math.Sin(Math.PI / 4) + diameter + diameter * Math.Sin(Math.PI / 4));
                // Same as targetMaxHeight1 but one pitch higher, a fallback when the later odd row
                // overruns.
                float targetMaxHeight2 = (float)((newGrHeigh + spacingHeightOffect) * (rowCount / 2 - 2) + newGrHeigh / 2 + spacingHeightOffect / 2
                + plateSpaceHeight + diameter * Math.Sin(Math.PI / 4) + diameter + diameter * Math.Sin(Math.PI / 4));
                // Bottom edge of an even row at the same pitch count as targetMaxHeight1, without
                // the half-pitch drop.
                float targetMaxHeight3 = (float)((newGrHeigh + spacingHeightOffect) * (rowCount / 2 - 1) + plateSpaceHeight + diameter * Math.Sin(Math.PI / 4) + diameter + diameter * Math.Sin(Math.PI / 4));
                // Candidates are tried in the order 1, 3, 2, and the first whose bottom stays
                // above the bottom margin sets placeHeghtSpace. If none fits, placeHeghtSpace
                // keeps whatever value it held before this call.
                if (targetMaxHeight1 < plateHeight - plateSpaceHeight)
                {
                    // Half the leftover gap below the chosen extent; every row's PointY is pushed
                    // down by this amount.
                    placeHeghtSpace = (plateHeight - plateSpaceHeight - targetMaxHeight1) / 2;
                }
                else if (targetMaxHeight3 < plateHeight - plateSpaceHeight)
                {
                    placeHeghtSpace = (plateHeight - plateSpaceHeight - targetMaxHeight3) / 2;
                }
                else if (targetMaxHeight2 < plateHeight - plateSpaceHeight)
                {
                    placeHeghtSpace = (plateHeight - plateSpaceHeight - targetMaxHeight2) / 2;
                }
                // Width candidates measure right edges the same way. targetMaxWidth1 is column
                // colCount - 2 of an odd, half-pitch-shifted row; targetMaxWidth2 is the same
                // column of an even row; targetMaxWidth3 is one column earlier in an odd row. With
                // the figures above, targetMaxWidth1 = 29.142 + 10 + 12.071 + 2.5 + 24.142 =
                // 77.855.
                float targetMaxWidth1 = (float)((newGrWidth + spacingOffect) * (colCount - 2) + plateSpaceWidth + newGrWidth / 2 + spacingOffect / 2
                            + diameter * Math.Sin(Math.PI / 4) + diameter + diameter * Math.Sin(Math.PI / 4));
                float targetMaxWidth2 = (float)((newGrWidth + spacingOffect) * (colCount - 2) + plateSpaceWidth
                  + diameter * Math.Sin(Math.PI / 4) + diameter + diameter * Math.Sin(Math.PI / 4));
                float targetMaxWidth3 = (float)((newGrWidth + spacingOffect) * (colCount - 3) + plateSpaceWidth + newGrWidth / 2 + spacingOffect / 2
                 + diameter * Math.Sin(Math.PI / 4) + diameter + diameter * Math.Sin(Math.PI / 4));
                // Unlike the height, the width always gets a value: the first candidate left of
                // the right margin is used, otherwise targetMaxWidth3 without a check. In the
                // example, (100 - 10 - 77.855) / 2 gives placeWideSpace ≈ 6.07.
                if (targetMaxWidth1 < plateWidth - plateSpaceWidth)
                {
                    placeWideSpace = (plateWidth - plateSpaceWidth - targetMaxWidth1) / 2;
                }
                else if (targetMaxWidth2 < plateWidth - plateSpaceWidth)
                {
                    placeWideSpace = (plateWidth - plateSpaceWidth - targetMaxWidth2) / 2;
                }
                else
                {
                    placeWideSpace = (plateWidth - plateSpaceWidth - targetMaxWidth3) / 2;
                }
                // num walks every generated row, even and odd alike; NewCol is reset so that it
                // counts only the cells kept in this row.
                for (int num = 0; num < rowCount; num++)
                {
                    NewCol = 0;
                    // Even rows sit at whole pitches from the top; the odd rows below are shifted
                    // half a pitch in both directions so that they interleave.
                    if (num % 2 == 0)
                    {
                        for (int i = 0; i < colCount; i++)
                        {

                            //单个八边形左上角点坐标
                            float PointX = (float)((newGrWidth + spacingOffect) * i + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(Math.PI / 4));
                            // PointY is the cell's top edge, num / 2 pitches down (num is even
                            // here). PointX just above it is the left end of the octagon's top
                            // edge, one corner run right of the cell's left side.
                            float PointY = (float)((newGrHeigh + spacingHeightOffect) * num / 2 + StartY + placeHeghtSpace + plateSpaceHeight);

                            //计算8个点值
                            float P1x = (float)(PointX + diameter);
                            // Vertices run clockwise from the top edge: PointX/PointY and P1 bound
                            // the top edge, P2 and P3 the right side, P4 and P5 the bottom edge,
                            // and P6 and P7 the left side.
                            float P1y = (float)((PointY));

                            // Each slanted side moves diameter·sin(π/4) in both x and y, so P2
                            // lies 7.071 right of P1 and 7.071 below it when diameter is 10.
                            float P2x = (float)(P1x + diameter * Math.Sin(Math.PI / 4));
                            float P2y = (float)(P1y + diameter * Math.Sin(Math.PI / 4));

                            float P3x = P2x;
                            float P3y = (float)(P2y + diameter);

                            float P4x = P1x;
                            // P4 is the bottom-right vertex at PointY + newGrHeigh, so P4y and P5y
                            // form the cell's bottom edge.
                            float P4y = (float)(P2y + diameter + diameter * Math.Sin(Math.PI / 4));

                            float P5x = (float)(PointX);
                            float P5y = P4y;

                            // P6x is the cell's left side itself; P6 and P7 are the lower and
                            // upper ends of the left vertical side, mirroring P3 and P2.
                            float P6x = (float)((newGrWidth + spacingOffect) * i + StartX + placeWideSpace + plateSpaceWidth);
                            float P6y = P3y;

                            float P7x = P6x;

                            float P7y = P2y;

                            // C1In to C8In test each vertex strictly against a circle centred in
                            // the middle of PlateWidth by PlateHeight, with radius PlateWidth / 2
                            // - plateSpaceWidth. Squared distances are compared, so no square root
                            // is needed. The radius is taken from the width alone.
                            C1In = ((StartX + PlateWidth / 2 - PointX) * (StartX + PlateWidth / 2 - PointX) + (StartY + PlateHeight / 2 - PointY) * (StartY + PlateHeight / 2 - PointY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C2In = ((StartX + PlateWidth / 2 - P1x) * (StartX + PlateWidth / 2 - P1x) + (StartY + PlateHeight / 2 - P1y) * (StartY + PlateHeight / 2 - P1y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C3In = ((StartX + PlateWidth / 2 - P2x) * (StartX + PlateWidth / 2 - P2x) + (StartY + PlateHeight / 2 - P2y) * (StartY + PlateHeight / 2 - P2y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C4In = ((StartX + PlateWidth / 2 - P3x) * (StartX + PlateWidth / 2 - P3x) + (StartY + PlateHeight / 2 - P3y) * (StartY + PlateHeight / 2 - P3y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C5In = ((StartX + PlateWidth / 2 - P4x) * (StartX + PlateWidth / 2 - P4x) + (StartY + PlateHeight / 2 - P4y) * (StartY + PlateHeight / 2 - P4y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C6In = ((StartX + PlateWidth / 2 - P5x) * (StartX + PlateWidth / 2 - P5x) + (StartY + PlateHeight / 2 - P5y) * (StartY + PlateHeight / 2 - P5y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C7In = ((StartX + PlateWidth / 2 - P6x) * (StartX + PlateWidth / 2 - P6x) + (StartY + PlateHeight / 2 - P6y) * (StartY + PlateHeight / 2 - P6y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C8In = ((StartX + PlateWidth / 2 - P7x) * (StartX + PlateWidth / 2 - P7x) + (StartY + PlateHeight / 2 - P7y) * (StartY + PlateHeight / 2 - P7y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            // On a circular plate a cell is kept only when all eight vertices lie
                            // inside that circle. Otherwise the rectangular margin and corner
                            // tests apply, and the circle flags go unused.
                            if (PlateisCircle)
                            {
                                if (C1In && C2In && C3In && C4In && C5In && C6In && C7In && C8In)
                                {
                                    // When both flags are set, a further box bounded by iP1x and
                                    // iP2x horizontally and by iP1y and iP3y vertically is
                                    // excluded.
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // The cell is kept when it lies wholly to one side of that
                                        // box: right edge P3x at or left of iP1x, left edge P6x at
                                        // or right of iP2x, bottom P4y at or above iP1y, or top
                                        // P1y at or below iP3y. A cell that only touches the box
                                        // edge counts as outside.
                                        if (P3x <= iP1x || P6x >= iP2x || P4y <= iP1y || P1y >= iP3y)
                                        {
                                            graphicNum += 1;
                                            NewCol += 1;
                                            // The centre is the cell's left side plus half its
                                            // width, and its top plus half its height. It is
                                            // divided by ratioWidth or ratioHeight, then moved by
                                            // half the difference between Width and plateWidth (or
                                            // Height and plateHeight). Each kept cell adds one
                                            // entry to each of the five lists, so they grow in
                                            // step.
                                            centerX.Add((P6x + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2); ;
                                            centerY.Add((PointY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                            // Octagons get no extra offset and a zero rotation
                                            // flag in this layout.
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            isrotateList.Add(0);
                                        }
                                    }
                                    else
                                    {
                                        graphicNum += 1;
                                        NewCol += 1;
                                        centerX.Add((P6x + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2); ;
                                        centerY.Add((PointY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        isrotateList.Add(0);
                                    }

                                }
                            }
                            else
                            {
                                // For a rectangular plate the cell must end inside the right
                                // margin (P3x) and the bottom margin (P5y). This is what drops the
                                // surplus row and column generated above; left and top edges are
                                // not tested here.
                                if (P3x <= StartX + plateWidth - plateSpaceWidth && P5y <= StartY + plateHeight - plateSpaceHeight)
                                {
                                    // Excludes the two top corner notches. A cell is refused when
                                    // it starts left of skipWidth with its top above skipLength,
                                    // or ends right of plateWidth - skipWidth with its top above
                                    // skipLength.
                                    if ((P6x >= StartX + skipWidth || PointY >= StartY + skipLength) && (P3x <= StartX + plateWidth - skipWidth || P1y >= StartY + skipLength))
                                    {
                                        // Same for the bottom corners: a cell is refused when it
                                        // reaches left of skipWidth, or right of plateWidth -
                                        // skipWidth, while its bottom P4y lies below plateHeight -
                                        // skipLength.
                                        if ((P6x >= StartX + skipWidth || P4y <= StartY + plateHeight - skipLength) && (P3x <= StartX + plateWidth - skipWidth || P4y <= StartY + plateHeight - skipLength))
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if (P3x <= iP1x || P6x >= iP2x || P4y <= iP1y || P1y >= iP3y)
                                                {
                                                    graphicNum += 1;
                                                    NewCol += 1;
                                                    centerX.Add((P6x + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2); ;
                                                    centerY.Add((PointY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0);
                                                    offsetY.Add(0);
                                                    isrotateList.Add(0);
                                                }
                                            }
                                            else
                                            {
                                                graphicNum += 1;
                                                NewCol += 1;
                                                centerX.Add((P6x + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2); ;
                                                centerY.Add((PointY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0);
                                                offsetY.Add(0);
                                                isrotateList.Add(0);
                                            }

                                        }
                                    }
                                }

                            }

                        }
                        // One count per generated row, including 0 for rows that kept nothing, so
                        // positions in colnumList match row indices from this call.
                        colnumList.Add(NewCol);
                    }
                    else
                    {
                        // Odd rows repeat the even-row logic, with every x shifted right and every
                        // y shifted down by half a pitch, so each odd cell sits between four even
                        // cells.
                        for (int i = 0; i < colCount; i++)
                        {
                            //单个八边形左上角点坐标
                            float PointX = (float)((newGrWidth + spacingOffect) * i + plateSpaceWidth + StartX + placeWideSpace + newGrWidth / 2 + spacingOffect / 2 + diameter * Math.Sin(Math.PI / 4));
                            // For num 3, PointY is one whole pitch plus half a pitch below the
                            // first row's top, i.e. 43.71 for a 29.142 pitch, plus the same
                            // margins as even rows.
                            float PointY = (float)((newGrHeigh + spacingHeightOffect) * (num - 1) / 2 + newGrHeigh / 2 + StartY + placeHeghtSpace + spacingHeightOffect / 2 + plateSpaceHeight);
                            //计算8个点值
                            float P1x = (float)(PointX + diameter);
                            float P1y = (float)((PointY));

                            float P2x = (float)(P1x + diameter * Math.Sin(Math.PI / 4));
                            float P2y = (float)(P1y + diameter * Math.Sin(Math.PI / 4));

                            float P3x = P2x;
                            float P3y = (float)(P2y + diameter);

                            float P4x = P1x;
                            float P4y = (float)(P2y + diameter + diameter * Math.Sin(Math.PI / 4));

                            float P5x = (float)(PointX);
                            float P5y = P4y;

                            // The left side carries the same half-pitch shift as PointX, so the
                            // centre recorded below moves by half a pitch too.
                            float P6x = (float)((newGrWidth + spacingOffect) * i + newGrWidth / 2 + spacingOffect / 2 + StartX + placeWideSpace + plateSpaceWidth);
                            float P6y = P3y;

                            float P7x = P6x;

                            float P7y = P2y;

                            // Circle membership for the shifted vertices, computed exactly as for
                            // even rows.
                            C1In = ((StartX + PlateWidth / 2 - PointX) * (StartX + PlateWidth / 2 - PointX) + (StartY + PlateHeight / 2 - PointY) * (StartY + PlateHeight / 2 - PointY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C2In = ((StartX + PlateWidth / 2 - P1x) * (StartX + PlateWidth / 2 - P1x) + (StartY + PlateHeight / 2 - P1y) * (StartY + PlateHeight / 2 - P1y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C3In = ((StartX + PlateWidth / 2 - P2x) * (StartX + PlateWidth / 2 - P2x) + (StartY + PlateHeight / 2 - P2y) * (StartY + PlateHeight / 2 - P2y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C4In = ((StartX + PlateWidth / 2 - P3x) * (StartX + PlateWidth / 2 - P3x) + (StartY + PlateHeight / 2 - P3y) * (StartY + PlateHeight / 2 - P3y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C5In = ((StartX + PlateWidth / 2 - P4x) * (StartX + PlateWidth / 2 - P4x) + (StartY + PlateHeight / 2 - P4y) * (StartY + PlateHeight / 2 - P4y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C6In = ((StartX + PlateWidth / 2 - P5x) * (StartX + PlateWidth / 2 - P5x) + (StartY + PlateHeight / 2 - P5y) * (StartY + PlateHeight / 2 - P5y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C7In = ((StartX + PlateWidth / 2 - P6x) * (StartX + PlateWidth / 2 - P6x) + (StartY + PlateHeight / 2 - P6y) * (StartY + PlateHeight / 2 - P6y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            C8In = ((StartX + PlateWidth / 2 - P7x) * (StartX + PlateWidth / 2 - P7x) + (StartY + PlateHeight / 2 - P7y) * (StartY + PlateHeight / 2 - P7y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                            if (PlateisCircle)
                            {
                                if (C1In && C2In && C3In && C4In && C5In && C6In && C7In && C8In)
                                {
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        if (P3x <= iP1x || P6x >= iP2x || P4y <= iP1y || P1y >= iP3y)
                                        {
                                            graphicNum += 1;
                                            NewCol += 1;
                                            centerX.Add((P6x + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2); ;
                                            centerY.Add((PointY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            isrotateList.Add(0);
                                        }
                                    }
                                    else
                                    {
                                        graphicNum += 1;
                                        NewCol += 1;
                                        centerX.Add((P6x + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2); ;
                                        centerY.Add((PointY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        isrotateList.Add(0);
                                    }
                                }
                            }
                            else
                            {
                                if (P3x <= StartX + plateWidth - plateSpaceWidth && P5y <= StartY + plateHeight - plateSpaceHeight)
                                {
                                    // Corner-notch filtering as in the even-row branch, applied to
                                    // the shifted cell edges.
                                    if ((P6x >= StartX + skipWidth || PointY >= StartY + skipLength) && (P3x <= StartX + plateWidth - skipWidth || P1y >= StartY + skipLength))
                                    {
                                        if ((P6x >= StartX + skipWidth || P4y <= StartY + plateHeight - skipLength) && (P3x <= StartX + plateWidth - skipWidth || P4y <= StartY + plateHeight - skipLength))
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if (P3x <= iP1x || P6x >= iP2x || P4y <= iP1y || P1y >= iP3y)
                                                {
                                                    graphicNum += 1;
                                                    NewCol += 1;
                                                    // Centre entry for the shifted cell, with the same
                                                    // scaling and offset as even rows.
                                                    centerX.Add((P6x + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2); ;
                                                    centerY.Add((PointY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0);
                                                    offsetY.Add(0);
                                                    isrotateList.Add(0);
                                                }
                                            }
                                            else
                                            {
                                                graphicNum += 1;
                                                NewCol += 1;
                                                centerX.Add((P6x + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2); ;
                                                centerY.Add((PointY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0);
                                                offsetY.Add(0);
                                                isrotateList.Add(0);
                                            }
                                        }
                                    }
                                }

                            }

                        }
                        // Records this odd row's kept count, so colnumList entries alternate
                        // between even and odd rows.
                        colnumList.Add(NewCol);
                    }
                }
            }
            else
            {
                // Plain grid: rows and columns are aligned, and only as many cells as fit whole
                // within the margins are generated.
                newGrWidth = (float)(diameter + 2 * diameter * Math.Sin(Math.PI / 4));
                newGrHeigh = newGrWidth;
                // These counts use PlateHeight and PlateWidth, where the staggered branch used
                // plateHeight and plateWidth. A usable height of 180 with a 29.142 pitch gives 6
                // rows.
                rowCount = (int)Math.Floor((PlateHeight - 2 * plateSpaceHeight) / (newGrHeigh + spacingHeightOffect));
                colCount = (int)Math.Floor((PlateWidth - 2 * plateSpaceWidth) / (newGrWidth + spacingOffect));
                // Leftover height after rowCount cells and rowCount - 1 gaps, halved to centre the
                // grid: (180 - 6·29.142 + 5) / 2 ≈ 5.07 with the figures above. The remainder uses
                // SpacingHeightOffect, while the pitch uses spacingHeightOffect.
                placeHeghtSpace = (PlateHeight - 2 * plateSpaceHeight - (newGrHeigh + SpacingHeightOffect) * rowCount + SpacingHeightOffect) / 2;
                // Same centring across the width: a usable width of 80 gives floor(80 / 29.142) =
                // 2 columns and (80 - 58.284 + 5) / 2 ≈ 13.36.
                placeWideSpace = ((PlateWidth - 2 * plateSpaceWidth - (newGrWidth + spacingOffect) * colCount + spacingOffect) / 2);
                for (int num = 0; num < rowCount; num++)
                {
                    NewCol = 0;
                    for (int i = 0; i < colCount; i++)
                    {
                        //单个八边形左上角点坐标
                        float PointX = (float)((newGrWidth + spacingOffect) * i + StartX + placeWideSpace + plateSpaceWidth + diameter * Math.Sin(Math.PI / 4));
                        // Row num sits num whole pitches down; the vertex trace below matches the
                        // staggered branch.
                        float PointY = (float)((newGrHeigh + spacingHeightOffect) * num + StartY + placeHeghtSpace + plateSpaceHeight);

                        //计算8个点值
                        float P1x = (float)(PointX + diameter);
                        float P1y = (float)((PointY));

                        float P2x = (float)(P1x + diameter * Math.Sin(Math.PI / 4));
                        float P2y = (float)(P1y + diameter * Math.Sin(Math.PI / 4));

                        float P3x = P2x;
                        float P3y = (float)(P2y + diameter);

                        float P4x = P1x;
                        float P4y = (float)(P2y + diameter + diameter * Math.Sin(Math.PI / 4));

                        float P5x = (float)(PointX);
                        float P5y = P4y;

                        float P6x = (float)((newGrWidth + spacingOffect) * i + StartX + placeWideSpace + plateSpaceWidth);
                        float P6y = P3y;

                        float P7x = P6x;

                        float P7y = P2y;

                        // Same strict per-vertex circle test as in the staggered branch.
                        C1In = ((StartX + PlateWidth / 2 - PointX) * (StartX + PlateWidth / 2 - PointX) + (StartY + PlateHeight / 2 - PointY) * (StartY + PlateHeight / 2 - PointY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                        C2In = ((StartX + PlateWidth / 2 - P1x) * (StartX + PlateWidth / 2 - P1x) + (StartY + PlateHeight / 2 - P1y) * (StartY + PlateHeight / 2 - P1y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                        C3In = ((StartX + PlateWidth / 2 - P2x) * (StartX + PlateWidth / 2 - P2x) + (StartY + PlateHeight / 2 - P2y) * (StartY + PlateHeight / 2 - P2y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                        C4In = ((StartX + PlateWidth / 2 - P3x) * (StartX + PlateWidth / 2 - P3x) + (StartY + PlateHeight / 2 - P3y) * (StartY + PlateHeight / 2 - P3y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                        C5In = ((StartX + PlateWidth / 2 - P4x) * (StartX + PlateWidth / 2 - P4x) + (StartY + PlateHeight / 2 - P4y) * (StartY + PlateHeight / 2 - P4y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                        C6In = ((StartX + PlateWidth / 2 - P5x) * (StartX + PlateWidth / 2 - P5x) + (StartY + PlateHeight / 2 - P5y) * (StartY + PlateHeight / 2 - P5y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                        C7In = ((StartX + PlateWidth / 2 - P6x) * (StartX + PlateWidth / 2 - P6x) + (StartY + PlateHeight / 2 - P6y) * (StartY + PlateHeight / 2 - P6y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                        C8In = ((StartX + PlateWidth / 2 - P7x) * (StartX + PlateWidth / 2 - P7x) + (StartY + PlateHeight / 2 - P7y) * (StartY + PlateHeight / 2 - P7y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth));
                        // In this branch kept cells are only counted; no centre, offset or
                        // rotation entries are appended.
                        if (PlateisCircle)
                        {
                            if (C1In && C2In && C3In && C4In && C5In && C6In && C7In && C8In)
                            {
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    if (P3x <= iP1x || P6x >= iP2x || P4y <= iP1y || P1y >= iP3y)
                                    {
                                        graphicNum += 1;
                                        NewCol += 1;
                                    }
                                }
                                else
                                {
                                    graphicNum += 1;
                                    NewCol += 1;
                                }
                            }
                        }
                        else
                        {
                            // Same right and bottom margin check and four-corner notch filtering
                            // as the staggered branch.
                            if (P3x <= StartX + plateWidth - plateSpaceWidth && P5y <= StartY + plateHeight - plateSpaceHeight)
                            {
                                if ((P6x >= StartX + skipWidth || PointY >= StartY + skipLength) && (P3x <= StartX + plateWidth - skipWidth || P1y >= StartY + skipLength))
                                {
                                    if ((P6x >= StartX + skipWidth || P4y <= StartY + plateHeight - skipLength) && (P3x <= StartX + plateWidth - skipWidth || P4y <= StartY + plateHeight - skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if (P3x <= iP1x || P6x >= iP2x || P4y <= iP1y || P1y >= iP3y)
                                            {
                                                graphicNum += 1;
                                                NewCol += 1;
                                            }
                                        }
                                        else
                                        {
                                            graphicNum += 1;
                                            NewCol += 1;
                                        }
                                    }
                                }
                            }

                        }

                    }
                    // Appends this row's kept count, one entry per row of the plain grid.
                    colnumList.Add(NewCol);
                }
            }
        }
    }
}
