/*
 * Binds the billing-date page's GUI model to its meter model through one exchange entry. The entry
 * pairs the ActionSchedule property on each side with the action-schedule object and attribute
 * from Objects, and the controller exposes that list.
 */
using System.Collections.Generic;
using System.Timers;
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.ControlConfigs.BillingDatePageModel
{
    public class Collection
    {
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// Each ModelExchange pairs a GUI-side and a meter-side property by name through
        /// PropertyDecorator, and nameof keeps those names in step with the declared properties.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange> {
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(GuiModel.ActionSchedule) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(MeterModel.ActionSchedule) }) {
                    GuruxValue = new GuruxValue()
                    {
                        guruxObject = Objects.ActionSchedule.obj,
                        attribute = Objects.ActionSchedule.attribute,
                    }
                },
        };
        

    }
    public class Controller : BaseController
    {
        /// <summary>
        /// Refers to the same static list object, and so the same model instances, as
        /// Collection.collection rather than building a new one.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = ControlConfigs.BillingDatePageModel.Collection.collection;
    }


}
