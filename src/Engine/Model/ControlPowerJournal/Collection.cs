/*
 * Builds, once, the shared list that links each journal property on a GUI model instance to the
 * same-named property on a meter model instance. Each link is a ModelExchange made from two
 * PropertyDecorators, one per side, and carries a GuruxValue naming the object and attribute the
 * pair corresponds to. The two model instances and the list are all static, so every holder of
 * this list works on the same two objects.
 */
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.ControlPowerJournal
{
    public class Collection
    {
        public static Model GuiModel;
        public static Model MeterModel;

        /// <summary>
        /// Property names come from nameof on the Model-typed fields, so each must exist on Model
        /// itself, and a rename there updates these strings too.
        /// </summary>
        public static List<ModelExchange> collection;

        /// <summary>
        /// Runs once, before any static member is first used, so both models exist before the list
        /// captures them.
        /// </summary>
        static Collection()
        {
            GuiModel = new GuiModel();
            MeterModel = new MeterModel();

            collection = new List<ModelExchange>
            {
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.Data) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.Data) })
                {
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = ControlPowerJournal_Data.obj,
                        attribute = ControlPowerJournal_Data.attribute
                    }
                },
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.Entries) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.Entries) })
                {
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = ControlPowerJournal_Entries.obj,
                        attribute = ControlPowerJournal_Entries.attribute
                    }
                },
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.EntriesInUse) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.EntriesInUse) })
                {
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = ControlPowerJournal_EntriesInUse.obj,
                        attribute = ControlPowerJournal_EntriesInUse.attribute
                    }
                },
            };
        }
    }
}
