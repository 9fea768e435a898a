/*
 * Lists the well rotation angles in degrees; names with the same value compare equal, so a switch
 * case on one name also matches its aliases.
 */
namespace PlateStatus;

/// <summary>
/// 工位旋转角度；每个名字的值就是它的角度（度）
/// </summary>
public enum AngleStyle
{
    Angle_0 = 0,
    Angle0 = 0,
    ANG_0 = 0,
    RightUp = 0,
    ANG_15 = 15,
    ANG_30 = 30,
    Angle30 = 30,
    Angle_45 = 45,
    Angle60 = 60,
    Angle_80 = 80,
    角度90 = 90,
    Angle_90 = 90,
    CenterLine = 90,
    ANG_120 = 120,
    Angle120 = 120,
    Angle_160 = 160,
    Angle_225 = 225,
    Angle_280 = 280
}
