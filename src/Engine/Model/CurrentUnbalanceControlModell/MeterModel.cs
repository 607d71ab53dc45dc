/*
 * Meter-side model for unbalance control; inherits everything from Model unchanged.
 */
namespace BrareLix.Engine.Model.CurrentUnbalanceControlModell
{
    class MeterModel : Model 
    { 
        public MeterModel() : base() { }
    }
}
