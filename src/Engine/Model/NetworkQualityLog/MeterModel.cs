/*
 * Meter-side model of the network-quality log; it adds nothing to its base.
 */
namespace BrareLix.Engine.Model.NetworkQualityLog
{
    public class MeterModel : Model
    {
    }
}
