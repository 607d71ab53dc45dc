/*
 * Meter-side model for the current-values profile; adds nothing to Model.
 */
namespace BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile
{
    public class MeterModel : Model
    {
        public MeterModel() { }
    }
}
