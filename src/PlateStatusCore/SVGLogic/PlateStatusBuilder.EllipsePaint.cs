/*
 * Draws the main grid of colony ellipses onto an SVG document and records, for each ellipse it
 * draws, its center in output units plus zero offset and rotation entries. PaintMainEllipse walks
 * rowCount by colCount positions in one of two layouts. It uses a plain grid, or, when
 * isCrissCross is set, staggered rows where each odd row sits half a pitch right and down between
 * the rows around it. Each position gets a bounding box, and its four corners decide whether it
 * fits a round plate or a rectangular plate with cut corners. An optional ignore region can
 * exclude further boxes. Colors come from jaggeArrayColor, and the counters and center lists are
 * shared fields that keep growing across calls.
 */
using System.Collections.Generic;
using Svg;
using PlateStatus;

//SVG1.0文档地址http://www.w3school.com.cn/svg/svg_filter_lighting.asp
namespace PlateStatusCore.SVGLogic
{
    using PlateStatusSVG.SvgHelper;

    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        #region 主图

        /// <summary>
        /// Paints every colony ellipse into g and appends one entry per drawn ellipse to centerX,
        /// centerY, offsetX, offsetY and isrotateList, so those lists stay index-aligned with each
        /// other and with numIndex order. It takes no return value; all results land in instance
        /// fields that other parts of the builder read afterwards.
        /// </summary>
        private void PaintMainEllipse(SvgDocument g)
        {
            //椭圆(每个调用的画图先实例一个画笔并给属性值,类似对象初始化器属性赋值)

            int rowIndex = 0;
            // Marks the shared model field with "R" before drawing; this method does not read it
            // back.
            model = "R";
            // offsetX and offsetY are replaced with empty lists on each call, while centerX,
            // centerY, isrotateList, pointX and pointY are only appended to here. The offset lists
            // therefore hold entries from this call alone, and the others keep whatever they
            // already held.
            offsetX = new List<float>();
            offsetY = new List<float>();
            // A width of zero would collapse every ellipse and every column step that uses it, so
            // a default of 32 is substituted. newGrHeigh gets no such default.
            if (newGrWidth == 0)
            {
                newGrWidth = 32;//estimateWidth default
            }

            // colIndex counts ellipses actually drawn in the current row, not grid columns. It
            // picks the color from jaggeArrayColor[rowIndex], so a skipped position does not use
            // up a color and the next drawn cell takes it.
            int colIndex = 0;

            // Staggered layout: rows alternate between a base row and a row shifted half a pitch
            // right and half a pitch down.
            if (isCrissCross)
            {
                // Each r is one drawn row. Even and odd r share the same vertical band formula, so
                // two consecutive rows advance only half a vertical pitch.
                for (int r = 0; r < rowCount; r++)
                {
                    // Restart the per-row color index so each row reads its own color array from
                    // index zero.
                    colIndex = 0;
                    //每一行的个数都是不一样
                    //获取每排起始偏移量
                    //每行开始X偏移，每行的Y值，每列X值增幅，偶数行两个重叠时Y值的参照

                    //边距的计算方法: 数量移位置/2余数,偶数行偏移计算     C1------C2 列大于3 平行四边形设计的两排之差中的两端
                    //                                                /  \
                    //                                              C4----C3  此处Sp间距是其他所有菌落的间距统一使用 Sp 充当中间的两端

                    if (r % 2 == 0)
                    {
                        // Even rows lie on the unshifted grid. The horizontal pitch is newGrWidth
                        // + newSpacingOffect, plus the plate, margin and start offsets.
                        for (int c = 0; c < colCount; c++)
                        {
                            //原坐标点
                            float x1 = (float)((newGrWidth + newSpacingOffect) * c + StartX + plateSpaceWidth + placeWideSpace);

                            // r is halved because odd rows fill the gaps between even rows. With
                            // newGrHeigh 32, newSpacingHeightOffect 8 and zero offsets, r = 0
                            // gives y1 = 0 and r = 2 gives y1 = 40, a full pitch apart.
                            float y1 = (float)((newGrHeigh + newSpacingHeightOffect) * r / 2 + StartY + placeHeghtSpace + plateSpaceHeight);
                            //修改后坐标点
                            //横坐标
                            float x2 = (float)((newGrWidth + newSpacingOffect) * c + newGrWidth + StartX + placeWideSpace + plateSpaceWidth);
                            // The four corners C1..C4 are top-left, top-right, bottom-right and
                            // bottom-left of the ellipse's bounding box, which is newGrWidth by
                            // newGrHeigh starting at (x1, y1).
                            float y2 = y1;

                            float x3 = x2;
                            float y3 = (float)((newGrHeigh + newSpacingHeightOffect) * r / 2 + newGrHeigh + StartY + placeHeghtSpace + plateSpaceHeight);

                            float x4 = x1;
                            float y4 = y3;

                            // Each CnIn is true when that corner lies strictly inside a circle
                            // centered on the plate. The circle's radius is PlateWidth / 2 -
                            // plateSpaceWidth, so the width alone sets it. Example: StartX =
                            // StartY = 0, PlateWidth = PlateHeight = 200, plateSpaceWidth = 10
                            // gives center (100, 100) and radius 90. The corner (30, 30) has
                            // squared distance 9800, which is not below 8100, so it is outside.
                            C1In = (StartX + PlateWidth / 2 - x1) * (StartX + PlateWidth / 2 - x1) + (StartY + PlateHeight / 2 - y1) * (StartY + PlateHeight / 2 - y1)
                                < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C2In = (StartX + PlateWidth / 2 - x2) * (StartX + PlateWidth / 2 - x2) + (StartY + PlateHeight / 2 - y2) * (StartY + PlateHeight / 2 - y2)
                            < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C3In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3) + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y3) <
                            (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C4In = (StartX + PlateWidth / 2 - x4) * (StartX + PlateWidth / 2 - x4) + (StartY + PlateHeight / 2 - y4) * (StartY + PlateHeight / 2 - y4) <
                            (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);


                            // On a round plate, the four-corner circle test alone decides the fit.
                            // The rectangle bounds and corner skip zones are not consulted.
                            if (PlateisCircle)//圆形盘子
                            {
                                // All four corners must be inside, so a box that touches the rim
                                // is dropped entirely rather than clipped.
                                if (C1In && C2In && C3In && C4In)
                                {
                                    // The ignore region applies only when both isIgnore and
                                    // isIgnoreDisplay are set. Otherwise every fitting box is
                                    // drawn.
                                    if (isIgnore && isIgnoreDisplay)//判断忽略  //是否对忽略的进行画图
                                    {
                                        // The box is kept only if it lies wholly on one side of
                                        // the ignore region. It is kept when its right edge is at
                                        // or left of iP1x, its left edge at or right of iP2x, its
                                        // bottom at or above iP1y, or its top at or below iP3y.
                                        // Any overlap skips it without using a color.
                                        if (x3 <= iP1x || x1 >= iP2x || y3 <= iP1y || y2 >= iP3y)
                                        {
                                            // The brush is disposed at the end of the using block.
                                            // The fill therefore happens inside it, and the color
                                            // comes from the current row's array at the count of
                                            // cells drawn so far.
                                            using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                            {
                                                SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                                if (isRenderBorder)
                                                {
                                                    SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                                    // With borders on, the ellipse is outlined and
                                                    // labelled with its running number. The label uses a
                                                    // font a quarter of the ellipse width and sits a
                                                    // third of the way into the box from its top-left
                                                    // corner.
                                                    SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1 + (newGrWidth / 3), y1 + (newGrHeigh / 3));
                                                }//替换Graphics - SvgDocument
                                            }
                                            // Advance the color index and both running counters
                                            // only after a draw, so numbering has no gaps for
                                            // skipped positions.
                                            colIndex++;
                                            numIndex++;
                                            graphicNum++;
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            // The center is converted from drawing coordinates
                                            // back to output units by dividing by the ratio, then
                                            // shifting by half the gap between Width and
                                            // plateWidth. Example: x1 = 240, newGrWidth = 32,
                                            // ratioWidth = 2, Width = 500, plateWidth = 400 gives
                                            // 256 / 2 - 50 = 78.
                                            centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                            // Offset and rotation entries are always zero here;
                                            // they are appended to keep every per-colony list the
                                            // same length.
                                            isrotateList.Add(0);
                                        }
                                    }
                                    else
                                    {
                                        // Without an active ignore region, every box that passed
                                        // the plate test is painted the same way.
                                        using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                        {
                                            SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                            if (isRenderBorder)
                                            {
                                                SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1 + (newGrWidth / 3), y1 + (newGrHeigh / 3));
                                            }
                                        }
                                        // The same bookkeeping as the ignore path, so each drawn
                                        // ellipse adds exactly one entry to each list.
                                        colIndex++;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                        centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        isrotateList.Add(0);
                                    }
                                }

                            }
                            else
                            {
                                // On a rectangular plate, the box's bottom and right edges must
                                // first lie strictly within the plate minus its inner margin.
                                if (y3 < StartY + plateHeight - plateSpaceHeight && x2 < StartX + plateWidth - plateSpaceWidth)
                                {
                                    // The four tests that follow cut a skipWidth by skipLength
                                    // notch out of each plate corner. This one rejects the box
                                    // only when its top-left corner is both within skipWidth of
                                    // the left edge and within skipLength of the top.
                                    if (x1 >= StartX + skipWidth || y1 >= StartY + skipLength)
                                    {
                                        // Rejects the box only when its top-right corner falls in
                                        // the notch at the plate's top-right.
                                        if (x2 <= StartX + plateWidth - skipWidth || y2 >= StartY + skipLength)
                                        {
                                            // Rejects the box only when its bottom-left corner
                                            // falls in the notch at the plate's bottom-left.
                                            if (x4 >= StartX + skipWidth || y3 <= StartY + plateHeight - skipLength)
                                            {
                                                // Rejects the box only when its bottom-right corner
                                                // falls in the notch at the plate's bottom-right.
                                                if (x3 <= StartX + plateWidth - skipWidth || y4 <= StartY + plateHeight - skipLength)
                                                {
                                                    // From here, a rectangular-plate box that survived
                                                    // the notches goes through the same ignore-region
                                                    // gate as on a round plate.
                                                    if (isIgnore && isIgnoreDisplay)//判断忽略  //是否对忽略的进行画图
                                                    {
                                                        // A box kept here lies fully outside the ignore
                                                        // rectangle on at least one side.
                                                        if (x3 <= iP1x || x1 >= iP2x || y3 <= iP1y || y2 >= iP3y)
                                                        {
                                                            // Paint the colony with its row color and optional
                                                            // numbered outline.
                                                            using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                            {
                                                                SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                                                if (isRenderBorder)
                                                                {
                                                                    SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                                                    SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1 + (newGrWidth / 3), y1 + (newGrHeigh / 3));
                                                                }//替换Graphics - SvgDocument
                                                            }
                                                            // Bookkeeping happens only after a draw, so colIndex
                                                            // always equals the number of ellipses already
                                                            // painted in this row.
                                                            colIndex++;
                                                            numIndex++;
                                                            graphicNum++;
                                                            offsetX.Add(0);
                                                            offsetY.Add(0);
                                                            centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                            centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                                            isrotateList.Add(0);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // With no ignore region in force, draw directly.
                                                        using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                        {
                                                            SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                                            if (isRenderBorder)
                                                            {
                                                                SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1 + (newGrWidth / 3), y1 + (newGrHeigh / 3));
                                                            }
                                                        }
                                                        // Record the center in output units with zero offset
                                                        // and rotation, matching the other branches.
                                                        colIndex++;
                                                        numIndex++;
                                                        graphicNum++;
                                                        centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        isrotateList.Add(0);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // rowIndex advances once per row even when nothing was drawn in it, so
                        // color rows stay aligned with grid rows.
                        rowIndex++;
                    }
                    else
                    {
                        // Odd rows are shifted half a horizontal pitch right and half a vertical
                        // pitch down. Example with newGrWidth 32, newSpacingOffect 8 and zero
                        // offsets: even row columns start at 0, 40, 80, and odd row columns start
                        // at 20, 60, 100.
                        for (int i1 = 0; i1 < colCount; i1++)
                        {
                            //(x1 * 2 + w) / 2 = (x1 + spacew / 2)
                            //偶数行设计错位（平行四边形原理）   C1******C2 row1
                            //                                new左1   ***          col*row
                            //                                   ***左2 新右1   col*row + 1
                            //                                       ***C4******C3   col*row+2


                            float x1 = (float)((newGrWidth + newSpacingOffect) * i1 + StartX + newGrWidth / 2 + placeWideSpace + newSpacingOffect / 2 + plateSpaceWidth);
                            // (r - 1) / 2 puts an odd row in the same band as the even row above
                            // it, then adds half a pitch. With a vertical pitch of 40, r = 1 gives
                            // 20 and r = 3 gives 60, between the even rows at 0, 40 and 80.
                            float y1 = (float)((newGrHeigh + newSpacingHeightOffect) * (r - 1) / 2 + StartY + placeHeghtSpace + newGrHeigh / 2 + newSpacingHeightOffect / 2 + plateSpaceHeight);

                            //修改后坐标点
                            //横坐标
                            float x2 = (float)((newGrWidth + newSpacingOffect) * i1 + newGrWidth / 2 + StartX + placeWideSpace + newSpacingOffect / 2 + newGrWidth + plateSpaceWidth);
                            float y2 = y1;

                            float x3 = x2;
                            // The bottom edge is y1 plus newGrHeigh, written out from the same
                            // terms as y1.
                            float y3 = (float)((newGrHeigh + newSpacingHeightOffect) * (r - 1) / 2 + newGrHeigh + placeHeghtSpace + newGrHeigh / 2 + StartY + newSpacingHeightOffect / 2 + plateSpaceHeight);

                            float x4 = x1;
                            float y4 = y3;

                            // The circle containment test is identical to the even-row test,
                            // applied to the shifted box.
                            C1In = (StartX + PlateWidth / 2 - x1) * (StartX + PlateWidth / 2 - x1) + (StartY + PlateHeight / 2 - y1) * (StartY + PlateHeight / 2 - y1)
                                < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);

                            C2In = (StartX + PlateWidth / 2 - x2) * (StartX + PlateWidth / 2 - x2) + (StartY + PlateHeight / 2 - y2) * (StartY + PlateHeight / 2 - y2)
                            < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);

                            C3In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3) + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y3) <
                            (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);

                            C4In = (StartX + PlateWidth / 2 - x4) * (StartX + PlateWidth / 2 - x4) + (StartY + PlateHeight / 2 - y4) * (StartY + PlateHeight / 2 - y4)
                                < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);


                            // Round plate: all four corners must clear the rim circle.
                            if (PlateisCircle)
                            {
                                {
                                    // A box only partly inside the circle is skipped and uses no
                                    // color.
                                    if (C1In && C2In && C3In && C4In)
                                    {

                                        // The ignore gate is the same as in the other branches.
                                        if (isIgnore && isIgnoreDisplay)//判断忽略  //是否对忽略的进行画图
                                        {
                                            // The box is kept only when it lies fully left, right,
                                            // above or below the ignore rectangle.
                                            if (x3 <= iP1x || x1 >= iP2x || y3 <= iP1y || y2 >= iP3y)
                                            {
                                                // Paint the shifted ellipse and, with borders on,
                                                // its outline and running number.
                                                using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                {
                                                    SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                                    if (isRenderBorder)
                                                    {
                                                        SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1 + (newGrWidth / 3), y1 + (newGrHeigh / 3));
                                                    }//替换Graphics - SvgDocument
                                                }
                                                // Counters move only for drawn ellipses.
                                                colIndex++;
                                                numIndex++;
                                                graphicNum++;
                                                // Store the shifted center in output units, using
                                                // the same conversion as the even rows.
                                                centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0);
                                                offsetY.Add(0);
                                                isrotateList.Add(0);
                                            }
                                        }
                                        else
                                        {
                                            // Without an ignore region, paint every box that fits
                                            // the circle.
                                            using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                            {
                                                SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                                if (isRenderBorder)
                                                {
                                                    SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                                    SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1 + (newGrWidth / 3), y1 + (newGrHeigh / 3));
                                                }//替换Graphics - SvgDocument
                                            }
                                            // Keep all per-colony lists the same length by
                                            // appending to each of them.
                                            colIndex++;
                                            numIndex++;
                                            graphicNum++;
                                            centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            isrotateList.Add(0);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The right-edge check uses x3, which equals x2, so this is the
                                // same rectangle bound as for even rows.
                                if (y3 < StartY + plateHeight - plateSpaceHeight && x3 < StartX + plateWidth - plateSpaceWidth)
                                {
                                    // Top-left notch test.
                                    if (x1 >= StartX + skipWidth || y1 >= StartY + skipLength)
                                    {
                                        // Top-right notch test.
                                        if (x2 <= StartX + plateWidth - skipWidth || y2 >= StartY + skipLength)
                                        {
                                            // Bottom-left notch test.
                                            if (x4 >= StartX + skipWidth || y3 <= StartY + plateHeight - skipLength)
                                            {
                                                // Bottom-right notch test.
                                                if (x3 <= StartX + plateWidth - skipWidth || y4 <= StartY + plateHeight - skipLength)
                                                {
                                                    // Apply the ignore region to shifted boxes that fit
                                                    // the rectangular plate.
                                                    if (isIgnore && isIgnoreDisplay)//判断忽略  //是否对忽略的进行画图
                                                    {
                                                        // Skip any box that overlaps the ignore rectangle.
                                                        if (x3 <= iP1x || x1 >= iP2x || y3 <= iP1y || y2 >= iP3y)
                                                        {
                                                            // Draw the shifted colony.
                                                            using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                            {
                                                                SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                                                if (isRenderBorder)
                                                                {
                                                                    SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                                                    SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1 + (newGrWidth / 3), y1 + (newGrHeigh / 3));
                                                                }//替换Graphics - SvgDocument
                                                            }
                                                            // Advance the counters and record the center after
                                                            // the draw.
                                                            colIndex++;
                                                            numIndex++;
                                                            graphicNum++;
                                                            centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                            centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                                            offsetX.Add(0);
                                                            offsetY.Add(0);
                                                            isrotateList.Add(0);
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // No ignore region: draw unconditionally.
                                                        using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                        {
                                                            SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);
                                                            if (isRenderBorder)
                                                            {
                                                                SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1 + (newGrWidth / 3), y1 + (newGrHeigh / 3));
                                                            }//替换Graphics - SvgDocument
                                                        }
                                                        // Append the center and zero offset and rotation,
                                                        // one entry per list.
                                                        colIndex++;
                                                        numIndex++;
                                                        graphicNum++;
                                                        centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        isrotateList.Add(0);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // One color row is consumed per grid row, including odd shifted rows.
                        rowIndex++;
                    }
                }
            }
            else//实心菌落 非十字交错盘
            {
                // Plain grid: every row uses the full pitch with no stagger.
                for (int r = 0; r < rowCount; r++)
                {
                    // Each row reads its colors from index zero.
                    colIndex = 0;

                    // Columns step by newGrWidth + spacingOffect. This grid uses spacingOffect and
                    // spacingHeightOffect rather than the staggered layout's newSpacing values.
                    for (int c = 0; c < colCount; c++)
                    {
                        //              C3******C4
                        //               * C1  *
                        //               *     *
                        //               C1******C2                  

                        //原坐标
                        float x1 = (float)((newGrWidth + spacingOffect) * c + StartX + plateSpaceWidth + placeWideSpace);
                        // Rows step by a full pitch here. With newGrHeigh 32, spacingHeightOffect
                        // 8 and zero offsets, the rows start at 0, 40 and 80.
                        float y1 = (float)((newGrHeigh + spacingHeightOffect) * r + StartY + plateSpaceHeight + placeHeghtSpace);
                        //修改后坐标点
                        float x2 = (float)((newGrWidth + spacingOffect) * c + StartX + newGrWidth + plateSpaceWidth + placeWideSpace);
                        float y2 = y1;

                        float x3 = x2;
                        // Bottom edge of the box, one ellipse height below y1.
                        float y3 = (float)((newGrHeigh + spacingHeightOffect) * r + StartY + newGrHeigh + plateSpaceHeight + placeHeghtSpace);

                        float x4 = x1;
                        float y4 = y3;


                        // Same four-corner rim test, with the box's corners at full-pitch grid
                        // positions.
                        C1In = (StartX + PlateWidth / 2 - x1) * (StartX + PlateWidth / 2 - x1) + (StartY + PlateHeight / 2 - y1) * (StartY + PlateHeight / 2 - y1)
                            < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C2In = (StartX + PlateWidth / 2 - x2) * (StartX + PlateWidth / 2 - x2) + (StartY + PlateHeight / 2 - y2) * (StartY + PlateHeight / 2 - y2)
                        < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C3In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3) + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y3) <
                        (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C4In = (StartX + PlateWidth / 2 - x4) * (StartX + PlateWidth / 2 - x4) + (StartY + PlateHeight / 2 - y4) * (StartY + PlateHeight / 2 - y4) <
                        (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);



                        // Round plate: corner containment alone decides the fit.
                        if (PlateisCircle)//圆形盘子
                        {
                            // Only boxes whose four corners are all inside the circle are drawn.
                            if (C1In && C2In && C3In && C4In)
                            {
                                // The ignore region is honored only when both flags are set.
                                if (isIgnore && isIgnoreDisplay)//判断忽略  //是否对忽略的进行画图
                                {
                                    // Keep the box only when it lies clear of the ignore rectangle
                                    // on some side.
                                    if (x3 <= iP1x || x1 >= iP2x || y3 <= iP1y || y2 >= iP3y)
                                    {
                                        // Fill with the row color at the drawn-cell index.
                                        using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                        {
                                            SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                            if (isRenderBorder)
                                            {
                                                SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);


                                                // In this grid the label sits a quarter of the
                                                // ellipse size in from the box corner, because the
                                                // expression recomputes x1 and y1 plus newGrWidth /
                                                // 4 and newGrHeigh / 4. The staggered rows use a
                                                // third instead.
                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                    newGrWidth / 4 + (newGrWidth + spacingOffect) * c + StartX + plateSpaceWidth + placeWideSpace,
                                                    newGrHeigh / 4 + (newGrHeigh + spacingHeightOffect) * r + StartY + plateSpaceHeight + placeHeghtSpace);
                                            }//替换Graphics - SvgDocument
                                        }
                                        // Counters and lists grow only after an ellipse is drawn.
                                        colIndex++;
                                        numIndex++;
                                        graphicNum++;
                                        centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                        centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        isrotateList.Add(0);
                                    }
                                }
                                else
                                {
                                    // Without an ignore region, draw every box that fits the
                                    // circle.
                                    using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                    {
                                        SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);
                                        if (isRenderBorder)
                                        {
                                            SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);
                                            // The label is placed a quarter of the box size in
                                            // from (x1, y1).
                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                newGrWidth / 4 + (newGrWidth + spacingOffect) * c + StartX + plateSpaceWidth + placeWideSpace,
                                                newGrHeigh / 4 + (newGrHeigh + spacingHeightOffect) * r + StartY + plateSpaceHeight + placeHeghtSpace);
                                        }//替换Graphics - SvgDocument
                                    }
                                    // Record this colony's center and zero offset and rotation.
                                    colIndex++;
                                    numIndex++;
                                    graphicNum++;
                                    centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                    centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0);
                                }
                            }

                        }
                        else
                        {
                            // On a rectangular plate, only the four corner-notch tests decide the
                            // fit here, and they use PlateWidth and PlateHeight. This one is the
                            // top-left notch.
                            if (x1 >= StartX + skipWidth || y1 >= StartY + skipLength)
                            {
                                // Top-right notch test.
                                if (x2 <= StartX + PlateWidth - skipWidth || y2 >= StartY + skipLength)
                                {
                                    // Bottom-left notch test.
                                    if (x4 >= StartX + skipWidth || y3 <= StartY + PlateHeight - skipLength)
                                    {
                                        // Bottom-right notch test.
                                        if (x3 <= StartX + PlateWidth - skipWidth || y4 <= StartY + PlateHeight - skipLength)
                                        {
                                            // The ignore gate for rectangular-plate boxes.
                                            if (isIgnore && isIgnoreDisplay)//判断忽略  //是否对忽略的进行画图
                                            {
                                                // Overlap with the ignore rectangle skips the box
                                                // without using a color.
                                                if (x3 <= iP1x || x1 >= iP2x || y3 <= iP1y || y2 >= iP3y)
                                                {
                                                    // Draw the colony.
                                                    using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                    {
                                                        SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);

                                                        if (isRenderBorder)
                                                        {
                                                            SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);

                                                            // Quarter-size inset label, as on the round plate.
                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                                newGrWidth / 4 + (newGrWidth + spacingOffect) * c + StartX + plateSpaceWidth + placeWideSpace,
                                                                newGrHeigh / 4 + (newGrHeigh + spacingHeightOffect) * r + StartY + plateSpaceHeight + placeHeghtSpace);
                                                        }//替换Graphics - SvgDocument
                                                    }
                                                    // Advance the counters and record the center after
                                                    // drawing.
                                                    colIndex++;
                                                    numIndex++;
                                                    graphicNum++;
                                                    centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                                    offsetX.Add(0);
                                                    offsetY.Add(0);
                                                    isrotateList.Add(0);
                                                }
                                            }
                                            else
                                            {
                                                // No ignore region: draw directly.
                                                using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[rowIndex][colIndex]))
                                                {
                                                    SvgGraphicsHelper.FillEllipse(g, brush, x1, y1, newGrWidth, newGrHeigh);
                                                    if (isRenderBorder)
                                                    {
                                                        SvgGraphicsHelper.DrawEllipse(g, borderPen, x1, y1, newGrWidth, newGrHeigh);

                                                        // The number label sits a quarter of the box size in
                                                        // from the corner.
                                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black,
                                                            newGrWidth / 4 + (newGrWidth + spacingOffect) * c + StartX + plateSpaceWidth + placeWideSpace,
                                                            newGrHeigh / 4 + (newGrHeigh + spacingHeightOffect) * r + StartY + plateSpaceHeight + placeHeghtSpace);
                                                    }//替换Graphics - SvgDocument
                                                }
                                                // One entry per list for this colony.
                                                colIndex++;
                                                numIndex++;
                                                graphicNum++;
                                                centerX.Add((x1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add((y1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);
                                                offsetX.Add(0);
                                                offsetY.Add(0);
                                                isrotateList.Add(0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Move to the next color row once per grid row.
                    rowIndex++;
                }
            }

            // One entry is appended per call, not per ellipse: half the ellipse size converted to
            // output units. With newGrWidth 32 and ratioWidth 2 it is 8, which is the radius in
            // those units.
            pointX.Add(newGrWidth / 2 / ratioWidth);
            pointY.Add(newGrHeigh / 2 / ratioHeight);
        }
        #endregion
    }
}
