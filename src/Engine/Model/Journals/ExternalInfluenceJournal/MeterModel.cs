/*
 * Meter-side model for this journal, adding nothing to the inherited Model.
 */
namespace BrareLix.Engine.Model.Journals.ExternalInfluenceJournal
{
    public class MeterModel : Model
    {

    }
}
