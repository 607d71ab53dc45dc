/*
 * Provides the meter-side model for the billing-date page and adds nothing to Model.
 */
using System.Diagnostics.Contracts;

namespace BrareLix.Engine.Model.ControlConfigs.BillingDatePageModel
{ 
    public class MeterModel : Model
    {
        
    }
}
