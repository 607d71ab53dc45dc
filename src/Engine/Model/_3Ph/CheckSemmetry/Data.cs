/*
 * Declares an empty type with nothing beyond its default constructor.
 */
namespace BrareLix.Engine.Model._3Ph.CheckSemmetry
{
    public class Data
    {

        public Data()
        {

        }
       
    }
}
