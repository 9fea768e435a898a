// Draws one plate: dotnet run --project example -- <RenderStyle> <RotateAngle> <out.svg>
// e.g. dotnet run --project example -- Hexagon Angle_0 plate.svg
using PlateStatus;
using PlateStatusCore.SVGLogic;

var input = new PlateRenderInput
{
    Width = 400,
    Height = 400,
    RenderStyle = Enum.Parse<RenderStyle>(args[0]),
    RotateAngle = Enum.Parse<AngleStyle>(args[1])
};
var builder = new PlateStatusBuilder(input);
File.WriteAllText(args[2], builder.Build());
Console.WriteLine($"RowCount {builder.RowCount}, ColCount {builder.ColCount}, GraphicNum {builder.GraphicNum}");
