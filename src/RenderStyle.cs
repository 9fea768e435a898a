namespace PlateStatus;

/// <summary>
/// 工位形状；英文名是同一工位的别名
/// </summary>
public enum RenderStyle
{
    工位1, // 椭圆形
    工位2, // 矩形
    工位3, // 方形
    工位4, // 三角形
    工位5, // 80°三边形
    工位6, // 菱形35°
    工位7, // 菱形55°
    工位8, // 菱形80°
    工位9, // 六边形
    工位10, // 八边形
    工位11, // 矩形吸嘴

    /// <summary>
    /// Each alias takes its 工位 member's value, so reordering the 工位 members renumbers both names.
    /// </summary>
    Ellipse = 工位1,
    Rectangle = 工位2,
    Square = 工位3,
    Triangle = 工位4,
    Pentagon = 工位5,
    Rhombus35 = 工位6,
    Rhombus55 = 工位7,
    Rhombus80 = 工位8,
    Hexagon = 工位9,
    Octagonal = 工位10,
    Bar = 工位11
}
