/*
 * Lays out a grid of six-sided well outlines on a plate and records a centre, a zero offset and a
 * rotation for every outline that passes filtering. GetArrowInfoPolygon80 first sizes one outline
 * from diameter, then derives row and column counts and centring margins from the plate size and
 * spacings, then walks rows and columns computing six vertices per cell. When isCrissCross is set,
 * columns alternate between an upright outline and one mirrored top to bottom (rotation 180) that
 * nests beside it; otherwise every cell is upright on a plain grid. A candidate is kept only if it
 * lies inside the circular or rectangular plate area and, when both ignore flags are set, outside
 * the ignore rectangle. Results are appended to the fields centerX, centerY, offsetX, offsetY,
 * isrotateList and colnumList and to the counter graphicNum, none of which this method clears.
 */
using System.Drawing;
using PlateStatus;

namespace PlateStatusCore.SVGLogic;

public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
{
    /// <summary>
    /// Returns nothing; all of its output goes into fields. Both layouts size the outline the same
    /// way. rowCount, colCount, placeHeghtSpace and placeWideSpace are overwritten on each call
    /// before they are read.
    /// </summary>
    private void GetArrowInfoPolygon80()
    {
        //水平方向的孔方框长 高 
        if (isCrissCross)
        {
            // Bounding height of one outline is d·sin50 + d·sin40/tan30. With diameter 15 this is
            // 11.49 + 16.70 ≈ 28.19, which is also the distance from the top vertex M2 down to the
            // bottom vertex M5 below.
            newGrHeigh = (float)(diameter * Math.Sin(50 * Math.PI / 180) + diameter * Math.Sin(40 * Math.PI / 180) / Math.Tan(30 * Math.PI / 180));
            // Bounding width is 2·d·cos10, which equals 2·d·sin80, so it matches M3X − M1X. With
            // diameter 15 it is ≈ 29.54.
            newGrWidth = (float)(2 * Math.Cos(10 * Math.PI / 180) * diameter);

            // Horizontal gap between paired outlines, built from spacingOffect and the outline's
            // slanted sides. With spacingOffect 4 and diameter 15: 4/cos20 ≈ 4.26, plus 15·sin40 ≈
            // 9.64, minus 15·sin50·tan20 ≈ 4.18, plus 15·sin10·tan20 ≈ 0.95, giving ≈ 10.67.
            newSpacingOffect = (float)((spacingOffect / Math.Cos(20 * Math.PI / 180) + Math.Sin(40 * Math.PI / 180) * diameter) -
                                       Math.Sin(50 * Math.PI / 180) * diameter * Math.Tan(20 * Math.PI / 180) +
                                       diameter * Math.Sin(10 * Math.PI / 180) * Math.Tan(20 * Math.PI / 180));

            // Rows that fit between the top and bottom margins at one pitch of newGrHeigh +
            // spacingHeightOffect each. With plateHeight 300, plateSpaceHeight 10 and
            // spacingHeightOffect 4 this is floor(280 / 32.19) = 8. A zero or negative result
            // leaves the row loop empty.
            rowCount = (int)Math.Floor((plateHeight - 2 * plateSpaceHeight) /
                                       (newGrHeigh + spacingHeightOffect));
            // Counts pairs of width newGrWidth + 2·newSpacingOffect and doubles them, so colCount
            // is always even. Math.Round can round up: 280 / 50.87 ≈ 5.50 becomes 6 pairs, or 12
            // columns, which is more than fit. Overhanging columns are rejected later by the
            // plate-area checks, not here.
            colCount = (int)(Math.Round((plateWidth - 2 * plateSpaceWidth) /
                                        (newGrWidth + newSpacingOffect * 2)) * 2);

            // Vertical centring margin: half of the height left after the top margin, rowCount
            // rows with rowCount − 1 gaps, and the bottom margin. With the numbers above this is
            // (300 − 10 − (32.19·7 + 28.19 + 10)) / 2 ≈ 13.24.
            placeHeghtSpace =
                (PlateHeight - (plateSpaceHeight) -
                 ((newGrHeigh + spacingHeightOffect) * (rowCount - 1) +
                  newGrHeigh + plateSpaceHeight)) /
                2;

            // rowNum1, rowNum2 and rowNum3 are right edges, taken before centring and without
            // StartX, of three candidate last columns: the mirrored outline at j = colCount − 1,
            // the upright one at j = colCount − 2, and the mirrored one at j = colCount − 3. Each
            // one is that column's M3X formula with placeWideSpace and StartX taken out.
            var rowNum1 = (float)((newGrWidth + 2 * newSpacingOffect) *
                                  (colCount / 2 - 1) + newGrWidth +
                                  newSpacingOffect + diameter * Math.Sin(80 * Math.PI / 180) + plateSpaceWidth);
            var rowNum2 =
                (float)((newGrWidth + 2 * newSpacingOffect) * (colCount / 2 - 1) + plateSpaceWidth +
                        2 * diameter * Math.Sin(80 * Math.PI / 180));
            var rowNum3 =
                (float)((newGrWidth + 2 * newSpacingOffect) * (colCount / 2 - 2) + newGrWidth +
                        newSpacingOffect + diameter * Math.Sin(80 * Math.PI / 180) + plateSpaceWidth);


            // Centres the grid on the first candidate whose right edge stays within plateWidth −
            // plateSpaceWidth; the last branch runs without testing rowNum3. With plateWidth 300
            // and the numbers above, rowNum1 ≈ 319.3 and rowNum2 ≈ 293.9 both exceed 290, so
            // rowNum3 ≈ 268.5 gives placeWideSpace ≈ 10.77. On a rectangular plate, columns 10 and
            // 11 then fail the right-edge test.
            if (rowNum1 < plateWidth - plateSpaceWidth)
            {
                placeWideSpace = (plateWidth - plateSpaceWidth - rowNum1) / 2;
            }
            else if (rowNum2 < plateWidth - plateSpaceWidth)
            {
                placeWideSpace = (plateWidth - plateSpaceWidth - rowNum2) / 2;
            }
            else
            {
                placeWideSpace = (plateWidth - plateSpaceWidth - rowNum3) / 2;
            }


            // One pass per row. NewCol counts the outlines accepted in this row and is added to
            // colnumList after the column loop, so colnumList gets one entry per row even when a
            // row keeps nothing.
            for (int i = 0; i < rowCount; i++)
            {
                NewCol = 0;
                for (var j = 0; j < colCount; j++)
                {
                    // Even columns hold the upright outline. Left point M1 and right point M3 sit
                    // d·sin10 below the top point M2, lower side points M4 and M6 sit d·sin50
                    // above the bottom point M5, and M2 and M5 share the centre x. The shape is
                    // widest (2·d·sin80) near its top.
                    if (j % 2 == 0)
                    {
                        // Pairs advance by newGrWidth + 2·newSpacingOffect, so j/2 is the pair
                        // index. placeWideSpace, StartX and plateSpaceWidth shift the whole grid.
                        float M1X = (float)((newGrWidth + 2 * newSpacingOffect) * j / 2 + placeWideSpace + StartX + plateSpaceWidth);
                        float M1Y = (float)((newGrHeigh + spacingHeightOffect) * i + plateSpaceHeight + StartY + placeHeghtSpace + diameter * Math.Sin(10 * Math.PI / 180));
                        float M2X = (float)(M1X + diameter * Math.Sin(80 * Math.PI / 180));
                        float M2Y = (float)((newGrHeigh + spacingHeightOffect) * i + StartY + placeHeghtSpace + plateSpaceHeight);
                        float M3X = (float)(M1X + 2 * diameter * Math.Sin(80 * Math.PI / 180));
                        float M3Y = (float)(M2Y + diameter * Math.Sin(10 * Math.PI / 180));
                        float M4X = (float)(M1X + diameter * (Math.Sin(80 * Math.PI / 180) + Math.Sin(40 * Math.PI / 180)));
                        float M4Y = (float)(M2Y + newGrHeigh - diameter * Math.Sin(50 * Math.PI / 180));
                        float M5X = M2X;
                        float M5Y = (float)(M2Y + newGrHeigh);
                        float M6X = (float)(M1X + diameter * (Math.Sin(80 * Math.PI / 180) - Math.Sin(40 * Math.PI / 180)));
                        float M6Y = M4Y;
                        PointF newPointF1 = new PointF(M1X,
                                                        M1Y);
                        PointF newPointF2 = new PointF(M2X,
                                                        M2Y);
                        PointF newPointF3 = new PointF(M3X,
                                                        M3Y);
                        PointF newPointF4 = new PointF(M4X,
                                                        M4Y);
                        PointF newPointF5 = new PointF(M5X,
                                                        M5Y);
                        PointF newPointF6 = new PointF(M6X,
                                                        M6Y);
                        PointF newPointF7 = new PointF(M1X,
                                                        M1Y);
                        // Vertices in drawing order, with the first point repeated at the end to
                        // close the outline.
                        var pointList = new PointF[7];
                        pointList[0] = newPointF1;
                        pointList[1] = newPointF2;
                        pointList[2] = newPointF3;
                        pointList[3] = newPointF4;
                        pointList[4] = newPointF5;
                        pointList[5] = newPointF6;
                        pointList[6] = newPointF7;
                        // C1In to C6In test each vertex against a circle centred at (StartX +
                        // PlateWidth/2, StartY + PlateHeight/2) with radius PlateWidth/2 −
                        // plateSpaceWidth. Squared distances are compared, so no square root is
                        // needed. With PlateWidth 300 and plateSpaceWidth 10 the radius is 140.
                        // The flags are computed for every cell but read only on circular plates.
                        C1In = (StartX + PlateWidth / 2 - M1X) * (StartX + PlateWidth / 2 - M1X) + (StartY + PlateHeight / 2 - M1Y) * (StartY + PlateHeight / 2 - M1Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C2In = (StartX + PlateWidth / 2 - M2X) * (StartX + PlateWidth / 2 - M2X) + (StartY + PlateHeight / 2 - M2Y) * (StartY + PlateHeight / 2 - M2Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C3In = (StartX + PlateWidth / 2 - M3X) * (StartX + PlateWidth / 2 - M3X) + (StartY + PlateHeight / 2 - M3Y) * (StartY + PlateHeight / 2 - M3Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C4In = (StartX + PlateWidth / 2 - M4X) * (StartX + PlateWidth / 2 - M4X) + (StartY + PlateHeight / 2 - M4Y) * (StartY + PlateHeight / 2 - M4Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C5In = (StartX + PlateWidth / 2 - M5X) * (StartX + PlateWidth / 2 - M5X) + (StartY + PlateHeight / 2 - M5Y) * (StartY + PlateHeight / 2 - M5Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C6In = (StartX + PlateWidth / 2 - M6X) * (StartX + PlateWidth / 2 - M6X) + (StartY + PlateHeight / 2 - M6Y) * (StartY + PlateHeight / 2 - M6Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);

                        // A circular plate keeps an outline only when all six vertices lie
                        // strictly inside that circle. A rectangular plate uses the edge and
                        // corner tests in the else branch instead.
                        if (PlateisCircle)
                        {
                            if (C1In && C2In && C3In && C4In && C5In && C6In)
                            {
                                // The ignore rectangle applies only when isIgnore and
                                // isIgnoreDisplay are both true. If either is false, every outline
                                // that passes the plate-area test is kept.
                                if (isIgnore && isIgnoreDisplay )
                                {
                                    // Keeps the outline only if its bounding box does not overlap
                                    // the ignore bounds. That holds when it ends at or before iP1x
                                    // (M3X), starts at or after iP2x (M1X), ends at or before iP1y
                                    // (M5Y), or starts at or after iP3y (M2Y). The comparisons are
                                    // inclusive, so touching an edge counts as outside.
                                    if (M3X <= iP1x || M1X >= iP2x || M5Y <= iP1y || M2Y >= iP3y)
                                    {
                                        // Each accepted outline increments graphicNum and NewCol
                                        // and appends one entry to each of centerX, centerY,
                                        // offsetX, offsetY and isrotateList, so those lists grow
                                        // together and stay index-aligned.
                                        graphicNum++;
                                        NewCol++;

                                        // Only M2X is divided by ratioWidth, and half of Width −
                                        // plateWidth is then subtracted from the result. StartX is
                                        // part of M2X, so it is scaled as well.
                                        centerX.Add(
                                        M2X /ratioWidth-
                                        (Width - plateWidth) / 2 
                                        );
                                        // Distance from the top vertex M2 down to the recorded
                                        // centre is d·sin10 + d·sin80·tan30 ≈ 2.60 + 8.53 ≈ 11.13
                                        // for diameter 15. The mirrored outline uses ≈ 17.06 from
                                        // its top, and 11.13 + 17.06 ≈ 28.19 = newGrHeigh, so both
                                        // centres sit ≈ 11.13 from the end where the outline is
                                        // widest.
                                        var centerGap =
                                        (float)(diameter * Math.Sin(10 * Math.PI / 180) + diameter * Math.Sin(80 * Math.PI / 180) *
                                                Math.Tan(30 * Math.PI / 180));
                                        centerY.Add((M2Y + centerGap
                                                          ) / ratioHeight -
                                                    (Height - plateHeight) / 2 
                                                    );

                                        // Offsets are recorded as zero for every outline in this
                                        // method.
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        // Rotation 0 marks an upright outline; mirrored outlines
                                        // in odd columns record 180.
                                        isrotateList.Add(0f);
                                    }
                                }
                                else
                                {
                                    graphicNum++;
                                    NewCol++;


                                    centerX.Add(
                                    M2X / ratioWidth-
                                    (Width - plateWidth) / 2 
                                    );
                                    var centerGap = (float)(diameter * Math.Sin(10 * Math.PI / 180) +
                                                              diameter * Math.Sin(80 * Math.PI / 180) *
                                                              Math.Tan(30 * Math.PI / 180));
                                    centerY.Add((
                                                      M2Y + centerGap
                                                  ) / ratioHeight -
                                                (Height - plateHeight) / 2 
                                                );

                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0f);
                                }
                            }
                        }
                        else
                        {
                        // Rectangular plate: the right vertex must stay within plateWidth −
                        // plateSpaceWidth, and the outline is dropped if it reaches into any
                        // skipWidth by skipLength corner square. A corner clause fails only when
                        // both coordinates fall inside that corner. For example, the top-left
                        // clause rejects when M1X < StartX + skipWidth and M2Y < StartY +
                        // skipLength.
                        if (M3X <= StartX + plateWidth - plateSpaceWidth 
                            && (M1X >= StartX + skipWidth || M2Y >= StartY + skipLength)  //左上
                            && (M3X <= StartX + plateWidth - skipWidth  ||  M2Y >= StartY + skipLength)   //上右
                            && (M3X <= StartX + plateWidth - plateSpaceWidth  ||  M2Y >= StartY + plateHeight - skipLength)  //右下
                            && (M1X >= StartX + skipWidth  ||  M5Y <= StartY + plateHeight - skipLength)  //下坐
                            && (M3X <= StartX + plateWidth - skipWidth  ||  M5Y <= StartY + plateHeight - skipLength)   //下右
                            )
                        {
                            // Same ignore-rectangle test as in the circular case above.
                            if (isIgnore && isIgnoreDisplay)
                            {
                                if (M3X <= iP1x || M1X >= iP2x || M5Y <= iP1y || M2Y >= iP3y)
                                {
                                    graphicNum++;
                                    NewCol++;

                                    centerX.Add(
                                    M2X / ratioWidth -
                                    (Width - plateWidth) / 2 
                                    );
                                    var centerGap =
                                       (float)(diameter * Math.Sin(10 * Math.PI / 180) + diameter * Math.Sin(80 * Math.PI / 180) *
                                               Math.Tan(30 * Math.PI / 180));
                                    centerY.Add((
                                                        M2Y + centerGap
                                                    ) / ratioHeight -
                                                (Height - plateHeight) / 2 
                                                );

                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(0f);
                                }
                            }
                            else
                            {
                                graphicNum++;
                                NewCol++;

                                centerX.Add(
                                M2X / ratioWidth 
                                - (Width - plateWidth) / 2 
                                );
                                var centerGap =
                                    (float)(diameter * Math.Sin(10 * Math.PI / 180) + diameter * Math.Sin(80 * Math.PI / 180) *
                                            Math.Tan(30 * Math.PI / 180));
                                centerY.Add((
                                                    M2Y + centerGap
                                                ) / ratioHeight -
                                            (Height - plateHeight) / 2 
                                            );

                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0f);
                            }
                        }
                        }
                    }
                    else
                    {
                        // Odd columns hold the mirrored outline. Top point M1 and bottom point M4
                        // share the centre x, M2 and M6 sit d·sin50 below the top, and M3 and M5
                        // sit d·sin10 above the bottom, with M5X and M3X as the left and right
                        // extremes. Its centre is ≈ 25.44 right of the upright partner's centre
                        // for diameter 15, so the two bounding boxes overlap by newGrWidth/2 −
                        // newSpacingOffect ≈ 4.1 and the shapes nest.
                        float M1X = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2 + newGrWidth + StartX + placeWideSpace + newSpacingOffect + plateSpaceWidth);
                        float M1Y = (float)((newGrHeigh + spacingHeightOffect) * i + StartY + placeHeghtSpace + plateSpaceHeight);
                        float M2X = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2 + newGrWidth + StartX + placeWideSpace + newSpacingOffect + diameter * Math.Sin(40 * Math.PI / 180) + plateSpaceWidth);
                        float M2Y = (float)((newGrHeigh + spacingHeightOffect) * i + plateSpaceHeight + StartY + placeHeghtSpace + diameter * Math.Sin(50 * Math.PI / 180));
                        float M3X = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2 + newGrWidth + StartX + placeWideSpace + newSpacingOffect + diameter * Math.Sin(80 * Math.PI / 180) + plateSpaceWidth);
                        float M3Y = (float)((newGrHeigh + spacingHeightOffect) * i + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh - diameter * Math.Sin(10 * Math.PI / 180));
                        float M4X = M1X;
                        float M4Y = (float)((newGrHeigh + spacingHeightOffect) * i + plateSpaceHeight + StartY + placeHeghtSpace + newGrHeigh);
                        float M5X = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2 + plateSpaceWidth + newGrWidth + StartX + placeWideSpace + newSpacingOffect - diameter * Math.Sin(80 * Math.PI / 180));
                        float M5Y = M3Y;
                        float M6X = (float)((newGrWidth + 2 * newSpacingOffect) * (j - 1) / 2 + newGrWidth + StartX + placeWideSpace + newSpacingOffect - diameter * Math.Sin(40 * Math.PI / 180) + plateSpaceWidth);
                        float M6Y = M2Y;

                        PointF newPointF1 = new PointF(M1X,
                                                        M1Y);
                        PointF newPointF2 = new PointF(M2X,
                                                        M2Y);
                        PointF newPointF3 = new PointF(M3X,
                                                        M3Y);
                        PointF newPointF4 = new PointF(M4X,
                                                        M4Y);
                        PointF newPointF5 = new PointF(M5X,
                                                        M5Y);
                        PointF newPointF6 = new PointF(M6X,
                                                        M6Y);
                        PointF newPointF7 = new PointF(M1X,
                                                        M1Y);
                        var pointList = new PointF[7];
                        pointList[0] = newPointF1;
                        pointList[1] = newPointF2;
                        pointList[2] = newPointF3;
                        pointList[3] = newPointF4;
                        pointList[4] = newPointF5;
                        pointList[5] = newPointF6;
                        pointList[6] = newPointF7;
                        // Same circle test as for upright outlines, applied to the mirrored
                        // vertices.
                        C1In = (StartX + PlateWidth / 2 - M1X) * (StartX + PlateWidth / 2 - M1X) + (StartY + PlateHeight / 2 - M1Y) * (StartY + PlateHeight / 2 - M1Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C2In = (StartX + PlateWidth / 2 - M2X) * (StartX + PlateWidth / 2 - M2X) + (StartY + PlateHeight / 2 - M2Y) * (StartY + PlateHeight / 2 - M2Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C3In = (StartX + PlateWidth / 2 - M3X) * (StartX + PlateWidth / 2 - M3X) + (StartY + PlateHeight / 2 - M3Y) * (StartY + PlateHeight / 2 - M3Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C4In = (StartX + PlateWidth / 2 - M4X) * (StartX + PlateWidth / 2 - M4X) + (StartY + PlateHeight / 2 - M4Y) * (StartY + PlateHeight / 2 - M4Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C5In = (StartX + PlateWidth / 2 - M5X) * (StartX + PlateWidth / 2 - M5X) + (StartY + PlateHeight / 2 - M5Y) * (StartY + PlateHeight / 2 - M5Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        C6In = (StartX + PlateWidth / 2 - M6X) * (StartX + PlateWidth / 2 - M6X) + (StartY + PlateHeight / 2 - M6Y) * (StartY + PlateHeight / 2 - M6Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                        if (PlateisCircle)
                        {
                            if (C1In && C2In && C3In && C4In && C5In && C6In)
                            {
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    // Ignore-rectangle test using the mirrored shape's extremes:
                                    // M5X for left, M3X for right, M1Y for top and M4Y for bottom.
                                    if (M3X <= iP1x || M5X >= iP2x || M4Y <= iP1y || M1Y >= iP3y)
                                    {
                                        graphicNum++;
                                        NewCol++;

                                        // The recorded x is M1X, the top vertex, which is the
                                        // mirrored outline's horizontal centre.
                                        centerX.Add(
                                                M1X / ratioWidth -
                                                (Width - plateWidth) / 2 
                                                );
                                                // Places the centre ≈ 17.06 below M1Y for diameter
                                                // 15, which is the same distance from the widest end
                                                // as in the upright case.
                                                var centerGap =
                                                    (float)(diameter * Math.Sin(50 * Math.PI / 180) + diameter * Math.Sin(40 * Math.PI / 180) *
                                                            Math.Tan(30 * Math.PI / 180));
                                        centerY.Add((
                                                                          M1Y + centerGap 
                                                                      ) / ratioHeight -
                                                    (Height - plateHeight) / 2 
                                                    );
                                        offsetX.Add(0);
                                        offsetY.Add(0);
                                        // 180 marks this entry as the mirrored outline.
                                        isrotateList.Add(180f);
                                    }
                                }
                                else
                                {
                                    graphicNum++;
                                    NewCol++;


                                    centerX.Add(
                                                M1X / ratioWidth - 
                                                (Width - plateWidth) / 2 
                                                );
                                                var centerGap = (float)(diameter * Math.Sin(50 * Math.PI / 180) +
                                                                          diameter * Math.Sin(40 * Math.PI / 180) *
                                                                          Math.Tan(30 * Math.PI / 180));
                                    centerY.Add((
                                                                      M1Y + centerGap
                                                                  ) / ratioHeight -
                                                (Height - plateHeight) / 2 
                                                );
                                    offsetX.Add(0);
                                    offsetY.Add(0);
                                    isrotateList.Add(180f);
                                }
                            }
                        }
                        else
                        {
                        // Same rectangular checks as the upright case, written as nested ifs. The
                        // left, top and bottom corner tests use M5X, M1Y and M4Y where the upright
                        // case uses M1X, M2Y and M5Y.
                        if (M3X <= StartX + plateWidth - plateSpaceWidth) 
                        {
                                if (M5X >= StartX + skipWidth || M1Y >= StartY + skipLength) //左上
                                {
                                    if (M3X <= StartX + plateWidth - skipWidth || M1Y >= StartY + skipLength) //上右
                                    {
                                        if (M3X <= StartX + plateWidth - plateSpaceWidth || M2Y >= StartY + plateHeight - skipLength) //右下
                                        {
                                            if (M5X >= StartX + skipWidth || M4Y <= StartY + plateHeight - skipLength) //下左
                                            {
                                                if (M3X <= StartX + plateWidth - skipWidth || M4Y <= StartY + plateHeight - skipLength) //下右
                                                {
                                                    // Ignore test for the mirrored shape, with the same
                                                    // inclusive bounds as above.
                                                    if (isIgnore && isIgnoreDisplay)
                                                    {
                                                        if (M3X <= iP1x || M5X >= iP2x || M4Y <= iP1y || M1Y >= iP3y)
                                                        {
                                                            graphicNum++;
                                                            NewCol++;

                                                            centerX.Add(
                                                                            M1X / ratioWidth - (Width - plateWidth) / 2 
                                                                            );
                                                                            var centerGap =
                                                            (float)(diameter * Math.Sin(50 * Math.PI / 180) + diameter * Math.Sin(40 * Math.PI / 180) *
                                                                    Math.Tan(30 * Math.PI / 180));
                                                            centerY.Add((
                                                                                              M1Y + centerGap 
                                                                                          ) / ratioHeight -
                                                            (Height - plateHeight) / 2 
                                                            );
                                                            offsetX.Add(0);
                                                            offsetY.Add(0);
                                                            isrotateList.Add(180f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        graphicNum++;
                                                        NewCol++;


                                                        centerX.Add(
                                                                        M1X / ratioWidth - (Width - plateWidth) / 2  
                                                                        );
                                                                        var centerGap =
                                                        (float)(diameter * Math.Sin(50 * Math.PI / 180) + diameter * Math.Sin(40 * Math.PI / 180) *
                                                                Math.Tan(30 * Math.PI / 180));
                                                        centerY.Add((
                                                                                          M1Y + centerGap
                                                                                      ) / ratioHeight -
                                                        (Height - plateHeight) / 2  
                                                        );
                                                        offsetX.Add(0);
                                                        offsetY.Add(0);
                                                        isrotateList.Add(180f);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // One count per row, including rows where every outline was rejected (count 0).
                colnumList.Add(NewCol);
            }

            // The crisscross results are complete here, so the plain grid below is skipped.
            return;
        }


        // Plain grid: the outline size matches the crisscross case, but columns below are spaced
        // by spacingOffect alone rather than in pairs.
        newGrHeigh = (float)(diameter * Math.Sin(50 * Math.PI / 180) + diameter * Math.Sin(40 * Math.PI / 180) / Math.Tan(30 * Math.PI / 180));
        newGrWidth = (float)(2 * Math.Cos(10 * Math.PI / 180) * diameter);

        newSpacingOffect =
            (float)((spacingOffect / Math.Cos(20 * Math.PI / 180) + Math.Sin(40 * Math.PI / 180) * diameter) -
                    Math.Sin(50 * Math.PI / 180) * diameter * Math.Tan(20 * Math.PI / 180) +
                    diameter * Math.Sin(10 * Math.PI / 180) * Math.Tan(20 * Math.PI / 180));
        // Same row count as the crisscross case: 8 with the earlier numbers.
        rowCount = (int)Math.Floor((plateHeight - 2 * plateSpaceHeight) /
                                   (newGrHeigh + spacingHeightOffect));
        // Floor of the usable width over the column pitch newGrWidth + spacingOffect. With
        // plateWidth 300, plateSpaceWidth 10, spacingOffect 4 and diameter 15 this is floor(280 /
        // 33.54) = 8.
        colCount = (int)Math.Floor((plateWidth - 2 * plateSpaceWidth) / (newGrWidth + spacingOffect));
        // Half of the height left over after rowCount pitches, adding back one gap because the
        // last row has none after it. With SpacingHeightOffect 4 this is (280 − 32.19·8 + 4) / 2 ≈
        // 13.24.
        placeHeghtSpace =
            (plateHeight - 2 * plateSpaceHeight -
             (newGrHeigh + SpacingHeightOffect) * rowCount + SpacingHeightOffect) / 2;
        // The same centring horizontally: (280 − 33.54·8 + 4) / 2 ≈ 7.84. The 8 columns span
        // 8·29.54 + 7·4 ≈ 264.3 and sit centred in 280.
        placeWideSpace =
            (plateWidth - 2 * plateSpaceWidth -
             (newGrWidth + spacingOffect) * colCount + spacingOffect) / 2;


        // Every cell here is upright; NewCol again counts the accepted cells per row for
        // colnumList.
        for (int i = 0; i < rowCount; i++)
        {
            NewCol = 0;
            for (var j = 0; j < colCount; j++)
            {
                // Same vertex layout as an even crisscross column, but the column pitch is
                // newGrWidth + spacingOffect. placeWideSpace and placeHeghtSpace are added after
                // the float cast.
                float M1X = (float)((newGrWidth + spacingOffect) * j + StartX + plateSpaceWidth) + placeWideSpace;
                float M1Y = (float)((newGrHeigh + spacingHeightOffect) * i + plateSpaceHeight + StartY + diameter * Math.Sin(10 * Math.PI / 180)) + placeHeghtSpace;
                float M2X = (float)(M1X + diameter * Math.Sin(80 * Math.PI / 180));
                float M2Y = (float)((newGrHeigh + spacingHeightOffect) * i + StartY + plateSpaceHeight) + placeHeghtSpace;
                float M3X = (float)(M1X + 2 * diameter * Math.Sin(80 * Math.PI / 180));
                float M3Y = (float)(M2Y + diameter * Math.Sin(10 * Math.PI / 180));
                float M4X = (float)(M1X + diameter * (Math.Sin(80 * Math.PI / 180) + Math.Sin(40 * Math.PI / 180)));
                float M4Y = (float)(M2Y + newGrHeigh - diameter * Math.Sin(50 * Math.PI / 180));
                float M5X = M2X;
                float M5Y = (float)(M2Y + newGrHeigh);
                float M6X = (float)(M1X + diameter * (Math.Sin(80 * Math.PI / 180) - Math.Sin(40 * Math.PI / 180)));
                float M6Y = M4Y;

                PointF newPointF1 = new PointF(M1X,
                                                M1Y);
                PointF newPointF2 = new PointF(M2X,
                                                M2Y);
                PointF newPointF3 = new PointF(M3X,
                                                M3Y);
                PointF newPointF4 = new PointF(M4X,
                                                M4Y);
                PointF newPointF5 = new PointF(M5X,
                                                M5Y);
                PointF newPointF6 = new PointF(M6X,
                                                M6Y);
                PointF newPointF7 = new PointF(M1X,
                                               M1Y);
                
                var pointList = new PointF[7];
                pointList[0] = newPointF1;
                pointList[1] = newPointF2;
                pointList[2] = newPointF3;
                pointList[3] = newPointF4;
                pointList[4] = newPointF5;
                pointList[5] = newPointF6;
                pointList[6] = newPointF7;


                // Circle membership for the six vertices, identical to the crisscross test:
                // squared distance to the plate centre against (PlateWidth/2 − plateSpaceWidth)².
                C1In = (StartX + PlateWidth / 2 - M1X) * (StartX + PlateWidth / 2 - M1X) + (StartY + PlateHeight / 2 - M1Y) * (StartY + PlateHeight / 2 - M1Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                C2In = (StartX + PlateWidth / 2 - M2X) * (StartX + PlateWidth / 2 - M2X) + (StartY + PlateHeight / 2 - M2Y) * (StartY + PlateHeight / 2 - M2Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                C3In = (StartX + PlateWidth / 2 - M3X) * (StartX + PlateWidth / 2 - M3X) + (StartY + PlateHeight / 2 - M3Y) * (StartY + PlateHeight / 2 - M3Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                C4In = (StartX + PlateWidth / 2 - M4X) * (StartX + PlateWidth / 2 - M4X) + (StartY + PlateHeight / 2 - M4Y) * (StartY + PlateHeight / 2 - M4Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                C5In = (StartX + PlateWidth / 2 - M5X) * (StartX + PlateWidth / 2 - M5X) + (StartY + PlateHeight / 2 - M5Y) * (StartY + PlateHeight / 2 - M5Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);
                C6In = (StartX + PlateWidth / 2 - M6X) * (StartX + PlateWidth / 2 - M6X) + (StartY + PlateHeight / 2 - M6Y) * (StartY + PlateHeight / 2 - M6Y) < (PlateWidth / 2 - plateSpaceWidth) * (PlateWidth / 2 - plateSpaceWidth);

                if (PlateisCircle)
                {
                    // On a circular plate, all six vertices must be strictly inside the circle; a
                    // single vertex on or outside it rejects the outline.
                    if (C1In && C2In && C3In && C4In && C5In && C6In)
                    {
                        if (isIgnore && isIgnoreDisplay )
                        {
                            // Upright bounding-box test against iP1x, iP2x, iP1y and iP3y. An
                            // outline touching the rectangle's edge is still kept.
                            if (M3X <= iP1x || M1X >= iP2x || M5Y <= iP1y || M2Y >= iP3y)
                            {
                                graphicNum++;
                                NewCol++;

                                centerX.Add(
                                M2X / ratioWidth - 
                                (Width - plateWidth) / 2 
                                );
                                // Places the centre ≈ 11.13 below the top vertex for diameter 15,
                                // as in the crisscross upright case.
                                var centerGap = (float)(diameter * Math.Sin(10 * Math.PI / 180) + diameter * Math.Sin(80 * Math.PI / 180) *
                                           Math.Tan(30 * Math.PI / 180));
                                centerY.Add((
                                                      M2Y + centerGap 
                                                  ) / ratioHeight - 
                                            (Height - plateHeight) / 2 
                                            );

                                offsetX.Add(0);
                                offsetY.Add(0);
                                isrotateList.Add(0f);
                            }
                        }
                        else
                        {
                            // Same recording as above, without the ignore-rectangle test.
                            graphicNum++;
                            NewCol++;
                            centerX.Add(
                                M2X / ratioWidth -
                                (Width - plateWidth) / 2 
                                );
                                var centerGap = (float)(diameter * Math.Sin(10 * Math.PI / 180) +
                                              diameter * Math.Sin(80 * Math.PI / 180) *
                                              Math.Tan(30 * Math.PI / 180));
                            centerY.Add((
                                                  M2Y + centerGap 
                                              )  / ratioHeight -
                                        (Height - plateHeight) / 2 
                                        );

                            offsetX.Add(0);
                            offsetY.Add(0);
                            isrotateList.Add(0f);
                        }
                    }
                }
                else
                {
                    // Rectangular plate: a right-edge test followed by the four corner-square
                    // exclusions, each failing only when both coordinates fall inside its corner.
                    if (M3X <= StartX + plateWidth - plateSpaceWidth)
                    {
                        if (M1X >= StartX + skipWidth || M2Y >= StartY + skipLength) //左上
                        {
                            if (M3X <= StartX + plateWidth - skipWidth || M2Y >= StartY + skipLength) //上右
                            {
                                if (M3X <= StartX + plateWidth - plateSpaceWidth || M2Y >= StartY + plateHeight - skipLength) //右下
                                {
                                    if (M1X >= StartX + skipWidth || M5Y <= StartY + plateHeight - skipLength) //下左
                                    {
                                        if (M3X <= StartX + plateWidth - skipWidth || M5Y <= StartY + plateHeight - skipLength) //下右
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                // Kept only when the outline's bounding box does not
                                                // overlap the ignore rectangle.
                                                if (M3X <= iP1x || M1X >= iP2x || M5Y <= iP1y || M2Y >= iP3y)
                                                {
                                                    graphicNum++;
                                                    NewCol++;

                                                    centerX.Add(
                                                    M2X / ratioWidth -
                                                    (Width - plateWidth) / 2 
                                                    );
                                                    var centerGap = (float)(diameter * Math.Sin(10 * Math.PI / 180) +
                                               diameter * Math.Sin(80 * Math.PI / 180) *
                                               Math.Tan(30 * Math.PI / 180));
                                                    centerY.Add((
                                                                            M2Y + centerGap
                                                                        ) / ratioHeight -
                                                    (Height - plateHeight) / 2 
                                                    );

                                                    // Every plain-grid outline records zero offsets and
                                                    // rotation 0.
                                                    offsetX.Add(0);
                                                    offsetY.Add(0);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                            else
                                            {
                                                graphicNum++;
                                                NewCol++;

                                                centerX.Add(
                                                M2X / ratioWidth 
                                                - (Width - plateWidth) / 2 
                                                );
                                                var centerGap = (float)(diameter * Math.Sin(10 * Math.PI / 180) +
                                               diameter * Math.Sin(80 * Math.PI / 180) *
                                               Math.Tan(30 * Math.PI / 180));
                                                centerY.Add((
                                                                        M2Y + centerGap
                                                                    ) / ratioHeight -
                                                (Height - plateHeight) / 2 
                                                );

                                                offsetX.Add(0);
                                                offsetY.Add(0);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Adds one count of accepted outlines per row, so each call appends rowCount entries
            // to colnumList after any it already holds.
            colnumList.Add(NewCol);
        }
    }

}
