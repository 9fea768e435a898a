/*
 * Lays out a grid of slanted parallelogram cells on a plate and records where each cell that fits
 * sits, in logical coordinates. Each cell has vertical left and right edges, and its top and
 * bottom edges slope at the given angle. GetArrowInfoRectangle computes the scaled cell size,
 * spacing, row and column counts and centring margins into fields. It then walks the grid to count
 * the fitting cells per row into colnumList and to append their centres. PaintMainRectangle walks
 * the same grid with those fields and applies the same acceptance tests: inside a disc on round
 * plates, outside four cut-off corners on rectangular ones, and outside an optional ignore box. It
 * fills each accepted cell into the SvgDocument and finally appends one cell's four corner offsets
 * to pointX and pointY.
 */
using System;
using System.Collections.Generic;
using PlateStatus;
using System.Drawing;
using PlateStatusSVG.SvgHelper;
using Svg;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// Computes the layout fields and counts the fitting cells without drawing anything. For
        /// each accepted cell it increments graphicNum and appends a centre, zero offsets and a
        /// zero rotation flag, so those lists stay index-aligned with one entry per accepted cell.
        /// </summary>
        private void GetArrowInfoRectangle()
        {

            // angle is in degrees, and the cell's horizontal extent is the projection of diameter:
            // at 90 degrees it is the full diameter and at 30 degrees it is half. With angle 0 the
            // width is 0, and the next line divides by zero.
            newGrWidth = (float)(diameter * Math.Sin(Math.PI * angle / 180));
            newGrHeigh = rectangleHeight;
            // The vertical row gap is stretched by 1/sin(angle), so a spacing of 2 at 30 degrees
            // becomes 4. With angle 0 and a positive spacing this value is infinite, which makes
            // rowCount 0 below.
            newSpacingHeightOffect = (float)(spacingHeightOffect / Math.Sin(Math.PI * angle / 180));
            // Each row takes one cell height plus one gap. For example, a usable height of 100 -
            // 2*5 = 90 with height 8 and gap 2 gives floor(90/10) = 9 rows. A usable area smaller
            // than one step gives 0 rows, and the loops below do nothing. colCount on the next
            // line is derived the same way from the widths and spacingOffect.
            rowCount = (int)Math.Floor((PlateHeight - 2 * plateSpaceHeight) / (newGrHeigh + newSpacingHeightOffect));
            //角度转换之后的GrHeigh间距值所占的行数 = （整个盘的有效数据区域-GrHeigh行数和行 间距值）/(单个元素的高度+行间距值)
            colCount = (int)Math.Floor((PlateWidth - 2 * plateSpaceWidth) / (newGrWidth + spacingOffect));
            // The top margin is half the leftover height, with the last row's unneeded trailing
            // gap added back, which centres the block. For example, usable height 95 with 9 rows
            // of step 10 and gap 2 gives (95 - 90 + 2) / 2 = 3.5.
            placeHeghtSpace = (PlateHeight - 2 * plateSpaceHeight - (newGrHeigh + newSpacingHeightOffect) * rowCount + newSpacingHeightOffect) / 2;//每行中每个点本应按整个盘面的左去居中显示
            // Columns are centred the same way using spacingOffect, which, unlike the row gap, is
            // not scaled by the angle.
            placeWideSpace = (PlateWidth - 2 * plateSpaceWidth - (newGrWidth + spacingOffect) * colCount + spacingOffect) / 2; //计算每行里每个元素应该按他列中每个行的列间距均匀分布，达到平均值显示显示，是显示更好看
            for (int i = 0; i < rowCount; i++)
            {
                // NewCol counts only the accepted cells of this row. It is reset for every row and
                // pushed to colnumList after the column loop, so a row where nothing fits still
                // gets a 0 entry.
                NewCol = 0;
                for (int j = 0; j < colCount; j++)
                {
                    // Corner 1 is the upper end of the left edge. Columns step by width plus
                    // spacing and rows by height plus the scaled gap, starting from StartX/StartY
                    // plus the plate margin plus the centring margin. yStart lies
                    // diameter*cos(angle) below the row top, because sin(90 - angle) equals
                    // cos(angle).
                    float xStart = (float)((newGrWidth + spacingOffect) * j + StartX + plateSpaceWidth + placeWideSpace);
                    float yStart = (float)((newGrHeigh + newSpacingHeightOffect) * i + plateSpaceHeight + StartY + placeHeghtSpace + diameter * Math.Sin(Math.PI * (90 - angle) / 180));
                    // Corner 2 is the top of the right edge, one projected width right of xStart
                    // and at the row top. The top edge therefore rises from left to right and has
                    // length diameter.
                    float xEnd = (float)((newGrWidth + spacingOffect) * j + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(Math.PI * angle / 180));
                    float yEnd = (float)((newGrHeigh + newSpacingHeightOffect) * i + StartY + plateSpaceHeight + placeHeghtSpace);
                    // Corners 3 and 4 are corners 2 and 1 moved down by the cell height, which
                    // closes the parallelogram.
                    float xEndPlus = xEnd;
                    float yEndPlus = (float)(yEnd + newGrHeigh);
                    float xStartPlus = xStart;
                    float yStartPlus = (float)(yStart + newGrHeigh);
                    // The radius of the usable disc on a round plate comes from the width alone,
                    // and the disc is centred on the middle of the plate box.
                    float R = PlateWidth / 2 - plateSpaceWidth;

                    // Each CnIn compares one corner's squared distance from the plate centre with
                    // R squared, which avoids a square root. The test is strict, so a corner
                    // exactly on the circle counts as outside.
                    C1In = (StartX + PlateWidth / 2 - xStart) * (StartX + PlateWidth / 2 - xStart) + (StartY + PlateHeight / 2 - yStart) * (StartY + PlateHeight / 2 - yStart) < R * R;
                    C2In = (StartX + PlateWidth / 2 - xEnd) * (StartX + PlateWidth / 2 - xEnd) + (StartY + PlateHeight / 2 - yEnd) * (StartY + PlateHeight / 2 - yEnd) < R * R;
                    C3In = (StartX + PlateWidth / 2 - xEndPlus) * (StartX + PlateWidth / 2 - xEndPlus) + (StartY + PlateHeight / 2 - yEndPlus) * (StartY + PlateHeight / 2 - yEndPlus) < R * R;
                    C4In = (StartX + PlateWidth / 2 - xStartPlus) * (StartX + PlateWidth / 2 - xStartPlus) + (StartY + PlateHeight / 2 - yStartPlus) * (StartY + PlateHeight / 2 - yStartPlus) < R * R;
                    // A rectangular plate rejects cells by its cut-off corners, while a round
                    // plate (the else branch) requires all four corners to lie inside the disc.
                    if (!this.PlateisCircle)
                    {
                        // This condition rejects a cell in the top-left cut-off, where the left
                        // edge is within skipWidth of the left side and the top is within
                        // skipLength of the top. It also rejects one in the top-right cut-off.
                        // Each clause is false only when both of its parts point into that corner.
                        if ((xStart >= StartX + skipWidth || yEnd >= StartY + skipLength) && (xEnd <= StartX + plateWidth - skipWidth || yEnd >= StartY + skipLength))
                        {
                            // Bottom-left cut-off, judged with yEndPlus, the lower end of the
                            // right edge.
                            if (xStart >= StartX + skipWidth || yEndPlus <= StartY + plateHeight - skipLength)
                            {
                                // Bottom-right cut-off.
                                if (xEndPlus <= StartX + plateWidth - skipWidth || yEndPlus <= StartY + plateHeight - skipLength)
                                {
                                    // When both flags are set, an ignore box spanning iP1x..iP2x
                                    // and iP1y..iP3y removes every cell that overlaps it.
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // A cell is kept if it lies wholly to one side of the box:
                                        // right edge at or left of iP1x, left edge at or right of
                                        // iP2x, lowest corner at or above iP1y, or top at or below
                                        // iP3y. A cell that only touches the box counts as
                                        // separate.
                                        if (xEndPlus <= iP1x || xStart >= iP2x || yStartPlus <= iP1y || yEnd >= iP3y)
                                        {
                                            graphicNum++;
                                            NewCol = NewCol + 1;
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            isrotateList.Add(0);
                                            // The centre is converted from drawing to logical
                                            // coordinates by dividing by the scale ratio and
                                            // subtracting half the difference between Width and
                                            // plateWidth. For example, xStart 40, width 20,
                                            // ratioWidth 2, Width 300 and plateWidth 200 give 50/2
                                            // - 50 = -25. Vertically it is the middle of the left
                                            // edge, which lies half of diameter*cos(angle) below
                                            // the parallelogram's own centre.
                                            centerX.Add((float)((xStart + newGrWidth / 2) / ratioWidth) - (Width - plateWidth) / 2);
                                            centerY.Add((float)((yStart + newGrHeigh / 2) / ratioHeight) - (Height - plateHeight) / 2);
                                        }
                                    }
                                    else
                                    {
                                        // Same bookkeeping as in the ignore-box case, without the
                                        // box test.
                                        graphicNum++;
                                        NewCol = NewCol + 1;
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        isrotateList.Add(0);

                                        centerX.Add((float)((xStart + newGrWidth / 2) / ratioWidth) - (Width - plateWidth) / 2);
                                        centerY.Add((float)((yStart + newGrHeigh / 2) / ratioHeight) - (Height - plateHeight) / 2);
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // On a round plate a cell is kept only when all four corners are strictly
                        // inside the disc, and the ignore box is then applied as on rectangular
                        // plates.
                        if ((C1In && C2In && C3In && C4In))
                        {
                            if (isIgnore && isIgnoreDisplay)
                            {
                                if (xEndPlus <= iP1x || xStart >= iP2x || yStartPlus <= iP1y || yEnd >= iP3y)
                                {
                                    graphicNum++;
                                    NewCol = NewCol + 1;
                                    centerX.Add((float)((xStart + newGrWidth / 2) / ratioWidth) - (Width - plateWidth) / 2);
                                    centerY.Add((float)((yStart + newGrHeigh / 2) / ratioHeight) - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0);
                                }
                            }
                            else
                            {
                                graphicNum++;
                                NewCol = NewCol + 1;
                                centerX.Add((float)((xStart + newGrWidth / 2) / ratioWidth) - (Width - plateWidth) / 2);
                                centerY.Add((float)((yStart + newGrHeigh / 2) / ratioHeight) - (Height - plateHeight) / 2);
                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0);
                            }
                        }
                    }
                }
                // One count is added per grid row, so this call adds rowCount entries to
                // colnumList.
                colnumList.Add(NewCol);
            }
        }
        /// <summary>
        /// Draws the accepted cells into g using layout fields such as those GetArrowInfoRectangle
        /// stores, with the same acceptance tests. The cells drawn therefore match the counts and
        /// centres recorded there if no field changes in between.
        /// </summary>
        private void PaintMainRectangle(SvgDocument g)
        {
            model = "L";

            // Fresh offset lists drop entries from earlier calls, but centerX, centerY,
            // isrotateList and graphicNum are not reset and keep growing.
            offsetX = new List<float>();
            offsetY = new List<float>();
            // colIndex counts the cells already drawn in the current row and selects the colour,
            // so jaggeArrayColor[i] is indexed by accepted position, not by grid column. Each row
            // of the colour array needs at least as many entries as cells accepted in that row, or
            // the lookup fails.
            int colIndex;

            for (int i = 0; i < rowCount; i++)
            {
                colIndex = 0;
                for (int j = 0; j < colCount; j++)
                {
                    float xStart = (float)((newGrWidth + spacingOffect) * j + StartX + plateSpaceWidth + placeWideSpace);
                    float yStart = (float)((newGrHeigh + newSpacingHeightOffect) * i + plateSpaceHeight + StartY + placeHeghtSpace + diameter * Math.Sin(Math.PI * (90 - angle) / 180));
                    float xEnd = (float)((newGrWidth + spacingOffect) * j + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(Math.PI * angle / 180));
                    float yEnd = (float)((newGrHeigh + newSpacingHeightOffect) * i + StartY + plateSpaceHeight + placeHeghtSpace);
                    float xEndPlus = xEnd;
                    float yEndPlus = (float)(yEnd + newGrHeigh);
                    float xStartPlus = xStart;
                    float yStartPlus = (float)(yStart + newGrHeigh);
                    // The corners run upper left, upper right, lower right, lower left, and the
                    // first point is repeated so the outline returns to its start.
                    PointF pf1 = new PointF(xStart, yStart);
                    PointF pf2 = new PointF(xEnd, yEnd);
                    PointF pf3 = new PointF(xEndPlus, yEndPlus);
                    PointF pf4 = new PointF(xStartPlus, yStartPlus);
                    PointF pf5 = new PointF(xStart, yStart);
                    PointF[] points = { pf1, pf2, pf3, pf4, pf5 };

                    // Same disc test as in GetArrowInfoRectangle.
                    float R = PlateWidth / 2 - plateSpaceWidth;
                    C1In = (StartX + PlateWidth / 2 - xStart) * (StartX + PlateWidth / 2 - xStart) + (StartY + PlateHeight / 2 - yStart) * (StartY + PlateHeight / 2 - yStart) < R * R;
                    C2In = (StartX + PlateWidth / 2 - xEnd) * (StartX + PlateWidth / 2 - xEnd) + (StartY + PlateHeight / 2 - yEnd) * (StartY + PlateHeight / 2 - yEnd) < R * R;
                    C3In = (StartX + PlateWidth / 2 - xEndPlus) * (StartX + PlateWidth / 2 - xEndPlus) + (StartY + PlateHeight / 2 - yEndPlus) * (StartY + PlateHeight / 2 - yEndPlus) < R * R;
                    C4In = (StartX + PlateWidth / 2 - xStartPlus) * (StartX + PlateWidth / 2 - xStartPlus) + (StartY + PlateHeight / 2 - yStartPlus) * (StartY + PlateHeight / 2 - yStartPlus) < R * R;

                    //开始就检测是不是方形的盘，不是的话，执行一下内容↓↓↓↓↓↓↓↓↓↓↓↓↓↓
                    if (this.PlateisCircle)
                    {
                        if ((C1In && C2In && C3In && C4In))
                        {
                            if (isIgnore && isIgnoreDisplay)
                            {
                                if (xEndPlus <= iP1x || xStart >= iP2x || yStartPlus <= iP1y || yEnd >= iP3y)
                                {
                                    // The brush is disposed when the block ends. The outline and
                                    // the numIndex label are drawn only when isRenderBorder is
                                    // set. The label font is sized diameter/4 and placed a quarter
                                    // of the cell width and height from corner 1.
                                    using (SvgxBrush brushOk = new SvgxBrush(jaggeArrayColor[i][colIndex]))
                                    {
                                        SvgGraphicsHelper.FillPolygon(g, brushOk, points);
                                        if (isRenderBorder)
                                        {
                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 4), SvgxBrushes.Black, xStart + newGrWidth / 4, yStart + newGrHeigh / 4);

                                        }
                                    }

                                    //显示实际坐标的方法， 这里转换成逻辑坐标
                                    colIndex++;
                                    // numIndex is never reset in this method, so labels continue
                                    // across rows in drawing order from whatever value it held
                                    // before.
                                    numIndex++;
                                    // Each drawn cell records the same centre, offset and rotation
                                    // entries as in GetArrowInfoRectangle.
                                    graphicNum++;

                                    centerX.Add((float)((xStart + newGrWidth / 2) / ratioWidth) - (Width - plateWidth) / 2);
                                    centerY.Add((float)((yStart + newGrHeigh / 2) / ratioHeight) - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0);

                                }
                            }
                            else
                            {
                                // Same drawing and bookkeeping when no ignore box is active.
                                using (SvgxBrush brushOk = new SvgxBrush(jaggeArrayColor[i][colIndex]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, brushOk, points);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 4), SvgxBrushes.Black, xStart + newGrWidth / 4, yStart + newGrHeigh / 4);
                                    }
                                }

                                //显示实际坐标的方法， 这里转换成逻辑坐标
                                colIndex++;
                                numIndex++;
                                graphicNum++;
                                centerX.Add((float)((xStart + newGrWidth / 2) / ratioWidth) - (Width - plateWidth) / 2);
                                centerY.Add((float)((yStart + newGrHeigh / 2) / ratioHeight) - (Height - plateHeight) / 2);
                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0);
                            }
                        }
                    }

                    else
                    {

                        // Rectangular plate: the four corner cut-off tests from
                        // GetArrowInfoRectangle, joined into one condition.
                        if ((xStart >= StartX + skipWidth || yEnd >= StartY + skipLength)
                       && (xEnd <= StartX + plateWidth - skipWidth || yEnd >= StartY + skipLength)
                       && (xStart >= StartX + skipWidth || yEndPlus <= StartY + plateHeight - skipLength)
                       && (xEndPlus <= StartX + plateWidth - skipWidth || yEndPlus <= StartY + plateHeight - skipLength))
                        {

                            if (isIgnore && isIgnoreDisplay)
                            {
                                // Same ignore-box overlap test as in GetArrowInfoRectangle.
                                if (xEndPlus <= iP1x || xStart >= iP2x || yStartPlus <= iP1y || yEnd >= iP3y)
                                {
                                    using (SvgxBrush brushOk = new SvgxBrush(jaggeArrayColor[i][colIndex]))
                                    {
                                        SvgGraphicsHelper.FillPolygon(g, brushOk, points);
                                        if (isRenderBorder)
                                        {
                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 4), SvgxBrushes.Black, xStart + newGrWidth / 4, yStart + newGrHeigh / 4);
                                        }
                                    }
                                    //显示实际坐标的方法， 这里转换成逻辑坐标
                                    colIndex++;
                                    numIndex++;
                                    graphicNum++;
                                    centerX.Add((float)((xStart + newGrWidth / 2) / ratioWidth) - (Width - plateWidth) / 2);
                                    centerY.Add((float)((yStart + newGrHeigh / 2) / ratioHeight) - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0);
                                }
                            }
                            else
                            {
                                // No ignore box is active, so every cell that passes the corner
                                // tests is drawn.
                                using (SvgxBrush brushOk = new SvgxBrush(jaggeArrayColor[i][colIndex]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, brushOk, points);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, points);
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 4), SvgxBrushes.Black, xStart + newGrWidth / 4, yStart + newGrHeigh / 4);
                                    }
                                }

                                //显示实际坐标的方法,， 这里转换成逻辑坐标
                                colIndex++;
                                numIndex++;
                                graphicNum++;

                                centerX.Add((float)((xStart + newGrWidth / 2) / ratioWidth) - (Width - plateWidth) / 2);
                                centerY.Add((float)((yStart + newGrHeigh / 2) / ratioHeight) - (Height - plateHeight) / 2);
                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0);

                            }
                        }


                    }
                }
            }
            // After the grid, four offsets from a cell centre to the corners of an axis-aligned
            // box of the cell's width and height in logical units are appended in the order (-,-),
            // (+,-), (+,+), (-,+). For example, width 20 with ratioWidth 2 gives x offsets -5, 5,
            // 5, -5. These four entries are added once per call, not once per cell.
            float pointStartX = newGrWidth / (2 * ratioWidth);
            float pointStartY = newGrHeigh / (2 * ratioHeight);
            float pointEndX = -pointStartX;
            float pointEndY = -pointStartY;
            pointX.Add(pointEndX);
            pointY.Add(pointEndY);
            pointEndX = pointStartX;
            pointX.Add(pointEndX);
            pointY.Add(pointEndY);
            pointEndY = pointStartY;
            pointX.Add(pointEndX);
            pointY.Add(pointEndY);
            pointEndX = -pointStartX;
            pointX.Add(pointEndX);
            pointY.Add(pointEndY);
        }
    }
}
