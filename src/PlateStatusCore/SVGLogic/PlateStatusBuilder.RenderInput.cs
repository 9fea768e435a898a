/*
 * Exposes values the builder already holds under IPlateRenderInput names: explicit members forward
 * to private fields, read-only properties return existing builder properties, and the rest are
 * auto-properties with no logic.
 */
using PlateStatus;

namespace PlateStatusCore.SVGLogic
{
    /// <summary>
    /// IPlateRenderInput 的成员：构建器已有的值以接口的名字给出
    /// </summary>
    public partial class PlateStatusBuilder : IPlateRenderInput, IPlateRenderOutput
    {
        /// <summary>
        /// 是否显示不建胶位置（IsIgnoreDisplay 的另一种写法）
        /// </summary>
        public bool IsIgnoreDisPlay { get { return IsIgnoreDisplay; } set { IsIgnoreDisplay = value; } }

        /// <summary>
        /// Reachable only through an IPlateRenderInput reference; the four values set the rectangle
        /// the paint methods test when isIgnore and isIgnoreDisplay are set.
        /// </summary>
        float IPlateRenderInput.IP1x { get { return iP1x; } set { iP1x = value; } }

        float IPlateRenderInput.IP1y { get { return iP1y; } set { iP1y = value; } }

        float IPlateRenderInput.IP2x { get { return iP2x; } set { iP2x = value; } }

        float IPlateRenderInput.IP3y { get { return iP3y; } set { iP3y = value; } }

        /// <summary>
        /// Writes newSpacingOffect, the column spacing of the ANG_30 rhombus layout.
        /// </summary>
        float IPlateRenderInput.NewSpacingOffect { get { return newSpacingOffect; } set { newSpacingOffect = value; } }

        public float WellDiameter { get { return Diameter; } }

        public float WellSpaceX { get { return SpacingOffect; } }

        public float WellSpaceY { get { return SpacingHeightOffect; } }

        public float BrimToWellX { get { return PlateSpaceWidth; } }

        public float BrimToWellY { get { return PlateSpaceHeight; } }

        /// <summary>
        /// Left and right both return SkipWidth, and up and bottom both return SkipLength, matching
        /// the one width and one length the paint methods use for every corner.
        /// </summary>
        public float SkipLeft { get { return SkipWidth; } }

        public float SkipRight { get { return SkipWidth; } }

        public float SkipUp { get { return SkipLength; } }

        public float SkipBottom { get { return SkipLength; } }

        float IPlateRenderInput.OffsetX { get; }

        float IPlateRenderInput.OffsetY { get; }

        public float SameAngle { get; set; }

        public float OffsetAngle { get; set; }

        public bool IsSlide { get; set; }

        public float IP2Angel { get; set; }

        public float IssectorAngle { get; set; }

        public float OffectRotateAngle { get; set; }

        public float Radii { get; set; }

        public float HoleHeightRatio { get; set; }
    }
}
