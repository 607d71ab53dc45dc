
/*
 * Provides the meter-side model for the power journal and adds nothing to Model.
 */
namespace BrareLix.Engine.Model.ControlPowerJournal
{ 
    public class MeterModel : Model
    {
        
    }
}
