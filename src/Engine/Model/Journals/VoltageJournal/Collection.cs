/*
 * Builds the static table that links the voltage journal's GUI model to its meter model. Each
 * ModelExchange pairs a property on the shared GuiModel instance with the same-named property on
 * the shared MeterModel instance, and tags the pair with the Gurux object and attribute it maps
 * to. There are three pairs, for Data, Entries and EntriesInUse, and Controller hands this same
 * list out as its Collection.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.VoltageJournal
{
    public class Collection
    {
        /// <summary>
        /// Static initializers run in textual order, so both model fields must stay above
        /// collection. Moved below it, every PropertyDecorator would capture null.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        public static List<ModelExchange> collection = new List<ModelExchange>() {
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "Data"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "Data"
                }
            ) {
                // Property names are plain strings, so the compiler does not catch a renamed model
                // property; the rename must be repeated here.
                GuruxValue = new GuruxValue {
                    guruxObject = VoltageJournal_Data.obj,
                    attribute = VoltageJournal_Data.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "Entries"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "Entries"
                }
            ) {
                GuruxValue = new GuruxValue {
                    guruxObject = VoltageJournal_Entries.obj,
                    attribute = VoltageJournal_Entries.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "EntriesInUse"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "EntriesInUse"
                }
            ) {
                GuruxValue = new GuruxValue {
                    guruxObject = VoltageJournal_EntriesInUse.obj,
                    attribute = VoltageJournal_EntriesInUse.attribute
                },
            },
        };
    }
}
