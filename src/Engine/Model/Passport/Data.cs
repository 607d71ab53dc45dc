/*
 * Holds no members; unlike the optical port Data, it defines no lookup tables.
 */
namespace BrareLix.Engine.Model.Passport
{
    public class Data
    {
        public Data()
        {
        }
    }
}
