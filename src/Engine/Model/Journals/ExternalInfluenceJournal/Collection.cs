/*
 * Builds the static exchange list for this journal. It has three ModelExchange entries, for Data,
 * Entries and EntriesInUse. Each one pairs the property of that name on one shared GuiModel with
 * the same property on one shared MeterModel, and tags the pair with the object and attribute
 * taken from Objects. The controller's Collection defaults to this list, so every controller
 * instance works against these same two models.
 */
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.Journals.ExternalInfluenceJournal
{
    public class Collection
    {
        /// <summary>
        /// Static initializers run in textual order, so these two fields must stay above
        /// collection; if they were moved below it, every decorator would capture null as its
        /// destination.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        public static List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "Data",},
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "Data"})
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.ExternalInfluenceJournal_Data.obj, attribute = Objects.ExternalInfluenceJournal_Data.attribute}},
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "Entries" },
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "Entries" })
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.ExternalInfluenceJournal_Entries.obj, attribute = Objects.ExternalInfluenceJournal_Entries.attribute}},
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "EntriesInUse" },
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "EntriesInUse" })
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.ExternalInfluenceJournal_EntriesInUse.obj, attribute = Objects.ExternalInfluenceJournal_EntriesInUse.attribute}},
        };
    }
}
