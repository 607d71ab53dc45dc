/*
 * Meter-side frequency control model; adds nothing to Model.
 */
namespace BrareLix.Engine.Model.FrequencyControl
{
    public class MeterModel : Model
    {
        
    }
}
