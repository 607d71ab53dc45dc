/*
 * Empty model subclass used as the meter side of each day-profile exchange.
 */
namespace BrareLix.Engine.Model.DayProfile
{
    class MeterModel : Model
    {

    }
}
