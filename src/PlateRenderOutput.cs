/*
 * Declares IPlateRenderOutput, a memberless interface that PlateStatusBuilder implements.
 */
namespace PlateStatus;

public interface IPlateRenderOutput
{
}
