/*
 * Declares the access-settings meter model, which adds nothing to the base Model.
 */
namespace BrareLix.Engine.Model.AccessSetting
{
    public class MeterModel : Model
    {
    }
}
