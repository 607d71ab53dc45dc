/*
 * Meter-side model with no members of its own beyond Model.
 */
namespace BrareLix.Engine.Model.Journals.ExitTangentJournal
{
    public class MeterModel : Model
    {
    }
}
