/*
 * Meter-side load-profile model that uses the base Model members unchanged.
 */
namespace BrareLix.Engine.Model.UserLoadProfile;

public class MeterModel : Model
{
}
