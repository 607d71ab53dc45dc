/*
 * Meter-side model of load profile 2; it adds nothing to its base.
 */
namespace BrareLix.Engine.Model.OneHourProfileModel;

public class MeterModel : Model
{
}
