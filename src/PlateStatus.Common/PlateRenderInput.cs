using System.ComponentModel.DataAnnotations;

namespace PlateStatus;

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
