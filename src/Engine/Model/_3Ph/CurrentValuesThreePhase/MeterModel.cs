/*
 * A meter model type that adds only an empty constructor to Model.
 */
namespace BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase
{
    public class MeterModel : Model
    {
        public MeterModel()
        {
        }
    }
}
