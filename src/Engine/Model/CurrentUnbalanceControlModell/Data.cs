/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace BrareLix.Engine.Model.CurrentUnbalanceControlModell
{
    class Data
    {
        public Data() { }
    }
}
