/*
 * Meter-side model for this log, with no members beyond those it inherits from Model.
 */
namespace BrareLix.Engine.Model.Journals.LoadRelayBlockerLog
{
    public class MeterModel : Model
    {

    }
}
