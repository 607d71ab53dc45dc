/*
 * Empty model subclass for the meter side of the display settings.
 */
namespace BrareLix.Engine.Model.Display
{
    public class MeterModel : Model
    {
        public MeterModel()
        {

        }
    }
}
