/*
 * Holds the binding table for relay control: a static GuiModel, a static MeterModel, and five
 * exchange entries. Each entry pairs properties with the same name on both models with a Gurux
 * object and attribute. Three entries are marked for read access, and mode control and the alarm
 * filter are not. Because the list and models are static, every relay controller shares them.
 */
using Gurux.DLMS;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.RelayControl
{
    public class Collection
    {
        public static GuiModel GuiModel = new GuiModel();
        public static MeterModel MeterModel = new MeterModel();
        /// <summary>
        /// As with any static initializer, the two model fields must stay above this list, or the
        /// decorators capture null.
        /// </summary>
        public static List<ModelExchange> collection = new()
        {
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "PhysicalState" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "PhysicalState" })
            {
                // The physical output state, which GuiModel turns from a bool into on/off display
                // text.
                GuruxValue = new GuruxValue
                {
                    accessMode                      = GxValueAccessMode.Read,
                    guruxObject = RelayOutputState.obj,
                    attribute   = RelayOutputState.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "ProgramState" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ProgramState" })
            {
                GuruxValue = new GuruxValue
                {
                    accessMode                      = GxValueAccessMode.Read,
                    guruxObject = RelayControlState.obj,
                    attribute   = RelayControlState.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "ModeControl" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ModeControl" })
            {
                GuruxValue = new GuruxValue
                {
                    guruxObject = RelayControlMode.obj,
                    attribute   = RelayControlMode.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "AlarmFilter" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "AlarmFilter" })
            {
                // The alarm filter bit string also drives the two cover checkboxes in GuiModel
                // through bits 31 and 30.
                GuruxValue = new GuruxValue
                {
                    guruxObject = AlarmFilterObject.obj,
                    attribute   = AlarmFilterObject.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "ReleBlock" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReleBlock" })
            {
                GuruxValue = new GuruxValue
                {
                    accessMode                      = GxValueAccessMode.Read,
                    guruxObject = ReleBlock.obj,
                    attribute   = ReleBlock.attribute,
                }
            },
        };
    }
}
