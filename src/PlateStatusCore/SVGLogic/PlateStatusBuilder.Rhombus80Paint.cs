/*
 * Draws rhombus-shaped wells for a plate into an SVG document and records where each drawn well
 * sits. The single method first stores the nominal rhombus corners relative to its centre in
 * pointX/pointY, then branches on rotateAngle. Angle_80 lays cells out either in a regular grid or
 * in rows staggered by half a pitch, Angle_160 and Angle_280 use grid layouts of slanted
 * four-sided shapes, Angle_45 uses a staggered layout, and any other value returns without
 * drawing. Each candidate cell must lie inside the plate and outside the skipped corners, and
 * optionally outside an ignore rectangle, before it is filled with a colour from jaggeArrayColor.
 * Each drawn cell advances the shared counters numIndex and graphicNum and appends one entry to
 * each of centerX, centerY, offsetX, offsetY and isrotateList.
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
        /// Renders every well of the plate as a filled polygon on g and returns nothing; all inputs
        /// come from builder fields such as rowCount, colCount, the spacing values and the skip and
        /// ignore limits, and all results go to builder lists and counters.
        /// </summary>
        private void PaintMainRhombus80(SvgDocument g)
        {

            // indexArray selects the row of jaggeArrayColor and index the entry within that row;
            // index moves only when a cell is actually drawn, so filtered-out cells consume no
            // colour.
            int indexArray = 0;
            int index = 0;

            // The model field is set to "C" before the angle is examined, so it changes even when
            // the chosen angle draws nothing.
            model = "C";
            // Only offsetX and offsetY are replaced with fresh lists here; pointX, pointY,
            // centerX, centerY and isrotateList are appended to without being cleared in this
            // method.
            offsetX = new List<float>();
            offsetY = new List<float>();
            // A1 to A4 are the left, top, right and bottom vertices of a rhombus inscribed in a
            // GrWidth by GrHeight box with its top-left corner at the origin.
            PointF A1 = new PointF(0, GrHeight / 2);
            PointF A2 = new PointF(GrWidth / 2, 0);
            PointF A3 = new PointF(GrWidth, A1.Y);
            PointF A4 = new PointF(A2.X, GrHeight);

            // Each vertex is scaled by the ratios and shifted so the rhombus centre becomes the
            // origin; with GrWidth 40, GrHeight 20 and both ratios 2, pointX gets -10, 0, 10, 0
            // and pointY gets 0, -5, 0, 5.
            pointX.Add(A1.X / ratioWidth - A2.X / ratioWidth);
            // The first Y entry subtracts A1.Y from itself, so it is always 0, which is correct
            // because the left vertex lies on the horizontal centre line.
            pointY.Add(A1.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A2.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A2.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A3.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A3.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A4.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A4.Y / ratioHeight - A1.Y / ratioHeight);
            // Angle_80, Angle_160 and Angle_280 each draw and return inside the switch; Angle_45
            // breaks out to the staggered loop after the switch, and Angle_225 or any other value
            // returns with nothing drawn.
            switch (rotateAngle)
            {
                // The 80 setting uses an upright rhombus whose left and right vertices share the
                // centre height and whose top and bottom vertices share the centre x.
                case AngleStyle.Angle_80:


                    // When isCrissCross is set, odd rows are shifted half a column pitch to the
                    // right and half a row step down, so their cells nest between the cells of the
                    // even rows.
                    if (isCrissCross)//锯齿y轴交叉
                    {

                        #region 锯齿形
                        // Every row runs through the loop once, and indexArray is advanced at its
                        // end even if no cell of the row was drawn, so colour row j always belongs
                        // to plate row j.
                        for (int j = 0; j < rowCount; j++)
                        {
                            // Even and odd rows differ only in how the left vertex Ax1 and the
                            // centre height Ay1 are found; the filters and drawing steps after
                            // that are the same.
                            if (j % 2 == 0)
                            {
                                // Restarting index at zero for each row means colours are read
                                // from the beginning of the current jaggeArrayColor row.
                                index = 0;
                                for (int i = 0; i < colCount; i++)
                                {
                                    // 计算菱形的四个点的坐标
                                    float Ax1 = (float)(newGrWidth + spacingOffect) * i + StartX + placeWideSpace + plateSpaceWidth;
                                    // The column pitch is newGrWidth plus spacingOffect, and even
                                    // rows move down by half of newGrHeigh plus twice
                                    // newSpacingOffect per row index; with newGrHeigh 20 and
                                    // newSpacingOffect 2, rows 0 and 2 have centres 10 and 34
                                    // below the top margin.
                                    float Ay1 = (float)((newGrHeigh + 2 * newSpacingOffect) * j / 2) + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh / 2;
                                    // Ax2 is the horizontal middle of the cell and is shared by
                                    // the top vertex (Ax2, Ay2) and the bottom vertex (Ax4, Ay4).
                                    float Ax2 = (float)(newGrWidth + spacingOffect) * i + newGrWidth / 2 + StartX + placeWideSpace + plateSpaceWidth;
                                    float Ay2 = (float)(newGrHeigh + 2 * newSpacingOffect) * j / 2 + StartY + placeHeghtSpace + plateSpaceHeight;
                                    float Ax3 = (float)(newGrWidth + spacingOffect) * i + plateSpaceWidth + StartX + placeWideSpace + newGrWidth;
                                    float Ay3 = Ay1;
                                    float Ax4 = Ax2;
                                    // Ay4 is one full newGrHeigh below Ay2, so the rhombus is
                                    // exactly newGrHeigh tall and newGrWidth wide.
                                    float Ay4 = (float)((newGrHeigh + 2 * newSpacingOffect) * j / 2) + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh;

                                    // 创建菱形的点数组
                                    PointF p1 = new PointF(Ax1, Ay1);
                                    PointF p2 = new PointF(Ax2, Ay2);
                                    PointF p3 = new PointF(Ax3, Ay3);
                                    PointF p4 = new PointF(Ax4, Ay4);
                                    // Repeating the first vertex as p5 closes the outline, so the
                                    // polygon passed to the fill and border calls has five points.
                                    PointF p5 = new PointF(Ax1, Ay1);

                                    // 绘制菱形
                                    PointF[] curvePoints = { p1, p2, p3, p4, p5 };
                                    //部分板孔为菱形的板孔孔位偏移。
                                    C1In = (StartX + PlateWidth / 2 - Ax1) * (StartX + PlateWidth / 2 - Ax1) + (StartY + PlateHeight / 2 - Ay1) * (StartY + PlateHeight / 2 - Ay1) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    // Each flag tests whether one vertex lies strictly inside a
                                    // circle centred on the plate middle whose radius is half of
                                    // PlateWidth minus plateSpaceWidth; with PlateWidth 100 and
                                    // plateSpaceWidth 10 the limit is 40 squared, 1600, so a
                                    // vertex 30 right and 30 below the centre (1800) is outside.
                                    C2In = (StartX + PlateWidth / 2 - Ax2) * (StartX + PlateWidth / 2 - Ax2) + (StartY + PlateHeight / 2 - Ay2) * (StartY + PlateHeight / 2 - Ay2) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    C3In = (StartX + PlateWidth / 2 - Ax3) * (StartX + PlateWidth / 2 - Ax3) + (StartY + PlateHeight / 2 - Ay3) * (StartY + PlateHeight / 2 - Ay3) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    C4In = (StartX + PlateWidth / 2 - Ax4) * (StartX + PlateWidth / 2 - Ax4) + (StartY + PlateHeight / 2 - Ay4) * (StartY + PlateHeight / 2 - Ay4) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    // Round plates are filtered only by the circle test, while
                                    // rectangular plates go through the edge and skipped-corner
                                    // tests in the else branch.
                                    if (PlateisCircle)
                                    {
                                        // All four vertices must be inside the circle, so a cell
                                        // that crosses the rim by any vertex is left out entirely.
                                        if (  C1In && C2In && C3In && C4In)
                                        {
                                            // The ignore rectangle applies only when both isIgnore
                                            // and isIgnoreDisplay are set; otherwise every cell
                                            // that passes the plate filters is drawn.
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                // A cell is drawn only if its box lies fully left of
                                                // iP1x, right of iP2x, above iP1y or below iP3y;
                                                // with iP1x 50, iP2x 150, iP1y 40, iP3y 120, a cell
                                                // spanning x 60 to 80 and y 50 to 70 is hidden,
                                                // while one whose right vertex is exactly 50 is
                                                // drawn because touching the edge counts as outside.
                                                if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                {
                                                    // The colour comes from
                                                    // jaggeArrayColor[row][drawn-cell count], so each
                                                    // colour row needs at least as many entries as cells
                                                    // drawn in that row; the brush is disposed as soon
                                                    // as this cell is painted.
                                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                    {
                                                        // The fill is emitted before the optional outline
                                                        // and label, so those are painted on top of it.
                                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                        if (isRenderBorder)
                                                        {
                                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                            // The label is the running well number, drawn in a
                                                            // font one fifth of the cell width, starting a
                                                            // quarter width right of the left vertex at the
                                                            // vertex's height.
                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);
                                                        }
                                                    }
                                                    // index moves to the next colour, numIndex gives the
                                                    // next label and graphicNum counts drawn shapes;
                                                    // numIndex and graphicNum are not reset in this
                                                    // method, so they continue from the values left by
                                                    // earlier drawing.
                                                    index++;
                                                    numIndex++;
                                                    graphicNum++;
                                                    // The centre is converted back to plate units: Ax2
                                                    // is divided by ratioWidth and half of Width minus
                                                    // plateWidth is subtracted; with Ax2 120, ratioWidth
                                                    // 2, Width 300 and plateWidth 200 this gives 60
                                                    // minus 50, that is 10.
                                                    centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                                    // Every cell drawn here gets zero offsets and a
                                                    // rotation flag of 0, keeping these three lists one
                                                    // entry per drawn cell alongside centerX and
                                                    // centerY.
                                                    offsetX.Add(0);
                                                    offsetY.Add(0);
                                                    isrotateList.Add(0);
                                                }
                                            }
                                            else
                                            {
                                                // Without an active ignore rectangle the cell is
                                                // drawn as soon as it passes the circle test, with
                                                // exactly the same painting and bookkeeping as the
                                                // branch above.
                                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                {
                                                    SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                    if (isRenderBorder)
                                                    {
                                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);

                                                    }
                                                }
                                                index++;
                                                numIndex++;
                                                // graphicNum is advanced in step with numIndex, so
                                                // within this call both grow by the number of drawn
                                                // cells.
                                                graphicNum++;

                                                // The centre height is taken from Ay1, the height of
                                                // the left and right vertices, which for this
                                                // rhombus is its vertical middle.
                                                centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                                offsetX.Add(0);
                                                offsetY.Add(0);
                                                isrotateList.Add(0);
                                            }
                                        }
                                    }
                                    else//方形
                                    {
                                        // A rectangular plate keeps a cell only if its bottom
                                        // vertex is within plateSpaceHeight of the plate bottom
                                        // and its right vertex within plateSpaceWidth of the plate
                                        // right edge.
                                        if (Ay4 <= (StartY + plateHeight - plateSpaceHeight) && Ax3 <= StartX + plateWidth - plateSpaceWidth)//板孔范围
                                        {
                                            // Top-left corner cut: the cell is rejected only when
                                            // its left vertex is within skipWidth of the left edge
                                            // and its top vertex within skipLength of the top;
                                            // with skipWidth 15 and skipLength 10, a cell with Ax1
                                            // 12 and Ay2 5 is skipped, but Ax1 20 keeps it.
                                            if (Ax1 >= StartX + skipWidth || Ay2 >= StartY + skipLength)
                                            {
                                                // Top-right corner cut: rejected only when the right
                                                // vertex is within skipWidth of the plate's right
                                                // edge and the top vertex is within skipLength of
                                                // the top.
                                                if (Ax3 <= StartX + plateWidth - skipWidth || Ay2 >= StartY + skipLength)
                                                {
                                                    // Bottom-left corner cut: rejected only when the
                                                    // left vertex is near the left edge and the bottom
                                                    // vertex is within skipLength of the plate bottom.
                                                    if (Ax1 >= StartX + skipWidth || Ay4 <= StartY + plateHeight - skipLength)
                                                    {
                                                        // Bottom-right corner cut; together the four tests
                                                        // remove a skipWidth by skipLength block from each
                                                        // plate corner, and a cell touching a limit exactly
                                                        // still counts as outside the corner.
                                                        if (Ax3 <= StartX + plateWidth - skipWidth || Ay4 <= StartY + plateHeight - skipLength)
                                                        {
                                                            // After passing the rectangle and corner filters,
                                                            // the ignore rectangle is applied in the same way as
                                                            // for round plates.
                                                            if (isIgnore && isIgnoreDisplay)
                                                            {
                                                                // The same bounding-box test as for round plates,
                                                                // using the left, right, top and bottom vertices
                                                                // against iP1x, iP2x, iP1y and iP3y.
                                                                if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                                {
                                                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                                    {
                                                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                                        if (isRenderBorder)
                                                                        {
                                                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);
                                                                        }
                                                                    }
                                                                    index++;
                                                                    numIndex++;
                                                                    graphicNum++;
                                                                    // The centre is stored from the top vertex x and the
                                                                    // left vertex y, which together give the rhombus
                                                                    // middle, in the same units as the other branches.
                                                                    centerX.Add(Ax2/ ratioWidth - (Width - plateWidth) / 2);
                                                                    centerY.Add(Ay1/ratioHeight - (Height - plateHeight) / 2);

                                                                    offsetX.Add(0);
                                                                    offsetY.Add(0);
                                                                    isrotateList.Add(0);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // With the ignore rectangle off, any cell that
                                                                // passes the four corner tests is painted and
                                                                // recorded.
                                                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                                {
                                                                    SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                                    if (isRenderBorder)
                                                                    {
                                                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);

                                                                    }
                                                                }
                                                                index++;
                                                                numIndex++;
                                                                graphicNum++;

                                                                centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                                centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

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
                            }

                            else
                            {
                                // Odd rows of the staggered layout build the rhombus from its left
                                // vertex and derive the other three vertices from it.
                                index = 0;
                                for (int i = 0; i < colCount; i++)
                                {
                                    // Despite its name, Ay0 is a horizontal start; it works out to
                                    // StartX plus half a column pitch, so with newGrWidth 20 and
                                    // spacingOffect 4 it is StartX plus 12, half of the 24 pitch.
                                    float Ay0 = (newGrWidth * 2 + spacingOffect) / 2 - newGrWidth / 2 + StartX;
                                    // 计算菱形的四个点的坐标
                                    float Ax1 = (float)(newGrWidth + spacingOffect) * i + plateSpaceWidth + Ay0 + placeWideSpace;
                                    // The odd row centre sits half a rhombus plus newSpacingOffect
                                    // below the even row before it; with newGrHeigh 20 and
                                    // newSpacingOffect 2, row 1 is at 22 and row 3 at 46,
                                    // continuing the 12-unit step of the even rows.
                                    float Ay1 = (float)((newGrHeigh + 2 * newSpacingOffect) * (j - 1) / 2) + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh + newSpacingOffect;
                                    // The top vertex is half a width right of the left vertex and
                                    // half a height above it, so this rhombus has the same size as
                                    // the even-row cells.
                                    float Ax2 = Ax1 + newGrWidth / 2;
                                    float Ay2 = Ay1 - newGrHeigh / 2;
                                    float Ax3 = Ax1 + newGrWidth;
                                    float Ay3 = Ay1;
                                    float Ax4 = Ax2;
                                    // The bottom vertex is one full height below the top vertex,
                                    // which puts it half a height below the left vertex.
                                    float Ay4 = Ay2 + newGrHeigh;

                                    // 创建菱形的点数组
                                    PointF p1 = new PointF(Ax1, Ay1);
                                    PointF p2 = new PointF(Ax2, Ay2);
                                    PointF p3 = new PointF(Ax3, Ay3);
                                    PointF p4 = new PointF(Ax4, Ay4);
                                    PointF p5 = new PointF(Ax1, Ay1);

                                    // 绘制菱形
                                    PointF[] curvePoints = { p1, p2, p3, p4, p5 };
                                    // The circle test is recomputed for the shifted vertices,
                                    // because the half-pitch offset can move a cell across the
                                    // rim.
                                    C1In = (StartX + PlateWidth / 2 - Ax1) * (StartX + PlateWidth / 2 - Ax1) + (StartY + PlateHeight / 2 - Ay1) * (StartY + PlateHeight / 2 - Ay1) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    C2In = (StartX + PlateWidth / 2 - Ax2) * (StartX + PlateWidth / 2 - Ax2) + (StartY + PlateHeight / 2 - Ay2) * (StartY + PlateHeight / 2 - Ay2) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    C3In = (StartX + PlateWidth / 2 - Ax3) * (StartX + PlateWidth / 2 - Ax3) + (StartY + PlateHeight / 2 - Ay3) * (StartY + PlateHeight / 2 - Ay3) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    C4In = (StartX + PlateWidth / 2 - Ax4) * (StartX + PlateWidth / 2 - Ax4) + (StartY + PlateHeight / 2 - Ay4) * (StartY + PlateHeight / 2 - Ay4) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                                    // As in even rows, round plates use only the circle test and
                                    // rectangular plates use the edge and corner tests.
                                    if (PlateisCircle)
                                    {
                                        // Any vertex outside the circle removes the whole cell,
                                        // and no colour or number is consumed for it.
                                        if ( C1In && C2In && C3In && C4In)
                                        {
                                            // The ignore rectangle is applied only when both flags
                                            // are set.
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                {
                                                    // The colour still comes from jaggeArrayColor at the
                                                    // current row and drawn-cell position, so odd rows
                                                    // read their own colour row.
                                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                    {
                                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                        if (isRenderBorder)
                                                        {
                                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);

                                                        }
                                                    }
                                                    index++;
                                                    numIndex++;
                                                    graphicNum++;
                                                    // The centre uses the top vertex x and the left
                                                    // vertex y, converted to plate units like in even
                                                    // rows.
                                                    centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                                    offsetX.Add(0);
                                                    offsetY.Add(0);
                                                    isrotateList.Add(0);
                                                }
                                            }
                                            else
                                            {
                                                // With the ignore rectangle inactive, every cell
                                                // inside the circle is painted and recorded.
                                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                {
                                                    SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                    if (isRenderBorder)
                                                    {
                                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);

                                                    }
                                                }
                                                index++;
                                                numIndex++;
                                                graphicNum++;
                                                centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                                offsetX.Add(0);
                                                offsetY.Add(0);
                                                isrotateList.Add(0);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Odd rows on a rectangular plate use both the bottom
                                        // limit and the right limit, so cells pushed past the
                                        // right edge by the half-pitch shift are dropped.
                                        if (Ay4 <= (StartY + plateHeight - plateSpaceHeight) && Ax3 <= StartX + plateWidth - plateSpaceWidth)//板孔范围
                                        {
                                            // The top corners use inclusive comparisons, so a
                                            // vertex exactly on a skip limit counts as outside the
                                            // corner.
                                            if (Ax1 >= StartX + skipWidth || Ay2 >= StartY + skipLength)
                                            {
                                                if (Ax3 <= StartX + plateWidth - skipWidth || Ay2 >= StartY + skipLength)
                                                {
                                                    // The bottom corner tests here use strict
                                                    // comparisons, so a cell whose left vertex is
                                                    // exactly at skipWidth and whose bottom vertex is
                                                    // exactly at the limit is treated as inside the
                                                    // corner and skipped.
                                                    if (Ax1 > StartX + skipWidth || Ay4 < StartY + plateHeight - skipLength)
                                                    {
                                                        // Bottom-right corner with strict comparisons: the
                                                        // cell is kept only if its right vertex is strictly
                                                        // left of the limit or its bottom vertex is strictly
                                                        // above it.
                                                        if (Ax3 < StartX + plateWidth - skipWidth || Ay4 < StartY + plateHeight - skipLength)
                                                        {
                                                            // The ignore test that follows is the same as in
                                                            // even rows.
                                                            if (isIgnore && isIgnoreDisplay)
                                                            {
                                                                if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                                {
                                                                    // The brush is created per cell and disposed right
                                                                    // after the fill, outline and label are emitted.
                                                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                                    {
                                                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                                        if (isRenderBorder)
                                                                        {
                                                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);
                                                                        }
                                                                    }
                                                                    index++;
                                                                    numIndex++;
                                                                    graphicNum++;

                                                                    // Centre and offsets are recorded the same way as in
                                                                    // even rows, one entry per drawn cell.
                                                                    centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                                    centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                                                    offsetX.Add(0);
                                                                    offsetY.Add(0);
                                                                    isrotateList.Add(0);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // This path skips the ignore test and paints
                                                                // directly.
                                                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                                {
                                                                    SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                                    if (isRenderBorder)
                                                                    {
                                                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);
                                                                    }
                                                                }
                                                                index++;
                                                                numIndex++;
                                                                graphicNum++;

                                                                centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                                centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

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

                            }
                            // The colour row advances once per plate row, whether the row was even
                            // or odd.
                            indexArray++;
                            #endregion
                        }
                        // The staggered branch returns here, so the regular grid below runs only
                        // when isCrissCross is false.
                        return;
                    }

                    // Regular grid: every row has the same horizontal start, and rows are one
                    // newGrHeigh plus spacingHeightOffect apart.
                    for (int j = 0; j < rowCount; j++)
                    {
                        // Each grid row starts reading colours from the first entry of its own
                        // jaggeArrayColor row.
                        index = 0;
                        for (int i = 0; i < colCount; i++)
                        {
                            // 计算菱形的四个点的坐标
                            float Ax1 = (float)(newGrWidth + spacingOffect) * i + StartX + placeWideSpace + plateSpaceWidth;
                            // With newGrHeigh 20 and spacingHeightOffect 5, the left vertex of row
                            // 2 sits 50 plus half a height, that is 60, below the top margin.
                            float Ay1 = (float)((newGrHeigh + spacingHeightOffect) * j) + plateSpaceHeight + placeHeghtSpace + StartY + newGrHeigh / 2;
                            float Ax2 = (float)(newGrWidth + spacingOffect) * i + newGrWidth / 2 + StartX + placeWideSpace + plateSpaceWidth;
                            float Ay2 = (float)(newGrHeigh + spacingHeightOffect) * j + StartY + placeHeghtSpace + plateSpaceHeight;
                            float Ax3 = (float)(newGrWidth + spacingOffect) * i + plateSpaceWidth + StartX + placeWideSpace + newGrWidth;
                            float Ay3 = Ay1;
                            float Ax4 = Ax2;
                            // The bottom vertex is a full newGrHeigh below the row top, matching
                            // Ay2 plus newGrHeigh.
                            float Ay4 = (float)((newGrHeigh + spacingHeightOffect) * j) + plateSpaceHeight + placeHeghtSpace + StartY + newGrHeigh;

                            // 创建菱形的点数组
                            PointF p1 = new PointF(Ax1, Ay1);
                            PointF p2 = new PointF(Ax2, Ay2);
                            PointF p3 = new PointF(Ax3, Ay3);
                            PointF p4 = new PointF(Ax4, Ay4);
                            PointF p5 = new PointF(Ax1, Ay1);

                            // 绘制菱形
                            PointF[] curvePoints = { p1, p2, p3, p4, p5 };
                            // The same strict inside-the-circle test as the staggered layout,
                            // applied to the grid positions.
                            C1In = (StartX + PlateWidth / 2 - Ax1) * (StartX + PlateWidth / 2 - Ax1) + (StartY + PlateHeight / 2 - Ay1) * (StartY + PlateHeight / 2 - Ay1) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C2In = (StartX + PlateWidth / 2 - Ax2) * (StartX + PlateWidth / 2 - Ax2) + (StartY + PlateHeight / 2 - Ay2) * (StartY + PlateHeight / 2 - Ay2) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C3In = (StartX + PlateWidth / 2 - Ax3) * (StartX + PlateWidth / 2 - Ax3) + (StartY + PlateHeight / 2 - Ay3) * (StartY + PlateHeight / 2 - Ay3) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            C4In = (StartX + PlateWidth / 2 - Ax4) * (StartX + PlateWidth / 2 - Ax4) + (StartY + PlateHeight / 2 - Ay4) * (StartY + PlateHeight / 2 - Ay4) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                            // Round plates need all four circle flags; rectangular plates use the
                            // bottom-edge and corner filters instead.
                            if (PlateisCircle)
                            {
                                if (C1In && C2In && C3In && C4In)
                                {
                                    // Even for round plates, the ignore rectangle still hides
                                    // cells when both flags are set.
                                    if (isIgnore && isIgnoreDisplay)
                                    {
                                        // A cell is shown only if its box lies entirely on one
                                        // side of the ignore rectangle.
                                        if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                        {
                                            using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                            {
                                                SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                if (isRenderBorder)
                                                {
                                                    SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                    SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);
                                                }
                                            }
                                            // index advances only for drawn cells, so the next
                                            // colour in this row goes to the next cell that
                                            // survives the filters.
                                            index++;
                                            numIndex++;
                                            graphicNum++;

                                            // The centre x comes from the top vertex and the
                                            // centre y from the left vertex, converted by the
                                            // ratios and the Width to plateWidth difference.
                                            centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                            centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                            offsetX.Add(0);
                                            offsetY.Add(0);
                                            isrotateList.Add(0);
                                        }
                                    }
                                    else 
                                    {
                                        // Without the ignore test, every cell inside the circle is
                                        // painted.
                                        using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                        {
                                            SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                            if (isRenderBorder)
                                            {
                                                SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);
                                            }
                                        }
                                        index++;
                                        numIndex++;
                                        graphicNum++;

                                        centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                        centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        isrotateList.Add(0);
                                    }
                                }
                            }
                            else
                            {
                                // Only the bottom edge is bounded in this grid branch; the number
                                // of columns comes from colCount alone.
                                if (Ay4 <= (StartY + plateHeight - plateSpaceHeight))//板孔范围
                                {
                                    // Because Ay1 equals Ay2 plus half a height, this is the same
                                    // as asking whether the top vertex is strictly below StartY
                                    // plus skipLength; the left-vertex test is strict too.
                                    if (Ax1 > StartX + skipWidth || Ay1 > StartY + skipLength + newGrHeigh / 2)//两个顶点均在跳孔区之外
                                    {
                                        // Ay3 equals Ay1, so this top-right test also compares the
                                        // top vertex with StartY plus skipLength, but inclusively.
                                        if (Ax3 <= StartX + plateWidth - skipWidth || Ay3 >= StartY + skipLength + newGrHeigh / 2)//两个顶点均在跳孔区之外
                                        {
                                            // Bottom-left corner with strict comparisons, so a
                                            // cell exactly on both limits is skipped.
                                            if (Ax1 > StartX + skipWidth || Ay4 < StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                            {
                                                // Bottom-right corner with inclusive comparisons; a
                                                // cell exactly on the limits is kept.
                                                if (Ax3 <= StartX + plateWidth - skipWidth || Ay4 <= StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                                {
                                                    // The ignore rectangle is applied after the corner
                                                    // tests, as in the other branches.
                                                    if (isIgnore && isIgnoreDisplay)
                                                    {
                                                        if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                        {
                                                            // The colour is read from the current row at the
                                                            // drawn-cell position, then released once painted.
                                                            using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                            {
                                                                SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                                if (isRenderBorder)
                                                                {
                                                                    SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                    SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);
                                                                }
                                                            }
                                                            // The well number and shape count advance only for
                                                            // drawn cells, so numbering has no gaps for skipped
                                                            // or hidden cells.
                                                            index++;
                                                            numIndex++;
                                                            graphicNum++;

                                                            centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                            centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                                            offsetX.Add(0);
                                                            offsetY.Add(0);
                                                            isrotateList.Add(0);
                                                        }
                                                    }
                                                    else 
                                                    {
                                                        // With the ignore rectangle off, any cell that
                                                        // passes the corner tests is drawn.
                                                        using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                        {
                                                            SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                            if (isRenderBorder)
                                                            {
                                                                SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1);
                                                            }
                                                        }
                                                        index++;
                                                        numIndex++;
                                                        graphicNum++;

                                                        // Centre values are converted back to plate units in
                                                        // the same way as in the other branches.
                                                        centerX.Add(Ax2 / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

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
                        // The colour row moves on after each grid row, including rows where every
                        // cell was filtered out.
                        indexArray++;
                    }

                    // The 80 setting ends here, so the staggered loop after the switch is not
                    // reached for it.
                    return;
                // The 160 setting draws a four-sided shape with two vertical sides, where the left
                // side starts lower than the right; there is no circle test, only the rectangular
                // filters.
                case AngleStyle.Angle_160:
                    for (int j = 0; j < rowCount; j++)
                    {
                        // Each row starts again at the first colour of its row in jaggeArrayColor.
                        index = 0;
                        for (int i = 0; i < colCount; i++)
                        {
                            // 计算菱形的四个点的坐标
                            float Ax1 = (float)(newGrWidth + spacingOffect) * i + StartX + plateSpaceWidth;
                            // The left side starts diameter times sin 10 degrees below the row
                            // top; with diameter 20 that is about 3.47.
                            float Ay1 = (float)((newGrHeigh + newSpacingHeightOffect) * j + plateSpaceHeight + StartY + diameter * Math.Sin(10 * Math.PI / 180));
                            // The right side is diameter times sin 80 degrees to the right of the
                            // left side; with diameter 20 that is about 19.70.
                            float Ax2 = (float)((newGrWidth + spacingOffect) * i + plateSpaceWidth + StartX + diameter * Math.Sin(80 * Math.PI / 180));
                            // Rows are newGrHeigh plus newSpacingHeightOffect apart, and this
                            // branch does not add placeWideSpace or placeHeghtSpace.
                            float Ay2 = (float)(newGrHeigh + newSpacingHeightOffect) * j + StartY + plateSpaceHeight;
                            float Ax3 = Ax2;
                            // The right vertical side runs from the row top down one newGrHeigh.
                            float Ay3 = Ay2 + newGrHeigh;

                            float Ax4 = (float)(newGrWidth + spacingOffect) * i + StartX + plateSpaceWidth;
                            // The left vertical side is exactly diameter long, running from Ay1
                            // down to Ay4.
                            float Ay4 = Ay1 + diameter;

                            // 创建菱形的点数组
                            PointF p1 = new PointF(Ax1, Ay1);
                            PointF p2 = new PointF(Ax2, Ay2);
                            PointF p3 = new PointF(Ax3, Ay3);
                            PointF p4 = new PointF(Ax4, Ay4);
                            PointF p5 = new PointF(Ax1, Ay1);

                            // 绘制菱形
                            PointF[] curvePoints = { p1, p2, p3, p4, p5 };
                            // Cells are kept only if the lower-left vertex stays within
                            // plateSpaceHeight of the plate bottom; there is no right-edge limit
                            // here.
                            if (Ay4 <= (StartY + plateHeight - plateSpaceHeight))//板孔范围
                            {
                                // Top-left corner: the cell is rejected only when its left x is
                                // within skipWidth and its top y is within skipLength of the
                                // plate's top-left.
                                if (Ax1 >= StartX + skipWidth || Ay2 >= StartY + skipLength)//两个顶点均在跳孔区之外
                                {
                                    // Top-right corner: compares the right side x and the top y.
                                    if (Ax3 <= StartX + plateWidth - skipWidth || Ay2 >= StartY + skipLength)//两个顶点均在跳孔区之外
                                    {
                                        // Bottom-left corner: compares the left side x and the
                                        // lowest vertex Ay4.
                                        if (Ax1 >= StartX + skipWidth || Ay4 <= StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                        {
                                            // Bottom-right corner, using the right side x and Ay4;
                                            // all four tests are inclusive.
                                            if (Ax3 <= StartX + plateWidth - skipWidth || Ay4 <= StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                            {
                                                // The ignore rectangle applies only when both flags
                                                // are set.
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    // The box used is Ax1 to Ax3 wide and Ay2 to Ay4
                                                    // tall, which covers the whole slanted shape.
                                                    if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                    {
                                                        using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                        {
                                                            SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                            if (isRenderBorder)
                                                            {
                                                                SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                // The label font here scales with diameter rather
                                                                // than width, and the text sits a third of a height
                                                                // below the left vertex.
                                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1 + newGrHeigh / 3);

                                                            }
                                                        }
                                                        index++;
                                                        numIndex++;
                                                        graphicNum++;
                                                        // The centre x is the left side plus half the cell
                                                        // width, and the centre y is midway between the top
                                                        // vertex and the bottom vertex.
                                                        centerX.Add((Ax1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add((Ay2 + Ay4) / 2 / ratioHeight - (Height - plateHeight) / 2);

                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        isrotateList.Add(0);
                                                    }
                                                }
                                                else
                                                {
                                                    // With the ignore rectangle off, the cell is drawn
                                                    // as soon as it passes the corner filters.
                                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                    {
                                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                        if (isRenderBorder)
                                                        {
                                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", diameter / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1 + newGrHeigh / 3);

                                                        }
                                                    }
                                                    index++;
                                                    numIndex++;
                                                    graphicNum++;
                                                    // The same centre formula as above keeps both paths
                                                    // consistent.
                                                    centerX.Add((Ax1 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add((Ay2 + Ay4) / 2 / ratioHeight - (Height - plateHeight) / 2);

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
                        // The colour row advances once per plate row.
                        indexArray++;
                    }
                    return;
                // The 280 setting draws a four-sided shape with horizontal top and bottom edges,
                // its top edge shifted right of the bottom edge; there is no circle test.
                case AngleStyle.Angle_280:
                    for (int j = 0; j < rowCount; j++)
                    {
                        // Each row starts at the first colour of its own row.
                        index = 0;
                        for (int i = 0; i < colCount; i++)
                        {
                            // 计算菱形的四个点的坐标
                            float Ax1 = (float)((newGrWidth + newSpacingOffect) * i + plateSpaceWidth + StartX + diameter * Math.Sin(10 * Math.PI / 180));
                            // The top edge starts diameter times sin 10 degrees right of the
                            // column start, and this branch uses newSpacingOffect for the column
                            // pitch.
                            float Ay1 = (float)(newGrHeigh + newSpacingHeightOffect) * j + StartY + plateSpaceHeight;
                            // The top edge is exactly newGrWidth long.
                            float Ax2 = Ax1 + newGrWidth;
                            float Ay2 = (float)(newGrHeigh + newSpacingHeightOffect) * j + StartY + plateSpaceHeight;
                            // The lower-right vertex is moved back left by the same diameter times
                            // sin 10 degrees, so the top and bottom edges are parallel and equal
                            // in length.
                            float Ax3 = (float)(Ax2 - diameter * Math.Sin(10 * Math.PI / 180));
                            float Ay3 = Ay1 + newGrHeigh;

                            // The lower-left vertex sits at the unshifted column start, which
                            // makes it the leftmost point of the shape.
                            float Ax4 = (float)(newGrWidth + newSpacingOffect) * i + StartX + plateSpaceWidth;
                            float Ay4 = Ay3;

                            // 创建菱形的点数组
                            PointF p1 = new PointF(Ax1, Ay1);
                            PointF p2 = new PointF(Ax2, Ay2);
                            PointF p3 = new PointF(Ax3, Ay3);
                            PointF p4 = new PointF(Ax4, Ay4);
                            PointF p5 = new PointF(Ax1, Ay1);

                            // 绘制菱形
                            PointF[] curvePoints = { p1, p2, p3, p4, p5 };
                            // Only the right edge is bounded here, using the top-right vertex Ax2,
                            // which is the rightmost point; rows are limited by rowCount alone.
                            if (Ax2 <= StartX + plateWidth - plateSpaceWidth)
                            {
                                // The corner tests use Ax4 as the leftmost x and Ax2 as the
                                // rightmost x, with Ay2 for the top and Ay4 for the bottom.
                                if (Ax4 >= StartX + skipWidth || Ay2 >= StartY + skipLength)//两个顶点均在跳孔区之外
                                {
                                    // Top-right corner: rejected only when the top-right vertex is
                                    // within skipWidth of the right edge and the top is within
                                    // skipLength of the plate top.
                                    if (Ax2 <= StartX + plateWidth - skipWidth || Ay2 >= StartY + skipLength)//两个顶点均在跳孔区之外
                                    {
                                        // Bottom-left corner, using the lower-left vertex for both
                                        // x and y.
                                        if (Ax4 >= StartX + skipWidth || Ay4 <= StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                        {
                                            // Bottom-right corner, combining the rightmost x with
                                            // the bottom y.
                                            if (Ax2 <= StartX + plateWidth - skipWidth || Ay4 <= StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    // The ignore test uses the shape's full extent, Ax4
                                                    // to Ax2 and Ay2 to Ay4.
                                                    if (Ax2 <= iP1x || Ax4 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                    {
                                                        using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                        {
                                                            SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                            if (isRenderBorder)
                                                            {
                                                                SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                // The label is placed a quarter width right of the
                                                                // top-left vertex and a third of a height down.
                                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1 + newGrHeigh / 3);
                                                            }
                                                        }
                                                        index++;
                                                        numIndex++;
                                                        graphicNum++;

                                                        // The centre x is midway between the leftmost and
                                                        // rightmost vertices, and the centre y is half a
                                                        // height below the top edge.
                                                        centerX.Add((Ax4 + Ax2) / 2 / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add((Ay1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);

                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        isrotateList.Add(0);
                                                    }
                                                }
                                                else
                                                {
                                                    // With the ignore rectangle off, every shape that
                                                    // passes the corner tests is drawn.
                                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                    {
                                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                        if (isRenderBorder)
                                                        {
                                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1 + newGrHeigh / 3);
                                                        }
                                                    }
                                                    index++;
                                                    numIndex++;
                                                    graphicNum++;

                                                    centerX.Add((Ax4 + Ax2) / 2 / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add((Ay1 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);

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
                        // The colour row advances after each row.
                        indexArray++;
                    }
                    return;
                // The 45 setting leaves the switch and uses the staggered loop below.
                case AngleStyle.Angle_45:
                    break;
                // Angle_225 and any unlisted value return after only the corner points and list
                // resets, with no shapes drawn.
                case AngleStyle.Angle_225:
                default:
                    return;
            }

                // Staggered layout for the 45 setting; unlike the 80 staggered branch, it has no
                // circle test and does not add placeWideSpace or placeHeghtSpace.
                for (int j = 0; j < rowCount; j++)
                {

                    // Even rows start at the plate margin, and odd rows are shifted half a column
                    // pitch to the right.
                    if (j % 2 == 0)
                    {
                        index = 0;
                        for (int i = 0; i < colCount; i++)
                        {
                            // 计算菱形的四个点的坐标
                            float Ax1 = (float)(newGrWidth + spacingOffect) * i + StartX + plateSpaceWidth;
                            // Even rows move down by half of newGrHeigh plus twice
                            // newSpacingOffect per row index, the same vertical step as the
                            // staggered 80 layout.
                            float Ay1 = (float)((newGrHeigh + 2 * newSpacingOffect) * j / 2) + StartY + plateSpaceHeight + newGrHeigh / 2;
                            float Ax2 = (float)(newGrWidth + spacingOffect) * i + newGrWidth / 2 + StartX + plateSpaceWidth;
                            float Ay2 = (float)(newGrHeigh + 2 * newSpacingOffect) * j / 2 + StartY + plateSpaceHeight;
                            float Ax3 = (float)(newGrWidth + spacingOffect) * i + plateSpaceWidth + StartX + newGrWidth;
                            float Ay3 = Ay1;
                            float Ax4 = Ax2;
                            float Ay4 = (float)((newGrHeigh + 2 * newSpacingOffect) * j / 2) + StartY + plateSpaceHeight + newGrHeigh;

                            // 创建菱形的点数组
                            PointF p1 = new PointF(Ax1, Ay1);
                            PointF p2 = new PointF(Ax2, Ay2);
                            PointF p3 = new PointF(Ax3, Ay3);
                            PointF p4 = new PointF(Ax4, Ay4);
                            PointF p5 = new PointF(Ax1, Ay1);

                            // 绘制菱形
                            PointF[] curvePoints = { p1, p2, p3, p4, p5 };
                            // Even rows are bounded only at the bottom, so the number of columns
                            // comes from colCount alone.
                            if (Ay4 <= (StartY + plateHeight - plateSpaceHeight))//板孔范围
                            {
                                // Since Ay1 is half a height below the top vertex, this strictly
                                // compares the top vertex with StartY plus skipLength.
                                if (Ax1 > StartX + skipWidth || Ay1 > StartY + skipLength + newGrHeigh / 2)//两个顶点均在跳孔区之外
                                {
                                    // Top-right corner, comparing the right vertex with the right
                                    // skip limit and, through Ay3 equal to Ay1, the top vertex
                                    // with the top limit.
                                    if (Ax3 <= StartX + plateWidth - skipWidth || Ay3 >= StartY + skipLength + newGrHeigh / 2)//两个顶点均在跳孔区之外
                                    {
                                        // Bottom-left corner with strict comparisons, so touching
                                        // both limits skips the cell.
                                        if (Ax1 > StartX + skipWidth || Ay4 < StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                        {
                                            // Bottom-right corner with inclusive comparisons.
                                            if (Ax3 <= StartX + plateWidth - skipWidth || Ay4 <= StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    // A cell is shown only when its box lies fully to
                                                    // one side of the ignore rectangle.
                                                    if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                    {
                                                        using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                        {
                                                            SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                            if (isRenderBorder)
                                                            {

                                                                SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                // The label is lifted a fifth of a height above the
                                                                // left vertex instead of sitting at its height.
                                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1 - newGrHeigh / 5);
                                                            }
                                                        }
                                                        index++;
                                                        numIndex++;
                                                        graphicNum++;

                                                        // Ax4 equals Ax2, so the centre x is again the
                                                        // horizontal middle of the rhombus.
                                                        centerX.Add(Ax4 / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        isrotateList.Add(0);
                                                    }
                                                }
                                                else
                                                {
                                                    // With the ignore rectangle off, the cell is drawn
                                                    // once it passes the corner tests.
                                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                    {
                                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                        if (isRenderBorder)
                                                        {
                                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1 - newGrHeigh / 5);

                                                        }
                                                    }
                                                    index++;
                                                    numIndex++;
                                                    graphicNum++;

                                                    // Centre and zero offsets are recorded the same way
                                                    // as in the ignore branch, one entry per drawn cell.
                                                    centerX.Add(Ax4 / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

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

                    else
                    {
                        // Odd rows start from the half-pitch shifted position and derive the other
                        // vertices from the left vertex.
                        index = 0;
                        for (int i = 0; i < colCount; i++)
                        {
                            // Ay0 is a horizontal start equal to StartX plus half of newGrWidth
                            // plus spacingOffect; with newGrWidth 20 and spacingOffect 4 that is
                            // StartX plus 12.
                            float Ay0 = (newGrWidth * 2 + spacingOffect) / 2 - newGrWidth / 2 + StartX;
                            // 计算菱形的四个点的坐标
                            float Ax1 = (float)(newGrWidth + spacingOffect) * i + plateSpaceWidth + Ay0;
                            // The odd row centre is half a height plus newSpacingOffect below the
                            // even row above it, giving an even step of half the row pitch.
                            float Ay1 = (float)((newGrHeigh + 2 * newSpacingOffect) * (j - 1) / 2) + plateSpaceHeight + StartY + newGrHeigh + newSpacingOffect;
                            float Ax2 = Ax1 + newGrWidth / 2;
                            float Ay2 = Ay1 - newGrHeigh / 2;
                            float Ax3 = Ax1 + newGrWidth;
                            float Ay3 = Ay1;
                            float Ax4 = Ax2;
                            float Ay4 = Ay2 + newGrHeigh;

                            // 创建菱形的点数组
                            PointF p1 = new PointF(Ax1, Ay1);
                            PointF p2 = new PointF(Ax2, Ay2);
                            PointF p3 = new PointF(Ax3, Ay3);
                            PointF p4 = new PointF(Ax4, Ay4);
                            PointF p5 = new PointF(Ax1, Ay1);

                            // 绘制菱形
                            PointF[] curvePoints = { p1, p2, p3, p4, p5 };
                            // Odd rows check both the bottom limit and the right limit, so cells
                            // pushed out by the shift are dropped.
                            if (Ay4 <= (StartY + plateHeight - plateSpaceHeight) && Ax3 <= StartX + plateWidth - plateSpaceWidth)//板孔范围
                            {
                                // Top-left corner with inclusive comparisons against the top
                                // vertex.
                                if (Ax1 >= StartX + skipWidth || Ay2 >= StartY + skipLength)//两个顶点均在跳孔区之外
                                {
                                    if (Ax3 <= StartX + plateWidth - skipWidth || Ay2 >= StartY + skipLength)//两个顶点均在跳孔区之外
                                    {
                                        // Bottom-left corner with strict comparisons, so a cell
                                        // exactly on both limits is skipped.
                                        if (Ax1 > StartX + skipWidth || Ay4 < StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                        {
                                            // Bottom-right corner, also strict, unlike the
                                            // inclusive test used for even rows.
                                            if (Ax3 < StartX + plateWidth - skipWidth || Ay4 < StartY + plateHeight - skipLength)//两个顶点均在跳孔区之外
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    // The same ignore-rectangle bounding-box test as in
                                                    // even rows.
                                                    if (Ax3 <= iP1x || Ax1 >= iP2x || Ay4 <= iP1y || Ay2 >= iP3y)
                                                    {
                                                        using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                        {
                                                            SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                            if (isRenderBorder)
                                                            {
                                                                SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                                SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1 - newGrHeigh / 5);
                                                            }
                                                        }
                                                        index++;
                                                        numIndex++;
                                                        graphicNum++;

                                                        // The centre uses Ax4, equal to the top vertex x,
                                                        // and Ay1, the middle height.
                                                        centerX.Add(Ax4 / ratioWidth - (Width - plateWidth) / 2);
                                                        centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        isrotateList.Add(0);
                                                    }
                                                }
                                                else
                                                {
                                                    // The non-ignore path paints and records the cell
                                                    // directly.
                                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                                    {
                                                        SvgGraphicsHelper.FillPolygon(g, myBrush, curvePoints);
                                                        if (isRenderBorder)
                                                        {
                                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, curvePoints);
                                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, Ax1 + newGrWidth / 4, Ay1 - newGrHeigh / 5);

                                                        }
                                                    }
                                                    index++;
                                                    numIndex++;
                                                    graphicNum++;

                                                    centerX.Add(Ax4 / ratioWidth - (Width - plateWidth) / 2);
                                                    centerY.Add(Ay1 / ratioHeight - (Height - plateHeight) / 2);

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
                    // The colour row advances once per plate row, so jaggeArrayColor needs at
                    // least rowCount rows.
                    indexArray++;
                }
            

        }
    }
}
