
/*
 * Provides the meter-side model for the magnetic-field page and adds nothing to Model.
 */
namespace BrareLix.Engine.Model.ControlConfigs.MagneticFieldControl
{ 
    public class MeterModel : Model
    {
        
    }
}
