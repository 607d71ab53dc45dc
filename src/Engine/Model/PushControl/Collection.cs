/*
 * Holds the binding table for the push-setup settings: one static GUI-side model, one static
 * meter-side model, and a static list of exchange entries. Each entry pairs a property on both
 * models with the same name, through PropertyDecorator, and ties that pair to a Gurux object and
 * attribute from the SpodesObjects catalogue. The list is built once and is static, so every
 * controller that takes it shares the same entries and the same two model instances.
 */
using Gurux.DLMS;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.PushControl
{
    public class Collection
    {
        /// <summary>
        /// Both models are declared as the base type Model and are static, so every reader of the
        /// collection sees one GUI model and one meter model.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        /// <summary>
        /// Static field initializers run in textual order, so GuiModel and MeterModel must stay
        /// above this list; if they were moved below it, every decorator would capture null.
        /// Property names are plain strings, so renaming a model property is not caught at compile
        /// time.
        /// </summary>
        public static List<ModelExchange> collection = new()
        {
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "RepetitionDelay" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "RepetitionDelay" })
            {
                // Leaves accessMode at the GuruxValue default; the NumberOfRetries entry is the
                // only one in this list that sets it.
                GuruxValue = new GuruxValue
                {
                    guruxObject                     = RepetitionDelay.obj,
                    attribute                       = RepetitionDelay.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "NumberOfRetries" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "NumberOfRetries" })
            {
                // This is the only entry of the nine that is marked GxValueAccessMode.Read.
                GuruxValue = new GuruxValue
                {
                    accessMode                      = GxValueAccessMode.Read,
                    guruxObject = NumberOfRetries.obj,
                    attribute   = NumberOfRetries.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "RandomisationStartInterval" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "RandomisationStartInterval" })
            {
                GuruxValue = new GuruxValue
                {
                    guruxObject = RandomisationStartInterval.obj,
                    attribute = RandomisationStartInterval.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "CommunicationWindow" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "CommunicationWindow" })
            {
                GuruxValue = new GuruxValue
                {
                    guruxObject = CommunicationWindow.obj,
                    attribute   = CommunicationWindow.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "Destination" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "Destination" })
            {
                // The model property is called Destination but its Gurux source is
                // SendDestinationAndMethod, so model names and catalogue names need not match.
                GuruxValue = new GuruxValue
                {
                    guruxObject = SendDestinationAndMethod.obj,
                    attribute   = SendDestinationAndMethod.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "ObjectList" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ObjectList" })
            {
                // Both model sides use the same property name here; what the value holds depends
                // on how those properties are written.
                GuruxValue = new GuruxValue
                {
                    guruxObject = ObjectList.obj,
                    attribute   = ObjectList.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "PushFilter" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "PushFilter" })
            {
                GuruxValue = new GuruxValue
                {
                    guruxObject = PushFilter.obj,
                    attribute   = PushFilter.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "PushStatus" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "PushStatus" })
            {
                GuruxValue = new GuruxValue
                {
                    guruxObject = PushStatus.obj,
                    attribute   = PushStatus.attribute,
                }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel,   propertyName = "PushReset" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "PushReset" })
            {
                // This is the last of nine entries. A new push setting needs a property with this
                // exact name on both models and an obj/attribute pair in Objects.
                GuruxValue = new GuruxValue
                {
                    guruxObject = PushReset.obj,
                    attribute   = PushReset.attribute,
                }
            },
        };
    }
}
