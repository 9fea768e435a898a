/*
 * Builds an SVG preview of a plate carrying a grid of station shapes, returned as XML text. The
 * constructor copies every setting from a PlateRenderInput into properties whose setters rescale
 * lengths by ratioWidth/ratioHeight and call GetArrowInf to recompute the layout. Build centres
 * the plate in a Width × Height canvas, draws its outline, margin and optional ignore rectangle,
 * and records the ignore corners the layout tests against. PaintMain then resets the shared centre
 * and offset lists, fills the corner skip squares, and dispatches on RenderStyle to one shape
 * painter; afterwards it marks excluded stations and draws dimension notes. Station colours live
 * in jaggeArrayColor, whose rows are resized from colnumArrow whenever CurrentPos is set.
 */
using PlateStatus;
using PlateStatusSVG.SvgHelper;
using Svg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace PlateStatusCore.SVGLogic
{
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// Pens: dashed blue for the margin outline, thin black for plate outlines, 2-wide red for
        /// the ignore rectangle, grey for the circular border, and thin black for note lines and
        /// arrows.
        /// </summary>
        SvgxPen bluePen = new SvgxPen(Color.Blue, 1, new float[] { 1, 1 });
        SvgxPen blackPen = new SvgxPen(Color.Black, 1, null);
        SvgxPen redPen = new SvgxPen(Color.Red, 2, null);
        SvgxPen borderPen = new SvgxPen(Color.DimGray, 1, null);
        private readonly PlateRenderInput _input;
        SvgxPen linePen = new SvgxPen(Color.Black, 0.5f, null);
        SvgxPen notePen = new SvgxPen(Color.Black, 1, null);
        #region 初始化变量

        /// <summary>
        /// Rhombus extents set by the layout code before any rotation adjustment.
        /// </summary>
        private float GrWidth;
        private float GrHeight;
        public int NewRow;
        public int NewCol;
        /// <summary>
        /// Kept-shape count per layout row, appended by the layout code.
        /// </summary>
        public List<int> colnumList;
        /// <summary>
        /// Row lengths that ResetColorAll uses to size each jaggeArrayColor row. It needs at least
        /// as many entries as jaggeArrayColor has rows.
        /// </summary>
        public int[] colnumArrow;
        public Color[][] jaggeArrayColor;
        public int[] numX;
        public int[] numY;
        /// <summary>
        /// Plate top-left in canvas coordinates, set by Build to centre the plate. Layout points
        /// are absolute canvas coordinates built on these.
        /// </summary>
        public float StartX;
        public float StartY;
        private int numIndex = 1;
        public int plateCount;
        /// <summary>
        /// Scratch flags the layout code writes per cell; the Rhombus55 layout uses C1In–C4In for
        /// its vertex-in-circle test. Only C8In has an initializer, but bool fields default to
        /// false anyway.
        /// </summary>
        public bool C1In, C2In, C3In, C4In, C5In, C6In, C7In, C8In = false;
        /// <summary>
        /// Extra left and top padding that centres a grid inside the margins, computed by layout
        /// code.
        /// </summary>
        private float placeWideSpace;
        private float placeHeghtSpace;
        /// <summary>
        /// Per-shape lists kept index-aligned with centerX/centerY. PaintMain replaces them with
        /// fresh lists before each layout pass.
        /// </summary>
        private List<float> offsetX = new List<float>();
        private List<float> offsetY = new List<float>();
        private List<float> pointX = new List<float>();
        private List<float> pointY = new List<float>();
        private string model = "";
        private bool plateisCircle = false;
        private float plateWidth = 300.0f;
        private float plateHeight = 300.0f;
        private float spacingOffect = 4.0f;
        private float spacingHeightOffect = 4.0f;
        private bool isRenderBorder = true;
        private RenderStyle renderStyle = RenderStyle.工位1;
        private Color defaultColor = System.Drawing.Color.LightGray;
        /// <summary>
        /// Margin between the plate outline and the usable area. The layout keeps shapes inside it,
        /// and Build draws it as the dashed rectangle.
        /// </summary>
        private float plateSpaceWidth = 10.0f;
        private float plateSpaceHeight = 10.0f;
        /// <summary>
        /// Size of each corner square where rectangular plates place no shapes.
        /// </summary>
        private float skipLength = 20.0f;
        private float skipWidth = 20.0f;
        private int graphicHeight = 5;
        private int graphicLenght = 10;
        /// <summary>
        /// Total shapes kept by the last layout pass; PaintMain resets it to 0.
        /// </summary>
        private int graphicNum = 0;
        /// <summary>
        /// Shape size used by the layouts. PaintMain raises values below 1 to 5.
        /// </summary>
        private float diameter = 15f;
        private int rowCount;
        private int colCount;
        /// <summary>
        /// Scale factors the length setters multiply by. Their default of 1.0 stores values
        /// unchanged.
        /// </summary>
        private float ratioWidth = 1.0f;
        private float ratioHeight = 1.0f;

        /// <summary>
        /// Ignore area, given as an offset from the plate's top-left plus a size.
        /// </summary>
        private float ignoreX = 130.0f;
        private float ignoreY = 130.0f;
        private float ignoreWidth = 40.0f;
        private float ignoreHeight = 40.0f;
        private float newGrWidth, newGrHeigh;
        private List<int> colList;
        private bool isIgnore = false;
        private bool isIgnoreDisplay = false;
        private float newSpacingOffect;
        private float newSpacingHeightOffect;
        /// <summary>
        /// Ignore-rectangle corners in canvas coordinates, clockwise from top-left: 1 top-left, 2
        /// top-right, 3 bottom-right, 4 bottom-left.
        /// </summary>
        private float iP1x, iP1y, iP2x, iP2y, iP3x, iP3y, iP4x, iP4y;
        private AngleStyle rotateAngle = AngleStyle.角度90;
        private bool isZoom = false;
        private float angle = 90f;
        private float rectangleHeight = 10.0f;
        private bool isCrissCross = false;
        private float lineLength = 30f;
        /// <summary>
        /// Shape centres relative to the plate's top-left, filled by the layout code.
        /// </summary>
        private List<float> centerX;
        private List<float> centerY;
        private int currentPos = 0;
        private List<int> numListX;
        private List<int> numListY;
        private List<float> isrotateList;
        private Color disPlayColor = System.Drawing.Color.Green;
        private int currentCout = 1;
        private int intervalCout = 1;
        private int suckerCount = 1;
        private float slotsOffset = 5.0f;
        private int layoutCount;
        /// <summary>
        /// Raised by the GraphicNum setter.
        /// </summary>
        public event EventHandler OnValueChanged;
        public float Width { get; set; }
        public float Height { get; set; }

        #endregion 初始化变量

        /// <summary>
        /// Property order matters because each setter runs GetArrowInf. PlateisCircle is set before
        /// PlateWidth, so for a circular plate the PlateWidth setter overwrites the PlateHeight
        /// just copied from input with the width. jaggeArrayColor gets a two-row default before
        /// CurrentPos triggers ResetColorAll.
        /// </summary>
        public PlateStatusBuilder(PlateRenderInput input)
        {
            _input = input;
            // 初始化默认颜色
            jaggeArrayColor = new Color[][] {
            new Color[] { defaultColor },
            new Color[] { defaultColor, defaultColor}
            };

            Height = input.Height;
            Width = input.Width;

            SuckerCount = input.SuckerCount;

            // Setting CurrentPos resets colours through ResetColorAll, which indexes colnumArrow
            // for each of jaggeArrayColor's rows. colnumArrow must therefore hold at least two
            // entries by now; only the SuckerCount setter has run GetArrowInf before this point.
            CurrentPos = input.CurrentPos;
            RenderStyle = input.RenderStyle;

            PlateisCircle = input.PlateisCircle;
            PlateHeight = input.PlateHeight;
            PlateWidth = input.PlateWidth;

            PlateSpaceWidth = input.PlateSpaceWidth;
            PlateSpaceHeight = input.PlateSpaceHeight;
            SpacingOffect = input.SpacingOffect;
            SpacingHeightOffect = input.SpacingHeightOffect;

            SkipWidth = input.SkipWidth;
            SkipLength = input.SkipLength;

            IgnoreX = input.IgnoreX;
            IgnoreY = input.IgnoreY;
            IgnoreWidth = input.IgnoreWidth;
            IgnoreHeight = input.IgnoreHeight;

            IsIgnore = input.IsIgnore;
            IsIgnoreDisplay = input.IsIgnoreDisplay;

            Diameter = input.Diameter;
            RectangleHeight = input.RectangleHeight;
            RotateAngle = input.RotateAngle;
            IsCrissCross = input.IsCrissCross;
            IntervalCout = input.IntervalCout;

            IsNoteDisPlay = input.IsNoteDisPlay;

            // The only place ExclusionList is assigned, since the property has no setter.
            ExclusionList = input.ExclusionList;
        }

        public string Build()
        {
            // CurrentPos is re-read from the stored input on every call, so colours are reset and
            // reapplied each render.
            CurrentPos = _input.CurrentPos;
            var svgDocument = new Svg.SvgDocument();
            svgDocument.Width = new SvgUnit(SvgUnitType.Pixel, Width);//大小
            svgDocument.Height = new SvgUnit(SvgUnitType.Pixel, Height);
            var svg = svgDocument;
            // Centres the plate on the canvas: Width 400 and plateWidth 300 give StartX 50.
            StartX = (Width - plateWidth) / 2;
            StartY = (Height - plateHeight) / 2;
            #region 绘制外框

            // Dashed rectangle for the usable area inside the margins. The plate outline drawn
            // next is drawn again below for rectangular plates.
            SvgGraphicsHelper.DrawRectangle(svg, bluePen, StartX + plateSpaceWidth, StartY + plateSpaceHeight, plateWidth - 2 * plateSpaceWidth, plateHeight - 2 * plateSpaceHeight);
            SvgGraphicsHelper.DrawRectangle(svg, blackPen, StartX, StartY, plateWidth, plateHeight);
            #endregion 绘制外框

            #region 绘制不建胶位置的虚拟框

            // The ignore corners are assigned here, before PaintMain, so the layout's ignore test
            // uses this render's rectangle. When isIgnoreDisplay is false they keep earlier
            // values, and the Rhombus55 layout skips that test anyway.
            if (isIgnoreDisplay)
            {
                SvgGraphicsHelper.DrawRectangle(svg, redPen, StartX + ignoreX, StartY + ignoreY, ignoreWidth, ignoreHeight);
                iP1x = StartX + ignoreX;
                iP1y = StartY + ignoreY;
                iP2x = StartX + ignoreX + ignoreWidth;
                iP2y = iP1y;
                iP3x = iP2x;
                iP3y = StartY + ignoreY + ignoreHeight;
                iP4x = iP1x;
                iP4y = iP3y;
            }

            #endregion 绘制不建胶位置的虚拟框

            if (!plateisCircle)
            {
                SvgGraphicsHelper.DrawRectangle(svg, blackPen, StartX, StartY, plateWidth, plateHeight);
            }
            else
            {
                // Both ellipses use plateWidth for width and height. The inner one is inset by
                // plateSpaceWidth on both axes, matching the layout's circle radius PlateWidth/2 −
                // plateSpaceWidth.
                SvgGraphicsHelper.DrawEllipse(svg, borderPen, StartX, StartY, plateWidth, plateWidth);
                SvgGraphicsHelper.DrawEllipse(svg, bluePen, StartX + plateSpaceWidth, StartY + plateSpaceWidth, plateWidth - plateSpaceWidth * 2, plateWidth - plateSpaceWidth * 2);
            }
            PaintMain(svg);
            // The document is serialised only after PaintMain has added every shape and note.
            string svgContent = svgDocument.GetXML();

            return svgContent;
        }

        /// <summary>
        /// 绘制主体程序
        /// </summary>
        /// <param name="g">SVGgraphics对象</param>
        private void PaintMain(Svg.SvgDocument g)
        {
            // Fresh lists and counters each pass keep centres from an earlier render from piling
            // up. numIndex also restarts at 1.
            centerX = new List<float>();
            centerY = new List<float>();
            isrotateList = new List<float>();
            offsetX = new List<float>();
            offsetY = new List<float>();
            pointX = new List<float>();
            pointY = new List<float>();
            numIndex = 1;
            graphicNum = 0;
            // strokeColor is read only for the skip squares, which are drawn only for rectangular
            // plates, so they come out black.
            var strokeColor = plateisCircle ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            // Corner skip squares are filled on rectangular plates for every style except 工位11,
            // one per corner.
            if (!plateisCircle && renderStyle != RenderStyle.工位11)
            {
                var skipTopRight = new SvgRectangleF(StartX, StartY, skipWidth, skipLength);//绘制跳空区域左上
                var skipX = new SvgRectangleF(StartX + plateWidth - skipWidth, StartY, skipWidth, skipLength);//绘制跳空区域右上
                var skipY = new SvgRectangleF(StartX, StartY + plateHeight - skipLength, skipWidth, skipLength);//绘制跳空区域左下
                var skipWH = new SvgRectangleF(StartX + plateWidth - skipWidth, StartY + plateHeight - skipLength, skipWidth, skipLength);//绘制跳空区域右下
                SvgGraphicsHelper.FillRectangle(g, strokeColor, skipTopRight);
                SvgGraphicsHelper.FillRectangle(g, strokeColor, skipX);
                SvgGraphicsHelper.FillRectangle(g, strokeColor, skipY);
                SvgGraphicsHelper.FillRectangle(g, strokeColor, skipWH);
            }
            // Guards against a zero or tiny diameter. The 5 is written straight to the field, so
            // it is not scaled by ratioWidth and GetArrowInf does not run.
            if (diameter < 1)
            {
                diameter = 5;
            }
            try
            {
                // ResetIndex before drawing and RemoveIndex in the finally block bracket the
                // painters, so the closing call runs even if a painter throws. 工位11 also calls
                // RemoveIndex just before PaintMainBar.
                SvgGraphicsHelper.ResetIndex(g);
                switch (renderStyle)
                {
                    //绘制主体：椭圆形工位
                    case RenderStyle.工位1:

                        PaintMainEllipse(g);
                        break;

                    //绘制主体：2矩形工位
                    case RenderStyle.工位2:
                        PaintMainRectangle(g);
                        break;

                    //绘制主体：3方形工位
                    case RenderStyle.工位3:
                        PaintMainSquare(g);
                        break;

                    //绘制主体: 4三角形工位
                    case RenderStyle.工位4:
                        PaintMainTriangle(g);
                        break;

                    //绘制主体：5正八边形工位
                    case RenderStyle.工位5:
                        PaintMainPolygon80(g);
                        break;

                    //绘制主体：6菱形35°
                    case RenderStyle.工位6:
                        PaintMainRhombus35(g);
                        break;

                    //绘制主体：7菱形55°
                    case RenderStyle.工位7:
                        PaintMainRhombus55(g);
                        break;

                    //绘制主体：8菱形80°
                    case RenderStyle.工位8:
                        PaintMainRhombus80(g);
                        break;

                    //绘制主体：9六边形工位
                    case RenderStyle.工位9:
                        PaintMainHexagon(g);
                        break;

                    //绘制主体：10八边形工位
                    case RenderStyle.工位10:
                        PaintMainOctagonal(g);
                        break;

                    //绘制主体：11矩形吸嘴工位
                    case RenderStyle.工位11:
                        SvgGraphicsHelper.RemoveIndex(g);
                        PaintMainBar(g);
                        break;
                }
            }
            finally
            {
                SvgGraphicsHelper.RemoveIndex(g);
            }
            // Runs after all shapes exist, because it walks the finished document's elements.
            ProcessExclusionList(g);
            #region 绘制标注程序

            // Dimension notes: g and h label the skip square's width and length, c and d the
            // margins, and x and y the ignore area's width and height. Each has extension lines
            // and a double-headed arrow.
            if (IsNoteDisPlay)
            {
                if (skipLength > 0 && skipWidth > 0)
                {
                    SvgGraphicsHelper.DrawLine(g, linePen, StartX, StartY + skipLength, StartX, StartY + lineLength);
                    SvgGraphicsHelper.DrawLine(g, linePen, StartX + skipWidth, StartY + skipLength, StartX + skipWidth, StartY + lineLength);
                    SvgGraphicsHelper.WithArrow(SvgGraphicsHelper.DrawLine(g, notePen, StartX, StartY + (skipLength + lineLength / 4), StartX + skipWidth, StartY + (skipLength + lineLength / 4)), g, start: true, end: true);
                    SvgGraphicsHelper.DrawString(g, "g", new SvgxFont("verdana", skipWidth / 2), SvgxBrushes.Black, StartX + skipWidth / 4, StartY + (skipLength + lineLength / 3));
                    SvgGraphicsHelper.DrawLine(g, linePen, StartX + skipWidth, StartY, StartX + lineLength, StartY);
                    SvgGraphicsHelper.DrawLine(g, linePen, StartX + skipWidth, StartY + skipLength, StartX + lineLength, StartY + skipLength);
                    SvgGraphicsHelper.WithArrow(SvgGraphicsHelper.DrawLine(g, notePen, StartX + (skipWidth + lineLength / 4), StartY, StartX + (skipWidth + lineLength / 4), StartY + skipLength), g, start: true, end: true);
                    SvgGraphicsHelper.DrawString(g, "h", new SvgxFont("verdana", skipWidth / 2), SvgxBrushes.Black, StartX + (skipWidth + lineLength / 4), StartY + skipLength / 5);
                }
                if (plateSpaceWidth > 0)
                {
                    // c spans plateSpaceHeight vertically at StartX + Width/4. d, below, spans
                    // plateSpaceWidth horizontally at StartY + Height/4.
                    SvgGraphicsHelper.WithArrow(SvgGraphicsHelper.DrawLine(g, notePen, StartX + Width / 4, StartY, StartX + Width / 4, StartY + plateSpaceHeight), g, start: true, end: true);
                    SvgGraphicsHelper.DrawString(g, "c", new SvgxFont("verdana", 10), SvgxBrushes.Black, StartX + Width / 4, StartY + plateSpaceHeight / 30);
                }
                if (plateSpaceHeight > 0)
                {
                    SvgGraphicsHelper.WithArrow(SvgGraphicsHelper.DrawLine(g, notePen, StartX, StartY + Height / 4, StartX + plateSpaceWidth, StartY + Height / 4), g, start: true, end: true);
                    SvgGraphicsHelper.DrawString(g, "d", new SvgxFont("verdana", 10), SvgxBrushes.Black, StartX, StartY + Height / 4);
                }
                if (isIgnoreDisplay)
                {
                    SvgGraphicsHelper.DrawLine(g, linePen, StartX + ignoreX, StartY + ignoreY, StartX + ignoreX, StartY + ignoreY + lineLength / 3);
                    SvgGraphicsHelper.DrawLine(g, linePen, StartX + ignoreX + ignoreWidth, StartY + ignoreY, StartX + ignoreX + ignoreWidth, StartY + ignoreY + lineLength / 3);
                    SvgGraphicsHelper.WithArrow(SvgGraphicsHelper.DrawLine(g, notePen, StartX + ignoreX, StartY + ignoreY + lineLength / 3, StartX + ignoreX + ignoreWidth, StartY + ignoreY + lineLength / 3), g, start: true, end: true);
                    SvgGraphicsHelper.DrawString(g, "x", new SvgxFont("verdana", 10.1f), SvgxBrushes.Black, StartX + ignoreX + ignoreWidth / 2, StartY + ignoreY + lineLength / 3);
                    SvgGraphicsHelper.DrawLine(g, linePen, StartX + ignoreX, StartY + ignoreY, StartX + ignoreX + lineLength / 3, StartY + ignoreY);
                    SvgGraphicsHelper.DrawLine(g, linePen, StartX + ignoreX, StartY + ignoreY + ignoreHeight, StartX + ignoreX + lineLength / 3, StartY + ignoreY + ignoreHeight);
                    SvgGraphicsHelper.WithArrow(SvgGraphicsHelper.DrawLine(g, notePen, StartX + ignoreX + lineLength / 3, StartY + ignoreY, StartX + ignoreX + lineLength / 3, StartY + ignoreY + ignoreHeight), g, start: true, end: true);
                    SvgGraphicsHelper.DrawString(g, "y", new SvgxFont("verdana", 10), SvgxBrushes.Black, StartX + ignoreX + lineLength / 3, StartY + ignoreY + ignoreHeight / 3);
                }
            }

            #endregion 绘制标注程序
        }

        /// <summary>
        /// Visual elements whose data-index attribute parses to a number in ExclusionList are
        /// refilled RosyBrown. Every other element, with or without data-index, is made
        /// non-interactive. A listed index on a non-visual element is skipped without either
        /// change. With a null or empty list the method returns first, so nothing is made
        /// non-interactive.
        /// </summary>
        private void ProcessExclusionList(Svg.SvgDocument svgDocument)
        {
            if (ExclusionList == null || ExclusionList.Length == 0 || svgDocument == null)
            {
                return;
            }

            // 需要被剔除的工位元素的 data-index 属性值列表
            var exclusionIndices = new List<int>();

            // 查找所有带有 data-index 属性，且值在 exclusionIndices 里的元素
            foreach (var element in svgDocument.Descendants().OfType<SvgElement>())
            {
                if (element.CustomAttributes.TryGetValue("data-index", out var dataIndexValue) &&
                int.TryParse(dataIndexValue, out var dataIndexInt) &&
                ExclusionList.Contains(dataIndexInt))
                {
                    if (element is not SvgVisualElement c)
                    {
                        continue;
                    }
                    exclusionIndices.Add(dataIndexInt);
                    c.Fill = new SvgColourServer(Color.RosyBrown);
                    continue;
                }
                else
                {
                    // 禁用所有允许交互处理的元素
                    SvgGraphicsHelper.SetNonInteractive(element);
                }
            }
        }

        #region 变量修改

        /// <summary>
        /// Read-only views of the centring padding computed by the layout code.
        /// </summary>
        public float PlaceWideSpace { get { return placeWideSpace; } }
        public float PlaceHeghtSpace { get { return placeHeghtSpace; } }

        /// <summary>
        /// Turning it on copies the width into the height through the PlateHeight property, so
        /// GetArrowInf runs twice in that case.
        /// </summary>
        public bool PlateisCircle
        {
            get { return plateisCircle; }
            set
            {
                plateisCircle = value;
                if (plateisCircle)
                {
                    PlateHeight = plateWidth;
                }

                GetArrowInf();
            }
        }

        public float PlateWidth
        {
            get { return plateWidth; }
            set
            {
                plateWidth = value;
                // For circle plates the height follows the width through the field, keeping the
                // plate square so the circle tests and ellipses agree.
                if (plateisCircle)
                {
                    plateHeight = plateWidth;
                }
                GetArrowInf();
            }
        }

        public float PlateHeight
        {
            get { return plateHeight; }
            set
            {
                plateHeight = value;
                GetArrowInf();
            }
        }

        /// <summary>
        /// 获取背景色
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// Stored pre-multiplied by ratioWidth, and the getter returns the scaled value. Writing
        /// back a value that was read scales it again whenever the ratio isn't 1; the other length
        /// setters behave the same way.
        /// </summary>
        public float SpacingOffect
        {
            get { return spacingOffect; }
            set
            {
                spacingOffect = value * ratioWidth;
                GetArrowInf();
            }
        }

        public float SpacingHeightOffect
        {
            get { return spacingHeightOffect; }
            set
            {
                spacingHeightOffect = value * ratioHeight;
                GetArrowInf();
            }
        }

        public int RowCount { get { return rowCount; } }
        public int ColCount { get { return colCount; } }

        public bool IsRenderBorder { get { return isRenderBorder; } set { isRenderBorder = value; } }

        public RenderStyle RenderStyle
        {
            get { return renderStyle; }
            set
            {
                renderStyle = value;
                GetArrowInf();
            }
        }

        public Color GeneralColor { get { return defaultColor; } set { defaultColor = value; } }

        public float PlateSpaceWidth
        {
            get { return plateSpaceWidth; }
            set
            {
                plateSpaceWidth = value * ratioWidth;
                GetArrowInf();
            }
        }

        public float PlateSpaceHeight
        {
            get { return plateSpaceHeight; }
            set
            {
                plateSpaceHeight = value * ratioHeight;
                GetArrowInf();
            }
        }

        /// <summary>
        /// 所有边角点X坐标衡偏移量集合
        /// </summary>
        public List<float> OffsetX { get { return offsetX; } set { offsetX = value; } }

        /// <summary>
        /// 所有边角点Y坐标衡偏移量集合
        /// </summary>
        public List<float> OffsetY { get { return offsetY; } set { offsetY = value; } }

        /// <summary>
        /// 所有边角点X坐标集合
        /// </summary>
        public List<float> PointX { get { return pointX; } }

        /// <summary>
        /// 所有边角点Y坐标集合
        /// </summary>
        [Description("所有边角点Y坐标集合")]
        public List<float> PointY { get { return pointY; } }

        /// <summary>
        /// 刀片类型
        /// </summary>
        [Description("刀片类型")]
        public string Model { get { return model; } }

        public float SkipLength
        {
            get { return skipLength; }
            set
            {
                skipLength = value * ratioHeight;
                GetArrowInf();
            }
        }

        public float SkipWidth
        {
            get { return skipWidth; }
            set
            {
                skipWidth = value * ratioWidth;
                GetArrowInf();
            }
        }

        public int GraphicHeight { get { return graphicHeight; } set { graphicHeight = value; GetArrowInf(); } }

        public int GgraphicLenght { get { return graphicLenght; } set { graphicLenght = value; GetArrowInf(); } }

        /// <summary>
        /// The setter ignores the assigned value and only raises OnValueChanged. graphicNum itself
        /// changes only in PaintMain and the layout code.
        /// </summary>
        public int GraphicNum
        {
            get { return graphicNum; }
            set
            {
                if (OnValueChanged != null)
                {
                    OnValueChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Scaled by ratioWidth like the horizontal lengths, even though the layouts also use it
        /// for heights.
        /// </summary>
        public float Diameter
        {
            get { return diameter; }
            set
            {
                diameter = value * ratioWidth;
                GetArrowInf();
            }
        }

        public float NewGrWidth { get { return newGrWidth; } }
        public float NewGrHeigh { get { return newGrHeigh; } }
        public List<int> ColList { get { return colList; } }
        public float RatioWidth { get { return ratioWidth; } }
        public float RatioHeight { get { return ratioHeight; } }

        /// <summary>
        /// 是否不建胶
        /// </summary>
        public bool IsIgnore
        {
            // Changing it re-runs GetArrowInf. The Rhombus55 layout applies the ignore test only
            // when IsIgnoreDisplay is also set.
            get { return isIgnore; }
            set
            {
                isIgnore = value;
                GetArrowInf();
            }
        }

        /// <summary>
        /// 是否显示不建胶位置
        /// </summary>
        public bool IsIgnoreDisplay
        {
            // Unlike IsIgnore, setting this does not call GetArrowInf. It also controls whether
            // Build draws the ignore rectangle and assigns its corners.
            get { return isIgnoreDisplay; }
            set
            {
                isIgnoreDisplay = value;
            }
        }

        /// <summary>
        /// 不建胶横向位置
        /// </summary>
        public float IgnoreX
        {
            get { return ignoreX; }
            set
            {
                ignoreX = value; GetArrowInf();
            }
        }

        /// <summary>
        /// 不建胶纵向位置
        /// </summary>
        public float IgnoreY
        {
            get { return ignoreY; }
            set
            {
                ignoreY = value; GetArrowInf();
            }
        }

        /// <summary>
        /// 不建胶区宽度位置
        /// </summary>
        public float IgnoreWidth
        {
            get { return ignoreWidth; }
            set
            {
                ignoreWidth = value; GetArrowInf();
            }
        }

        /// <summary>
        /// 不建胶区高度位置
        /// </summary>
        public float IgnoreHeight
        {
            get { return ignoreHeight; }
            set
            {
                ignoreHeight = value; GetArrowInf();
            }
        }

        /// <summary>
        /// 获取或设置修正后的新间距X
        /// </summary>
        public float NewSpacingOffect
        {
            get { return newSpacingOffect; }
        }

        /// <summary>
        /// 获取或设置修正后的新间距Y
        /// </summary>
        public float NewSpacingHeightOffect
        {
            get { return newSpacingHeightOffect; }
        }

        public float IP1x { get { return iP1x; } }

        public float IP1y { get { return iP1y; } }

        public float IP2x { get { return iP2x; } }

        public float IP2y { get { return iP2y; } }

        public float IP3x { get { return iP3x; } }

        public float IP3y { get { return iP3y; } }

        public float IP4x { get { return iP4x; } }

        public float IP4y { get { return iP4y; } }

        public AngleStyle RotateAngle
        {
            get { return rotateAngle; }
            // Each rotation case of a layout picks different extents and counts, so a change
            // re-runs GetArrowInf.
            set
            {
                rotateAngle = value;
                GetArrowInf();
            }
        }

        /// <summary>
        /// 是否缩放判会回来
        /// </summary>
        public bool IsZoom { get { return isZoom; } set { isZoom = value; } }

        /// <summary>
        /// Values outside 0–90 are dropped silently, leaving the old angle and layout.
        /// </summary>
        public float Angle
        {
            get { return angle; }
            set
            {
                if (value >= 0 && value <= 90)
                {
                    angle = value;
                    GetArrowInf();
                }
            }
        }

        public float RectangleHeight
        {
            get { return rectangleHeight; }
            set
            {
                rectangleHeight = value * ratioHeight;
                GetArrowInf();
            }
        }

        public bool IsCrissCross
        {
            get { return isCrissCross; }
            set
            {
                isCrissCross = value;
                GetArrowInf();
            }
        }

        /// <summary>
        /// 圆点横坐标集合
        /// </summary>
        public List<float> CenterX
        {
            get { return centerX; }
        }

        /// <summary>
        /// 圆点纵坐标集合
        /// </summary>
        public List<float> CenterY
        {
            get { return centerY; }
        }

        /// <summary>
        /// 当前胶位置
        /// </summary>
        public int CurrentPos
        {
            // Any assignment first resets every colour to the default. A value of 0 stops there;
            // any other value is passed to SetColorByNum to mark that station.
            get { return currentPos; }
            set
            {
                ResetColorAll();
                currentPos = value;
                if (currentPos == 0)
                {
                    ResetColorAll(); ;
                    return;
                }
                SetColorByNum(currentPos);
            }
        }

        /// <summary>
        /// 光标运动过程中经过的横坐标集合
        /// </summary>
        public List<int> NumListX { get { return numListX; } }

        /// <summary>
        /// 光标运动过程中经过的纵坐标集合
        /// </summary>
        public List<int> NumListY { get { return numListY; } }

        /// <summary>
        /// 是否显示顶面视图标注说明
        /// </summary>
        public bool IsNoteDisPlay { get; set; }

        /// <summary>
        /// Scaled by ratioHeight but does not re-run the layout, since it affects only the note
        /// lines.
        /// </summary>
        public float LineLength
        {
            get { return lineLength; }
            set
            {
                lineLength = value * ratioHeight;
            }
        }

        /// <summary>
        /// 判断当前所绘制的图形需要旋转角度；
        /// </summary>
        public List<float> IsrotateList
        {
            get { return isrotateList; }
        }

        /// <summary>
        /// 当前工位预览颜色
        /// </summary>
        public Color DisPlayColor { get { return disPlayColor; } set { disPlayColor = value; } }

        /// <summary>
        /// 当前列次数
        /// </summary>
        [Browsable(true)]
        [Description("当前列次数")]
        public int CurrentCout { get { return currentCout; } set { currentCout = value; } }

        /// <summary>
        /// 间隔个数
        /// </summary>
        [Browsable(true)]
        [Description("间隔个数")]
        public int IntervalCout { get { return intervalCout; } set { intervalCout = value; GetArrowInf(); } }

        /// <summary>
        /// Station numbers matched against each element's data-index in ProcessExclusionList.
        /// </summary>
        public int[] ExclusionList { get; }

        /// <summary>
        /// 吸嘴个数
        /// </summary>
        [Browsable(true)]
        [Description("吸嘴个数")]
        public int SuckerCount { get { return suckerCount; } set { suckerCount = value; GetArrowInf(); } }

        /// <summary>
        /// 棒材间隙
        /// </summary>
        [Browsable(true)]
        [Description("棒材间隙")]
        public float SlotsOffset
        {
            get { return slotsOffset; }
        }

        /// <summary>
        /// 摆放次数
        /// </summary>
        [Browsable(true)]
        [Description("摆放次数")]
        public int LayoutCount
        {
            get { return layoutCount; }
        }

        #endregion 变量修改

        #region 颜色设置

        /// <summary>
        /// 设置指定行列的颜色
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        /// <param name="colIndex">列索引</param>
        /// <param name="color">颜色</param>
        public void SetColorByLocation(int rowIndex, int colIndex, Color color)
        {
            // An out-of-range index or a null row throws inside the try and is swallowed, so the
            // call then does nothing.
            try
            {
                jaggeArrayColor[rowIndex][colIndex] = color;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps jaggeArrayColor's row count but replaces each row with a new array sized by
        /// colnumArrow[rowIndex], filled with defaultColor. A colnumArrow shorter than the row
        /// count throws IndexOutOfRangeException, and a null one throws NullReferenceException.
        /// </summary>
        public void ResetColorAll()
        {
            for (int rowIndex = 0; rowIndex < jaggeArrayColor.Length; rowIndex++)
            {
                jaggeArrayColor[rowIndex] = new Color[colnumArrow[rowIndex]];
                for (int colIndex = 0; colIndex < jaggeArrayColor[rowIndex].Length; colIndex++)
                {
                    jaggeArrayColor[rowIndex][colIndex] = defaultColor;
                }
            }
        }

        #endregion 颜色设置
    }
}
