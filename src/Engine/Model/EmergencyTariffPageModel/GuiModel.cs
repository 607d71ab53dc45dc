/*
 * GUI-side model for this page; adds nothing to Model.
 */
namespace BrareLix.Engine.Model.EmergencyTariffPageModel
{
    public class GuiModel : Model
    {
    }
}
