/*
 * Defines a one-entry static exchange list tying the emergency tariff number on a shared GUI model
 * and a shared meter model to its Gurux object and attribute.
 */
using Gurux.DLMS.Enums;
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.EmergencyTariffPageModel
{
    public class Collection
    {
        /// <summary>
        /// Declared above collection because static initializers run in order; below it, the
        /// decorators would hold null.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.EmergencyTariffNumber) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.EmergencyTariffNumber) })
            {
                GuruxValue = new() { guruxObject = EmergencyTariffNumber.obj, attribute = EmergencyTariffNumber.attribute }
            },
        };
    }
}
