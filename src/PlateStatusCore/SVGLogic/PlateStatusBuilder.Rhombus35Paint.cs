/*
 * Draws the rhombus wells and picks a layout by the numeric value of rotateAngle. At ANG_15 the
 * rows are staggered or straight, at ANG_120 the quadrilateral has two vertical edges, at ANG_30
 * it has two horizontal edges, and ANG_0 uses staggered rows. Each branch walks rows and columns
 * and computes four vertices. It keeps a well only if it fits the plate and avoids the shown
 * ignore rectangle, then fills it with its row's next colour. The well's center goes into centerX
 * and centerY, and zeros go into offsetX, offsetY and isrotateList. The vertex offsets are
 * recorded once before the switch, and any other angle draws nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PlateStatusSVG.SvgHelper;
using Svg;
using PlateStatus;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// 绘制主体：6菱形35°（V型刀片）。行列、顶点和判断条件与 GetArrowInfoRhombus35 一一对应。
        /// </summary>
        private void PaintMainRhombus35(SvgDocument g)
        {
            // indexArray selects the colour row and advances once per loop row; index counts the
            // wells drawn within the current row and is reset at the start of each row.
            int indexArray = 0;
            int index = 0;

            // offsetX and offsetY are replaced with empty lists, so afterwards they hold one zero
            // per well drawn by this call.
            model = "V";
            offsetX = new List<float>();
            offsetY = new List<float>();
            // A1 to A4 are the left, top, right and bottom vertices of a rhombus inside a GrWidth
            // by GrHeight box with its top-left corner at the origin.
            PointF A1 = new PointF(0, GrHeight / 2);
            PointF A2 = new PointF(GrWidth / 2, 0);
            PointF A3 = new PointF(GrWidth, A1.Y);
            PointF A4 = new PointF(A2.X, GrHeight);

            // Offsets are taken relative to the box center (A2.X, A1.Y) and divided by the ratios.
            // For example, GrWidth 20, GrHeight 10 and ratios of 1 give (-10, 0), (0, -5), (10, 0)
            // and (0, 5). These are added before the switch, so they are recorded even when the
            // angle draws nothing.
            pointX.Add(A1.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A1.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A2.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A2.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A3.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A3.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A4.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A4.Y / ratioHeight - A1.Y / ratioHeight);
            // Cases compare enum values, so ANG_0 also matches Angle_0, Angle0 and RightUp, ANG_30
            // matches Angle30, and ANG_120 matches Angle120.
            switch (rotateAngle)
            {
                case AngleStyle.ANG_15:
                    // The staggered branch ends with return, so the straight loop below runs only
                    // when isCrissCross is false.
                    if (isCrissCross)//锯齿y轴交叉
                    {
                        #region 锯齿形
                        for (int i = 0; i < rowCount; i++)
                        {
                            // Restarting index at each row means the colours of a row are used in
                            // the order its wells are drawn.
                            index = 0;
                            for (int j = 0; j < colCount; j++)
                            {
                                // 计算菱形的四个点的坐标（奇数行右移半个列距）
                                float leftX, leftY, topX, topY, rightX, bottomY;
                                // Rows step down by newGrHeigh/2 + newSpacingHeightOffect, and odd
                                // rows shift right by half the column pitch so they fit between
                                // the even rows. With newGrHeigh 10 and spacing 2, leftY is 5, 12,
                                // 19 and 26 above the base for rows 0 to 3.
                                if (i % 2 == 0)
                                {
                                    leftX = (newGrWidth + spacingOffect) * j + StartX + placeWideSpace + plateSpaceWidth;
                                    leftY = (newGrHeigh + 2f * newSpacingHeightOffect) * i / 2f + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh / 2f;
                                    topX = (newGrWidth + spacingOffect) * j + newGrWidth / 2f + StartX + placeWideSpace + plateSpaceWidth;
                                    topY = (newGrHeigh + 2f * newSpacingHeightOffect) * i / 2f + StartY + placeHeghtSpace + plateSpaceHeight;
                                    rightX = (newGrWidth + spacingOffect) * j + plateSpaceWidth + StartX + placeWideSpace + newGrWidth;
                                    bottomY = (newGrHeigh + 2f * newSpacingHeightOffect) * i / 2f + StartY + placeHeghtSpace + plateSpaceHeight + newGrHeigh;
                                }
                                else
                                {
                                    // rowShift already includes StartX, so StartX is not added
                                    // again to leftX.
                                    float rowShift = (newGrWidth + spacingOffect) / 2f + StartX;
                                    leftX = (newGrWidth + spacingOffect) * j + plateSpaceWidth + rowShift + placeWideSpace;
                                    leftY = (newGrHeigh + 2f * newSpacingHeightOffect) * (i - 1) / 2f + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh + newSpacingHeightOffect;
                                    topX = (float)((double)leftX + newGrWidth / 2.0);
                                    topY = (float)((double)leftY - newGrHeigh / 2.0);
                                    rightX = (float)((double)leftX + newGrWidth);
                                    bottomY = (float)((double)topY + newGrHeigh);
                                }
                                // The left and right vertices share a height and the top and
                                // bottom vertices share an x, so the rhombus is symmetric about
                                // both axes.
                                float rightY = leftY;
                                float bottomX = topX;

                                // 创建菱形的点数组
                                PointF[] curvePoints = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, rightY), new PointF(bottomX, bottomY), new PointF(leftX, leftY) };
                                // A vertex is inside only if its squared distance to the plate
                                // center is strictly below (PlateWidth/2 - plateSpaceWidth)²; all
                                // four vertices must pass on a circular plate.
                                C1In = (StartX + PlateWidth / 2f - leftX) * (StartX + PlateWidth / 2f - leftX) + (StartY + PlateHeight / 2f - leftY) * (StartY + PlateHeight / 2f - leftY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                C2In = (StartX + PlateWidth / 2f - topX) * (StartX + PlateWidth / 2f - topX) + (StartY + PlateHeight / 2f - topY) * (StartY + PlateHeight / 2f - topY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                C3In = (StartX + PlateWidth / 2f - rightX) * (StartX + PlateWidth / 2f - rightX) + (StartY + PlateHeight / 2f - rightY) * (StartY + PlateHeight / 2f - rightY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                C4In = (StartX + PlateWidth / 2f - bottomX) * (StartX + PlateWidth / 2f - bottomX) + (StartY + PlateHeight / 2f - bottomY) * (StartY + PlateHeight / 2f - bottomY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                                // On a rectangular plate, the bottom and right vertices must stay
                                // within the margins. Each corner rule rejects a well only when
                                // both of its nearer extremes fall inside that skipWidth by
                                // skipLength block.
                                bool inPlate = PlateisCircle
                                    ? C1In && C2In && C3In && C4In
                                    : (double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth//板孔范围
                                      && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength)//跳孔区之外
                                      && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength)
                                      && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                      && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength);
                                //不建胶区域之外
                                if (inPlate && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y))
                                {
                                    // Assumes jaggeArrayColor[indexArray] has at least as many
                                    // entries as wells drawn in this row.
                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                    {
                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                        if (isRenderBorder)
                                        {
                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                            // The label sits just right of the left vertex, at its
                                            // height.
                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 5), SvgxBrushes.Black, leftX + newGrWidth / 8, leftY);
                                        }
                                    }
                                    // numIndex and graphicNum are never reset in this method, so
                                    // they keep counting from their values on entry.
                                    index++;
                                    numIndex++;
                                    graphicNum++;
                                    // The center is (topX, leftY), scaled back by the ratio and
                                    // shifted by half the margin. For example, topX 250,
                                    // ratioWidth 2, Width 400 and plateWidth 300 give 125 - 50 =
                                    // 75.
                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);

                                    // One zero per drawn well keeps offsetX, offsetY and
                                    // isrotateList aligned with centerX and centerY by index.
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                            // Advances even when a row draws no wells, so the colour row always
                            // matches the loop row.
                            indexArray++;
                        }
                        #endregion
                        return;
                    }

                    // Straight rows use the pitch newGrHeigh + spacingHeightOffect vertically and
                    // newGrWidth + spacingOffect horizontally. For example, with values 10 + 2 and
                    // 20 + 4, row 1 column 1 starts 12 lower and 24 further right than row 0
                    // column 0.
                    for (int l = 0; l < rowCount; l++)
                    {
                        index = 0;
                        for (int m = 0; m < colCount; m++)
                        {
                            // 计算菱形的四个点的坐标
                            float leftX = (newGrWidth + spacingOffect) * m + StartX + placeWideSpace + plateSpaceWidth;
                            // The left and right vertices sit at half the well height below topY.
                            float leftY = (newGrHeigh + spacingHeightOffect) * l + plateSpaceHeight + placeHeghtSpace + StartY + newGrHeigh / 2f;
                            float topX = (newGrWidth + spacingOffect) * m + newGrWidth / 2f + placeWideSpace + StartX + plateSpaceWidth;
                            float topY = (newGrHeigh + spacingHeightOffect) * l + StartY + placeHeghtSpace + plateSpaceHeight;
                            float rightX = (newGrWidth + spacingOffect) * m + plateSpaceWidth + placeWideSpace + StartX + newGrWidth;
                            float rightY = leftY;
                            float bottomX = topX;
                            float bottomY = (newGrHeigh + spacingHeightOffect) * l + StartY + placeHeghtSpace + plateSpaceHeight + newGrHeigh;

                            // 创建菱形的点数组
                            PointF[] curvePoints = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, rightY), new PointF(bottomX, bottomY), new PointF(leftX, leftY) };
                            C1In = (StartX + PlateWidth / 2f - leftX) * (StartX + PlateWidth / 2f - leftX) + (StartY + PlateHeight / 2f - leftY) * (StartY + PlateHeight / 2f - leftY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            C2In = (StartX + PlateWidth / 2f - topX) * (StartX + PlateWidth / 2f - topX) + (StartY + PlateHeight / 2f - topY) * (StartY + PlateHeight / 2f - topY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            C3In = (StartX + PlateWidth / 2f - rightX) * (StartX + PlateWidth / 2f - rightX) + (StartY + PlateHeight / 2f - rightY) * (StartY + PlateHeight / 2f - rightY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            C4In = (StartX + PlateWidth / 2f - bottomX) * (StartX + PlateWidth / 2f - bottomX) + (StartY + PlateHeight / 2f - bottomY) * (StartY + PlateHeight / 2f - bottomY) < (PlateWidth / 2f - plateSpaceWidth) * (PlateWidth / 2f - plateSpaceWidth);
                            // Uses the same circular and rectangular rules as the staggered
                            // branch.
                            bool inPlate = PlateisCircle
                                ? C1In && C2In && C3In && C4In
                                : (double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth//板孔范围
                                  && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength)//跳孔区之外
                                  && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength)
                                  && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                  && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength);
                            //不建胶区域之外
                            if (inPlate && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y))
                            {
                                // Colours come from the loop row and the count of wells drawn so
                                // far in it.
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 5), SvgxBrushes.Black, leftX + newGrWidth / 8, leftY);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
                                // The center again is (topX, leftY), converted the same way as in
                                // the staggered branch.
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
                // The left edge from first to fourth is vertical with length diameter, and the
                // right edge from second to third is vertical with length newGrHeigh. Example with
                // diameter 10: first lies 8.19 below the row top, second lies 5.74 right of the
                // column left, and fourth lies 10 below first.
                case AngleStyle.ANG_120:
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标（两条边竖直）
                            float firstX = (newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth;
                            // Rows step down by newGrHeigh + newSpacingHeightOffect, and columns
                            // step right by newGrWidth + spacingOffect.
                            float firstY = (float)((newGrHeigh + newSpacingHeightOffect) * row + plateSpaceHeight + StartY + diameter * Math.Sin(55 * Math.PI / 180));
                            float secondX = (float)((newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + diameter * Math.Sin(35 * Math.PI / 180));
                            float secondY = (newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                            float thirdX = secondX;
                            float thirdY = (float)((double)secondY + newGrHeigh);
                            float fourthX = firstX;
                            float fourthY = (float)((double)firstY + diameter);

                            // 创建菱形的点数组
                            PointF[] curvePoints = { new PointF(firstX, firstY), new PointF(secondX, secondY), new PointF(thirdX, thirdY), new PointF(fourthX, fourthY), new PointF(firstX, firstY) };
                            // Applies only the rectangular rules here, whatever PlateisCircle is:
                            // the bottom limit and the four corner skip blocks.
                            bool inPlate = (double)fourthY <= StartY + (double)plateHeight - plateSpaceHeight//板孔范围
                                && ((double)firstX >= StartX + (double)skipWidth || (double)secondY >= StartY + (double)skipLength)//跳孔区之外
                                && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)secondY >= StartY + (double)skipLength)
                                && ((double)fourthX >= StartX + (double)skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength)
                                && ((double)thirdX <= StartX + (double)plateWidth - skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength);
                            //不建胶区域之外
                            if (inPlate && (!(isIgnore && isIgnoreDisplay) || (double)thirdX <= iP1x || firstX >= iP2x || fourthY <= iP1y || secondY >= iP3y))
                            {
                                // Colour order is the same as in the other layouts: row by loop
                                // count and entry by drawn count.
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                        // The label sits a quarter width right of the first
                                        // vertex, at its height.
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 5), SvgxBrushes.Black, firstX + newGrWidth / 4, firstY);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
                                // The center is taken as (firstX + newGrWidth/2, firstY) before
                                // scaling back.
                                centerX.Add((float)((double)firstX + newGrWidth / 2.0) / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add(firstY / ratioHeight - (Height - plateHeight) / 2f);

                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                        indexArray++;
                    }
                    return;
                // Columns step by newGrWidth + newSpacingOffect, and rows step by newGrHeigh +
                // newSpacingHeightOffect.
                case AngleStyle.ANG_30:
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标（两条边水平）
                            float firstX = (float)((newGrWidth + newSpacingOffect) * col + plateSpaceWidth + StartX + diameter * Math.Sin(55 * Math.PI / 180));
                            float firstY = (newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                            float secondX = (float)((double)firstX + newGrWidth);
                            float secondY = (newGrHeigh + newSpacingHeightOffect) * row + StartY + plateSpaceHeight;
                            // The bottom edge ends diameter·sin55° left of secondX, so both
                            // horizontal edges have length newGrWidth.
                            float thirdX = (float)((double)secondX - diameter * Math.Sin(55 * Math.PI / 180));
                            float thirdY = (float)((double)secondY + newGrHeigh);
                            float fourthX = (newGrWidth + newSpacingOffect) * col + StartX + plateSpaceWidth;
                            float fourthY = thirdY;

                            // 创建菱形的点数组
                            PointF[] curvePoints = { new PointF(firstX, firstY), new PointF(secondX, secondY), new PointF(thirdX, thirdY), new PointF(fourthX, fourthY), new PointF(firstX, firstY) };
                            // Only the rectangular rules apply here, whatever PlateisCircle is:
                            // the right limit and the four corner skip blocks.
                            bool inPlate = (double)secondX <= StartX + (double)plateWidth - plateSpaceWidth//板孔范围
                                && ((double)fourthX >= StartX + (double)skipWidth || (double)secondY >= StartY + (double)skipLength)//跳孔区之外
                                && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)secondY >= StartY + (double)skipLength)
                                && ((double)fourthX >= StartX + (double)skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength)
                                && ((double)secondX <= StartX + (double)plateWidth - skipWidth || (double)fourthY <= StartY + (double)plateHeight - skipLength);
                            //不建胶区域之外
                            if (inPlate && (!(isIgnore && isIgnoreDisplay) || (double)secondX <= iP1x || fourthX >= iP2x || fourthY <= iP1y || secondY >= iP3y))
                            {
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                        // The label starts a quarter width left of the first
                                        // vertex, a third of the height down.
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 5), SvgxBrushes.Black, firstX - newGrWidth / 4, firstY + newGrHeigh / 3);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
                                // The center is (fourthX + newGrWidth/2, firstY + newGrHeigh/2)
                                // before scaling back.
                                centerX.Add((float)((double)fourthX + newGrWidth / 2.0) / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add((float)((double)firstY + newGrHeigh / 2.0) / ratioHeight - (Height - plateHeight) / 2f);

                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                        indexArray++;
                    }
                    return;
                // Uses the same staggered geometry as ANG_15, but the positions don't add
                // placeWideSpace or placeHeghtSpace. Only the rectangular rules decide which wells
                // are kept.
                case AngleStyle.ANG_0:
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标（奇数行右移半个列距）
                            float leftX, leftY, topX, topY, rightX, bottomY;
                            if (row % 2 == 0)
                            {
                                leftX = (newGrWidth + spacingOffect) * col + StartX + plateSpaceWidth;
                                leftY = (newGrHeigh + 2f * newSpacingHeightOffect) * row / 2f + StartY + plateSpaceHeight + newGrHeigh / 2f;
                                topX = (newGrWidth + spacingOffect) * col + newGrWidth / 2f + StartX + plateSpaceWidth;
                                topY = (newGrHeigh + 2f * newSpacingHeightOffect) * row / 2f + StartY + plateSpaceHeight;
                                rightX = (newGrWidth + spacingOffect) * col + plateSpaceWidth + StartX + newGrWidth;
                                bottomY = topY + newGrHeigh;
                            }
                            else
                            {
                                // rowShift includes StartX, and each odd row shifts right by half
                                // of newGrWidth + spacingOffect.
                                float rowShift = (newGrWidth + spacingOffect) / 2f + StartX;
                                leftX = (newGrWidth + spacingOffect) * col + plateSpaceWidth + rowShift;
                                leftY = (newGrHeigh + 2f * newSpacingHeightOffect) * (row - 1) / 2f + plateSpaceHeight + StartY + newGrHeigh + newSpacingHeightOffect;
                                topX = (float)((double)leftX + newGrWidth / 2.0);
                                topY = (float)((double)leftY - newGrHeigh / 2.0);
                                rightX = (float)((double)leftX + newGrWidth);
                                bottomY = (float)((double)topY + newGrHeigh);
                            }
                            float rightY = leftY;
                            float bottomX = topX;

                            // 创建菱形的点数组
                            PointF[] curvePoints = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, rightY), new PointF(bottomX, bottomY), new PointF(leftX, leftY) };
                            // Requires the bottom and right vertices to stay within the margins
                            // and keeps each corner skip block clear.
                            bool inPlate = (double)bottomY <= StartY + (double)plateHeight - plateSpaceHeight && (double)rightX <= StartX + (double)plateWidth - plateSpaceWidth//板孔范围
                                && ((double)leftX >= StartX + (double)skipWidth || (double)topY >= StartY + (double)skipLength)//跳孔区之外
                                && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)topY >= StartY + (double)skipLength)
                                && ((double)leftX >= StartX + (double)skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength)
                                && ((double)rightX <= StartX + (double)plateWidth - skipWidth || (double)bottomY <= StartY + (double)plateHeight - skipLength);
                            //不建胶区域之外
                            if (inPlate && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= iP1x || leftX >= iP2x || bottomY <= iP1y || topY >= iP3y))
                            {
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                        // The label sits a quarter width right of the left vertex
                                        // and a quarter height below the top.
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 5), SvgxBrushes.Black, leftX + newGrWidth / 4, topY + newGrHeigh / 4);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
                                // The center is (topX, leftY) before scaling back.
                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);

                                offsetX.Add(0f);
                                offsetY.Add(0f);
                                isrotateList.Add(0f);
                            }
                        }
                        // Advances once per loop row, whether or not any well in it was drawn.
                        indexArray++;
                    }
                    return;
                // Angles with values 45, 60, 80, 90, 160, 225 or 280 draw no wells and add no
                // centers, and pointX and pointY keep only the offsets added above.
                default:
                    return;
            }
        }
    }
}
