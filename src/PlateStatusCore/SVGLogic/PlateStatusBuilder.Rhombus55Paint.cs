/*
 * Draws each accepted 55° rhombus cell of the plate into an SVG document and records, for each
 * drawn cell, its center, zero offsets and zero rotation. It first appends the four vertex offsets
 * of one cell to pointX and pointY. Then, for the current rotateAngle, it walks rowCount by
 * colCount grid positions and computes each cell's vertices. It keeps only cells inside the plate
 * area, outside the corner skip bands and, when enabled, outside the ignore rectangle, and fills
 * them with colors from jaggeArrayColor. It reads rowCount, colCount, newGrWidth, newGrHeigh, the
 * spacings and the placement margins without setting them, so they must already hold this shape's
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PlateStatusSVG.SvgHelper;
using Svg;
using PlateStatus;
using AngleStyle = PlateStatus.AngleStyle;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// 绘制主体：7菱形55°（与 GetArrowInfoRhombus55 逐行逐个对应）
        /// </summary>
        private void PaintMainRhombus55(SvgDocument g)
        {
            // indexArray picks the color row and advances once per grid row, whether or not any
            // cell in it was drawn. index picks the color inside that row and advances only for
            // drawn cells. Row r of jaggeArrayColor must therefore have at least as many entries
            // as cells accepted in grid row r, or the lookup throws.
            int indexArray = 0;
            int index = 0;

            model = "D";
            // offsetX and offsetY start empty on every call. centerX, centerY, isrotateList,
            // pointX and pointY are only appended to here, so what they held before the call stays
            // at their front.
            offsetX = new List<float>();
            offsetY = new List<float>();
            // A1 to A4 are the left, top, right and bottom vertices of one cell inside a GrWidth
            // by GrHeight box whose top-left corner is the origin.
            PointF A1 = new PointF(0, GrHeight / 2);
            PointF A2 = new PointF(GrWidth / 2, 0);
            PointF A3 = new PointF(GrWidth, A1.Y);
            PointF A4 = new PointF(A2.X, GrHeight);

            // Each vertex is stored relative to the cell center (A2.X, A1.Y) and divided by
            // ratioWidth or ratioHeight. For GrWidth 20, GrHeight 30 and both ratios 1, the four
            // offsets come out as (-10, 0), (0, -15), (10, 0) and (0, 15).
            pointX.Add(A1.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A1.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A2.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A2.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A3.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A3.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A4.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A4.Y / ratioHeight - A1.Y / ratioHeight);
            // Each handled angle returns from its own case. For any other rotateAngle the method
            // ends here, after the vertex offsets have been appended and the offset lists reset,
            // and draws nothing.
            switch (rotateAngle)
            {
                case AngleStyle.Angle0:
                    if (isCrissCross)//锯齿y轴交叉
                    {
                        // In the interleaved layout, even rows sit on the base grid. Odd rows are
                        // shifted right by half a column pitch and placed between the even rows,
                        // so the cells nest into each other.
                        for (int i = 0; i < rowCount; i++)
                        {
                            index = 0;
                            for (int j = 0; j < colCount; j++)
                            {
                                // 计算菱形的四个点的坐标（偶数行 / 奇数行错位）
                                float leftX, leftY, topX, topY, rightX, bottomY;
                                // Rows advance by newGrHeigh / 2 + newSpacingHeightOffect. With
                                // newGrHeigh 10 and newSpacingHeightOffect 1, rows 0, 1 and 2 put
                                // leftY at base + 5, base + 11 and base + 17. The even formula
                                // yields rows 0 and 2, and the odd formula fills row 1 between
                                // them.
                                if (i % 2 == 0)
                                {
                                    leftX = (float)((double)(newGrWidth + spacingOffect) * j + StartX + placeWideSpace + plateSpaceWidth);
                                    leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * i / 2.0 + StartY + placeHeghtSpace + plateSpaceHeight + (double)(newGrHeigh / 2f));
                                    topX = (float)((double)(newGrWidth + spacingOffect) * j + (double)(newGrWidth / 2f) + StartX + placeWideSpace + plateSpaceWidth);
                                    topY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * i / 2.0 + StartY + placeHeghtSpace + plateSpaceHeight);
                                    rightX = (float)((double)(newGrWidth + spacingOffect) * j + plateSpaceWidth + StartX + placeWideSpace + newGrWidth);
                                    bottomY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * i / 2.0 + StartY + placeHeghtSpace + plateSpaceHeight + newGrHeigh);
                                }
                                else
                                {
                                    // rowOffsetX works out to StartX + (newGrWidth +
                                    // spacingOffect) / 2, half a column pitch. With width 20 and
                                    // spacing 4, odd rows start 12 units to the right of even
                                    // rows.
                                    float rowOffsetX = (float)((double)(newGrWidth * 2f + spacingOffect) / 2.0 - (double)(newGrWidth / 2f) + StartX);
                                    leftX = (float)((double)(newGrWidth + spacingOffect) * j + plateSpaceWidth + (double)rowOffsetX + placeWideSpace);
                                    leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (i - 1) / 2.0 + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh + newSpacingHeightOffect);
                                    topX = (float)((double)leftX + newGrWidth / 2.0);
                                    topY = (float)((double)leftY - newGrHeigh / 2.0);
                                    rightX = (float)((double)leftX + newGrWidth);
                                    bottomY = (float)((double)topY + newGrHeigh);
                                }
                                // The left and right vertices share leftY, and the top and bottom
                                // vertices share topX. The point list repeats the first vertex so
                                // that the outline closes.
                                float rightY = leftY;
                                float bottomX = topX;
                                PointF[] pts = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, rightY), new PointF(bottomX, bottomY), new PointF(leftX, leftY) };
                                // C1In to C4In are class fields that are overwritten for every
                                // cell. Each one tests whether a single vertex lies strictly
                                // inside the circle centered at (StartX + PlateWidth / 2, StartY +
                                // PlateHeight / 2) with radius PlateWidth / 2 - plateSpaceWidth.
                                // Comparing squared distances avoids a square root.
                                C1In = (StartX + (double)PlateWidth / 2.0 - (double)leftX) * (StartX + (double)PlateWidth / 2.0 - (double)leftX) + (StartY + (double)PlateHeight / 2.0 - (double)leftY) * (StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                C2In = (StartX + (double)PlateWidth / 2.0 - (double)topX) * (StartX + (double)PlateWidth / 2.0 - (double)topX) + (StartY + (double)PlateHeight / 2.0 - (double)topY) * (StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                C3In = (StartX + (double)PlateWidth / 2.0 - (double)rightX) * (StartX + (double)PlateWidth / 2.0 - (double)rightX) + (StartY + (double)PlateHeight / 2.0 - (double)rightY) * (StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                // On a square plate, a cell is rejected at a corner only when it
                                // reaches into both that side's skipWidth band and that end's
                                // skipLength band. For example, a cell whose leftX lies in the
                                // left band is still kept if topY is at least StartY + skipLength.
                                C4In = (StartX + (double)PlateWidth / 2.0 - (double)bottomX) * (StartX + (double)PlateWidth / 2.0 - (double)bottomX) + (StartY + (double)PlateHeight / 2.0 - (double)bottomY) * (StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                                //圆形板：四个顶点在内圆内；方形板：板孔范围且不在跳空区
                                bool isInside = PlateisCircle ? (C1In && C2In && C3In && C4In) : ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength));
                                //不建胶区域之外
                                if (isInside && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y))
                                {
                                    // A cell reaches this point only if it passed the plate test.
                                    // When isIgnore and isIgnoreDisplay are both set, its bounding
                                    // box must also lie wholly left of iP1x, right of iP2x, above
                                    // iP1y or below iP3y. A cell that overlaps that rectangle
                                    // consumes no color.
                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                    {
                                        // The brush is disposed when the using block ends, after
                                        // both the fill and the optional outline and label have
                                        // been emitted.
                                        SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                        if (isRenderBorder)
                                        {
                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                            // The label is numIndex, drawn in a font sized
                                            // newGrWidth / 5. This method increments numIndex but
                                            // never resets it, so numbering continues from
                                            // whatever value it held on entry.
                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, leftX + newGrWidth / 4, leftY - newGrWidth / 10);
                                        }
                                    }
                                    // Each drawn cell adds exactly one item to centerX, centerY,
                                    // offsetX, offsetY and isrotateList, which keeps the five
                                    // lists index-aligned. The center uses the top vertex X and
                                    // the left vertex Y, each divided by its ratio and shifted by
                                    // half of (Width - plateWidth) or (Height - plateHeight).
                                    index++;
                                    numIndex++;
                                    graphicNum++;
                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                            // indexArray also advances for rows where nothing was drawn, so color
                            // rows stay tied to grid rows rather than to drawn rows.
                            indexArray++;
                        }
                        return;
                    }

                    // In the plain grid, rows are newGrHeigh + spacingHeightOffect apart and
                    // columns newGrWidth + spacingOffect apart. Both directions are shifted by the
                    // margins placeWideSpace and placeHeghtSpace, and every row starts at the same
                    // X.
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标
                            float leftX = (float)((double)(newGrWidth + spacingOffect) * col + StartX + placeWideSpace + plateSpaceWidth);
                            float leftY = (float)((double)(newGrHeigh + spacingHeightOffect) * row + StartY + plateSpaceHeight + placeHeghtSpace + (double)(newGrHeigh / 2f));
                            float topX = (float)((double)(newGrWidth + spacingOffect) * col + (double)(newGrWidth / 2f) + StartX + placeWideSpace + plateSpaceWidth);
                            float topY = (float)((double)(newGrHeigh + spacingHeightOffect) * row + StartY + placeHeghtSpace + plateSpaceHeight);
                            float rightX = (float)((double)(newGrWidth + spacingOffect) * col + plateSpaceWidth + placeWideSpace + StartX + newGrWidth);
                            float rightY = leftY;
                            float bottomX = topX;
                            float bottomY = (float)((double)(newGrHeigh + spacingHeightOffect) * row + StartY + placeHeghtSpace + plateSpaceHeight + newGrHeigh);
                            PointF[] pts = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, rightY), new PointF(bottomX, bottomY), new PointF(leftX, leftY) };
                            C1In = (StartX + (double)PlateWidth / 2.0 - (double)leftX) * (StartX + (double)PlateWidth / 2.0 - (double)leftX) + (StartY + (double)PlateHeight / 2.0 - (double)leftY) * (StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                            C2In = (StartX + (double)PlateWidth / 2.0 - (double)topX) * (StartX + (double)PlateWidth / 2.0 - (double)topX) + (StartY + (double)PlateHeight / 2.0 - (double)topY) * (StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                            C3In = (StartX + (double)PlateWidth / 2.0 - (double)rightX) * (StartX + (double)PlateWidth / 2.0 - (double)rightX) + (StartY + (double)PlateHeight / 2.0 - (double)rightY) * (StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                            C4In = (StartX + (double)PlateWidth / 2.0 - (double)bottomX) * (StartX + (double)PlateWidth / 2.0 - (double)bottomX) + (StartY + (double)PlateHeight / 2.0 - (double)bottomY) * (StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - plateSpaceWidth) * ((double)PlateWidth / 2.0 - plateSpaceWidth);
                            //圆形板：四个顶点在内圆内；方形板：板孔范围且不在跳空区
                            bool isInside = PlateisCircle ? (C1In && C2In && C3In && C4In) : ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength));
                            //不建胶区域之外
                            if (isInside && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y))
                            {
                                // Colors are taken in row-major order of drawn cells, the same
                                // order in which the center lists are filled. The n-th entry of
                                // centerX therefore belongs to the n-th colored cell.
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                        // The label is placed a quarter of the cell width right of
                                        // the left vertex and a tenth of the width above it.
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, leftX + newGrWidth / 4, leftY - newGrWidth / 10);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                        indexArray++;
                    }
                    return;
                // Here the left and right edges are vertical. The left edge runs from firstY to
                // firstY + diameter, and the right edge from the row top to top + newGrHeigh. The
                // left edge starts Math.Sin(35°) * diameter lower, because 70 / 2 is integer
                // division and gives 35.
                case AngleStyle.Angle30:
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标（左右两边竖直）
                            float firstX = (float)((double)(newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth);
                            float firstY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * row + plateSpaceHeight + StartY + Math.Sin(70 / 2 * Math.PI / 180.0) * diameter);
                            float secondX = (float)((double)(newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + Math.Sin(110 / 2 * Math.PI / 180.0) * diameter);
                            float secondY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight);
                            float thirdX = secondX;
                            float thirdY = (float)((double)secondY + newGrHeigh);
                            float fourthX = firstX;
                            float fourthY = (float)((double)firstY + diameter);
                            // The vertices run upper-left, upper-right, lower-right, lower-left,
                            // and then back to the first vertex to close the outline.
                            PointF[] pts = { new PointF(firstX, firstY), new PointF(secondX, secondY), new PointF(thirdX, thirdY), new PointF(fourthX, fourthY), new PointF(firstX, firstY) };
                            //板孔范围且不在跳空区、不建胶区域之外
                            if ((double)fourthY <= StartY + (double)plateHeight - plateSpaceHeight && ((double)firstX >= StartX + (double)skipWidth || (double)secondY >= StartY + (double)skipLength) && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)secondY >= StartY + (double)skipLength) && ((double)fourthX >= StartX + (double)skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength) && ((double)thirdX <= StartX + (double)plateWidth - skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength)
                                && (!(isIgnore && isIgnoreDisplay) || (double)thirdX <= iP1x || (double)firstX >= iP2x || (double)fourthY <= iP1y || (double)secondY >= iP3y))
                            {
                                // This case has no circular-plate branch. Only fourthY is checked
                                // against the bottom margin. The corner and ignore tests treat
                                // firstX and thirdX as the side edges, secondY as the top and
                                // fourthY as the bottom.
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                        // The label sits a quarter width right of and a tenth
                                        // width below the upper-left vertex.
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, firstX + newGrWidth / 4, firstY + newGrWidth / 10);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
                                // Center X is half a cell width right of the left edge. Center Y
                                // is firstY, the upper end of the left edge, not the midpoint of
                                // the cell.
                                centerX.Add((firstX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add(firstY / ratioHeight - (Height - plateHeight) / 2f);
                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                        indexArray++;
                    }
                    return;
                // Here the top and bottom edges are horizontal. The top edge starts sin(35°) *
                // diameter right of the bottom edge, so each cell leans right. Columns are spaced
                // with newSpacingOffect instead of spacingOffect.
                case AngleStyle.Angle60:
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标（上下两边水平）
                            float firstX = (float)((double)(newGrWidth + newSpacingOffect) * col + plateSpaceWidth + StartX + Math.Sin(70 / 2 * Math.PI / 180.0) * diameter);
                            float firstY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight);
                            // secondX and thirdX each add newGrWidth to their own edge start, so
                            // both horizontal edges have the same length.
                            float secondX = (float)((double)firstX + newGrWidth);
                            float secondY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight);
                            float thirdY = (float)((double)secondY + newGrHeigh);
                            float fourthX = (float)((double)(newGrWidth + newSpacingOffect) * col + StartX + plateSpaceWidth);
                            float fourthY = thirdY;
                            float thirdX = (float)((double)fourthX + newGrWidth);
                            PointF[] pts = { new PointF(firstX, firstY), new PointF(secondX, secondY), new PointF(thirdX, thirdY), new PointF(fourthX, fourthY), new PointF(firstX, firstY) };
                            //板孔范围且不在跳空区、不建胶区域之外
                            if ((double)secondX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)fourthX >= StartX + (double)skipWidth || (double)secondY >= StartY + (double)skipLength) && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)secondY >= StartY + (double)skipLength) && ((double)fourthX >= StartX + (double)skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength) && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength)
                                && (!(isIgnore && isIgnoreDisplay) || (double)secondX <= iP1x || (double)fourthX >= iP2x || (double)fourthY <= iP1y || (double)secondY >= iP3y))
                            {
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                        // The label is centered horizontally over the bottom edge
                                        // and placed a third of the height down from the top.
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, fourthX + newGrWidth / 2, firstY + newGrHeigh / 3);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
                                // The center is the middle of the bottom edge in X and half the
                                // height below the top edge in Y.
                                centerX.Add((fourthX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add((firstY + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                        indexArray++;
                    }
                    return;
                // This case uses the same interleaving as the interleaved Angle0 branch, but
                // without placeWideSpace and placeHeghtSpace. The grid therefore starts at the
                // plate margin, and this case has no circular-plate test.
                case AngleStyle.Angle120:
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标（偶数行 / 奇数行错位）
                            float leftX, leftY, topX, topY, rightX, bottomY;
                            if (row % 2 == 0)
                            {
                                leftX = (float)((double)(newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth);
                                leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * row / 2.0 + StartY + plateSpaceHeight + (double)(newGrHeigh / 2f));
                                topX = (float)((double)(newGrWidth + spacingOffect) * col + (double)(newGrWidth / 2f) + StartX + plateSpaceWidth);
                                topY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * row / 2.0 + StartY + plateSpaceHeight);
                                rightX = (float)((double)(newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + newGrWidth);
                                bottomY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * row / 2.0 + plateSpaceHeight + StartY + newGrHeigh);
                            }
                            else
                            {
                                float rowOffsetX = (float)((double)(newGrWidth * 2f + spacingOffect) / 2.0 - (double)(newGrWidth / 2f) + StartX);
                                leftX = (float)((double)(newGrWidth + spacingOffect) * col + plateSpaceWidth + (double)rowOffsetX);
                                leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (row - 1) / 2.0 + plateSpaceHeight + StartY + newGrHeigh + newSpacingHeightOffect);
                                topX = leftX + newGrWidth / 2f;
                                topY = leftY - newGrHeigh / 2f;
                                rightX = (float)((double)leftX + newGrWidth);
                                bottomY = topY + newGrHeigh;
                            }
                            // The right vertex reuses leftY and the bottom vertex reuses topX.
                            // This gives the same closed five-point outline as in Angle0.
                            PointF[] pts = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, leftY), new PointF(topX, bottomY), new PointF(leftX, leftY) };
                            //板孔范围且不在跳空区、不建胶区域之外
                            if ((double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength) && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength) && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= iP1x || (double)leftX >= iP2x || (double)bottomY <= iP1y || (double)topY >= iP3y))
                            {
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                        // The label sits a third of the width right of the left
                                        // vertex, slightly further right than in Angle0.
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, leftX + newGrWidth / 3, leftY - newGrWidth / 10);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                        // The color row advances once per grid row, just as in the other cases.
                        indexArray++;
                    }
                    return;
            }
        }
    }
}
