/*
 * Meter-side model that adds no members to Model and serves only as a distinct type.
 */
namespace BrareLix.Engine.Model.Journals.AmperageJournal
{
    public class MeterModel : Model
    {
    }
}
