/*
 * Meter-side model with no members of its own beyond Model.
 */
namespace BrareLix.Engine.Model.Journals.CommunicationActionsJournal
{
    public class MeterModel : Model
    {
    }
}
