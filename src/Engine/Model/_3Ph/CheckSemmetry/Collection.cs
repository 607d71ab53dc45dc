/*
 * Builds, once, a fixed list of exchange entries for sequence voltage, unbalance and threshold
 * values. Each entry pairs a named property on the shared GuiModel instance with the same-named
 * property on the shared MeterModel instance. It also attaches a GuruxValue that names the meter
 * object and attribute to exchange, plus an optional access mode. The list and both models are
 * static, so Controller and any other reader of Collection.collection work on the same objects. C#
 * runs the static field initializers, which create the two models, before the static constructor
 * body, so every decorator gets a non-null destination.
 */
using System.Collections.Generic;
using BrareLix.Models.SpodesObjects;
namespace BrareLix.Engine.Model._3Ph.CheckSemmetry
{
    /// <summary>
    /// Acts as a static registry: the list, the two models and their pairing are all static
    /// members, shared by every user of the type.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// Creating an instance builds nothing; the list is filled only by the static constructor,
        /// which runs once before the first use of any static member or instance.
        /// </summary>
        public Collection()
        {
        }
        /// <summary>
        /// Null until the static constructor runs, which C# guarantees happens before this field is
        /// first read through the type. Readers such as Controller therefore see 15 entries: 7
        /// scalers, 5 read-only measured values and 3 entries with no access mode. The field is
        /// public and writable, so any code that replaces or edits the list changes it for every
        /// reader at once.
        /// </summary>
        public static List<ModelExchange> collection;

        /// <summary>
        /// Typed as Model but holding a GuiModel, so virtual property access through this field
        /// reaches GuiModel's overrides, such as the one that keeps
        /// ThresholdFixingVoltageUnbalanceUPD in step. The propertyName strings in the list must
        /// match real property names on this object. The compiler does not check those strings, so
        /// renaming a property means updating its string by hand.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        /// <summary>
        /// Meter-side counterpart of GuiModel; every entry names the same property on both objects,
        /// so both model types need each listed property.
        /// </summary>
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// The scaler entries are read-only and are listed first. The measured values are read-only
        /// too. The three thresholds set no access mode, so they get the GuruxValue default.
        /// </summary>
        static Collection()
        {
            //создаем коллекцию элементов массива с параметрами которых будем работать
            collection = new List<ModelExchange>
                {
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "PositiveSequenceVoltageScaler"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "PositiveSequenceVoltageScaler"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.PositiveSequenceVoltageScaler.obj, attribute = Models.SpodesObjects.Objects.PositiveSequenceVoltageScaler.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "NegativeSequenceVoltageScaler"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "NegativeSequenceVoltageScaler"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.NegativeSequenceVoltageScaler.obj, attribute = Models.SpodesObjects.Objects.NegativeSequenceVoltageScaler.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "ZeroSequenceVoltageScaler"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "ZeroSequenceVoltageScaler"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.ZeroSequenceVoltageScaler.obj, attribute = Models.SpodesObjects.Objects.ZeroSequenceVoltageScaler.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "NegativeVoltageUnbalanceScaler"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "NegativeVoltageUnbalanceScaler"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.NegativeVoltageUnbalanceScaler.obj, attribute = Models.SpodesObjects.Objects.NegativeVoltageUnbalanceScaler.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "ZeroSequenceVoltageUnbalanceScaler"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "ZeroSequenceVoltageUnbalanceScaler"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.ZeroSequenceVoltageUnbalanceScaler.obj, attribute = Models.SpodesObjects.Objects.ZeroSequenceVoltageUnbalanceScaler.attribute, accessMode = GxValueAccessMode.Read} },
                     new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "NegativeSequenceUnbalanceScaler"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "NegativeSequenceUnbalanceScaler"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.NegativeSequenceUnbalanceScaler.obj, attribute = Models.SpodesObjects.Objects.NegativeSequenceUnbalanceScaler.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "FrequencyDeviationThresholdScaler"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "FrequencyDeviationThresholdScaler"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.FrequencyDeviationThresholdScaler.obj, attribute = Models.SpodesObjects.Objects.FrequencyDeviationThresholdScaler.attribute, accessMode = GxValueAccessMode.Read} },

                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "PositiveSequenceVoltage"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "PositiveSequenceVoltage"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.PositiveSequenceVoltage.obj, attribute = Models.SpodesObjects.Objects.PositiveSequenceVoltage.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "NegativeSequenceVoltage"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "NegativeSequenceVoltage"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.NegativeSequenceVoltage.obj, attribute = Models.SpodesObjects.Objects.NegativeSequenceVoltage.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "ZeroSequenceVoltage"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "ZeroSequenceVoltage"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.ZeroSequenceVoltage.obj, attribute = Models.SpodesObjects.Objects.ZeroSequenceVoltage.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "NegativeVoltageUnbalance"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "NegativeVoltageUnbalance"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.NegativeVoltageUnbalance.obj, attribute = Models.SpodesObjects.Objects.NegativeVoltageUnbalance.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "ZeroSequenceVoltageUnbalance"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "ZeroSequenceVoltageUnbalance"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.ZeroSequenceVoltageUnbalance.obj, attribute = Models.SpodesObjects.Objects.ZeroSequenceVoltageUnbalance.attribute, accessMode = GxValueAccessMode.Read} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "ThresholdFixingVoltageUnbalance"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "ThresholdFixingVoltageUnbalance"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.ThresholdFixingVoltageUnbalance.obj, attribute = Models.SpodesObjects.Objects.ThresholdFixingVoltageUnbalance.attribute} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "NegativeSequenceUnbalance"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "NegativeSequenceUnbalance"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.NegativeSequenceUnbalance.obj, attribute = Models.SpodesObjects.Objects.NegativeSequenceUnbalance.attribute} },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "FrequencyDeviationThreshold"},
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "FrequencyDeviationThreshold"})
                        { GuruxValue = new GuruxValue() {guruxObject = Models.SpodesObjects.Objects.FrequencyDeviationThreshold.obj, attribute = Models.SpodesObjects.Objects.FrequencyDeviationThreshold.attribute} },
                };
        }
    }
}
