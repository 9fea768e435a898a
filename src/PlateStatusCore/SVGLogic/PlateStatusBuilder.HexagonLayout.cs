/*
 * Lays out hexagonal cells on a plate, counts how many fit in each row and, in criss-cross mode,
 * records where each kept cell's centre lies. Each hexagon has sides of length diameter, so its
 * bounding box is 2×diameter wide and √3×diameter tall. A cell is kept only if its six vertices
 * fit inside the circular plate, or inside the rectangular plate's margins and outside its four
 * corner cut-outs. When both ignore flags are set, its box must also stay clear of the ignore
 * rectangle. Results go into shared fields of the partial class (graphicNum, colnumList, and in
 * criss-cross mode the centerX, centerY, offsetX, offsetY and isrotateList lists), which are only
 * ever appended to or incremented here, never reset.
 */
using PlateStatus;
using System;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// Works in two modes. Criss-cross staggers every other row by half a cell in both
        /// directions and records centres, while the plain mode walks a straight grid and records
        /// counts only. Both modes first size the cell, then compute centring margins, then scan
        /// rows top to bottom and columns left to right. Each row's count of kept cells is pushed
        /// onto colnumList.
        /// </summary>
        private void GetArrowInfoHexagon()
        {
            // The criss-cross branch ends in a return, so the plain-grid code after it runs only
            // when isCrissCross is false.
            if (isCrissCross)
            {
                // Because sin 30° is 0.5 this width is exactly 2×diameter, and the height below is
                // √3×diameter; with diameter 10 that gives newGrWidth 20 and newGrHeigh ≈ 17.32.
                newGrWidth = (float)(diameter + 2f * diameter * Math.Sin(30 * Math.PI / 180));
                newGrHeigh = (float)(2f * diameter * Math.Sin(60 * Math.PI / 180));
                // Counts the aligned rows that fit, then doubles that and adds one to interleave
                // the offset rows. Example: plateHeight 100, plateSpaceHeight 5,
                // spacingHeightOffect 2 give a pitch of 19.32; 90 / 19.32 ≈ 4.66 floors to 4, so
                // rowCount is 9.
                rowCount = (int)(Math.Floor((double)((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + spacingHeightOffect))) * 2.0 + 1.0);
                // One more column than whole pitches fit. Example: plateWidth 100, plateSpaceWidth
                // 5, spacingOffect 2 give a pitch of 22; 90 / 22 floors to 4, so colCount is 5.
                colCount = (int)(Math.Floor((double)((plateWidth - 2f * plateSpaceWidth) / (newGrWidth + spacingOffect))) + 1.0);
                // Three candidate bottom edges, from tallest to shortest: offset rows last, plain
                // rows last, and one fewer offset row. rowCount / 2 is integer division. With
                // rowCount 9 it is 4, so offsetRowsBottom = 19.32×3 + 8.66 + 1 + 5 + 17.32 ≈
                // 89.94.
                float offsetRowsBottom = (newGrHeigh + spacingHeightOffect) * (rowCount / 2 - 1) + newGrHeigh / 2f + spacingHeightOffect / 2f + plateSpaceHeight + newGrHeigh;
                float fewerOffsetRowsBottom = (newGrHeigh + spacingHeightOffect) * (rowCount / 2 - 2) + newGrHeigh / 2f + spacingHeightOffect / 2f + plateSpaceHeight + newGrHeigh;
                float plainRowsBottom = (newGrHeigh + spacingHeightOffect) * (rowCount / 2 - 1) + plateSpaceHeight + newGrHeigh;
                // The first candidate that ends above the bottom margin sets placeHeghtSpace to
                // half the leftover gap. In the example, (95 − 89.94) / 2 ≈ 2.53. If no candidate
                // fits, there is no else, so placeHeghtSpace keeps whatever value it held before.
                if (offsetRowsBottom < plateHeight - plateSpaceHeight)
                {
                    placeHeghtSpace = (plateHeight - plateSpaceHeight - offsetRowsBottom) / 2f;
                }
                else if (plainRowsBottom < plateHeight - plateSpaceHeight)
                {
                    placeHeghtSpace = (plateHeight - plateSpaceHeight - plainRowsBottom) / 2f;
                }
                else if (fewerOffsetRowsBottom < plateHeight - plateSpaceHeight)
                {
                    placeHeghtSpace = (plateHeight - plateSpaceHeight - fewerOffsetRowsBottom) / 2f;
                }
                // Each sin 30° term plus diameter sums to newGrWidth, so these are right-edge
                // candidates for the widest offset row, the widest plain row and one fewer offset
                // column. With colCount 5 they come to 102, 91 and 80.
                float offsetColsRight = (float)((newGrWidth + spacingOffect) * (colCount - 2) + plateSpaceWidth + newGrWidth / 2f + spacingOffect / 2f + diameter * Math.Sin(30 * Math.PI / 180) + diameter + diameter * Math.Sin(30 * Math.PI / 180));
                float plainColsRight = (float)((newGrWidth + spacingOffect) * (colCount - 2) + plateSpaceWidth + diameter * Math.Sin(30 * Math.PI / 180) + diameter + diameter * Math.Sin(30 * Math.PI / 180));
                float fewerOffsetColsRight = (float)((newGrWidth + spacingOffect) * (colCount - 3) + plateSpaceWidth + newGrWidth / 2f + spacingOffect / 2f + diameter * Math.Sin(30 * Math.PI / 180) + diameter + diameter * Math.Sin(30 * Math.PI / 180));
                // Unlike the height, a final else always assigns placeWideSpace, falling back to
                // the narrowest candidate. In the example, 102 is not below 95 but 91 is, so
                // placeWideSpace = (95 − 91) / 2 = 2.
                if (offsetColsRight < plateWidth - plateSpaceWidth)
                {
                    placeWideSpace = (plateWidth - plateSpaceWidth - offsetColsRight) / 2f;
                }
                else if (plainColsRight < plateWidth - plateSpaceWidth)
                {
                    placeWideSpace = (plateWidth - plateSpaceWidth - plainColsRight) / 2f;
                }
                else
                {
                    placeWideSpace = (plateWidth - plateSpaceWidth - fewerOffsetColsRight) / 2f;
                }
                // Even rows are aligned, and odd rows are handled after the even-row block. NewCol
                // counts the cells kept in the current row.
                for (int row = 0; row < rowCount; row++)
                {
                    NewCol = 0;
                    if (row % 2 == 0)
                    {
                        for (int col = 0; col < colCount; col++)
                        {
                            // Vertices run clockwise: 1 top-left, 2 top-right, 3 right point at
                            // mid-height, 4 bottom-right, 5 bottom-left, 6 left point. So x6 and
                            // x3 bound the cell horizontally, and y1 and y4 bound it vertically.
                            // The row index is halved, so even row 2 sits one full pitch below row
                            // 0.
                            float x1 = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(30 * Math.PI / 180));
                            float y1 = (newGrHeigh + spacingHeightOffect) * row / 2f + StartY + placeHeghtSpace + plateSpaceHeight;
                            float x2 = x1 + diameter;
                            float y2 = y1;
                            float x3 = (float)(x2 + diameter * Math.Sin(30 * Math.PI / 180));
                            float y3 = (float)(y1 + diameter * Math.Sin(60 * Math.PI / 180));
                            float x4 = x2;
                            float y4 = y2 + newGrHeigh;
                            float x5 = x1;
                            float y5 = y4;
                            float x6 = (newGrWidth + spacingOffect) * col + StartX + placeWideSpace + plateSpaceWidth;
                            float y6 = y3;
                            // Each CnIn tests whether a vertex lies strictly inside a circle
                            // centred on the plate with radius PlateWidth/2 − plateSpaceWidth. It
                            // compares squared distances, so no square root is needed. The radius
                            // depends on the width alone. These flags are computed for every cell
                            // but read only on the circular-plate path.
                            C1In = (StartX + PlateWidth / 2f - x1) * (StartX + PlateWidth / 2f - x1) + (StartY + PlateHeight / 2f - y1) * (StartY + PlateHeight / 2f - y1) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            C2In = (StartX + PlateWidth / 2f - x2) * (StartX + PlateWidth / 2f - x2) + (StartY + PlateHeight / 2f - y2) * (StartY + PlateHeight / 2f - y2) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            C3In = (StartX + PlateWidth / 2f - x3) * (StartX + PlateWidth / 2f - x3) + (StartY + PlateHeight / 2f - y3) * (StartY + PlateHeight / 2f - y3) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            C4In = (StartX + PlateWidth / 2f - x4) * (StartX + PlateWidth / 2f - x4) + (StartY + PlateHeight / 2f - y4) * (StartY + PlateHeight / 2f - y4) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            C5In = (StartX + PlateWidth / 2f - x5) * (StartX + PlateWidth / 2f - x5) + (StartY + PlateHeight / 2f - y5) * (StartY + PlateHeight / 2f - y5) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            C6In = (StartX + PlateWidth / 2f - x6) * (StartX + PlateWidth / 2f - x6) + (StartY + PlateHeight / 2f - y6) * (StartY + PlateHeight / 2f - y6) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            // On a rectangular plate the cell must end left of the right margin
                            // and above the bottom margin. Each of the four OR pairs then rejects
                            // a cell that reaches into a skipWidth by skipLength square at a plate
                            // corner. These are, in order, the top-left, top-right, bottom-left
                            // and bottom-right corners.
                            if (PlateisCircle)
                            {
                                // All six vertices must be inside the circle. With both ignore
                                // flags set, the cell's box must also lie wholly left of iP1x,
                                // right of iP2x, above iP1y or below iP3y, so a box touching or
                                // overlapping that rectangle is dropped. Otherwise the ternary
                                // yields true.
                                if (C1In && C2In && C3In && C4In && C5In && C6In && (isIgnore && isIgnoreDisplay ? (x3 <= iP1x || x6 >= iP2x || y4 <= iP1y || y2 >= iP3y) : true))
                                {
                                    graphicNum++;
                                    NewCol++;
                                    // The stored centre is the bounding-box centre, divided by the
                                    // ratio and shifted by half of Width − plateWidth. Zero
                                    // offsets and rotation are appended alongside it, so index i
                                    // means the same cell in all five lists.
                                    centerX.Add((x6 + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                            else if (x3 <= StartX + plateWidth - plateSpaceWidth && y4 <= StartY + plateHeight - plateSpaceHeight && (x6 >= StartX + skipWidth || y1 >= StartY + skipLength) && (x3 <= StartX + plateWidth - skipWidth || y2 >= StartY + skipLength) && (x6 >= StartX + skipWidth || y5 <= StartY + plateHeight - skipLength) && (x3 <= StartX + plateWidth - skipWidth || y4 <= StartY + plateHeight - skipLength))
                            {
                                // Same ignore-rectangle test as on the circular path, written as a
                                // nested if.
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    if (x3 <= iP1x || x6 >= iP2x || y4 <= iP1y || y2 >= iP3y)
                                    {
                                        graphicNum++;
                                        NewCol++;
                                        centerX.Add((x6 + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                        centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                        offsetX.Add(0f);
                                        offsetY.Add(0f);
                                        isrotateList.Add(0f);
                                    }
                                }
                                else
                                {
                                    graphicNum++;
                                    NewCol++;
                                    centerX.Add((x6 + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                        }
                        // A row's count is stored even when it is zero, so this branch adds
                        // exactly rowCount entries. The continue skips the odd-row code.
                        colnumList.Add(NewCol);
                        continue;
                    }
                    // Odd rows shift right by half a horizontal pitch, so they sit between the
                    // cells of the aligned rows. With pitches 22 and 19.32, row 1 starts 11 right
                    // of row 0 and 9.66 below it.
                    for (int col = 0; col < colCount; col++)
                    {
                        float x1 = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + newGrWidth / 2f + spacingOffect / 2f + StartX + placeWideSpace + diameter * Math.Sin(30 * Math.PI / 180));
                        // This works out to pitch × row / 2, the same vertical formula the even
                        // rows use; only the horizontal shift differs.
                        float y1 = (newGrHeigh + spacingHeightOffect) * (row - 1) / 2f + newGrHeigh / 2f + spacingHeightOffect / 2f + StartY + placeHeghtSpace + plateSpaceHeight;
                        float x2 = x1 + diameter;
                        float y2 = y1;
                        float x3 = (float)(x2 + diameter * Math.Sin(30 * Math.PI / 180));
                        float y3 = (float)(y1 + diameter * Math.Sin(60 * Math.PI / 180));
                        float x4 = x2;
                        float y4 = y2 + newGrHeigh;
                        float x5 = x1;
                        float y5 = y4;
                        // The left point is half a horizontal pitch right of the matching even-row
                        // x6.
                        float x6 = (newGrWidth + spacingOffect) * col + plateSpaceWidth + newGrWidth / 2f + StartX + placeWideSpace + spacingOffect / 2f;
                        float y6 = y3;
                        C1In = (StartX + PlateWidth / 2f - x1) * (StartX + PlateWidth / 2f - x1) + (StartY + PlateHeight / 2f - y1) * (StartY + PlateHeight / 2f - y1) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                        C2In = (StartX + PlateWidth / 2f - x2) * (StartX + PlateWidth / 2f - x2) + (StartY + PlateHeight / 2f - y2) * (StartY + PlateHeight / 2f - y2) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                        C3In = (StartX + PlateWidth / 2f - x3) * (StartX + PlateWidth / 2f - x3) + (StartY + PlateHeight / 2f - y3) * (StartY + PlateHeight / 2f - y3) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                        C4In = (StartX + PlateWidth / 2f - x4) * (StartX + PlateWidth / 2f - x4) + (StartY + PlateHeight / 2f - y4) * (StartY + PlateHeight / 2f - y4) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                        C5In = (StartX + PlateWidth / 2f - x5) * (StartX + PlateWidth / 2f - x5) + (StartY + PlateHeight / 2f - y5) * (StartY + PlateHeight / 2f - y5) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                        C6In = (StartX + PlateWidth / 2f - x6) * (StartX + PlateWidth / 2f - x6) + (StartY + PlateHeight / 2f - y6) * (StartY + PlateHeight / 2f - y6) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                        // The acceptance rules and the appended values are the same as for even
                        // rows.
                        if (PlateisCircle)
                        {
                            if (C1In && C2In && C3In && C4In && C5In && C6In && (isIgnore && isIgnoreDisplay ? (x3 <= iP1x || x6 >= iP2x || y4 <= iP1y || y2 >= iP3y) : true))
                            {
                                graphicNum++;
                                NewCol++;
                                centerX.Add((x6 + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                        else if (x3 <= StartX + plateWidth - plateSpaceWidth && y4 <= StartY + plateHeight - plateSpaceHeight && (x6 >= StartX + skipWidth || y1 >= StartY + skipLength) && (x3 <= StartX + plateWidth - skipWidth || y2 >= StartY + skipLength) && (x6 >= StartX + skipWidth || y5 <= StartY + plateHeight - skipLength) && (x3 <= StartX + plateWidth - skipWidth || y4 <= StartY + plateHeight - skipLength))
                        {
                            if (isIgnore && isIgnoreDisplay)
                            {
                                if (x3 <= iP1x || x6 >= iP2x || y4 <= iP1y || y2 >= iP3y)
                                {
                                    graphicNum++;
                                    NewCol++;
                                    centerX.Add((x6 + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                            else
                            {
                                graphicNum++;
                                NewCol++;
                                centerX.Add((x6 + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                    }
                    // Stores the odd row's count in sequence with the even rows, so colnumList
                    // follows the interleaved top-to-bottom order.
                    colnumList.Add(NewCol);
                }
                return;
            }
            // Plain grid: the cell size is the same, but rows are not interleaved and no extra
            // column is added.
            newGrWidth = (float)(diameter + 2f * diameter * Math.Sin(30 * Math.PI / 180));
            newGrHeigh = (float)(2f * diameter * Math.Sin(60 * Math.PI / 180));
            // Here rowCount and colCount are whole pitches only. With the earlier example both are
            // 4.
            rowCount = (int)Math.Floor((double)((PlateHeight - 2f * plateSpaceHeight) / (newGrHeigh + spacingHeightOffect)));
            colCount = (int)Math.Floor((double)((PlateWidth - 2f * plateSpaceWidth) / (newGrWidth + spacingOffect)));
            // Half of what is left after n cells and n − 1 gaps, which centres the block. Example:
            // (90 − 4×19.32 + 2) / 2 ≈ 7.36 vertically and (90 − 88 + 2) / 2 = 2 horizontally.
            placeHeghtSpace = (PlateHeight - 2f * plateSpaceHeight - (newGrHeigh + SpacingHeightOffect) * rowCount + SpacingHeightOffect) / 2f;
            placeWideSpace = (PlateWidth - 2f * plateSpaceWidth - (newGrWidth + spacingOffect) * colCount + spacingOffect) / 2f;
            // Every row uses the same column positions, one full vertical pitch below the previous
            // row.
            for (int row = 0; row < rowCount; row++)
            {
                NewCol = 0;
                for (int col = 0; col < colCount; col++)
                {
                    // The vertex layout matches the criss-cross even rows, but y1 advances by a
                    // full pitch per row instead of half.
                    float x1 = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(30 * Math.PI / 180));
                    float y1 = (newGrHeigh + spacingHeightOffect) * row + placeHeghtSpace + StartY + plateSpaceHeight;
                    float x2 = x1 + diameter;
                    float y2 = y1;
                    float x3 = (float)(x2 + diameter * Math.Sin(30 * Math.PI / 180));
                    float y3 = (float)(y1 + diameter * Math.Sin(60 * Math.PI / 180));
                    float x4 = x2;
                    float y4 = y2 + newGrHeigh;
                    float x5 = x1;
                    float y5 = y4;
                    float x6 = (newGrWidth + spacingOffect) * col + placeWideSpace + StartX + plateSpaceWidth;
                    float y6 = y3;
                    C1In = (StartX + PlateWidth / 2f - x1) * (StartX + PlateWidth / 2f - x1) + (StartY + PlateHeight / 2f - y1) * (StartY + PlateHeight / 2f - y1) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C2In = (StartX + PlateWidth / 2f - x2) * (StartX + PlateWidth / 2f - x2) + (StartY + PlateHeight / 2f - y2) * (StartY + PlateHeight / 2f - y2) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C3In = (StartX + PlateWidth / 2f - x3) * (StartX + PlateWidth / 2f - x3) + (StartY + PlateHeight / 2f - y3) * (StartY + PlateHeight / 2f - y3) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C4In = (StartX + PlateWidth / 2f - x4) * (StartX + PlateWidth / 2f - x4) + (StartY + PlateHeight / 2f - y4) * (StartY + PlateHeight / 2f - y4) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C5In = (StartX + PlateWidth / 2f - x5) * (StartX + PlateWidth / 2f - x5) + (StartY + PlateHeight / 2f - y5) * (StartY + PlateHeight / 2f - y5) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C6In = (StartX + PlateWidth / 2f - x6) * (StartX + PlateWidth / 2f - x6) + (StartY + PlateHeight / 2f - y6) * (StartY + PlateHeight / 2f - y6) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    // The acceptance rules match criss-cross mode, but only graphicNum and NewCol
                    // change; no centres, offsets or rotations are recorded here.
                    if (PlateisCircle)
                    {
                        if (C1In && C2In && C3In && C4In && C5In && C6In && (isIgnore && isIgnoreDisplay ? (x3 <= iP1x || x6 >= iP2x || y4 <= iP1y || y2 >= iP3y) : true))
                        {
                            graphicNum++;
                            NewCol++;
                        }
                    }
                    else if (x3 <= StartX + plateWidth - plateSpaceWidth && y4 <= StartY + plateHeight - plateSpaceHeight && (x6 >= StartX + skipWidth || y1 >= StartY + skipLength) && (x3 <= StartX + plateWidth - skipWidth || y2 >= StartY + skipLength) && (x6 >= StartX + skipWidth || y5 <= StartY + plateHeight - skipLength) && (x3 <= StartX + plateWidth - skipWidth || y4 <= StartY + plateHeight - skipLength))
                    {
                        if (isIgnore && isIgnoreDisplay)
                        {
                            if (x3 <= iP1x || x6 >= iP2x || y4 <= iP1y || y2 >= iP3y)
                            {
                                graphicNum++;
                                NewCol++;
                            }
                        }
                        else
                        {
                            graphicNum++;
                            NewCol++;
                        }
                    }
                }
                // Adds one entry per row, zero included, after any entries already in colnumList.
                colnumList.Add(NewCol);
            }
        }
    }
}
