/*
 * An empty class; the limiters need no option tables here.
 */
namespace BrareLix.Engine.Model.Limiters
{
    public class Data
    {
    }
}
