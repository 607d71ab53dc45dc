/*
 * Binds the self-diagnostics journal's Data, Entries and EntriesInUse properties between one GUI
 * model and one meter model. Each binding is tagged with the object and attribute from the
 * matching SelfDiagnosticsJournal_ entry of the Objects table.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.SelfDiagnosticsJournal
{
    public class Collection
    {
        /// <summary>
        /// These must stay above collection, because static initializers run top to bottom. Placed
        /// below it, the bindings would capture null models.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// The list and both models are created once and shared by every Controller whose
        /// Collection points here.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            new ModelExchange(new PropertyDecorator(){destinationObject = GuiModel, propertyName = "Data"},
                             new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Data" })
            { GuruxValue = new GuruxValue() { guruxObject = SelfDiagnosticsJournal_Data.obj, attribute = SelfDiagnosticsJournal_Data.attribute }  },


            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "Entries" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "Entries" })
            {GuruxValue = new GuruxValue(){ guruxObject = SelfDiagnosticsJournal_Entries.obj, attribute = SelfDiagnosticsJournal_Entries.attribute} },

            new ModelExchange(new PropertyDecorator() { destinationObject = GuiModel, propertyName = "EntriesInUse" },
                              new PropertyDecorator() { destinationObject = MeterModel, propertyName = "EntriesInUse" })
            { GuruxValue = new GuruxValue() { guruxObject = SelfDiagnosticsJournal_EntriesInUse.obj, attribute = SelfDiagnosticsJournal_EntriesInUse.attribute } }
        };
    }
}
