using System;
using PlateStatus;
using AngleStyle = PlateStatus.AngleStyle;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput,IPlateRenderOutput
    {
        private void GetArrowInfoRhombus55()
        {
            GrHeight = (float)(2.0 * (double)diameter * Math.Sin(250.0 / 4.0 * Math.PI / 180.0));
            GrWidth = (float)(2.0 * (double)diameter * Math.Sin(55.0 / 2.0 * Math.PI / 180.0));
            switch (rotateAngle)
            {
                case AngleStyle.Angle0:
                    {
                        newGrHeigh = (float)(2.0 * (double)diameter * Math.Sin(250.0 / 4.0 * Math.PI / 180.0));
                        newGrWidth = (float)(2.0 * (double)diameter * Math.Sin(55.0 / 2.0 * Math.PI / 180.0));
                        newSpacingHeightOffect = (float)((double)spacingHeightOffect * Math.Sin(55.0 / 2.0 * Math.PI / 180.0)) + (spacingHeightOffect * (float)Math.Sin(250.0 / 4.0 * Math.PI / 180.0) - spacingOffect / 2f) * (float)Math.Tan(250.0 / 4.0 * Math.PI / 180.0);
                        if (isCrissCross)
                        {
                            rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + 2f * newSpacingHeightOffect) * 2f);
                            colCount = (int)Math.Floor((plateWidth - 2.0 * (double)plateSpaceWidth) / (double)(newGrWidth + spacingOffect)) + 1;
                            float fullHeight = (newGrHeigh + 2f * newSpacingHeightOffect) * (float)(rowCount / 2 - 1) + plateSpaceHeight + newGrHeigh + newSpacingHeightOffect + newGrHeigh / 2f;
                            float reducedHeight = (newGrHeigh + 2f * newSpacingHeightOffect) * (float)(rowCount / 2 - 2) + plateSpaceHeight + newGrHeigh + newSpacingHeightOffect + newGrHeigh / 2f;
                            float evenHeight = (newGrHeigh + 2f * newSpacingHeightOffect) * (float)(rowCount / 2 - 1) + plateSpaceHeight + newGrHeigh;
                            if (fullHeight < plateHeight - plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - fullHeight) / 2f;
                            }
                            else if (evenHeight < plateHeight - plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - evenHeight) / 2f;
                            }
                            else if (reducedHeight < plateHeight - plateSpaceHeight)
                            {
                                placeHeghtSpace = (plateHeight - plateSpaceHeight - reducedHeight) / 2f;
                            }
                            float fullWidth = (float)((double)(newGrWidth + spacingOffect) * (double)(colCount - 2)) + plateSpaceWidth + ((float)((double)(newGrWidth * 2f) + (double)spacingOffect) / 2f - newGrWidth / 2f + (float)newGrWidth);
                            float evenWidth = (float)((double)(newGrWidth + spacingOffect) * (double)(colCount - 2)) + plateSpaceWidth + (float)newGrWidth;
                            float reducedWidth = (float)((double)(newGrWidth + spacingOffect) * (double)(colCount - 3)) + plateSpaceWidth + ((float)((double)(newGrWidth * 2f) + (double)spacingOffect) / 2f - newGrWidth / 2f + (float)newGrWidth);
                            if (fullWidth < plateWidth - plateSpaceWidth)
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - fullWidth) / 2f;
                            }
                            else if (evenWidth < plateWidth - plateSpaceWidth)
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - evenWidth) / 2f;
                            }
                            else
                            {
                                placeWideSpace = (plateWidth - plateSpaceWidth - reducedWidth) / 2f;
                            }
                            for (int i = 0; i < rowCount; i++)
                            {
                                NewCol = 0;
                                if (i % 2 == 0)
                                {
                                    for (int j = 0; j < colCount; j++)
                                    {
                                        float leftX = (float)((double)(newGrWidth + spacingOffect) * (double)j + (double)StartX + (double)placeWideSpace + (double)plateSpaceWidth);
                                        float leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)i / 2.0 + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight + (double)(newGrHeigh / 2f));
                                        float topX = (float)((double)(newGrWidth + spacingOffect) * (double)j + (double)(newGrWidth / 2f) + (double)StartX + (double)placeWideSpace + (double)plateSpaceWidth);
                                        float topY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)i / 2.0 + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight);
                                        float rightX = (float)((double)(newGrWidth + spacingOffect) * (double)j + (double)plateSpaceWidth + (double)StartX + (double)placeWideSpace + (double)newGrWidth);
                                        float rightY = leftY;
                                        float bottomX = topX;
                                        float bottomY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)i / 2.0 + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight + (double)newGrHeigh);
                                        C1In = ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                        C2In = ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                        C3In = ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                        C4In = ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                        if (PlateisCircle)
                                        {
                                            if (C1In && C2In && C3In && C4In)
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    if ((double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y)
                                                    {
                                                        NewCol++;
                                                        graphicNum++;
                                                        centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                                else
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                        }
                                        else if ((double)bottomY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && (double)rightX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)leftX >= (double)StartX + (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)leftX >= (double)StartX + (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength))
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if ((double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y)
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                            else
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                    }
                                    colnumList.Add(NewCol);
                                }
                                else
                                {
                                    for (int k = 0; k < colCount; k++)
                                    {
                                        float rowOffsetX = (float)((double)(newGrWidth * 2f + spacingOffect) / 2.0 - (double)(newGrWidth / 2f) + (double)StartX);
                                        float leftX = (float)((double)(newGrWidth + spacingOffect) * (double)k + (double)plateSpaceWidth + (double)rowOffsetX + (double)placeWideSpace);
                                        float leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)(i - 1) / 2.0 + (double)plateSpaceHeight + (double)StartY + (double)placeHeghtSpace + (double)newGrHeigh + (double)newSpacingHeightOffect);
                                        float topX = (float)((double)leftX + (double)newGrWidth / 2.0);
                                        float topY = (float)((double)leftY - (double)newGrHeigh / 2.0);
                                        float rightX = (float)((double)leftX + (double)newGrWidth);
                                        float rightY = leftY;
                                        float bottomX = topX;
                                        float bottomY = (float)((double)topY + (double)newGrHeigh);
                                        C1In = ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                        C2In = ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                        C3In = ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                        C4In = ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                        if (PlateisCircle)
                                        {
                                            if (C1In && C2In && C3In && C4In)
                                            {
                                                if (isIgnore && isIgnoreDisplay)
                                                {
                                                    if ((double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y)
                                                    {
                                                        NewCol++;
                                                        graphicNum++;
                                                        centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                        centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                        offsetX.Add(0f);
                                                        offsetY.Add(0f);
                                                        isrotateList.Add(0f);
                                                    }
                                                }
                                                else
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                        }
                                        else if ((double)bottomY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && (double)rightX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)leftX >= (double)StartX + (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)leftX >= (double)StartX + (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength))
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if ((double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y)
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                            else
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                    }
                                    colnumList.Add(NewCol);
                                }
                            }
                        }
                        else
                        {
                            rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + spacingHeightOffect));
                            colCount = (int)Math.Floor((plateWidth - 2.0 * (double)plateSpaceWidth) / (double)(newGrWidth + spacingOffect));
                            placeHeghtSpace = (plateHeight - (2f * plateSpaceHeight + (newGrHeigh + SpacingHeightOffect) * (float)rowCount) + SpacingHeightOffect) / 2f;
                            placeWideSpace = (plateWidth - (2f * plateSpaceWidth + (newGrWidth + spacingOffect) * (float)colCount) + spacingOffect) / 2f;
                            for (int row = 0; row < rowCount; row++)
                            {
                                NewCol = 0;
                                for (int col = 0; col < colCount; col++)
                                {
                                    float leftX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)StartX + (double)placeWideSpace + (double)plateSpaceWidth);
                                    float leftY = (float)((double)(newGrHeigh + spacingHeightOffect) * (double)row + (double)StartY + (double)plateSpaceHeight + (double)placeHeghtSpace + (double)(newGrHeigh / 2f));
                                    float topX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)(newGrWidth / 2f) + (double)StartX + (double)placeWideSpace + (double)plateSpaceWidth);
                                    float topY = (float)((double)(newGrHeigh + spacingHeightOffect) * (double)row + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight);
                                    float rightX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)plateSpaceWidth + (double)placeWideSpace + (double)StartX + (double)newGrWidth);
                                    float rightY = leftY;
                                    float bottomX = topX;
                                    float bottomY = (float)((double)(newGrHeigh + spacingHeightOffect) * (double)row + (double)StartY + (double)placeHeghtSpace + (double)plateSpaceHeight + (double)newGrHeigh);
                                    C1In = ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)leftX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)leftY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                    C2In = ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)topX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)topY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                    C3In = ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)rightX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)rightY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                    C4In = ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) * ((double)StartX + (double)PlateWidth / 2.0 - (double)bottomX) + ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) * ((double)StartY + (double)PlateHeight / 2.0 - (double)bottomY) < ((double)PlateWidth / 2.0 - (double)plateSpaceWidth) * ((double)PlateWidth / 2.0 - (double)plateSpaceWidth);
                                    if (PlateisCircle)
                                    {
                                        if (C1In && C2In && C3In && C4In)
                                        {
                                            if (isIgnore && isIgnoreDisplay)
                                            {
                                                if ((double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y)
                                                {
                                                    NewCol++;
                                                    graphicNum++;
                                                    centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                    centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                    offsetX.Add(0f);
                                                    offsetY.Add(0f);
                                                    isrotateList.Add(0f);
                                                }
                                            }
                                            else
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                    }
                                    else if ((double)bottomY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && (double)rightX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)leftX >= (double)StartX + (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)leftX >= (double)StartX + (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if ((double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y)
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                        else
                                        {
                                            NewCol++;
                                            graphicNum++;
                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                }
                                colnumList.Add(NewCol);
                            }
                        }
                        break;
                    }
                case AngleStyle.Angle30:
                    newGrWidth = (float)((double)diameter * Math.Sin(0.95993108859688134));
                    newGrHeigh = diameter;
                    newSpacingHeightOffect = (float)((double)spacingHeightOffect / Math.Sin(0.95993108859688134));
                    rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + newSpacingHeightOffect));
                    colCount = (int)Math.Floor((plateWidth - 2.0 * (double)plateSpaceWidth) / (double)(newGrWidth + spacingOffect));
                    for (int row = 0; row < rowCount; row++)
                    {
                        NewCol = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            float firstX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)StartX + (double)plateSpaceWidth);
                            float firstY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * (double)row + (double)plateSpaceHeight + (double)StartY + Math.Sin((float)(70 / 2) * Math.PI / 180.0) * (double)diameter);
                            float secondX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)plateSpaceWidth + (double)StartX + Math.Sin((float)(110 / 2) * Math.PI / 180.0) * (double)diameter);
                            float secondY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * (double)row + (double)StartY + (double)plateSpaceHeight);
                            float thirdX = secondX;
                            float fourthX = firstX;
                            float fourthY = (float)((double)firstY + (double)diameter);
                            if ((double)fourthY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && ((double)firstX >= (double)StartX + (double)skipWidth || (double)secondY >= (double)StartY + (double)skipLength) && ((double)secondX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)secondY >= (double)StartY + (double)skipLength) && ((double)fourthX >= (double)StartX + (double)skipWidth || (double)fourthY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)thirdX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)fourthY <= (double)StartY + (double)plateHeight - (double)skipLength))
                            {
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    if ((double)thirdX <= (double)iP1x || (double)firstX >= (double)iP2x || (double)fourthY <= (double)iP1y || (double)secondY >= (double)iP3y)
                                    {
                                        graphicNum++;
                                        NewCol++;
                                        centerX.Add((firstX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                        centerY.Add(firstY / ratioHeight - (Height - plateHeight) / 2f);
                                        offsetX.Add(0f);
                                        offsetY.Add(0f);
                                        isrotateList.Add(0f);
                                    }
                                }
                                else
                                {
                                    graphicNum++;
                                    NewCol++;
                                    centerX.Add((firstX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add(firstY / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                        }
                        colnumList.Add(NewCol);
                    }
                    break;
                case AngleStyle.Angle60:
                    newGrWidth = diameter;
                    newGrHeigh = (float)((double)diameter * Math.Sin(0.95993108859688134));
                    newSpacingOffect = (float)((double)spacingOffect / Math.Sin(0.95993108859688134));
                    newSpacingHeightOffect = spacingHeightOffect;
                    rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + newSpacingHeightOffect));
                    colCount = (int)Math.Floor((plateWidth - 2.0 * (double)plateSpaceWidth) / (double)(newGrWidth + newSpacingOffect));
                    for (int row = 0; row < rowCount; row++)
                    {
                        NewCol = 0;
                        for (int col = 0; col < colCount; col++)
                        {
                            float firstX = (float)((double)(newGrWidth + newSpacingOffect) * (double)col + (double)plateSpaceWidth + (double)StartX + Math.Sin((float)(70 / 2) * Math.PI / 180.0) * (double)diameter);
                            float firstY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * (double)row + (double)StartY + (double)plateSpaceHeight);
                            float secondX = (float)((double)firstX + (double)newGrWidth);
                            float secondY = (float)((double)(newGrHeigh + newSpacingHeightOffect) * (double)row + (double)StartY + (double)plateSpaceHeight);
                            float thirdY = (float)((double)secondY + (double)newGrHeigh);
                            float fourthX = (float)((double)(newGrWidth + newSpacingOffect) * (double)col + (double)StartX + (double)plateSpaceWidth);
                            float fourthY = thirdY;
                            if ((double)secondX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)fourthX >= (double)StartX + (double)skipWidth || (double)secondY >= (double)StartY + (double)skipLength) && ((double)secondX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)secondY >= (double)StartY + (double)skipLength) && ((double)fourthX >= (double)StartX + (double)skipWidth || (double)fourthY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)secondX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)fourthY <= (double)StartY + (double)plateHeight - (double)skipLength))
                            {
                                if (isIgnore && isIgnoreDisplay)
                                {
                                    if ((double)secondX <= (double)iP1x || (double)fourthX >= (double)iP2x || (double)fourthY <= (double)iP1y || (double)secondY >= (double)iP3y)
                                    {
                                        graphicNum++;
                                        NewCol++;
                                        centerX.Add((fourthX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                        centerY.Add((firstY + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                        offsetX.Add(0f);
                                        offsetY.Add(0f);
                                        isrotateList.Add(0f);
                                    }
                                }
                                else
                                {
                                    graphicNum++;
                                    NewCol++;
                                    centerX.Add((fourthX + newGrWidth / 2f) / ratioWidth - (Width - plateWidth) / 2f);
                                    centerY.Add((firstY + newGrHeigh / 2f) / ratioHeight - (Height - plateHeight) / 2f);
                                    offsetX.Add(0f);
                                    offsetY.Add(0f);
                                    isrotateList.Add(0f);
                                }
                            }
                        }
                        colnumList.Add(NewCol);
                    }
                    break;
                case AngleStyle.Angle120:
                    {
                        newGrHeigh = (float)(2.0 * (double)diameter * Math.Sin(55.0 / 2.0 * Math.PI / 180.0));
                        newGrWidth = (float)(2.0 * (double)diameter * Math.Sin(250.0 / 4.0 * Math.PI / 180.0));
                        newSpacingHeightOffect = (float)((double)spacingHeightOffect * Math.Sin((90.0 - 55.0 / 2.0) * Math.PI / 180.0)) + (spacingHeightOffect * (float)Math.Sin(55.0 / 2.0 * Math.PI / 180.0) - spacingOffect / 2f) * (float)Math.Tan((90.0 - 250.0 / 4.0) * Math.PI / 180.0);
                        rowCount = (int)Math.Floor((plateHeight - 2f * plateSpaceHeight) / (newGrHeigh + 2f * newSpacingHeightOffect) * 2f);
                        colCount = (int)Math.Floor((plateWidth - 2.0 * (double)plateSpaceWidth) / (double)(newGrWidth + spacingOffect));
                        for (int row = 0; row < rowCount; row++)
                        {
                            NewCol = 0;
                            if (row % 2 == 0)
                            {
                                for (int col = 0; col < colCount; col++)
                                {
                                    float leftX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)StartX + (double)plateSpaceWidth);
                                    float leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)row / 2.0 + (double)StartY + (double)plateSpaceHeight + (double)(newGrHeigh / 2f));
                                    float topX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)(newGrWidth / 2f) + (double)StartX + (double)plateSpaceWidth);
                                    float topY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)row / 2.0 + (double)StartY + (double)plateSpaceHeight);
                                    float rightX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)plateSpaceWidth + (double)StartX + (double)newGrWidth);
                                    float bottomY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)row / 2.0 + (double)plateSpaceHeight + (double)StartY + (double)newGrHeigh);
                                    if ((double)bottomY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && (double)rightX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)leftX >= (double)StartX + (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)leftX >= (double)StartX + (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if ((double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y)
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                        else
                                        {
                                            NewCol++;
                                            graphicNum++;
                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                }
                                colnumList.Add(NewCol);
                            }
                            else
                            {
                                for (int col = 0; col < colCount; col++)
                                {
                                    float rowOffsetX = (float)((double)(newGrWidth * 2f + spacingOffect) / 2.0 - (double)(newGrWidth / 2f) + (double)StartX);
                                    float leftX = (float)((double)(newGrWidth + spacingOffect) * (double)col + (double)plateSpaceWidth + (double)rowOffsetX);
                                    float leftY = (float)((double)(newGrHeigh + 2f * newSpacingHeightOffect) * (double)(row - 1) / 2.0 + (double)plateSpaceHeight + (double)StartY + (double)newGrHeigh + (double)newSpacingHeightOffect);
                                    float topX = leftX + newGrWidth / 2f;
                                    float topY = leftY - newGrHeigh / 2f;
                                    float rightX = (float)((double)leftX + (double)newGrWidth);
                                    float bottomY = topY + newGrHeigh;
                                    if ((double)bottomY <= (double)StartY + (double)plateHeight - (double)plateSpaceHeight && (double)rightX <= (double)StartX + (double)plateWidth - (double)plateSpaceWidth && ((double)leftX >= (double)StartX + (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)topY >= (double)StartY + (double)skipLength) && ((double)leftX >= (double)StartX + (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength) && ((double)rightX <= (double)StartX + (double)plateWidth - (double)skipWidth || (double)bottomY <= (double)StartY + (double)plateHeight - (double)skipLength))
                                    {
                                        if (isIgnore && isIgnoreDisplay)
                                        {
                                            if ((double)rightX <= (double)iP1x || (double)leftX >= (double)iP2x || (double)bottomY <= (double)iP1y || (double)topY >= (double)iP3y)
                                            {
                                                NewCol++;
                                                graphicNum++;
                                                centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                                centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                                offsetX.Add(0f);
                                                offsetY.Add(0f);
                                                isrotateList.Add(0f);
                                            }
                                        }
                                        else
                                        {
                                            NewCol++;
                                            graphicNum++;
                                            centerX.Add(topX / ratioWidth - (Width - plateWidth) / 2f);
                                            centerY.Add(leftY / ratioHeight - (Height - plateHeight) / 2f);
                                            offsetX.Add(0f);
                                            offsetY.Add(0f);
                                            isrotateList.Add(0f);
                                        }
                                    }
                                }
                                colnumList.Add(NewCol);
                            }
                        }
                        break;
                    }
            }
        }
    }
}
