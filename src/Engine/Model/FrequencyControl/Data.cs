/*
 * Declares a class whose only member is an empty constructor.
 */
namespace BrareLix.Engine.Model.FrequencyControl
{
    public class Data
    {
        public Data()
        {

        }
    }
}
