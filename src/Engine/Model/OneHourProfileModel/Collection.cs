/*
 * Builds one static list that ties each load profile 2 attribute to a property of the same name on
 * a shared screen model and a shared meter model, and Controller takes this list as its
 * Collection. Each ModelExchange names its property by string, so renaming a property on GuiModel
 * or MeterModel must be matched here.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.OneHourProfileModel
{
    /// <summary>
    /// Of the four values of load profile 2, only the capture interval is writable; data, entries
    /// and entries-in-use are read only.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// Typed as the base Model, so callers must cast to reach GuiModel-only members such as
        /// SelectedPeriod or RecordCount.
        /// </summary>
        static public Model GuiModel = new GuiModel();
        static public Model MeterModel = new MeterModel();
        /// <summary>
        /// Static initializers run in textual order, so the two models above must stay declared
        /// first or the decorators would capture null.
        /// </summary>
        static public List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "Data" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Data" })
            {
                // Rows land in GuiModel's Data override, which builds the display records and sets
                // the in-use count to the number of rows.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.LoadProfile2_Data.obj,
                    attribute = Objects.LoadProfile2_Data.attribute,
                    accessMode = GxValueAccessMode.Read
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "Interval" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Interval" })
            {
                // The value is in seconds. GuiModel turns it into SelectedPeriod in minutes, and a
                // period chosen on screen is multiplied back, so 15 becomes 900.
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.ReadWrite,
                    guruxObject = Objects.LoadProfile2_Interval.obj,
                    attribute = Objects.LoadProfile2_Interval.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "Entries" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Entries" })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.Read,
                    guruxObject = Objects.LoadProfile2_Entries.obj,
                    attribute = Objects.LoadProfile2_Entries.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "EntriesInUse" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "EntriesInUse" })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.Read,
                    guruxObject = Objects.LoadProfile2_EntriesInUse.obj,
                    attribute = Objects.LoadProfile2_EntriesInUse.attribute
                }
            },
        };
    }
}
