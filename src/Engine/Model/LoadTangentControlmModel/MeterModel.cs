/*
 * Adds no members to Model; Collection uses it as the meter-side endpoint.
 */
namespace BrareLix.Engine.Model.LoadTangentControlmModel
{
    public class MeterModel : Model
    {
    }
}
