/*
 * Meter-side model for this journal, with nothing added to Model.
 */
namespace BrareLix.Engine.Model.Journals.ReactivePowerJournal
{
    public class MeterModel : Model
    {

    }
}
