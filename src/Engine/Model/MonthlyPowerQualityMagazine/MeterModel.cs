/*
 * Adds no members to Model; Collection uses it as the meter-side endpoint.
 */
namespace BrareLix.Engine.Model.MonthlyPowerQualityMagazine
{
    public class MeterModel : Model
    {
    }
}
