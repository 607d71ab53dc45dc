/*
 * Adds nothing to Model; the Passport table binds its inherited properties.
 */
namespace BrareLix.Engine.Model.Passport
{
    public class GuiModel : Model
    {
    }
}
