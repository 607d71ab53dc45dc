/*
 * Meter-side counterpart of GuiModel, using Model's members unchanged.
 */
namespace BrareLix.Engine.Model.Limiters
{
    public class MeterModel: Model
    {
    }
}
