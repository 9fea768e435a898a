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
            int indexArray = 0;
            int index = 0;

            model = "D";
            offsetX = new List<float>();
            offsetY = new List<float>();
            PointF A1 = new PointF(0, GrHeight / 2);
            PointF A2 = new PointF(GrWidth / 2, 0);
            PointF A3 = new PointF(GrWidth, A1.Y);
            PointF A4 = new PointF(A2.X, GrHeight);

            pointX.Add(A1.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A1.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A2.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A2.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A3.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A3.Y / ratioHeight - A1.Y / ratioHeight);
            pointX.Add(A4.X / ratioWidth - A2.X / ratioWidth);
            pointY.Add(A4.Y / ratioHeight - A1.Y / ratioHeight);
            switch (rotateAngle)
            {
                case AngleStyle.Angle0:
                    if (isCrissCross)//锯齿y轴交叉
                    {
                        for (int i = 0; i < rowCount; i++)
                        {
                            index = 0;
                            for (int j = 0; j < colCount; j++)
                            {
                                // 计算菱形的四个点的坐标（偶数行 / 奇数行错位）
                                float leftX, leftY, topX, topY, rightX, bottomY;
                                if (i % 2 == 0)
                                {
                                    leftX = (float)((double)(newGrWidth + spacingOffect) * (double)j + (double)StartX + (double)placeWideSpace + (double)plateSpaceWidth);
                                    leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)i / 2.0 + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight + (double)(newGrHeigh / 2f));
                                    topX = (float)((double)(newGrWidth + spacingOffect) * (double)j + (double)(newGrWidth / 2f) + (double)StartX + (double)placeWideSpace + (double)plateSpaceWidth);
                                    topY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)i / 2.0 + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight);
                                    rightX = (float)((double)(newGrWidth + spacingOffect) * (double)j + (double)plateSpaceWidth + (double)StartX + (double)placeWideSpace + (double)newGrWidth);
                                    bottomY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)i / 2.0 + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight + (double)newGrHeigh);
                                }
                                else
                                {
                                    float rowOffsetX = (float)((double)(newGrWidth * 2f + spacingOffect) / 2.0 - (double)(newGrWidth / 2f) + (double)StartX);
                                    leftX = (float)((double)(newGrWidth + spacingOffect) * (double)j + (double)plateSpaceWidth + (double)rowOffsetX + (double)placeWideSpace);
                                    leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)(i - 1) / 2.0 + (double)plateSpaceHeight + (double)StartY + (double)placeHeghtSpace + (double)newGrHeigh + (double)newSpacingHeightOffect);
                                    topX = (float)((double)leftX + (double)newGrWidth / 2.0);
                                    topY = (float)((double)leftY - (double)newGrHeigh / 2.0);
                                    rightX = (float)((double)leftX + (double)newGrWidth);
                                    bottomY = (float)((double)topY + (double)newGrHeigh);
                                }
                                float rightY = leftY;
                                float bottomX = topX;
                                PointF[] pts = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, rightY), new PointF(bottomX, bottomY), new PointF(leftX, leftY) };
                                C1In = ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                C2In = ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                C3In = ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                C4In = ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                //圆形板：四个顶点在内圆内；方形板：板孔范围且不在跳空区
                                bool isInside = PlateisCircle ? (C1In && C2In && C3In && C4In) : ((double)bottomY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && (double)rightX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)leftX >= (double)StartX + (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)leftX >= (double)StartX + (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength));
                                //不建胶区域之外
                                if (isInside && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y))
                                {
                                    using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                    {
                                        SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                        if (isRenderBorder)
                                        {
                                            SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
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
                    }

                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标
                            float leftX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)StartX + (double)placeWideSpace + (double)plateSpaceWidth);
                            float leftY = (float)((double)(newGrHeigh + spacingHeightOffect) * (double)row + (double)StartY + (double)plateSpaceHeight + (double)placeHeghtSpace + (double)(newGrHeigh / 2f));
                            float topX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)(newGrWidth / 2f) + (double)StartX + (double)placeWideSpace + (double)plateSpaceWidth);
                            float topY = (float)((double)(newGrHeigh + spacingHeightOffect) * (double)row + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight);
                            float rightX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)plateSpaceWidth + (double)placeWideSpace + (double)StartX + (double)newGrWidth);
                            float rightY = leftY;
                            float bottomX = topX;
                            float bottomY = (float)((double)(newGrHeigh + spacingHeightOffect) * (double)row + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight + (double)newGrHeigh);
                            PointF[] pts = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, rightY), new PointF(bottomX, bottomY), new PointF(leftX, leftY) };
                            C1In = ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                            C2In = ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                            C3In = ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                            C4In = ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                            //圆形板：四个顶点在内圆内；方形板：板孔范围且不在跳空区
                            bool isInside = PlateisCircle ? (C1In && C2In && C3In && C4In) : ((double)bottomY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && (double)rightX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)leftX >= (double)StartX + (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)leftX >= (double)StartX + (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength));
                            //不建胶区域之外
                            if (isInside && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y))
                            {
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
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
                case AngleStyle.Angle30:
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标（左右两边竖直）
                            float firstX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)StartX + (double)plateSpaceWidth);
                            float firstY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * (double)row + (double)plateSpaceHeight + (double)StartY + Math.Sin((float)(70 / 2) * Math.PI / 180.0) * (double)diameter);
                            float secondX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)plateSpaceWidth + (double)StartX + Math.Sin((float)(110 / 2) * Math.PI / 180.0) * (double)diameter);
                            float secondY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * (double)row + (double)StartY + (double)plateSpaceHeight);
                            float thirdX = secondX;
                            float thirdY = (float)((double)secondY + (double)newGrHeigh);
                            float fourthX = firstX;
                            float fourthY = (float)((double)firstY + (double)diameter);
                            PointF[] pts = { new PointF(firstX, firstY), new PointF(secondX, secondY), new PointF(thirdX, thirdY), new PointF(fourthX, fourthY), new PointF(firstX, firstY) };
                            //板孔范围且不在跳空区、不建胶区域之外
                            if ((double)fourthY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && ((double)firstX >= (double)StartX + (double)skipWidth || (double)secondY >= (double)StartY + (double)skipLength) && ((double)secondX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)secondY >= (double)StartY + (double)skipLength) && ((double)fourthX >= (double)StartX + (double)skipWidth || (double)fourthY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)thirdX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)fourthY <= (double)StartY + (double)plateHeight - (double)skipLength)
                                && (!(isIgnore && isIgnoreDisplay) || (double)thirdX <= (double)iP1x || (double)firstX >= (double)iP2x || (double)fourthY <= (double)iP1y || (double)secondY >= (double)iP3y))
                            {
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, firstX + newGrWidth / 4, firstY + newGrWidth / 10);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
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
                case AngleStyle.Angle60:
                    for (int row = 0; row < rowCount; row++)
                    {
                        index = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            // 计算菱形的四个点的坐标（上下两边水平）
                            float firstX = (float)((double)(newGrWidth + newSpacingOffect) * (double)col + (double)plateSpaceWidth + (double)StartX + Math.Sin((float)(70 / 2) * Math.PI / 180.0) * (double)diameter);
                            float firstY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * (double)row + (double)StartY + (double)plateSpaceHeight);
                            float secondX = (float)((double)firstX + (double)newGrWidth);
                            float secondY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * (double)row + (double)StartY + (double)plateSpaceHeight);
                            float thirdY = (float)((double)secondY + (double)newGrHeigh);
                            float fourthX = (float)((double)(newGrWidth + newSpacingOffect) * (double)col + (double)StartX + (double)plateSpaceWidth);
                            float fourthY = thirdY;
                            float thirdX = (float)((double)fourthX + (double)newGrWidth);
                            PointF[] pts = { new PointF(firstX, firstY), new PointF(secondX, secondY), new PointF(thirdX, thirdY), new PointF(fourthX, fourthY), new PointF(firstX, firstY) };
                            //板孔范围且不在跳空区、不建胶区域之外
                            if ((double)secondX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)fourthX >= (double)StartX + (double)skipWidth || (double)secondY >= (double)StartY + (double)skipLength) && ((double)secondX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)secondY >= (double)StartY + (double)skipLength) && ((double)fourthX >= (double)StartX + (double)skipWidth || (double)fourthY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)secondX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)fourthY <= (double)StartY + (double)plateHeight - (double)skipLength)
                                && (!(isIgnore && isIgnoreDisplay) || (double)secondX <= (double)iP1x || (double)fourthX >= (double)iP2x || (double)fourthY <= (double)iP1y || (double)secondY >= (double)iP3y))
                            {
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
                                        SvgGraphicsHelper.DrawString(g, numIndex.ToString(), new SvgxFont("verdana", newGrWidth / 5), SvgxBrushes.Black, fourthX + newGrWidth / 2, firstY + newGrHeigh / 3);
                                    }
                                }
                                index++;
                                numIndex++;
                                graphicNum++;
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
                                leftX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)StartX + (double)plateSpaceWidth);
                                leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)row / 2.0 + (double)StartY + (double)plateSpaceHeight + (double)(newGrHeigh / 2f));
                                topX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)(newGrWidth / 2f) + (double)StartX + (double)plateSpaceWidth);
                                topY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)row / 2.0 + (double)StartY + (double)plateSpaceHeight);
                                rightX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)plateSpaceWidth + (double)StartX + (double)newGrWidth);
                                bottomY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)row / 2.0 + (double)plateSpaceHeight + (double)StartY + (double)newGrHeigh);
                            }
                            else
                            {
                                float rowOffsetX = (float)((double)(newGrWidth * 2f + spacingOffect) / 2.0 - (double)(newGrWidth / 2f) + (double)StartX);
                                leftX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)plateSpaceWidth + (double)rowOffsetX);
                                leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)(row - 1) / 2.0 + (double)plateSpaceHeight + (double)StartY + (double)newGrHeigh + (double)newSpacingHeightOffect);
                                topX = leftX + newGrWidth / 2f;
                                topY = leftY - newGrHeigh / 2f;
                                rightX = (float)((double)leftX + (double)newGrWidth);
                                bottomY = topY + newGrHeigh;
                            }
                            PointF[] pts = { new PointF(leftX, leftY), new PointF(topX, topY), new PointF(rightX, leftY), new PointF(topX, bottomY), new PointF(leftX, leftY) };
                            //板孔范围且不在跳空区、不建胶区域之外
                            if ((double)bottomY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && (double)rightX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)leftX >= (double)StartX + (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)leftX >= (double)StartX + (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength)
                                && (!(isIgnore && isIgnoreDisplay) || (double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y))
                            {
                                using (SvgxBrush myBrush = new SvgxBrush(jaggeArrayColor[indexArray][index]))
                                {
                                    SvgGraphicsHelper.FillPolygon(g, myBrush, pts);
                                    if (isRenderBorder)
                                    {
                                        SvgGraphicsHelper.DrawPolygon(g, borderPen, pts);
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
                        indexArray++;
                    }
                    return;
            }
        }
    }
}
