/*
 * Declares two shapes of plate layout settings. IPlateRenderInput lists plate size, margins, well
 * spacing, angle and ignore-area values, and PlateStatusBuilder implements it. PlateRenderInput is
 * a separate class that carries starting values for a layout. PlateRenderInput does not implement
 * the interface, and its property set differs from it.
 */
namespace PlateStatus;

/// <summary>
/// Some members are get-only and others have setters, so an implementer can expose part of the
/// values as read-only. Lengths are millimetres where a member is marked mm.
/// </summary>
public interface IPlateRenderInput
{
    bool PlateisCircle { get; set; }

    // mm
    float PlateWidth { get; set; }

    // mm
    float PlateHeight { get; }

    // mm
    float SkipUp { get; }
    
    // mm
    float SkipBottom { get; }
    
    // mm
    float SkipLeft { get; }
    
    // mm
    float SkipRight { get; }
    
    float BrimToWellX { get; }
    
    // mm
    float BrimToWellY { get; }
    
    // mm
    float WellSpaceX { get; }
    
    // mm
    float WellSpaceY { get; }
    
    // mm
    float WellDiameter { get; }

    // mm
    float OffsetX { get; }

    // mm
    float OffsetY { get; }

    // 起终点角度
    public float SameAngle { get; }
    
    public float OffsetAngle { get; }

    bool IsIgnore { get; set; }

    bool IsIgnoreDisPlay { get; set; }

    float NewSpacingOffect { get; set; }

    float IP1x { get; set; }

    float IP1y { get; set; }

    float IP2x { get; set; }

    float IP3y { get; set; }

    bool IsCrissCross { get; set; }
    
    bool IsSlide { get; set; }

    float IP2Angel { get; set; }

    float IssectorAngle { get; set; }

    float OffectRotateAngle { get; set; }

    float Radii { get; set; }

    float HoleHeightRatio { get; set; }
}

/// <summary>
/// PlateStatusBuilder 的输入；初值与构建器字段的初值相同
/// </summary>
public class PlateRenderInput
{
    /// <summary>
    /// Width and Height have no initializer, so they start at 0, unlike PlateWidth and PlateHeight,
    /// which start at 300.
    /// </summary>
    public float Width { get; set; }
    public float Height { get; set; }
    /// <summary>
    /// SuckerCount and IntervalCout start at 1 rather than the default 0.
    /// </summary>
    public int SuckerCount { get; set; } = 1;
    public int CurrentPos { get; set; }
    public RenderStyle RenderStyle { get; set; } = RenderStyle.工位1;
    public bool PlateisCircle { get; set; }
    public float PlateHeight { get; set; } = 300.0f;
    public float PlateWidth { get; set; } = 300.0f;
    public float PlateSpaceWidth { get; set; } = 10.0f;
    public float PlateSpaceHeight { get; set; } = 10.0f;
    public float SpacingOffect { get; set; } = 4.0f;
    public float SpacingHeightOffect { get; set; } = 4.0f;
    public float SkipWidth { get; set; } = 20.0f;
    public float SkipLength { get; set; } = 20.0f;
    public float IgnoreX { get; set; } = 130.0f;
    public float IgnoreY { get; set; } = 130.0f;
    public float IgnoreWidth { get; set; } = 40.0f;
    public float IgnoreHeight { get; set; } = 40.0f;
    public bool IsIgnore { get; set; }
    public bool IsIgnoreDisplay { get; set; }
    public float Diameter { get; set; } = 15f;
    public float RectangleHeight { get; set; } = 10.0f;
    public AngleStyle RotateAngle { get; set; } = AngleStyle.角度90;
    public bool IsCrissCross { get; set; }
    public int IntervalCout { get; set; } = 1;
    public bool IsNoteDisPlay { get; set; }
    /// <summary>
    /// ExclusionList has no initializer, so it stays null until a caller assigns an array.
    /// </summary>
    public int[] ExclusionList { get; set; }
}
