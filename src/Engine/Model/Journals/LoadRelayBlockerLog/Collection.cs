/*
 * Declares the static exchange list for the relay blocker log. Three ModelExchange entries, for
 * Data, Entries and EntriesInUse, each join a property on the shared GuiModel to the same-named
 * property on the shared MeterModel, and carry the matching object and attribute from Objects. The
 * controller's Collection points at this list, so all controllers share both model instances.
 */
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.Journals.LoadRelayBlockerLog
{
    public class Collection
    {
        /// <summary>
        /// These fields must be declared before collection; static initializers run top to bottom,
        /// and moving them below it would give the decorators null destinations.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        public static List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "Data",},
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "Data"})
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.LoadRelayBlockerLog_Data.obj, attribute = Objects.LoadRelayBlockerLog_Data.attribute}},
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "Entries" },
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "Entries" })
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.LoadRelayBlockerLog_Entries.obj, attribute = Objects.LoadRelayBlockerLog_Entries.attribute}},
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "EntriesInUse" },
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "EntriesInUse" })
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.LoadRelayBlockerLog_EntriesInUse.obj, attribute = Objects.LoadRelayBlockerLog_EntriesInUse.attribute}},
        };
    }
}
