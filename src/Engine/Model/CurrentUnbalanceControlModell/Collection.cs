/*
 * Defines the shared exchange list for the unbalance-control settings: Porog and PorogTime on a
 * GUI model are each paired with the same property on a meter model and tagged with a GuruxValue
 * object and attribute. The models and the list are static and built once by the static
 * constructor.
 */
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.CurrentUnbalanceControlModell
{
    class Collection
    {
        public static Model GuiModel;
        public static Model MeterModel;

        public static List<ModelExchange> collection;

        static Collection()
        {
            GuiModel = new GuiModel();
            MeterModel = new MeterModel();

            // Porog and PorogTime resolve on Model, since both fields are typed Model and the
            // local subclasses add no members.
            collection = new List<ModelExchange>
            {
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.Porog) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.Porog) })
                {
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = UnbalanceControlPorog.obj,
                        attribute = UnbalanceControlPorog.attribute
                    }
                },
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.PorogTime) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.PorogTime) })
                {
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = UnbalanceControlPorogTime.obj,
                        attribute = UnbalanceControlPorogTime.attribute
                    }
                },
            };
        }

        /// <summary>
        /// Instances carry no state; everything lives in the static members.
        /// </summary>
        public Collection() { }
    }
}
