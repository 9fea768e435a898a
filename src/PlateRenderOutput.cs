using System.Runtime.CompilerServices;

namespace PlateStatus;

public interface IPlateRenderOutput
{
}
