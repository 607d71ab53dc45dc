/*
 * Exposes the shared passive-calendar exchange list and a method entry aimed at the
 * calendar-activation object.
 */
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.Tariffs.PassiveCalendarGX;

public class Controller : BaseController
{
    /// <summary>
    /// Holds the same static list reference, so changes made here reach every other user of it.
    /// </summary>
    public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Tariffs.PassiveCalendarGX.Collection.collection;
    
    public MethodExecuteInstance ActivatePassiveCalendarMethod = new MethodExecuteInstance
    {
        GuruxValue = new GuruxValue()
        {
            guruxObject = ActivatePassiveCalendar.obj,
            attribute = ActivatePassiveCalendar.attribute,
        },
    };
}
