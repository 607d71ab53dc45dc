/*
 * Binds the reactive power journal's Data, Entries and EntriesInUse properties between one GUI
 * model and one meter model. Each binding is tagged with the object and attribute taken from the
 * matching ReactivePowerJournal_ entry of the Objects table.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.ReactivePowerJournal
{
    public class Collection
    {
        /// <summary>
        /// Static field initializers run in text order, so both models exist before the list below
        /// captures them. Moving these after collection would leave destinationObject null.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// Each ModelExchange pairs a same-named property on the two models. The list and the two
        /// models are single static instances, shared by every user of this class.
        /// </summary>
        public static List<ModelExchange> collection = new()
        {
            new ModelExchange(new PropertyDecorator(){destinationObject = GuiModel, propertyName = "Data"},
                             new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Data" })
            { GuruxValue = new GuruxValue() { guruxObject = ReactivePowerJournal_Data.obj, attribute = ReactivePowerJournal_Data.attribute }  },


            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "Entries" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Entries" })
            {GuruxValue = new GuruxValue(){ guruxObject = ReactivePowerJournal_Entries.obj, attribute = ReactivePowerJournal_Entries.attribute} },

            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "EntriesInUse" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "EntriesInUse" })
            { GuruxValue = new GuruxValue() { guruxObject = ReactivePowerJournal_EntriesInUse.obj, attribute = ReactivePowerJournal_EntriesInUse.attribute } }
        };
    }
}
