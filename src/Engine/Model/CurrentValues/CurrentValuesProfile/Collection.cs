/*
 * Builds the shared exchange list for the current-values profile, pairing five properties of a GUI
 * model with the same-named properties of a meter model. Each pair carries a GuruxValue naming the
 * object and attribute it maps to: the profile buffer, its capture period, recording interval,
 * entry count and entries in use. Four of the five set accessMode to Read, while Period leaves it
 * unset. The GUI model's overrides of these properties do the row formatting, the
 * seconds-to-minutes conversion and the record counting.
 */
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile
{
    public class Collection
    {
        public static Model GuiModel;
        public static Model MeterModel;

        public static List<ModelExchange> collection;

        static Collection()
        {
            // Both models are created before the list, since every PropertyDecorator captures
            // these instances.
            GuiModel = new GuiModel();
            MeterModel = new MeterModel();

            collection = new List<ModelExchange>
            {
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.Profile) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.Profile) })
                {
                    // The GUI model casts the Profile value to object[][] of rows, so the value
                    // must have that shape.
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = CurrentValueProfile.obj,
                        attribute = CurrentValueProfile.attribute,
                        accessMode = GxValueAccessMode.Read
                    }
                },
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.Period) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.Period) })
                {
                    // No accessMode is set here, unlike the other four entries, so this is the
                    // only pair left at the GuruxValue default.
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = CurrentValueProfile_CapturePeriod.obj,
                        attribute = CurrentValueProfile_CapturePeriod.attribute
                    }
                },
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.RecordingInterval) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.RecordingInterval) })
                {
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = CurrentValueProfileRecordingInterval.obj,
                        attribute = CurrentValueProfileRecordingInterval.attribute,
                        accessMode = GxValueAccessMode.Read
                    }
                },
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.Entries) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.Entries) })
                {
                    // Entries and EntriesInUse feed the GUI model's record counter, shown as
                    // in-use out of total.
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = CurrentValueProfile_Entries.obj,
                        attribute = CurrentValueProfile_Entries.attribute,
                        accessMode = GxValueAccessMode.Read
                    }
                },
                new ModelExchange(
                    new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.EntriesInUse) },
                    new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.EntriesInUse) })
                {
                    // The GUI model updates that counter from EntriesInUse only when the value
                    // arrives as a boxed int.
                    GuruxValue = new GuruxValue
                    {
                        guruxObject = CurrentValueProfile_EntriesInUse.obj,
                        attribute = CurrentValueProfile_EntriesInUse.attribute,
                        accessMode = GxValueAccessMode.Read
                    }
                }
            };
        }
    }
}
