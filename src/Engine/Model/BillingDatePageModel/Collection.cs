/*
 * Declares one exchange, which pairs ActionSchedule on a static GuiModel with ActionSchedule on a
 * static MeterModel and tags the pair with ActionSchedule.obj and ActionSchedule.attribute from
 * Objects. Both model fields must stay above collection, because static initializers run in
 * textual order.
 */
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.BillingDatePageModel  
{
    public class Collection
    {
        public static BrareLix.Engine.Model.Model GuiModel = new GuiModel();
        public static BrareLix.Engine.Model.Model MeterModel  = new MeterModel();

        public static List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActionSchedule"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActionSchedule"
                }
            ){ GuruxValue = new() { guruxObject = ActionSchedule.obj, attribute = ActionSchedule.attribute } }
        };
    }
}
