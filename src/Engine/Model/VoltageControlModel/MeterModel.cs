/*
 * Meter-side voltage control model; it adds nothing to Model.
 */
namespace BrareLix.Engine.Model.VoltageControlModel
{
    public class MeterModel : Model
    {
    }
}
