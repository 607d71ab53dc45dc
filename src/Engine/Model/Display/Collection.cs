/*
 * Builds the static list of display-setting exchanges, each pairing a property of one shared GUI
 * model with the same-named property of one shared meter model and binding it to a Gurux object
 * and attribute from SpodesObjects.Objects. The Display controller takes this list by reference,
 * so every controller instance and every entry work on the same two model instances.
 */
using Gurux.DLMS.Enums;
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.Display
{
    public class Collection
    {
        /// <summary>
        /// Static field initializers run in textual order, so both models must stay declared above
        /// collection; moved below it, every PropertyDecorator would capture null.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.Jki) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.Jki) })
            {
                GuruxValue = new() { guruxObject = jki.obj, attribute = jki.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.CleanPush) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.CleanPush) })
            {
                // CleanPush and DisplayObj set accessMode to Read; the other two entries leave it
                // at its default.
                GuruxValue = new() { accessMode = GxValueAccessMode.Read, guruxObject = cleanPush.obj, attribute = cleanPush.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.DisplayObj) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.DisplayObj) })
            {
                GuruxValue = new() { accessMode = GxValueAccessMode.Read, guruxObject = displayObject.obj, attribute = displayObject.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.PeriodAutoProkrut) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.PeriodAutoProkrut) })
            {
                GuruxValue = new() { guruxObject = periodAutoProkrut.obj, attribute = periodAutoProkrut.attribute }
            },
        };
    }
}
