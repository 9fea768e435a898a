/*
 * Draws the hexagon layout: for each row and column it computes six vertices of a hexagon whose
 * top edge has length diameter, in straight or staggered rows. A well is kept only if it fits the
 * plate outline and, when the ignore region is shown, lies outside it. Each kept well is filled
 * with the next colour of its row and optionally outlined and numbered. Its center, scaled back by
 * ratioWidth and ratioHeight and shifted by the plate margin, is appended to centerX and centerY,
 * and zeros go to offsetX, offsetY and isrotateList so those lists stay the same length.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PlateStatus;
using PlateStatusSVG.SvgHelper;
using Svg;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// 绘制六边形工位：行、列、顶点和取舍条件与 GetArrowInfoHexagon 一一对应
        /// </summary>
        /// <param name="g">SVGgraphics对象</param>
        private void PaintMainHexagon(SvgDocument g)
        {
            // indexArray advances once per row, whether or not any well in that row is drawn, and
            // picks the colour row in jaggeArrayColor; offsetX and offsetY are replaced here, so
            // only this call's zeros end up in them.
            int indexArray = 0;
            model = "H";
            offsetX = new List<float>();
            offsetY = new List<float>();
            for (int row = 0; row < rowCount; row++)
            {
                // index counts only the wells drawn in this row, so colours are taken in order of
                // drawing. For example, if the edge removes columns 0 and 1, column 2 uses
                // jaggeArrayColor[row][0].
                int index = 0;
                for (int col = 0; col < colCount; col++)
                {
                    // 左上顶点 (x1, y1) 和左顶点 x6：直排 / 交错偶数行 / 交错奇数行（右移、下移半个图形）
                    float x1, y1, x6;
                    // In staggered mode rows advance by half the vertical pitch, and odd rows
                    // shift right by half the horizontal pitch. With vertical pitch newGrHeigh +
                    // spacingHeightOffect = 20, y1 is 0, 10, 20 and 30 above the base for rows 0
                    // to 3.
                    if (!isCrissCross)
                    {
                        x1 = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(30 * Math.PI / 180));
                        y1 = (newGrHeigh + spacingHeightOffect) * row + placeHeghtSpace + StartY + plateSpaceHeight;
                        x6 = (newGrWidth + spacingOffect) * col + placeWideSpace + StartX + plateSpaceWidth;
                    }
                    else if (row % 2 == 0)
                    {
                        x1 = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(30 * Math.PI / 180));
                        y1 = (newGrHeigh + spacingHeightOffect) * row / 2f + StartY + placeHeghtSpace + plateSpaceHeight;
                        x6 = (newGrWidth + spacingOffect) * col + StartX + placeWideSpace + plateSpaceWidth;
                    }
                    else
                    {
                        x1 = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + newGrWidth / 2f + spacingOffect / 2f + StartX + placeWideSpace + diameter * Math.Sin(30 * Math.PI / 180));
                        y1 = (newGrHeigh + spacingHeightOffect) * (row - 1) / 2f + newGrHeigh / 2f + spacingHeightOffect / 2f + StartY + placeHeghtSpace + plateSpaceHeight;
                        x6 = (newGrWidth + spacingOffect) * col + plateSpaceWidth + newGrWidth / 2f + StartX + placeWideSpace + spacingOffect / 2f;
                    }
                    // 其余顶点：顺时针 上右、右、下右、下左，左顶点与右顶点同高
                    float x2 = x1 + diameter;
                    float y2 = y1;
                    // Example with diameter 10 and newGrHeigh 17.32: x6 0, x1 5, x2 15, x3 20, y3
                    // = y1 + 8.66 and y4 = y1 + 17.32, so the left and right vertices sit at mid
                    // height.
                    float x3 = (float)(x2 + diameter * Math.Sin(30 * Math.PI / 180));
                    float y3 = (float)(y1 + diameter * Math.Sin(60 * Math.PI / 180));
                    float x4 = x2;
                    float y4 = y2 + newGrHeigh;
                    float x5 = x1;
                    float y5 = y4;
                    float y6 = y3;
                    PointF[] pts = { new PointF(x1, y1), new PointF(x2, y2), new PointF(x3, y3), new PointF(x4, y4), new PointF(x5, y5), new PointF(x6, y6), new PointF(x1, y1) };

                    // Each flag is true when that vertex is strictly inside the circle centred on
                    // the plate with radius PlateWidth/2 - plateSpaceWidth, compared as squares.
                    // For example, PlateWidth 100 and plateSpaceWidth 5 give 45² = 2025, so a
                    // vertex exactly 45 away fails. On a rectangular plate the rule instead checks
                    // the right and bottom limits and rejects a well whose vertices fall inside
                    // any of the four skipWidth by skipLength corner blocks.
                    C1In = (StartX + PlateWidth / 2f - x1) * (StartX + PlateWidth / 2f - x1) + (StartY + PlateHeight / 2f - y1) * (StartY + PlateHeight / 2f - y1) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C2In = (StartX + PlateWidth / 2f - x2) * (StartX + PlateWidth / 2f - x2) + (StartY + PlateHeight / 2f - y2) * (StartY + PlateHeight / 2f - y2) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C3In = (StartX + PlateWidth / 2f - x3) * (StartX + PlateWidth / 2f - x3) + (StartY + PlateHeight / 2f - y3) * (StartY + PlateHeight / 2f - y3) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C4In = (StartX + PlateWidth / 2f - x4) * (StartX + PlateWidth / 2f - x4) + (StartY + PlateHeight / 2f - y4) * (StartY + PlateHeight / 2f - y4) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C5In = (StartX + PlateWidth / 2f - x5) * (StartX + PlateWidth / 2f - x5) + (StartY + PlateHeight / 2f - y5) * (StartY + PlateHeight / 2f - y5) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                    C6In = (StartX + PlateWidth / 2f - x6) * (StartX + PlateWidth / 2f - x6) + (StartY + PlateHeight / 2f - y6) * (StartY + PlateHeight / 2f - y6) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);

                    // 圆盘：六个顶点都在内圆里；方盘：在内框里且避开四角跳空区域
                    if (PlateisCircle
                        ? C1In && C2In && C3In && C4In && C5In && C6In
                        : x3 <= StartX + plateWidth - plateSpaceWidth && y4 <= StartY + plateHeight - plateSpaceHeight && (x6 >= StartX + skipWidth || y1 >= StartY + skipLength) && (x3 <= StartX + plateWidth - skipWidth || y2 >= StartY + skipLength) && (x6 >= StartX + skipWidth || y5 <= StartY + plateHeight - skipLength) && (x3 <= StartX + plateWidth - skipWidth || y4 <= StartY + plateHeight - skipLength))
                    {
                        // 不建胶区域里的工位不画
                        if (!(isIgnore && isIgnoreDisplay) || x3 <= iP1x || x6 >= iP2x || y4 <= iP1y || y2 >= iP3y)
                        {
                            // Reached only when the well fits the plate and, if isIgnore and
                            // isIgnoreDisplay are both set, lies wholly outside the rectangle iP1x
                            // to iP2x by iP1y to iP3y. The colour row must hold at least as many
                            // entries as wells drawn in it.
                            using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                            {
                                SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                if (isRenderBorder)
                                {
                                    SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                    SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 4), SvgxBrushes.Black, x1, y1 + newGrHeigh / 4f);
                                }
                            }
                            // numIndex and graphicNum are not reset here; they continue from their
                            // values on entry, so labels count across all rows.
                            index++;
                            numIndex++;
                            graphicNum++;

                            // The center is (x6 + newGrWidth/2, y1 + newGrHeigh/2), divided by the
                            // ratio and shifted by half the margin. For example, x 250, ratioWidth
                            // 2, Width 400 and plateWidth 300 give 125 - 50 = 75.
                            centerX.Add((x6 + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                            centerY.Add((y1 + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                            offsetX.Add(0f);
                            offsetY.Add(0f);
                            isrotateList.Add(0f);

                            // 第一个工位：六个顶点相对其中心的偏移
                            if (centerX.Count == 1)
                            {
                                // Only when this well is the first entry in centerX are its six
                                // vertex offsets recorded; the last point of pts repeats the first
                                // and is skipped.
                                for (int y = 0; y < pts.Length - 1; y++)
                                {
                                    pointX.Add(pts[y].X / ratioWidth - (centerX[0] + (Width - plateWidth) / 2f));
                                    pointY.Add(pts[y].Y / ratioHeight - (centerY[0] + (Height - plateHeight) / 2f));
                                }
                            }
                        }
                    }
                }
                // Counts rows rather than drawn rows, so the colour row index always equals the
                // loop row.
                indexArray++;
            }
        }
    }
}
