/*
 * Lists which amperage journal values are exchanged between a GUI-side model and a meter-side
 * model, and which Gurux object attribute backs each value. The static constructor builds both
 * models and the three-exchange list once, and every Controller reuses that list, so the models
 * and their state are shared by all controllers. A separate method instance names the journal's
 * reset object for the controller.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

using static BrareLix.Helpers.ModelHelpers;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.Journals.AmperageJournal
{
    public class Collection
    {
        public static Model GuiModel;
        public static Model MeterModel;
        public static List<ModelExchange> collection;
        /// <summary>
        /// Runs once, triggered at the latest by the first Controller reading collection.
        /// </summary>
        static Collection()
        {
            GuiModel = new GuiModel();
            MeterModel = new MeterModel();

            var c = new List<ModelExchange>();

            // Raw event records; GuiModel.Data looks up each event code in EventAmperageCode.
            c.Add
            (
                new ModelExchange
                (
                    new PropertyDecorator()
                    {
                        destinationObject = GuiModel,
                        propertyName = nameof(Data),
                    },

                    new PropertyDecorator()
                    {
                        destinationObject = MeterModel,
                        propertyName = nameof(Data)
                    }
                )
                {
                    GuruxValue = new GuruxValue()
                    {
                        guruxObject = AmperageJourna_Data.obj,
                        attribute = AmperageJourna_Data.attribute,
                    }
                }
            );
            // The value read here becomes the right-hand number of the GUI model's "x из y"
            // counter text.
            c.Add
            (
                new ModelExchange
                (
                    new PropertyDecorator()
                    {
                        destinationObject = GuiModel,
                        propertyName = nameof(Entries),
                    },

                    new PropertyDecorator()
                    {
                        destinationObject = MeterModel,
                        propertyName = nameof(Entries)
                    }
                )
                {
                    GuruxValue = new GuruxValue()
                    {
                        guruxObject = AmperageJourna_Entries.obj,
                        attribute = AmperageJourna_Entries.attribute,
                    }
                }
            );
            // This value changes the counter's left-hand number only if it arrives as a boxed
            // Int32; other numeric types are stored but leave the counter alone.
            c.Add
            (
                new ModelExchange
                (
                    new PropertyDecorator()
                    {
                        destinationObject = GuiModel,
                        propertyName = nameof(EntriesInUse),
                    },

                    new PropertyDecorator()
                    {
                        destinationObject = MeterModel,
                        propertyName = nameof(EntriesInUse)
                    }
                )
                {
                    GuruxValue = new GuruxValue()
                    {
                        guruxObject = AmperageJourna_EntriesInUse.obj,
                        attribute = AmperageJourna_EntriesInUse.attribute,
                    }
                }
            );
            // Published only when complete, so readers never see a half-built list.
            collection = c;
        }
    }

    public class Controller : BaseController
    {
        /// <summary>
        /// Holds the shared static list itself, not a copy, so changes to its contents affect every
        /// controller of this journal.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Journals.AmperageJournal.Collection.collection;
        /// <summary>
        /// Describes the reset target only by its Gurux object and attribute.
        /// </summary>
        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = AmperageJourna_Reset.obj,
                attribute = AmperageJourna_Reset.attribute,
            },
        };

    }
}
