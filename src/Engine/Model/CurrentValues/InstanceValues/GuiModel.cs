
/*
 * Empty Model subclass that gives the GUI side its own type.
 */
namespace BrareLix.Engine.Model.CurrentValues.InstanceValues
{
    public class GuiModel: Model
    {
    }
}
