/*
 * Lays out and paints plate cells for the Bar render style. Each cell is a slanted parallelogram
 * on a circular or rectangular plate, and cells inside a central ignore rectangle can be skipped.
 * GetArrowInf clears the shared layout lists, computes the ignore rectangle, runs the layout
 * method for the current style, then builds a per-row color grid from the kept-cell counts.
 * PaintMainBar repeats the Bar geometry and fills each kept cell from that grid, so GetArrowInf
 * must have run first with the same settings. SetColorByNum paints a count of cells red in
 * flattened order, using a grouped order for crisscross bar layouts.
 */
#region using

using PlateStatus;
using PlateStatusSVG.SvgHelper;
using Svg;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

#endregion using

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        #region BrcodeFormBar Render

        #region 条码排孔

        /// <summary>
        /// Paints the first CurrentNum cells red. Cells are counted in the flattened row-major
        /// order that InitColorArray stores in numX (row) and numY (position in row), and each
        /// row/position pair is handed to SetColorByLocation. CurrentNum must not exceed the number
        /// of cells in that order.
        /// </summary>
        public void SetColorByNum(int CurrentNum)
        {
            // RealNum is the size of one group of consecutive slots in the crisscross layout,
            // intervalCout + 1, and it matches the group size GetArrowInfoBar uses for centerX.
            int RealNum = intervalCout + 1;
            if (isCrissCross)
            {
                // The grouped order applies only to crisscross Bar layouts. Other styles with
                // crisscross on fall through to the plain sequential loop after this block.
                if (renderStyle == RenderStyle.Bar)
                {
                    {
                        int AllNum;
                        // In crisscross Bar mode, a suckerCount outside 1..6 returns here without
                        // painting anything.
                        switch (suckerCount)
                        {
                            default:
                                return;

                            // A single sucker paints cells in plain sequential order.
                            case 1:
                                for (int i = 0; i < CurrentNum; i++)
                                {
                                    SetColorByLocation(numX[i], numY[i], Color.Red);
                                }
                                return;

                            case 2:
                                // AllNum is how many whole picks fit into CurrentNum when each
                                // pick takes suckerCount cells. currentCout is that count's
                                // position inside the current group, and it is stored in the
                                // shared field.
                                AllNum = CurrentNum / 2;
                                currentCout = AllNum % RealNum;
                                // An exact multiple of RealNum, including zero, counts as a full
                                // group rather than an empty one. For example, AllNum 6 with
                                // RealNum 3 gives currentCout 3, not 0.
                                if (AllNum % RealNum == 0)
                                {
                                    currentCout = RealNum;
                                }
                                else
                                {
                                    currentCout = AllNum % RealNum;
                                }
                                // Everything before the partial tail is painted in order. The tail
                                // holds back currentCout cells for each sucker after the first.
                                for (int i = 0; i < CurrentNum - currentCout; i++)
                                {
                                    SetColorByLocation(numX[i], numY[i], Color.Red);
                                }
                                for (int i = 0; i < currentCout; i++)
                                {
                                    // Each tail cell is taken from the next group, counting
                                    // backwards. Trace with intervalCout 2 (RealNum 3) and
                                    // CurrentNum 4: AllNum 2 and currentCout 2, so the first loop
                                    // paints indices 0 and 1, and this loop paints 4-2-0+2=4 and
                                    // 4-2-1+2=3, giving cells 0, 1, 3 and 4.
                                    SetColorByLocation(numX[CurrentNum - currentCout - i + 1 * intervalCout], numY[CurrentNum - currentCout - i + 1 * intervalCout], Color.Red);
                                }
                                return;

                            // Follows the same pattern as two suckers. The sequential part stops
                            // (suckerCount-1)*currentCout cells short. For sucker group g, the
                            // tail index is that base minus i plus g*RealNum-1, which the code
                            // writes as g*intervalCout+(g-1).
                            case 3:
                                AllNum = CurrentNum / 3;
                                currentCout = AllNum % RealNum;
                                if (AllNum % RealNum == 0)
                                {
                                    currentCout = RealNum;
                                }
                                else
                                {
                                    currentCout = AllNum % RealNum;
                                }
                                // Two tail runs are held back here, one for each extra sucker.
                                for (int i = 0; i < CurrentNum - 2 * currentCout; i++)
                                {
                                    SetColorByLocation(numX[i], numY[i], Color.Red);
                                }
                                for (int i = 0; i < currentCout; i++)
                                {
                                    SetColorByLocation(numX[CurrentNum - 2 * currentCout - i + 1 * intervalCout], numY[CurrentNum - 2 * currentCout - i + 1 * intervalCout], Color.Red);
                                    // The second extra sucker sits one more group further on:
                                    // 2*intervalCout+1 equals 2*RealNum-1.
                                    SetColorByLocation(numX[CurrentNum - 2 * currentCout - i + 2 * intervalCout + 1], numY[CurrentNum - 2 * currentCout - i + 2 * intervalCout + 1], Color.Red);
                                }
                                return;

                            // Four suckers use the same scheme, with three tail runs at offsets
                            // RealNum-1, 2*RealNum-1 and 3*RealNum-1.
                            case 4:
                                AllNum = CurrentNum / 4;
                                currentCout = AllNum % RealNum;
                                if (AllNum % RealNum == 0)
                                {
                                    currentCout = RealNum;
                                }
                                else
                                {
                                    currentCout = AllNum % RealNum;
                                }
                                for (int i = 0; i < CurrentNum - 3 * currentCout; i++)
                                {
                                    SetColorByLocation(numX[i], numY[i], Color.Red);
                                }
                                for (int i = 0; i < currentCout; i++)
                                {
                                    SetColorByLocation(numX[CurrentNum - 3 * currentCout - i + 1 * intervalCout], numY[CurrentNum - 3 * currentCout - i + 1 * intervalCout], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 3 * currentCout - i + 2 * intervalCout + 1], numY[CurrentNum - 3 * currentCout - i + 2 * intervalCout + 1], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 3 * currentCout - i + 3 * intervalCout + 2], numY[CurrentNum - 3 * currentCout - i + 3 * intervalCout + 2], Color.Red);
                                }
                                return;

                            // Five suckers use the same scheme, with four tail runs at offsets
                            // g*RealNum-1 for g from 1 to 4.
                            case 5:
                                AllNum = CurrentNum / 5;
                                currentCout = AllNum % RealNum;
                                if (AllNum % RealNum == 0)
                                {
                                    currentCout = RealNum;
                                }
                                else
                                {
                                    currentCout = AllNum % RealNum;
                                }
                                for (int i = 0; i < CurrentNum - 4 * currentCout; i++)
                                {
                                    SetColorByLocation(numX[i], numY[i], Color.Red);
                                }
                                for (int i = 0; i < currentCout; i++)
                                {
                                    SetColorByLocation(numX[CurrentNum - 4 * currentCout - i + 1 * intervalCout], numY[CurrentNum - 4 * currentCout - i + 1 * intervalCout], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 4 * currentCout - i + 2 * intervalCout + 1], numY[CurrentNum - 4 * currentCout - i + 2 * intervalCout + 1], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 4 * currentCout - i + 3 * intervalCout + 2], numY[CurrentNum - 4 * currentCout - i + 3 * intervalCout + 2], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 4 * currentCout - i + 4 * intervalCout + 3], numY[CurrentNum - 4 * currentCout - i + 4 * intervalCout + 3], Color.Red);
                                }
                                return;

                            // Six suckers use the same scheme, with five tail runs at offsets
                            // g*RealNum-1 for g from 1 to 5.
                            case 6:
                                AllNum = CurrentNum / 6;
                                currentCout = AllNum % RealNum;
                                if (AllNum % RealNum == 0)
                                {
                                    currentCout = RealNum;
                                }
                                else
                                {
                                    currentCout = AllNum % RealNum;
                                }
                                for (int i = 0; i < CurrentNum - 5 * currentCout; i++)
                                {
                                    SetColorByLocation(numX[i], numY[i], Color.Red);
                                }
                                for (int i = 0; i < currentCout; i++)
                                {
                                    SetColorByLocation(numX[CurrentNum - 5 * currentCout - i + 1 * intervalCout], numY[CurrentNum - 5 * currentCout - i + 1 * intervalCout], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 5 * currentCout - i + 2 * intervalCout + 1], numY[CurrentNum - 5 * currentCout - i + 2 * intervalCout + 1], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 5 * currentCout - i + 3 * intervalCout + 2], numY[CurrentNum - 5 * currentCout - i + 3 * intervalCout + 2], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 5 * currentCout - i + 4 * intervalCout + 3], numY[CurrentNum - 5 * currentCout - i + 4 * intervalCout + 3], Color.Red);
                                    SetColorByLocation(numX[CurrentNum - 5 * currentCout - i + 5 * intervalCout + 4], numY[CurrentNum - 5 * currentCout - i + 5 * intervalCout + 4], Color.Red);
                                }
                                return;
                        }
                    }
                }
                // Reached in crisscross mode only when the style is not Bar. It paints cells in
                // plain sequential order.
                for (int i = 0; i < CurrentNum; i++)
                {
                    SetColorByLocation(numX[i], numY[i], Color.Red);
                }
            }
            else
            {
                // Without crisscross, the first CurrentNum cells are painted in flattened order.
                for (int i = 0; i < CurrentNum; i++)
                {
                    SetColorByLocation(numX[i], numY[i], Color.Red);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole cell layout for the current style and plate size. It clears the
        /// per-cell lists, derives the ignore rectangle, runs the style's layout method (which
        /// refills colnumList and the center lists), then rebuilds the color grid. Any colors set
        /// earlier are reset to defaultColor. offsetX and offsetY are not cleared here, so the Bar
        /// layout appends to whatever they held.
        /// </summary>
        public void GetArrowInf()
        {
            graphicNum = 0;
            centerX = new List<float>();
            centerY = new List<float>();
            isrotateList = new List<float>();

            NewCol = 0;
            NewRow = 0;
            // colnumList receives one entry per grid row from the layout method, giving the number
            // of cells kept in that row. This includes rows where no cell was kept.
            colnumList = new List<int> { };

            // The ignore rectangle is centered on the plate. For example, plate width 100 and
            // ignore width 20 give ignoreX 40, so the rectangle spans x 40..60 relative to StartX.
            ignoreX = (plateWidth / 2) - (ignoreWidth / 2);
            ignoreY = (plateHeight / 2) - (ignoreHeight / 2);
            // The corners run P1 top-left, P2 top-right, P3 bottom-right, P4 bottom-left, in
            // absolute drawing coordinates. The Bar filter reads only P1, P2 and P3.
            iP1x = StartX + ignoreX;
            iP1y = StartY + ignoreY;
            iP2x = StartX + ignoreX + ignoreWidth;
            iP2y = iP1y;
            iP3x = iP2x;
            iP3y = StartY + ignoreY + ignoreHeight;
            iP4x = iP1x;
            iP4y = iP3y;

            // A style without a case here leaves colnumList empty, so the color grid and numX/numY
            // come out empty.
            switch (renderStyle)
            {
                case RenderStyle.Ellipse:
                    GetArrowInfoEllipse();
                    break;
                case RenderStyle.Rectangle:
                    GetArrowInfoRectangle();
                    break;
                case RenderStyle.Square:
                    GetArrowInfoSquare();
                    break;
                case RenderStyle.Triangle:
                    GetArrowInfoTriangle();
                    break;
                case RenderStyle.Pentagon:
                    GetArrowInfoPolygon80();
                    break;
                case RenderStyle.Rhombus35:
                    GetArrowInfoRhombus35();
                    break;
                case RenderStyle.Rhombus55:
                    GetArrowInfoRhombus55();
                    break;
                case RenderStyle.Rhombus80:
                    GetArrowInfoRhombus80();
                    break;
                case RenderStyle.Hexagon:
                    GetArrowInfoHexagon();
                    break;
                case RenderStyle.Octagonal:
                    GetArrowInfoOctagonal();
                    break;
                case RenderStyle.Bar:
                    GetArrowInfoBar();
                    break;
            }
            // colList receives the same list instance as colnumList, not a copy.
            colnumArrow = colnumList.ToArray();
            colList = colnumList;
            InitColorArray();
        }

        /// <summary>
        /// Builds jaggeArrayColor with one row per colnumList entry, each as long as that row's
        /// kept-cell count and filled with defaultColor. It also records the row-major row/position
        /// pair of every cell. For example, counts {2,3} give numX 0,0,1,1,1 and numY 0,1,0,1,2.
        /// SetColorByNum relies on this ordering.
        /// </summary>
        private void InitColorArray()
        {
            numListX = new List<int> { };
            numListY = new List<int> { };
            colnumArrow = colnumList.ToArray();
            int lenX = colnumArrow.Length;
            jaggeArrayColor = new Color[lenX][];
            for (int i = 0; i < jaggeArrayColor.Length; i++)
            {
                jaggeArrayColor[i] = new Color[colnumArrow[i]];
                for (int k = 0; k < jaggeArrayColor[i].Length; k++)
                {
                    jaggeArrayColor[i][k] = defaultColor;
                    numListX.Add(i);
                    numListY.Add(k);
                }
            }
            // The flat index arrays are read through NumListX and NumListY after the private lists
            // are filled.
            numX = NumListX.ToArray();
            numY = NumListY.ToArray();
        }

        /// <summary>
        /// A resize recomputes the layout from the current dimensions, which also resets every cell
        /// color.
        /// </summary>
        private void PlateStatus_Resize(object sender, EventArgs e)
        {
            GetArrowInf();
        }

        /// <summary>
        /// Computes the Bar grid and records the center and flags of each kept cell. The bar's
        /// horizontal extent is diameter*sin(angle), and its left side sits diameter*cos(angle)
        /// lower than its right. The grid is centered in the plate minus the plate margins. The row
        /// counts go into colnumList for InitColorArray. Layout positions for the suckers are then
        /// appended to centerX.
        /// </summary>
        private void GetArrowInfoBar()
        {
            newGrWidth = (float)(diameter * Math.Sin(Math.PI * angle / 180));
            newGrHeigh = rectangleHeight;

            // The vertical gap is stretched by 1/sin(angle). At 90 degrees it equals
            // spacingHeightOffect, and at 30 degrees it is doubled.
            newSpacingHeightOffect = (float)(spacingHeightOffect / Math.Sin(Math.PI * angle / 180));
            // rowCount and colCount are the number of whole pitches (cell plus gap) that fit
            // inside the margins. With a usable width of 100, newGrWidth 8 and spacingOffect 2,
            // colCount is floor(100/10), which is 10.
            rowCount = (int)Math.Floor(((PlateHeight - 2 * plateSpaceHeight) / (newGrHeigh + newSpacingHeightOffect)));
            colCount = (int)Math.Floor(((PlateWidth - 2 * plateSpaceWidth) / (newGrWidth + spacingOffect)));
            // The leftover space is split evenly on both sides, with one gap added back because
            // the last cell needs no trailing gap. Continuing the example, placeWideSpace is
            // (100-100+2)/2, which is 1, so the 98-unit grid has 1 unit on each side.
            placeHeghtSpace = ((PlateHeight - 2 * plateSpaceHeight) - (newGrHeigh + newSpacingHeightOffect) * rowCount + newSpacingHeightOffect) / 2;
            placeWideSpace = ((PlateWidth - 2 * plateSpaceWidth) - (newGrWidth + spacingOffect) * colCount + spacingOffect) / 2;

            // slotsOffset is the horizontal pitch between neighbouring columns, and the sucker
            // layout positions below are spaced in multiples of it.
            slotsOffset = newGrWidth + spacingOffect;
            for (int nr = 0; nr < rowCount; nr++)
            {
                NewCol = 0;
                for (int nc = 0; nc < colCount; nc++)
                {
                    // (LX, TY) is the lower-left-side corner. TY adds diameter*sin(90-angle),
                    // which equals diameter*cos(angle), below the row top.
                    float LX = (float)((newGrWidth + spacingOffect) * nc + StartX + plateSpaceWidth + placeWideSpace);
                    float TY = (float)((newGrHeigh + newSpacingHeightOffect) * nr + plateSpaceHeight + StartY + placeHeghtSpace + diameter * Math.Sin(Math.PI * (90 - angle) / 180));

                    // (newX, newY) is the upper-right corner, one bar width to the right at the
                    // row top. newX3/newY3 and newX2/newY2 are the same two corners moved down by
                    // the bar height.
                    float newX = (float)((newGrWidth + spacingOffect) * nc + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(Math.PI * angle / 180));
                    float newY = (float)((newGrHeigh + newSpacingHeightOffect) * nr + StartY + plateSpaceHeight + placeHeghtSpace);

                    float newX3 = newX;
                    float newY3 = (float)(newY + newGrHeigh);

                    float newX2 = LX;
                    float newY2 = (float)(TY + newGrHeigh);

                    // Each CnIn is true when that corner lies strictly inside a circle centered on
                    // the plate with radius PlateWidth/2 - plateSpaceWidth. Squared distances are
                    // compared, so no square root is needed. The radius uses the width alone, even
                    // when the plate is not square.
                    C1In = ((StartX + PlateWidth / 2 - LX) * (StartX + PlateWidth / 2 - LX) + (StartY + PlateHeight / 2 - TY) * (StartY + PlateHeight / 2 - TY) < ((PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth)));
                    C2In = ((StartX + PlateWidth / 2 - newX) * (StartX + PlateWidth / 2 - newX) + (StartY + PlateHeight / 2 - newY) * (StartY + PlateHeight / 2 - newY) < ((PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth)));
                    C3In = ((StartX + PlateWidth / 2 - newX3) * (StartX + PlateWidth / 2 - newX3) + (StartY + PlateHeight / 2 - newY3) * (StartY + PlateHeight / 2 - newY3) < ((PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth)));
                    C4In = ((StartX + PlateWidth / 2 - newX2) * (StartX + PlateWidth / 2 - newX2) + (StartY + PlateHeight / 2 - newY2) * (StartY + PlateHeight / 2 - newY2) < ((PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth)));

                    // On a circular plate a cell is kept only when all four corners are inside the
                    // circle. A rectangular plate keeps every grid cell unless the ignore
                    // rectangle removes it.
                    if (PlateisCircle)
                    {
                        if (C1In && C2In && C3In && C4In)
                        {
                            if (isIgnore && isIgnoreDisplay)
                            {
                                // The cell is kept only when its bounding box does not overlap the
                                // ignore rectangle. It must lie entirely left of, right of, above
                                // or below it: newY2 is the lowest point and newY the highest
                                // point of the slanted bar.
                                if (newX3 <= iP1x || LX >= iP2x || newY2 <= iP1y || newY >= iP3y)
                                {
                                    graphicNum++;
                                    NewCol++;
                                    // The center is taken from the cell's left X and lower-side Y
                                    // plus half the bar size. It is divided by the ratio and
                                    // shifted by half of (Width - plateWidth) to convert it back
                                    // into plate units.
                                    centerX.Add((LX + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2);
                                    centerY.Add((TY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0);
                                }
                            }
                            else
                            {
                                graphicNum++;
                                NewCol++;
                                centerX.Add((LX + newGrWidth / 2) / ratioWidth - (Width - plateWidth) / 2);
                                centerY.Add((TY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0);
                            }
                        }
                    }
                    else
                    {
                        // The rectangular-plate branch uses the same ignore test but records no
                        // per-cell centerX entry, only centerY and the zero offsets and rotation.
                        if (isIgnore == true && isIgnoreDisplay == true)
                        {
                            if (newX3 <= iP1x || LX >= iP2x || newY2 <= iP1y || newY >= iP3y)
                            {
                                graphicNum++;
                                NewCol++;
                                centerY.Add((TY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0);
                            }
                        }
                        else
                        {
                            graphicNum++;
                            NewCol++;
                            centerY.Add((TY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                            offsetX.Add(0);
                            offsetY.Add(0);
                            isrotateList.Add(0);
                        }
                    }
                }
                // A row count is added even when it is zero, so jaggeArrayColor keeps one row per
                // grid row. PaintMainBar depends on this when it advances its row index for every
                // grid row.
                colnumList.Add(NewCol);
            }


            // The sucker layout positions are appended to centerX after the per-cell centers, as
            // multiples of slotsOffset measured from the first column.
            if (isCrissCross)
            {
                plateCount = 0;
                switch (suckerCount)
                {
                    // With one sucker in crisscross mode, there is one position per column, listed
                    // once rather than per row.
                    case 1:
                        layoutCount = colCount / suckerCount;
                        for (int i = 0; i < layoutCount; i++)
                        {
                            centerX.Add((slotsOffset) * suckerCount * i);
                        }
                        break;

                    case 2:
                        layoutCount = 0;
                        // plateCount is the number of whole blocks in a row, where each block is
                        // intervalCout+1 slots times suckerCount. For example, colCount 12,
                        // intervalCout 1 and suckerCount 2 give 12/4, which is 3.
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        // Each row lists the first intervalCout+1 slots of every block. Continuing
                        // the example, that gives offsets 0, 1, 4, 5, 8 and 9 pitches. layoutCount
                        // ends as rowCount*plateCount*(intervalCout+1).
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add((slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;

                    // Suckers 3 to 6 repeat the same block listing, with the block width scaling
                    // by suckerCount. A crisscross suckerCount outside 1..6 appends nothing and
                    // leaves layoutCount as it was.
                    case 3:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add((slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;

                    case 4:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add((slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;

                    case 5:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add((slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;

                    case 6:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add((slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                // Without crisscross, there is one position every suckerCount columns, listed once
                // for the whole plate.
                layoutCount = colCount / suckerCount;
                for (int i = 0; i < layoutCount; i++)
                {
                    centerX.Add((slotsOffset) * suckerCount * i);
                }
            }
        }

        /// <summary>
        /// Draws every kept Bar cell into the SVG document, using the same geometry and keep/skip
        /// rules as GetArrowInfoBar. It relies on jaggeArrayColor from a GetArrowInf run with the
        /// same settings: the row index k and colIndex must stay within each row's kept-cell count.
        /// centerY, graphicNum and isrotateList are cleared only by GetArrowInf, so each call
        /// appends to them. offsetX and offsetY start fresh here.
        /// </summary>
        internal void PaintMainBar(SvgDocument g)
        {
            // k is the color-grid row and advances once per grid row. colIndex advances only for
            // kept cells, so it matches the counts stored in colnumList.
            int k = 0;
            model = "L";
            offsetX = new List<float>();
            offsetY = new List<float>();
            for (int nr = 0; nr < rowCount; nr++)
            {
                int colIndex = 0;
                for (int nc = 0; nc < colCount; nc++)
                {
                    float LX = (float)((newGrWidth + spacingOffect) * nc + StartX + plateSpaceWidth + placeWideSpace);
                    float TY = (float)((newGrHeigh + newSpacingHeightOffect) * nr + plateSpaceHeight + StartY + placeHeghtSpace + diameter * Math.Sin(Math.PI * (90 - angle) / 180));

                    float newX = (float)((newGrWidth + spacingOffect) * nc + plateSpaceWidth + StartX + placeWideSpace + diameter * Math.Sin(Math.PI * angle / 180));
                    float newY = (float)((newGrHeigh + newSpacingHeightOffect) * nr + StartY + plateSpaceHeight + placeHeghtSpace);

                    float newX3 = newX;
                    float newY3 = (float)(newY + newGrHeigh);

                    float newX2 = LX;
                    float newY2 = (float)(TY + newGrHeigh);

                    // NP5 repeats NP1 to close the parallelogram outline.
                    PointF NP1 = new PointF(LX, TY);
                    PointF NP2 = new PointF(newX, newY);
                    PointF NP3 = new PointF(newX3, newY3);
                    PointF NP4 = new PointF(newX2, newY2);
                    PointF NP5 = new PointF(LX, TY);

                    PointF[] pts = new PointF[] { NP1, NP2, NP3, NP4, NP5 };
                    C1In = ((StartX + PlateWidth / 2 - LX) * (StartX + PlateWidth / 2 - LX) + (StartY + PlateHeight / 2 - TY) * (StartY + PlateHeight / 2 - TY) < ((PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth)));
                    C2In = ((StartX + PlateWidth / 2 - newX) * (StartX + PlateWidth / 2 - newX) + (StartY + PlateHeight / 2 - newY) * (StartY + PlateHeight / 2 - newY) < ((PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth)));
                    C3In = ((StartX + PlateWidth / 2 - newX3) * (StartX + PlateWidth / 2 - newX3) + (StartY + PlateHeight / 2 - newY3) * (StartY + PlateHeight / 2 - newY3) < ((PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth)));
                    C4In = ((StartX + PlateWidth / 2 - newX2) * (StartX + PlateWidth / 2 - newX2) + (StartY + PlateHeight / 2 - newY2) * (StartY + PlateHeight / 2 - newY2) < ((PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth)));
                    if (PlateisCircle)
                    {
                        if (C1In && C2In && C3In && C4In)
                        {
                            if (isIgnore && isIgnoreDisplay)
                            {
                                if (newX3 <= iP1x || LX >= iP2x || newY2 <= iP1y || newY >= iP3y)
                                {
                                    // The brush is scoped to the fill and border of this single
                                    // cell and released right after.
                                    using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[k][colIndex]))
                                    {
                                        SvgGraphicsHelper.FillPolygon(g, brush, pts);
                                        if (isRenderBorder)
                                        {
                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                            // When the border is drawn on a circular plate, the
                                            // running numIndex label is also written in verdana at
                                            // a size of diameter/4, a quarter of the bar size in
                                            // from the left corner. numIndex is not reset by this
                                            // method, so numbering continues from its current
                                            // value.
                                            SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", (float)(diameter / 4)), SvgxBrushes.Black, (float)(LX + newGrWidth / 4), (float)(TY + newGrHeigh / 4));
                                        }
                                    }
                                    // The counters and lists advance only for drawn cells, so
                                    // numbering and centers follow the same order as the color
                                    // grid.
                                    colIndex++;
                                    numIndex++;   // 号码自动+1
                                    graphicNum++;   // 图形数量自动+1
                                    centerY.Add((TY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0);
                                }
                            }
                            else
                            {
                                using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[k][colIndex]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, brush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", (float)(diameter / 4)), SvgxBrushes.Black, (float)(LX + newGrWidth / 4), (float)(TY + newGrHeigh / 4));
                                    }
                                }
                                colIndex++;
                                numIndex++;   // 号码自动+1
                                graphicNum++;   // 图形数量自动+1
                                centerY.Add((TY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0);
                            }
                        }
                    }
                    else
                    {
                        // Rectangular plates use the same ignore test but draw no number labels.
                        if (isIgnore == true && isIgnoreDisplay == true)
                        {
                            if (newX3 <= iP1x || LX >= iP2x || newY2 <= iP1y || newY >= iP3y)
                            {
                                using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[k][colIndex]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, brush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                    }
                                }
                                colIndex++;
                                numIndex++;   // 号码自动+1
                                graphicNum++;   // 图形数量自动+1
                                centerY.Add((TY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0);
                            }
                        }
                        else
                        {
                            using (SvgxBrush brush = new SvgxBrush(jaggeArrayColor[k][colIndex]))
                            {
                                SvgGraphicsHelper.FillPolygon(g, brush, pts);
                                if (isRenderBorder)
                                {
                                    SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                }
                            }
                            colIndex++;
                            numIndex++;   // 号码自动+1
                            graphicNum++;   // 图形数量自动+1
                            centerY.Add((TY + newGrHeigh / 2) / ratioHeight - (Height - plateHeight) / 2);
                            offsetX.Add(0);
                            offsetY.Add(0);
                            isrotateList.Add(0);
                        }
                    }
                }
                // The color-grid row advances even when this grid row drew nothing, because
                // colnumList holds an entry, possibly zero, for every row.
                k++;
            }

            // The same sucker layout positions as GetArrowInfoBar are appended to centerX, but
            // here each is shifted by the left margin, the centering space and half a bar width,
            // so it lands at a column center.
            if (isCrissCross)
            {
                plateCount = 0;
                switch (suckerCount)
                {
                    case 1:
                        layoutCount = colCount / suckerCount;
                        for (int i = 0; i < layoutCount; i++)
                        {
                            centerX.Add(plateSpaceWidth + placeWideSpace + newGrWidth / 2 + (slotsOffset) * suckerCount * i);
                        }

                        break;

                    // This is the block listing from GetArrowInfoBar with the same plateCount and
                    // layoutCount rules, including the per-row repetition.
                    case 2:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add(plateSpaceWidth + placeWideSpace + newGrWidth / 2 + (slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;

                    case 3:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add(plateSpaceWidth + placeWideSpace + newGrWidth / 2 + (slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;

                    case 4:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add(plateSpaceWidth + placeWideSpace + newGrWidth / 2 + (slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;

                    case 5:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add(plateSpaceWidth + placeWideSpace + newGrWidth / 2 + (slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;

                    case 6:
                        layoutCount = 0;
                        plateCount = colCount / ((intervalCout + 1) * suckerCount);
                        for (int nr = 0; nr < rowCount; nr++)
                        {
                            for (int j = 0; j < plateCount; j++)
                            {
                                for (int i = 0; i < intervalCout + 1; i++)
                                {
                                    centerX.Add(plateSpaceWidth + placeWideSpace + newGrWidth / 2 + (slotsOffset) * i + (intervalCout + 1) * suckerCount * j * slotsOffset);
                                    layoutCount++;
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                // Without crisscross, this version repeats the positions for every row, so
                // rowCount*layoutCount entries are appended.
                layoutCount = colCount / suckerCount;
                for (int nr = 0; nr < rowCount; nr++)
                {
                    for (int i = 0; i < layoutCount; i++)
                    {
                        centerX.Add(plateSpaceWidth + placeWideSpace + newGrWidth / 2 + (slotsOffset) * suckerCount * i);
                    }
                }
            }
        }
        #endregion 条码排孔

        #endregion BrcodeFormBar Render
    }
}
