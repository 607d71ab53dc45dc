/*
 * Meter-side special-days model that uses the base Model members unchanged.
 */
namespace BrareLix.Engine.Model.Tariffs.SpecialDays;

public class MeterModel : Model
{
}
