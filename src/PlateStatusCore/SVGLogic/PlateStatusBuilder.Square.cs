/*
 * Lays out a grid of equal square cells on a plate and keeps only cells that fit the plate's shape
 * and lie outside an optional ignore region. GetArrowInfoSquare sizes the grid, fills rowCount,
 * colCount and the centering margins, and records each kept cell's center and each row's kept
 * count. PaintMainSquare reuses those fields to draw the cells into an SVG document, so it must
 * run afterwards. Both methods walk rows then columns and apply the same filters, so the n-th kept
 * cell matches in both. Both append to centerX, centerY and isrotateList and increment graphicNum.
 */
using PlateStatus;
using PlateStatusSVG.SvgHelper;
using Svg;
using System;
using System.Drawing;
using System.Collections.Generic;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        #region 深度图像构建
        /// <summary>
        /// Computes grid size and placement and records kept cell centers without drawing;
        /// colnumList receives one entry per row.
        /// </summary>
        private void GetArrowInfoSquare()
        {
            //每个图形的高度和宽度，列数和行数
            newGrWidth = diameter;
            // Cells are square: width and height both equal diameter.
            newGrHeigh = diameter;

            //给出图形的行数和列数
            rowCount = (int)Math.Floor((PlateHeight - 2 * plateSpaceHeight) / (diameter + spacingHeightOffect));
            colCount = (int)Math.Floor((PlateWidth - 2 * plateSpaceWidth) / (diameter + spacingOffect));

            //给出单个图形的起始点坐标
            placeHeghtSpace = (PlateHeight - 2 * plateSpaceHeight - ((diameter + spacingHeightOffect) * rowCount - spacingHeightOffect)) / 2;
            placeWideSpace = (PlateWidth - 2 * plateSpaceWidth - ((diameter + spacingOffect) * colCount - spacingOffect)) / 2;

            for (int i = 0; i < rowCount; i++)
            {
                // NewCol counts the kept cells in this row; a row with none still adds 0 to
                // colnumList.
                NewCol = 0;
                for (int j = 0; j < colCount; j++)
                {
                    // x0,y0 is the top-left corner, x1,y1 the top-right, x2,y2 the bottom-right
                    // and x3,y3 the bottom-left, with y growing downward.
                    float x0 = (float)(newGrWidth + spacingOffect) * j + StartX + plateSpaceWidth + placeWideSpace;
                    float y0 = (float)(newGrWidth + spacingHeightOffect) * i + StartY + plateSpaceHeight + placeHeghtSpace;

                    float x1 = (float)(newGrWidth + spacingOffect) * j + StartX + newGrWidth + plateSpaceWidth + placeWideSpace;
                    float y1 = y0;

                    float x2 = x1;
                    float y2 = (float)(newGrHeigh + spacingHeightOffect) * i + StartY + newGrHeigh + plateSpaceHeight + placeHeghtSpace;

                    float x3 = x0;
                    float y3 = y2;


                    // Each flag is true when a corner lies strictly inside a circle at the plate
                    // center with radius PlateWidth / 2 - plateSpaceWidth. Squared distances are
                    // compared, so no square root is needed, and the radius depends only on width.
                    C1In = (StartX + PlateWidth / 2 - x0) * (StartX + PlateWidth / 2 - x0) + (StartY + PlateHeight / 2 - y0) * (StartY + PlateHeight / 2 - y0) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth) ? true : false;
                    C2In = (StartX + PlateWidth / 2 - x1) * (StartX + PlateWidth / 2 - x1) + (StartY + PlateHeight / 2 - y1) * (StartY + PlateHeight / 2 - y1) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth) ? true : false;
                    C3In = (StartX + PlateWidth / 2 - x2) * (StartX + PlateWidth / 2 - x2) + (StartY + PlateHeight / 2 - y2) * (StartY + PlateHeight / 2 - y2) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth) ? true : false;
                    C4In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3) + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y3) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth) ? true : false;

                    // On a circular plate a cell is kept only when all four corners are inside,
                    // which drops every cell crossing the rim.
                    if (PlateisCircle && !(C1In && C2In && C3In && C4In))
                    {
                        continue;
                    }

                    // On a rectangular plate these four checks drop a cell whose outer corner
                    // falls within skipWidth by skipLength of a plate corner, cutting the plate's
                    // corners out of the grid.
                    if (PlateisCircle == false && x0 < StartX + skipWidth && y0 < StartY + skipLength)
                    {
                        continue;
                    }

                    if (PlateisCircle == false && x1 > StartX + PlateWidth - skipWidth && y1 < StartY + skipLength)
                    {
                        continue;
                    }

                    if (PlateisCircle == false && x3 < StartX + skipWidth && y3 > StartY + PlateHeight - skipLength)
                    {
                        continue;
                    }

                    if (PlateisCircle == false && x2 > StartX + PlateWidth - skipWidth && y2 > StartY + PlateHeight - skipLength)
                    {
                        continue;
                    }

                    // Box-overlap test between the cell and the region iP1x..iP2x by iP1y..iP3y.
                    // Any overlap, even partial, drops the cell, and only when isIgnore and
                    // isIgnoreDisplay are both set.
                    if (isIgnore && isIgnoreDisplay && x2 > iP1x && x0 < iP2x && y2 > iP1y && y1 < iP3y)
                    {
                        continue;
                    }

                    graphicNum++;
                    NewCol++;

                    // Center is divided by the ratio and shifted back by half of Width minus
                    // plateWidth, moving it out of drawing units.
                    centerX.Add((x0 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                    centerY.Add((y0 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);

                    // Each kept cell starts with zero offsets and a zero rotation flag.
                    offsetX.Add(0);
                    offsetY.Add(0);
                    isrotateList.Add(0);
                }
                colnumList.Add(NewCol);
            }
        }
        #endregion

        #region 将图形画上
        /// <summary>
        /// Draws every kept cell as a filled square polygon, optionally outlined and numbered, then
        /// adds one cell's corner offsets to pointX and pointY. Marks the layout with model "S".
        /// </summary>
        private void PaintMainSquare(SvgDocument g)
        {
            //每个图形的高度和宽度，列数和行数,起始点x,y
            int i = 0;
            model = "S";

            // Only offsetX and offsetY are replaced with new lists here; centerX, centerY and
            // isrotateList keep their earlier entries and grow again.
            offsetX = new List<float>();
            offsetY = new List<float>();

            for (i = 0; i < rowCount; i++)
            {
                // j counts cells drawn in this row, not the column index k, so jaggeArrayColor[i]
                // is read by kept position and needs at least as many entries as the row keeps.
                int j = 0;
                for (int k = 0; k < colCount; k++)
                {
                    float x0 = (float)(newGrWidth + spacingOffect) * k + StartX + plateSpaceWidth + placeWideSpace;
                    float y0 = (float)(newGrWidth + spacingHeightOffect) * i + StartY + plateSpaceHeight + placeHeghtSpace;

                    float x1 = (float)(newGrWidth + spacingOffect) * k + StartX + newGrWidth + plateSpaceWidth + placeWideSpace;
                    float y1 = y0;

                    float x2 = x1;
                    float y2 = (float)(newGrHeigh + spacingHeightOffect) * i + StartY + newGrHeigh + plateSpaceHeight + placeHeghtSpace;

                    float x3 = x0;
                    float y3 = y2;

                    PointF p0 = new PointF(x0, y0);
                    PointF p1 = new PointF(x1, y1);
                    PointF p2 = new PointF(x2, y2);
                    PointF p3 = new PointF(x3, y3);
                    // p4 repeats p0 so the point list closes the square.
                    PointF p4 = new PointF(x0, y0);

                    PointF[] p = { p0, p1, p2, p3, p4 };

                    C1In = (StartX + PlateWidth / 2 - x0) * (StartX + PlateWidth / 2 - x0) + (StartY + PlateHeight / 2 - y0) * (StartY + PlateHeight / 2 - y0) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth) ? true : false;
                    C2In = (StartX + PlateWidth / 2 - x1) * (StartX + PlateWidth / 2 - x1) + (StartY + PlateHeight / 2 - y1) * (StartY + PlateHeight / 2 - y1) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth) ? true : false;
                    C3In = (StartX + PlateWidth / 2 - x2) * (StartX + PlateWidth / 2 - x2) + (StartY + PlateHeight / 2 - y2) * (StartY + PlateHeight / 2 - y2) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth) ? true : false;
                    C4In = (StartX + PlateWidth / 2 - x3) * (StartX + PlateWidth / 2 - x3) + (StartY + PlateHeight / 2 - y3) * (StartY + PlateHeight / 2 - y3) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth) ? true : false;

                    // The circular branch keeps only cells fully inside the circle, then applies
                    // the same ignore-region overlap test as GetArrowInfoSquare.
                    if (PlateisCircle)
                    {
                        if (!(C1In && C2In && C3In && C4In))
                        {
                            continue;
                        }

                        if (isIgnore && isIgnoreDisplay && x2 > iP1x && x0 < iP2x && y2 > iP1y && y1 < iP3y)
                        {
                            continue;
                        }

                        using SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[i][j]);
                        // The brush declared with using is disposed when this branch block ends,
                        // once per drawn cell.
                        SvgGraphicsHelper.FillPolygon(g, myBrush, p);

                        if (isRenderBorder)
                        {
                            SvgGraphicsHelper.DrawPolygon(g, borderPen, p);
                            // The label starts a quarter cell in from the top-left corner, with a
                            // font size of a quarter of the cell width. numIndex is not reset in
                            // this method, so numbering continues from its current value.
                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", (float)(newGrWidth / 4)), SvgxBrushes.Black, (float)(newGrWidth / 4 + (newGrWidth + spacingOffect) * k + StartX + plateSpaceWidth + placeWideSpace), (float)(newGrHeigh / 4 + (newGrHeigh + spacingHeightOffect) * i + StartY + plateSpaceHeight + placeHeghtSpace));
                        }

                        j++;
                        numIndex++;
                        graphicNum++;

                        centerX.Add((x0 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                        centerY.Add((y0 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);

                        offsetX.Add(0);
                        offsetY.Add(0);
                        isrotateList.Add(0);
                    }
                    else
                    {
                        // The rectangular branch repeats the corner-cutout rules before the
                        // ignore-region test.
                        if (x0 < StartX + skipWidth && y0 < StartY + skipLength)
                        {
                            continue;
                        }

                        if (x1 > StartX + PlateWidth - skipWidth && y1 < StartY + skipLength)
                        {
                            continue;
                        }

                        if (x3 < StartX + skipWidth && y3 > StartY + PlateHeight - skipLength)
                        {
                            continue;
                        }

                        if (x2 > StartX + PlateWidth - skipWidth && y2 > StartY + PlateHeight - skipLength)
                        {
                            continue;
                        }

                        if (isIgnore && isIgnoreDisplay && x2 > iP1x && x0 < iP2x && y2 > iP1y && y1 < iP3y)
                        {
                            continue;
                        }

                        using SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[i][j]);
                        SvgGraphicsHelper.FillPolygon(g, myBrush, p);

                        if (isRenderBorder)
                        {
                            SvgGraphicsHelper.DrawPolygon(g, borderPen, p);
                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", (float)(newGrWidth / 4)), SvgxBrushes.Black, (float)(newGrWidth / 4 + (newGrWidth + spacingOffect) * k + StartX + plateSpaceWidth + placeWideSpace), (float)(newGrHeigh / 4 + (newGrHeigh + spacingHeightOffect) * i + StartY + plateSpaceHeight + placeHeghtSpace));
                        }

                        j++;
                        numIndex++;
                        graphicNum++;

                        centerX.Add((x0 + (newGrWidth / 2)) / ratioWidth - (Width - plateWidth) / 2);
                        centerY.Add((y0 + (newGrHeigh / 2)) / ratioHeight - (Height - plateHeight) / 2);

                        offsetX.Add(0);
                        offsetY.Add(0);
                        isrotateList.Add(0);
                    }
                }
            }

            // Half the cell's size in scaled units, matching the division used for centerX and
            // centerY.
            float poingnewGrWidth = newGrWidth / 2 / ratioWidth;
            float poingnewGrHeigh = newGrHeigh / 2 / ratioHeight;
            float pointx, pointy;
            pointx = -poingnewGrWidth;
            pointy = -poingnewGrHeigh;

            // Four corner offsets around a cell center are added on each call: top-left,
            // top-right, bottom-right, bottom-left. For example, newGrWidth 20 with ratioWidth 2
            // gives x offsets of -5 and 5.
            pointX.Add(pointx);
            pointY.Add(pointy);

            pointx = poingnewGrWidth;
            pointX.Add(pointx);
            pointY.Add(pointy);

            pointx = poingnewGrWidth;
            pointy = poingnewGrHeigh;
            pointX.Add(pointx);
            pointY.Add(pointy);

            pointx = -poingnewGrWidth;
            pointX.Add(pointx);
            pointY.Add(pointy);
        }
        #endregion
    }
}
