/*
 * An empty Model subclass; its instance in Collection is every entry's GUI-side destination.
 */
namespace BrareLix.Engine.Model._3Ph.EnergySum3Ph
{
    public class GuiModel : Model
    {
    }
}
