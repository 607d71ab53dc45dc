/*
 * Sets up the static exchange list for the programming journal. There are three ModelExchange
 * entries, for Data, Entries and EntriesInUse. Each maps a property on the shared GuiModel to the
 * same-named property on the shared MeterModel, and records the object and attribute from Objects.
 * Controllers take this list as their Collection, so they all use the same pair of models.
 */
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.Journals.ProgrammingJournal
{

    public class Collection
    {
        /// <summary>
        /// Static initializers run in declaration order, so these fields have to precede
        /// collection, or the decorators would hold null.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        public static List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "Data",},
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "Data"})
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.ProgrammingJournal_Data.obj, attribute = Objects.ProgrammingJournal_Data.attribute}},
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "Entries" },
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "Entries" })
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.ProgrammingJournal_Entries.obj, attribute = Objects.ProgrammingJournal_Entries.attribute}},
            new ModelExchange( new PropertyDecorator {destinationObject = GuiModel, propertyName = "EntriesInUse" },
                               new PropertyDecorator {destinationObject = MeterModel, propertyName = "EntriesInUse" })
                                    {GuruxValue = new GuruxValue {guruxObject = Objects.ProgrammingJournal_EntriesInUse.obj, attribute = Objects.ProgrammingJournal_EntriesInUse.attribute}},
        };
    }
}
