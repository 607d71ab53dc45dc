/*
 * Builds the shared pulse-output exchange list. It holds two pairs, linking the GUI and meter
 * models' RightLED and LeftLED properties, each with its own Gurux object and attribute.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model._3Ph.PulseOutput
{
    public class Collection
    {
        /// <summary>
        /// Shared static instances, so the controller and any other user of the list act on the
        /// same two models.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        public static List<ModelExchange> collection = new List<ModelExchange> { new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.RightLED) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.RightLED) }) { GuruxValue = new() { guruxObject = RightLED.obj, attribute = RightLED.attribute } }, new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.LeftLED) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.LeftLED) }) { GuruxValue = new() { guruxObject = LeftLED.obj, attribute = LeftLED.attribute } } };
    }
}
