/*
 * An empty Model subclass; its constructor only calls the base constructor.
 */
namespace BrareLix.Engine.Model._3Ph.Display3Ph
{
    public class MeterModel : Model
    {
        public MeterModel() : base()
        {

        }

    }
}
