/*
 * Declares the meter-side model, adding nothing to what Model provides.
 */
namespace BrareLix.Engine.Model._3Ph.CheckSemmetry
{
    public class MeterModel : Model
    {
        public MeterModel()
        {
        }
    }
}
