/*
 * Builds one static table that ties each limiter setting to two same-named model properties and to
 * a Gurux object and attribute. A single GuiModel instance and a single MeterModel instance are
 * created here and shared by all thirteen entries and by every holder of the list, so a change
 * made through one entry is seen everywhere these models are used. Each ModelExchange pairs a
 * GuiModel property with the MeterModel property of the same name. It also carries a GuruxValue
 * whose object and attribute come from the identically named member of the statically imported
 * Objects class. The entries run as five thresholds, then five durations with three timers among
 * them.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model._3Ph.LimitersList
{
    /// <summary>
    /// All members are static, so the models and the list exist once and are initialized no later
    /// than the first access to a static field of this class.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// This must stay above collection: static field initializers run in textual order, so an
        /// entry built before this line would capture null as its destinationObject.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        /// <summary>
        /// The same ordering rule as for GuiModel applies: this instance must exist before
        /// collection is initialized.
        /// </summary>
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// This is a mutable public list that Controller takes by reference, so adding or removing
        /// entries here changes what every controller sees. The property names are plain strings
        /// that the compiler does not check against GuiModel or MeterModel, so renaming a property
        /// there means renaming it here too.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            // Значение порогов:
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "PowerLimiter" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "PowerLimiter" }
                ){
                // PowerLimiter here resolves through the using static import to a member of
                // Objects, because Collection declares no member of that name. The same holds for
                // every GuruxValue below.
                GuruxValue = new GuruxValue { guruxObject = PowerLimiter.obj, attribute = PowerLimiter.attribute }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "AmperageLimiter" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "AmperageLimiter" }
                ){
                GuruxValue = new GuruxValue { guruxObject = AmperageLimiter.obj, attribute = AmperageLimiter.attribute }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "VoltageLimiter" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "VoltageLimiter" }
                ){
                GuruxValue = new GuruxValue { guruxObject = VoltageLimiter.obj, attribute = VoltageLimiter.attribute }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "MagneticLimiter" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "MagneticLimiter" }
                ){
                GuruxValue = new GuruxValue { guruxObject = MagneticLimiter.obj, attribute = MagneticLimiter.attribute }
            },
            // TemperatureLimiter:
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "TemperatureLimiter" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "TemperatureLimiter" }
                ){
                GuruxValue = new GuruxValue { guruxObject = TemperatureLimiter.obj, attribute = TemperatureLimiter.attribute }
            },

            // Время перегрузки:
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "PowerLimiterDuration" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "PowerLimiterDuration" }
                ){
                // Power and amperage get a duration but no timer entry. Voltage, magnetic and
                // temperature each get a timer right after their duration.
                GuruxValue = new GuruxValue { guruxObject = PowerLimiterDuration.obj, attribute = PowerLimiterDuration.attribute }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "AmperageLimiterDuration" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "AmperageLimiterDuration" }
                ){
                GuruxValue = new GuruxValue { guruxObject = AmperageLimiterDuration.obj, attribute = AmperageLimiterDuration.attribute }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "VoltageLimiterDuration" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "VoltageLimiterDuration" }
                ){
                GuruxValue = new GuruxValue { guruxObject = VoltageLimiterDuration.obj, attribute = VoltageLimiterDuration.attribute }
            },
            // VoltageLimiterTimer:
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "VoltageLimiterTimer" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "VoltageLimiterTimer" }
                ){
                GuruxValue = new GuruxValue { guruxObject = VoltageLimiterTimer.obj, attribute = VoltageLimiterTimer.attribute }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "MagneticLimiterDuration" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "MagneticLimiterDuration" }
                ){
                GuruxValue = new GuruxValue { guruxObject = MagneticLimiterDuration.obj, attribute = MagneticLimiterDuration.attribute }
            },
            // MagneticLimiterTimer:
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "MagneticLimiterTimer" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "MagneticLimiterTimer" }
                ){
                GuruxValue = new GuruxValue { guruxObject = MagneticLimiterTimer.obj, attribute = MagneticLimiterTimer.attribute }
            },
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "TemperatureLimiterDuration" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "TemperatureLimiterDuration" }
                ){
                GuruxValue = new GuruxValue { guruxObject = TemperatureLimiterDuration.obj, attribute = TemperatureLimiterDuration.attribute }
            },
            // TemperatureLimiterTimer:
            new ModelExchange(
                new PropertyDecorator { destinationObject = GuiModel, propertyName = "TemperatureLimiterTimer" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "TemperatureLimiterTimer" }
                ){
                GuruxValue = new GuruxValue { guruxObject = TemperatureLimiterTimer.obj, attribute = TemperatureLimiterTimer.attribute }
            },
        };
    }
}
