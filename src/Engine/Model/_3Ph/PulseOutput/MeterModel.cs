/*
 * Declares the pulse-output meter model, which adds nothing to the base Model.
 */
namespace BrareLix.Engine.Model._3Ph.PulseOutput
{
    public class MeterModel : Model
    {
    }
}
