/*
 * GUI-side model for unbalance control; inherits everything from Model unchanged.
 */
namespace BrareLix.Engine.Model.CurrentUnbalanceControlModell
{
    class GuiModel : Model
    {
        public GuiModel() : base() {}
    }
}
