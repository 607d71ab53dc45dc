/*
 * Provides the meter-side model for the integration intervals, with only an empty constructor.
 */
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.ControlConfigs.IntegrationIntervalsControl
{ 
    public class MeterModel : Model
    {

        public MeterModel()
        {
        }
    }
}
