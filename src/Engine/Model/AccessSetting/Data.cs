/*
 * Declares a Data class that holds no state, only a parameterless constructor.
 */
namespace BrareLix.Engine.Model.AccessSetting
{
    public class Data
    {
        public Data() { }
    }
}
