/*
 * Empty Model subclass that gives the meter side its own type.
 */
namespace BrareLix.Engine.Model.CurrentValues.InstanceValues
{
    public class MeterModel: Model
    {
    }
}
