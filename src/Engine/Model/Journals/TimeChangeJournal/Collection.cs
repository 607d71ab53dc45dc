/*
 * Binds the time change journal's Data, Entries and EntriesInUse properties between one GUI model
 * and one meter model. Each binding is tagged with the object and attribute from the matching
 * TimeChangeJournal_ entry of the Objects table.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.TimeChangeJournal
{
    public class Collection
    {
        /// <summary>
        /// These must precede collection, because static initializers run in text order. Placed
        /// after it, null models would be captured.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// The list and both models are single static instances, shared by every Controller that
        /// points here.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            new ModelExchange(new PropertyDecorator(){destinationObject = GuiModel, propertyName = "Data"},
                             new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Data" })
            { GuruxValue = new GuruxValue() { guruxObject = TimeChangeJournal_Data.obj, attribute = TimeChangeJournal_Data.attribute }  },


            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "Entries" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Entries" })
            {GuruxValue = new GuruxValue(){ guruxObject = TimeChangeJournal_Entries.obj, attribute = TimeChangeJournal_Entries.attribute} },

            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "EntriesInUse" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "EntriesInUse" })
            { GuruxValue = new GuruxValue() { guruxObject = TimeChangeJournal_EntriesInUse.obj, attribute = TimeChangeJournal_EntriesInUse.attribute } }
        };
    }
}
