/*
 * Meter-side model for the time change journal; adds nothing to Model.
 */
namespace BrareLix.Engine.Model.Journals.TimeChangeJournal
{
    public class MeterModel : Model
    {

    }
}
