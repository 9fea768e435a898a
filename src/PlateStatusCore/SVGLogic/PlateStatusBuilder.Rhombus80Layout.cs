/*
 * Computes the 80° rhombus layout without drawing anything. For the chosen rotateAngle it sets the
 * cell size, spacing, rowCount, colCount and, for Angle_80, the centering margins. It then walks
 * every grid position and applies plate, corner-skip and ignore-rectangle tests. For each accepted
 * cell it appends a center, zero offsets and zero rotation, and increments graphicNum. After each
 * row it appends that row's accepted count to colnumList, giving one entry per row, including
 * empty rows. Nothing is cleared here, so these lists and graphicNum grow from their values on
 * entry.
 */
using System;
using PlateStatus;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// 菱形80°工位布局：行列数、尺寸和每行工位数，与 PaintMainRhombus80 的绘制条件一一对应
        /// </summary>
        private void GetArrowInfoRhombus80()
        {
            // A rhombus with side diameter and an 80° corner has diagonals 2·d·sin50° (through the
            // 80° corners) and 2·d·sin40°. With diameter 10 these are about 15.3 and 12.9.
            GrHeight = (float)(2.0 * diameter * Math.Sin(50.0 * Math.PI / 180.0));
            GrWidth = (float)(2.0 * diameter * Math.Sin(40.0 * Math.PI / 180.0));
            // Only Angle_80, Angle_160, Angle_280 and Angle_45 are handled. Any other value leaves
            // the method with just GrHeight and GrWidth set.
            switch (rotateAngle)
            {
                case AngleStyle.Angle_80:
                    {
                        //80°角朝上下，竖直对角线长
                        newGrHeigh = (float)(2.0 * diameter * Math.Sin(50.0 * Math.PI / 180.0));
                        newGrWidth = (float)(2.0 * diameter * Math.Sin(40.0 * Math.PI / 180.0));
                        if (isCrissCross)//锯齿y轴交叉
                        {
                            //交叉行的纵向间距（PaintMainRhombus80 用 newSpacingOffect）
                            newSpacingOffect = (float)(spacingHeightOffect * Math.Sin(40.0 * Math.PI / 180.0) + (spacingHeightOffect * Math.Sin(50.0 * Math.PI / 180.0) - (double)(spacingOffect / 2f)) * Math.Tan(50.0 * Math.PI / 180.0));
                            // The first row needs the full newGrHeigh, and each further row adds
                            // newGrHeigh / 2 + newSpacingOffect. With 100 usable height,
                            // newGrHeigh 20 and newSpacingOffect 5, the result is floor(80 / 15) +
                            // 1 = 6 rows. If the usable height is below newGrHeigh, the result is
                            // zero or negative and no row is walked.
                            rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight - newGrHeigh) / (newGrHeigh / 2f + newSpacingOffect)) + 1;
                            // n cells with n - 1 gaps fit when n·(newGrWidth + spacingOffect) -
                            // spacingOffect does not exceed the usable width. With 100 usable,
                            // width 15 and gap 5, floor(105 / 20) = 5 columns, which take 5·15 +
                            // 4·5 = 95.
                            colCount = (int)Math.Floor((plateWidth - 2f * plateSpaceWidth + spacingOffect) / (newGrWidth + spacingOffect));
                            // With the numbers above, usedHeight is 15·5 + 20 = 95, so
                            // placeHeghtSpace = (100 - 95) / 2 = 2.5 and the rows are centered
                            // vertically.
                            float usedHeight = (newGrHeigh / 2f + newSpacingOffect) * (rowCount - 1) + newGrHeigh;
                            placeHeghtSpace = (plateHeight - 2f * plateSpaceHeight - usedHeight) / 2f;
                            // Odd rows are shifted by half a pitch, (newGrWidth + spacingOffect) /
                            // 2. In the example, fullWidth = 20·4 + 10 + 15 = 105 exceeds 100, so
                            // the 95-wide evenWidth is centered with placeWideSpace 2.5. On a
                            // square plate the shifted rows then lose their last cell to the
                            // right-margin test.
                            float fullWidth = (newGrWidth + spacingOffect) * (colCount - 1) + (newGrWidth + spacingOffect) / 2f + newGrWidth;//奇数行也排满
                            float evenWidth = (newGrWidth + spacingOffect) * (colCount - 1) + newGrWidth;//只有偶数行排满
                            // With a single row there is no shifted row, so only the even-row
                            // width is centered.
                            if (rowCount > 1 && fullWidth <= plateWidth - 2f * plateSpaceWidth)
                            {
                                placeWideSpace = (plateWidth - 2f * plateSpaceWidth - fullWidth) / 2f;
                            }
                            else
                            {
                                placeWideSpace = (plateWidth - 2f * plateSpaceWidth - evenWidth) / 2f;
                            }
                            // NewCol counts the cells accepted in the current row, and its value
                            // is pushed to colnumList once the row is finished.
                            for (int row = 0; row < rowCount; row++)
                            {
                                NewCol = 0;
                                if (row % 2 == 0)
                                {
                                    for (int col = 0; col < colCount; col++)
                                    {
                                        float leftX = (float)(newGrWidth + spacingOffect) * col + StartX + placeWideSpace + plateSpaceWidth;
                                        // In even row r, the left vertex lies (newGrHeigh +
                                        // 2·newSpacingOffect)·r / 2 + newGrHeigh / 2 below the
                                        // block top. Rows 0 and 2 therefore differ by newGrHeigh +
                                        // 2·newSpacingOffect, which leaves room for odd row 1
                                        // between them.
                                        float leftY = (float)((newGrHeigh + 2 * newSpacingOffect) * row / 2) + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh / 2;
                                        float topX = (float)(newGrWidth + spacingOffect) * col + newGrWidth / 2 + StartX + placeWideSpace + plateSpaceWidth;
                                        float topY = (float)(newGrHeigh + 2 * newSpacingOffect) * row / 2 + StartY + placeHeghtSpace + plateSpaceHeight;
                                        float rightX = (float)(newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + placeWideSpace + newGrWidth;
                                        float rightY = leftY;
                                        float bottomX = topX;
                                        float bottomY = (float)((newGrHeigh + 2 * newSpacingOffect) * row / 2) + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh;
                                        // C1In to C4In are shared fields, overwritten for each
                                        // cell. Each one compares a vertex's squared distance from
                                        // the plate middle with the squared inner radius
                                        // PlateWidth / 2 - plateSpaceWidth. On a circular plate,
                                        // all four must hold.
                                        C1In = (StartX + PlateWidth / 2 - leftX) * (StartX + PlateWidth / 2 - leftX) + (StartY + PlateHeight / 2 - leftY) * (StartY + PlateHeight / 2 - leftY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                        C2In = (StartX + PlateWidth / 2 - topX) * (StartX + PlateWidth / 2 - topX) + (StartY + PlateHeight / 2 - topY) * (StartY + PlateHeight / 2 - topY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                        C3In = (StartX + PlateWidth / 2 - rightX) * (StartX + PlateWidth / 2 - rightX) + (StartY + PlateHeight / 2 - rightY) * (StartY + PlateHeight / 2 - rightY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                        C4In = (StartX + PlateWidth / 2 - bottomX) * (StartX + PlateWidth / 2 - bottomX) + (StartY + PlateHeight / 2 - bottomY) * (StartY + PlateHeight / 2 - bottomY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                        if (PlateisCircle)
                                        {
                                            if (C1In && C2In && C3In && C4In)
                                            {
                                                // A circular plate skips the margin and corner
                                                // tests, but the ignore rectangle still applies. A
                                                // cell counts only if its bounding box lies fully
                                                // left of iP1x, right of iP2x, above iP1y or below
                                                // iP3y.
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    if (rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                    {
                                                        NewCol++;
                                                        graphicNum++;
                                                        // The center uses the top vertex X and the left
                                                        // vertex Y, divided by the ratios and shifted by
                                                        // half of (Width - plateWidth) or (Height -
                                                        // plateHeight). Each accepted cell adds one item to
                                                        // all five lists, which keeps them index-aligned.
                                                        centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                                else
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                        }
                                        else if (bottomY <= (StartY + plateHeight - plateSpaceHeight) && rightX <= StartX + plateWidth - plateSpaceWidth//板孔范围
                                            && (leftX >= StartX + skipWidth || topY >= StartY + skipLength)
                                            && (rightX <= StartX + plateWidth - skipWidth || topY >= StartY + skipLength)
                                            && (leftX >= StartX + skipWidth || bottomY <= StartY + plateHeight - skipLength)
                                            && (rightX <= StartX + plateWidth - skipWidth || bottomY <= StartY + plateHeight - skipLength))
                                        {
                                            // On a square plate, a cell must end above the bottom
                                            // margin and left of the right margin. It is rejected
                                            // at a corner only when it reaches into both that
                                            // side's skipWidth band and that end's skipLength
                                            // band.
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if (rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                            else
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                    }
                                    // Each even row adds exactly one count to colnumList, zero
                                    // when no cell passed.
                                    colnumList.Add(NewCol);
                                }
                                else
                                {
                                    for (int col = 0; col < colCount; col++)
                                    {
                                        // rowOffsetX is StartX plus half a column pitch. With
                                        // width 15 and gap 5, odd rows start 10 units to the right
                                        // of even rows.
                                        float rowOffsetX = (newGrWidth * 2 + spacingOffect) / 2 - newGrWidth / 2 + StartX;
                                        float leftX = (float)(newGrWidth + spacingOffect) * col + plateSpaceWidth + rowOffsetX + placeWideSpace;
                                        // In odd row r, the left vertex lies newGrHeigh / 2 +
                                        // newSpacingOffect below that of row r - 1. With
                                        // newGrHeigh 20 and newSpacingOffect 5, rows 0, 1 and 2
                                        // put it 10, 25 and 40 below the block top.
                                        float leftY = (float)((newGrHeigh + 2 * newSpacingOffect) * (row - 1) / 2) + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh + newSpacingOffect;
                                        float topX = leftX + newGrWidth / 2;
                                        float topY = leftY - newGrHeigh / 2;
                                        float rightX = leftX + newGrWidth;
                                        float rightY = leftY;
                                        float bottomX = topX;
                                        float bottomY = topY + newGrHeigh;
                                        C1In = (StartX + PlateWidth / 2 - leftX) * (StartX + PlateWidth / 2 - leftX) + (StartY + PlateHeight / 2 - leftY) * (StartY + PlateHeight / 2 - leftY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                        C2In = (StartX + PlateWidth / 2 - topX) * (StartX + PlateWidth / 2 - topX) + (StartY + PlateHeight / 2 - topY) * (StartY + PlateHeight / 2 - topY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                        C3In = (StartX + PlateWidth / 2 - rightX) * (StartX + PlateWidth / 2 - rightX) + (StartY + PlateHeight / 2 - rightY) * (StartY + PlateHeight / 2 - rightY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                        C4In = (StartX + PlateWidth / 2 - bottomX) * (StartX + PlateWidth / 2 - bottomX) + (StartY + PlateHeight / 2 - bottomY) * (StartY + PlateHeight / 2 - bottomY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                        // Odd rows use the same circle, margin, corner and ignore
                                        // tests as even rows, each applied to the shifted
                                        // vertices.
                                        if (PlateisCircle)
                                        {
                                            if (C1In && C2In && C3In && C4In)
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    if (rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                    {
                                                        NewCol++;
                                                        graphicNum++;
                                                        centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                                else
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                        }
                                        else if (bottomY <= (StartY + plateHeight - plateSpaceHeight) && rightX <= StartX + plateWidth - plateSpaceWidth//板孔范围
                                            && (leftX >= StartX + skipWidth || topY >= StartY + skipLength)
                                            && (rightX <= StartX + plateWidth - skipWidth || topY >= StartY + skipLength)
                                            && (leftX > StartX + skipWidth || bottomY < StartY + plateHeight - skipLength)
                                            && (rightX < StartX + plateWidth - skipWidth || bottomY < StartY + plateHeight - skipLength))
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if (rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                            else
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                    }
                                    // Odd rows also add exactly one count per row. colnumList
                                    // therefore alternates between even-row and odd-row counts.
                                    colnumList.Add(NewCol);
                                }
                            }
                        }
                        else
                        {
                            // In the plain grid, rowCount and colCount use the n·(size + gap) -
                            // gap rule. With 100 usable height, newGrHeigh 20 and
                            // spacingHeightOffect 4, floor(104 / 24) = 4 rows, which take 4·24 - 4
                            // = 92.
                            rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight + spacingHeightOffect) / (newGrHeigh + spacingHeightOffect));
                            colCount = (int)Math.Floor((plateWidth - 2f * plateSpaceWidth + spacingOffect) / (newGrWidth + spacingOffect));
                            // The leftover space is split equally on both sides. In the example,
                            // (100 - 96 + 4) / 2 = 4 goes above and 4 below the rows.
                            placeHeghtSpace = (plateHeight - (2f * plateSpaceHeight + (newGrHeigh + spacingHeightOffect) * rowCount) + spacingHeightOffect) / 2f;
                            placeWideSpace = (plateWidth - (2f * plateSpaceWidth + (newGrWidth + spacingOffect) * colCount) + spacingOffect) / 2f;
                            for (int row = 0; row < rowCount; row++)
                            {
                                NewCol = 0;
                                for (int col = 0; col < colCount; col++)
                                {
                                    // Every grid row starts at the same X and steps by newGrWidth
                                    // + spacingOffect. Rows step by newGrHeigh +
                                    // spacingHeightOffect, and the diamond's left vertex sits half
                                    // a cell below the row top.
                                    float leftX = (float)(newGrWidth + spacingOffect) * col + StartX + placeWideSpace + plateSpaceWidth;
                                    float leftY = (float)((newGrHeigh + spacingHeightOffect) * row) + plateSpaceHeight + placeHeghtSpace + StartY + newGrHeigh / 2;
                                    float topX = (float)(newGrWidth + spacingOffect) * col + newGrWidth / 2 + StartX + placeWideSpace + plateSpaceWidth;
                                    float topY = (float)(newGrHeigh + spacingHeightOffect) * row + StartY + placeHeghtSpace + plateSpaceHeight;
                                    float rightX = (float)(newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + placeWideSpace + newGrWidth;
                                    float rightY = leftY;
                                    float bottomX = topX;
                                    float bottomY = (float)((newGrHeigh + spacingHeightOffect) * row) + plateSpaceHeight + placeHeghtSpace + StartY + newGrHeigh;
                                    C1In = (StartX + PlateWidth / 2 - leftX) * (StartX + PlateWidth / 2 - leftX) + (StartY + PlateHeight / 2 - leftY) * (StartY + PlateHeight / 2 - leftY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    C2In = (StartX + PlateWidth / 2 - topX) * (StartX + PlateWidth / 2 - topX) + (StartY + PlateHeight / 2 - topY) * (StartY + PlateHeight / 2 - topY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    C3In = (StartX + PlateWidth / 2 - rightX) * (StartX + PlateWidth / 2 - rightX) + (StartY + PlateHeight / 2 - rightY) * (StartY + PlateHeight / 2 - rightY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    C4In = (StartX + PlateWidth / 2 - bottomX) * (StartX + PlateWidth / 2 - bottomX) + (StartY + PlateHeight / 2 - bottomY) * (StartY + PlateHeight / 2 - bottomY) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    // The circular-plate test is the same four-vertex circle check
                                    // used in the interleaved branch.
                                    if (PlateisCircle)
                                    {
                                        if (C1In && C2In && C3In && C4In)
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if (rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                            else
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                    }
                                    else if (bottomY <= (StartY + plateHeight - plateSpaceHeight)//板孔范围
                                        && (leftX > StartX + skipWidth || leftY > StartY + skipLength + newGrHeigh / 2)
                                        && (rightX <= StartX + plateWidth - skipWidth || rightY >= StartY + skipLength + newGrHeigh / 2)
                                        && (leftX > StartX + skipWidth || bottomY < StartY + plateHeight - skipLength)
                                        && (rightX <= StartX + plateWidth - skipWidth || bottomY <= StartY + plateHeight - skipLength))
                                    {
                                        // In this square-plate test, leftY and rightY equal topY +
                                        // newGrHeigh / 2. Comparing them with StartY + skipLength
                                        // + newGrHeigh / 2 therefore checks the top vertex against
                                        // the skip band.
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if (rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                        else
                                        {
                                            NewCol++;
                                            graphicNum++;
                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                }
                                // Each grid row adds one count to colnumList, matching rowCount
                                // entries in total for this branch.
                                colnumList.Add(NewCol);
                            }
                        }
                        break;
                    }
                // Here the left and right edges are vertical, each of length diameter. Because the
                // top and bottom edges tilt 10°, the left edge starts diameter·sin10° lower than
                // the right edge, and the cell spans diameter·sin80° horizontally.
                case AngleStyle.Angle_160:
                    {
                        //两条边竖直，上下两边倾斜10°
                        newGrWidth = (float)(diameter * Math.Sin(80.0 * Math.PI / 180.0));
                        newGrHeigh = diameter;
                        // Two tilted edges stacked in one column are a perpendicular distance of
                        // (vertical gap)·sin80° apart. Dividing spacingHeightOffect by sin80°
                        // therefore gives the vertical gap that keeps that perpendicular gap.
                        newSpacingHeightOffect = (float)(spacingHeightOffect / Math.Sin(80.0 * Math.PI / 180.0));
                        // rowCount reserves the extra diameter·sin10° drop of the lowest left
                        // edge, about 1.74 for diameter 10, and then applies the size-plus-gap
                        // rule.
                        rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight - diameter * Math.Sin(10.0 * Math.PI / 180.0) + newSpacingHeightOffect) / (newGrHeigh + newSpacingHeightOffect));
                        colCount = (int)Math.Floor((plateWidth - 2f * plateSpaceWidth + spacingOffect) / (newGrWidth + spacingOffect));
                        // No centering margins are computed in this case. The grid starts at
                        // StartX + plateSpaceWidth and StartY + plateSpaceHeight.
                        for (int row = 0; row < rowCount; row++)
                        {
                            NewCol = 0;
                            for (int col = 0; col < colCount; col++)
                            {
                                float firstX = (float)(newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth;
                                float firstY = (float)((newGrHeigh + newSpacingHeightOffect) * row + plateSpaceHeight + StartY + diameter * Math.Sin(10 * Math.PI / 180));
                                float secondX = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + diameter * Math.Sin(80 * Math.PI / 180));
                                float secondY = (float)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                                float thirdX = secondX;
                                float fourthY = firstY + diameter;
                                // Only the lowest point, fourthY, is checked against the bottom
                                // margin. The corner tests treat firstX as the left edge, thirdX
                                // as the right edge, secondY as the top and fourthY as the bottom.
                                if (fourthY <= (StartY + plateHeight - plateSpaceHeight)//板孔范围
                                    && (firstX >= StartX + skipWidth || secondY >= StartY + skipLength)
                                    && (thirdX <= StartX + plateWidth - skipWidth || secondY >= StartY + skipLength)
                                    && (firstX >= StartX + skipWidth || fourthY <= StartY + plateHeight - skipLength)
                                    && (thirdX <= StartX + plateWidth - skipWidth || fourthY <= StartY + plateHeight - skipLength))
                                {
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        if (thirdX <= iP1x || firstX >= iP2x || fourthY <= iP1y || secondY >= iP3y)
                                        {
                                            NewCol++;
                                            graphicNum++;
                                            // Center X is half a cell width right of the left
                                            // edge. Center Y is midway between the highest point
                                            // secondY and the lowest point fourthY.
                                            centerX.Add((firstX + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add((secondY + fourthY) / 2 / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                    else
                                    {
                                        NewCol++;
                                        graphicNum++;
                                        centerX.Add((firstX + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                        centerY.Add((secondY + fourthY) / 2 / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0f);
                                        offsetY.Add(0f);
                                        isrotateList.Add(0f);
                                    }
                                }
                            }
                            // Each grid row adds one count to colnumList, even when it is zero.
                            colnumList.Add(NewCol);
                        }
                        break;
                    }
                // Here the top and bottom edges are horizontal, each of length diameter. The sides
                // tilt 10°, so the top edge starts diameter·sin10° right of the bottom edge and
                // the cell height is diameter·sin80°.
                case AngleStyle.Angle_280:
                    {
                        //上下两边水平，左右两边倾斜10°
                        newGrWidth = diameter;
                        newGrHeigh = (float)(diameter * Math.Sin(80.0 * Math.PI / 180.0));
                        // Dividing by sin80° turns the perpendicular gap between tilted side edges
                        // into the horizontal gap along a row, mirroring the vertical case of
                        // Angle_160.
                        newSpacingOffect = (float)(spacingOffect / Math.Sin(80.0 * Math.PI / 180.0));
                        newSpacingHeightOffect = spacingHeightOffect;
                        rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight + newSpacingHeightOffect) / (newGrHeigh + newSpacingHeightOffect));
                        // colCount reserves the diameter·sin10° horizontal lean of the last cell
                        // before applying the size-plus-gap rule.
                        colCount = (int)Math.Floor((plateWidth - 2f * plateSpaceWidth - diameter * Math.Sin(10.0 * Math.PI / 180.0) + newSpacingOffect) / (newGrWidth + newSpacingOffect));
                        for (int row = 0; row < rowCount; row++)
                        {
                            NewCol = 0;
                            for (int col = 0; col < colCount; col++)
                            {
                                // firstX is the left end of the top edge and fourthX the left end
                                // of the bottom edge. No centering margin is added to either.
                                float firstX = (float)((newGrWidth + newSpacingOffect) * col + plateSpaceWidth + StartX + diameter * Math.Sin(10 * Math.PI / 180));
                                float firstY = (float)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                                float secondX = firstX + newGrWidth;
                                float secondY = (float)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                                float fourthX = (float)(newGrWidth + newSpacingOffect) * col + StartX + plateSpaceWidth;
                                float fourthY = firstY + newGrHeigh;
                                // Only secondX, the right end of the top edge, is checked against
                                // the right margin. In the corner and ignore tests, fourthX is the
                                // left edge, secondY the top and fourthY the bottom.
                                if (secondX <= StartX + plateWidth - plateSpaceWidth//板孔范围
                                    && (fourthX >= StartX + skipWidth || secondY >= StartY + skipLength)
                                    && (secondX <= StartX + plateWidth - skipWidth || secondY >= StartY + skipLength)
                                    && (fourthX >= StartX + skipWidth || fourthY <= StartY + plateHeight - skipLength)
                                    && (secondX <= StartX + plateWidth - skipWidth || fourthY <= StartY + plateHeight - skipLength))
                                {
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        if (secondX <= iP1x || fourthX >= iP2x || fourthY <= iP1y || secondY >= iP3y)
                                        {
                                            NewCol++;
                                            graphicNum++;
                                            // Center X is midway between the leftmost point
                                            // fourthX and the rightmost point secondX. Center Y is
                                            // half the height below the top edge.
                                            centerX.Add((fourthX + secondX) / 2 / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add((firstY + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                    else
                                    {
                                        NewCol++;
                                        graphicNum++;
                                        centerX.Add((fourthX + secondX) / 2 / ratioWidth - (Width - plateWidth) / 2);
                                        centerY.Add((firstY + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0f);
                                        offsetY.Add(0f);
                                        isrotateList.Add(0f);
                                    }
                                }
                            }
                            // Each grid row adds one count to colnumList.
                            colnumList.Add(NewCol);
                        }
                        break;
                    }
                // Here the diagonals are swapped relative to Angle_80: the longer one, 2·d·sin50°,
                // is horizontal. Rows are always interleaved, and with no centering margins the
                // block starts at the plate margin.
                case AngleStyle.Angle_45:
                    {
                        //80°角朝左右，水平对角线长；PaintMainRhombus80 总是交叉排列
                        newGrHeigh = (float)(2.0 * diameter * Math.Sin(40.0 * Math.PI / 180.0));
                        newGrWidth = (float)(2.0 * diameter * Math.Sin(50.0 * Math.PI / 180.0));
                        // The interleaved row step newGrHeigh / 2 + newSpacingOffect uses the same
                        // formula as in Angle_80, with the 40° and 50° half-angles exchanged.
                        newSpacingOffect = (float)(spacingHeightOffect * Math.Sin(50.0 * Math.PI / 180.0) + (spacingHeightOffect * Math.Sin(40.0 * Math.PI / 180.0) - (double)(spacingOffect / 2f)) * Math.Tan(40.0 * Math.PI / 180.0));
                        // The counts follow the interleaved rule. The first row takes newGrHeigh,
                        // each further row adds the step, and columns use the size-plus-gap rule.
                        rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight - newGrHeigh) / (newGrHeigh / 2f + newSpacingOffect)) + 1;
                        colCount = (int)Math.Floor((plateWidth - 2f * plateSpaceWidth + spacingOffect) / (newGrWidth + spacingOffect));
                        for (int row = 0; row < rowCount; row++)
                        {
                            NewCol = 0;
                            if (row % 2 == 0)
                            {
                                for (int col = 0; col < colCount; col++)
                                {
                                    float leftX = (float)(newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth;
                                    float leftY = (float)((newGrHeigh + 2 * newSpacingOffect) * row / 2) + StartY + plateSpaceHeight + newGrHeigh / 2;
                                    float topX = (float)(newGrWidth + spacingOffect) * col + newGrWidth / 2 + StartX + plateSpaceWidth;
                                    float topY = (float)(newGrHeigh + 2 * newSpacingOffect) * row / 2 + StartY + plateSpaceHeight;
                                    float rightX = (float)(newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + newGrWidth;
                                    float rightY = leftY;
                                    float bottomY = (float)((newGrHeigh + 2 * newSpacingOffect) * row / 2) + StartY + plateSpaceHeight + newGrHeigh;
                                    // This case has only a square-plate test, so no circle check
                                    // is made. Comparing leftY and rightY against skipLength +
                                    // newGrHeigh / 2 tests the top vertex against the skip band.
                                    if (bottomY <= (StartY + plateHeight - plateSpaceHeight)//板孔范围
                                        && (leftX > StartX + skipWidth || leftY > StartY + skipLength + newGrHeigh / 2)
                                        && (rightX <= StartX + plateWidth - skipWidth || rightY >= StartY + skipLength + newGrHeigh / 2)
                                        && (leftX > StartX + skipWidth || bottomY < StartY + plateHeight - skipLength)
                                        && (rightX <= StartX + plateWidth - skipWidth || bottomY <= StartY + plateHeight - skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if (rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                        else
                                        {
                                            NewCol++;
                                            graphicNum++;
                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                }
                                // Each even row adds one count to colnumList.
                                colnumList.Add(NewCol);
                            }
                            else
                            {
                                for (int col = 0; col < colCount; col++)
                                {
                                    // Odd rows start (newGrWidth + spacingOffect) / 2 to the right
                                    // of even rows and sit newGrHeigh / 2 + newSpacingOffect below
                                    // the previous row.
                                    float rowOffsetX = (newGrWidth * 2 + spacingOffect) / 2 - newGrWidth / 2 + StartX;
                                    float leftX = (float)(newGrWidth + spacingOffect) * col + plateSpaceWidth + rowOffsetX;
                                    float leftY = (float)((newGrHeigh + 2 * newSpacingOffect) * (row - 1) / 2) + plateSpaceHeight + StartY + newGrHeigh + newSpacingOffect;
                                    float topX = leftX + newGrWidth / 2;
                                    float topY = leftY - newGrHeigh / 2;
                                    float rightX = leftX + newGrWidth;
                                    float bottomY = topY + newGrHeigh;
                                    // Odd rows are checked against both the bottom margin and the
                                    // right margin, so shifted cells that run past the right side
                                    // are dropped.
                                    if (bottomY <= (StartY + plateHeight - plateSpaceHeight) && rightX <= StartX + plateWidth - plateSpaceWidth//板孔范围
                                        && (leftX >= StartX + skipWidth || topY >= StartY + skipLength)
                                        && (rightX <= StartX + plateWidth - skipWidth || topY >= StartY + skipLength)
                                        && (leftX > StartX + skipWidth || bottomY < StartY + plateHeight - skipLength)
                                        && (rightX < StartX + plateWidth - skipWidth || bottomY < StartY + plateHeight - skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if (rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y)
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                        else
                                        {
                                            NewCol++;
                                            graphicNum++;
                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                }
                                // Each odd row adds one count to colnumList, so colnumList
                                // alternates between even-row and odd-row counts.
                                colnumList.Add(NewCol);
                            }
                        }
                        break;
                    }
            }
        }
    }
}
