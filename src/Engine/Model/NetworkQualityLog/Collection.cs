/*
 * Builds the one static exchange list for the network-quality log. Each entry ties a Gurux object
 * and attribute to a same-named property on both the GUI model and the meter model, covering the
 * log rows, the capacity and the used count. The GUI model's setters turn these into display rows
 * and the "used из capacity" text.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.NetworkQualityLog
{
    /// <summary>
    /// Binds the network-quality log attributes to GUI and meter properties by name; the names
    /// must match the models.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// Shared static instances used by every controller of this log.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        /// <summary>
        /// The meter side uses a model class with no overrides, so it keeps the values exactly as
        /// read.
        /// </summary>
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// Static fields initialize in textual order, so GuiModel and MeterModel already exist
        /// here. If this list were placed above them, every decorator would capture null.
        /// </summary>
        public static List<ModelExchange> collection = new()
        {
            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "NetworkQualityLogData" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "NetworkQualityLogData" })
            { GuruxValue = new GuruxValue() { guruxObject = NetworkQualityLog_Data.obj, attribute = NetworkQualityLog_Data.attribute } },

            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "Entries" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Entries" })
            { GuruxValue = new GuruxValue() { guruxObject = NetworkQualityLog_Entries.obj, attribute = NetworkQualityLog_Entries.attribute } },

            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "EntriesInUse" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "EntriesInUse" })
            { GuruxValue = new GuruxValue() { guruxObject = NetworkQualityLog_EntriesInUse.obj, attribute = NetworkQualityLog_EntriesInUse.attribute } }
        };
    }
}
