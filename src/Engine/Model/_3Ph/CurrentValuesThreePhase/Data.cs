/*
 * Declares a data type for this model with no fields and an empty constructor.
 */
namespace BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase
{
    public class Data
    {
        public Data()
        {
        }
    }
}
