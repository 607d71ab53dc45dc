
/*
 * Meter-side model that inherits every clock and time-zone conversion of GuiModel.
 */
namespace BrareLix.Engine.Model.DateTimeCheck
{
    public class MeterModel: GuiModel
    {
    }
}
