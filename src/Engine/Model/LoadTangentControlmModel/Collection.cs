/*
 * Builds the static exchange table for load tangent control: one GUI model, one meter model, and
 * two entries. Each entry pairs PorogTang or TimePorogTang1 on both models with its Gurux object
 * and attribute.
 */
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.LoadTangentControlmModel
{
    public class Collection
    {
        /// <summary>
        /// These must stay above collection, because static fields initialize in textual order;
        /// declared after it, the decorators would capture null.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            new ModelExchange(new PropertyDecorator{destinationObject = GuiModel, propertyName = nameof(GuiModel.PorogTang)},
                    new PropertyDecorator(){destinationObject = MeterModel, propertyName = nameof(MeterModel.PorogTang)})
            {GuruxValue = new GuruxValue{guruxObject = PorogTang.obj, attribute = PorogTang.attribute}},
            new ModelExchange(new PropertyDecorator{destinationObject = GuiModel, propertyName = nameof(GuiModel.TimePorogTang1)},
                    new PropertyDecorator(){destinationObject = MeterModel, propertyName = nameof(MeterModel.TimePorogTang1)})
                {GuruxValue = new GuruxValue{guruxObject = TimePorogTang1.obj, attribute = TimePorogTang1.attribute}},
        };
    }
}
