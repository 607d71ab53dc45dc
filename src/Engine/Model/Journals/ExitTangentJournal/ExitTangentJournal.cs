/*
 * Lists which exit tangent journal values are exchanged between a GUI-side model and a meter-side
 * model, and which Gurux object attribute backs each value. Unlike the other journals, the list
 * has five exchanges: the record buffer, the entries count and the entries in use, plus a reactive
 * power factor and its scaler. Those two extra values come from ReactivePowerJournal objects, not
 * ExitTangentJournal objects. The static constructor builds everything once, and every Controller
 * shares the resulting list and models.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

using static BrareLix.Helpers.ModelHelpers;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.Journals.ExitTangentJournal
{
    public class Collection
    {
        public static Model GuiModel;
        public static Model MeterModel;
        public static List<ModelExchange> collection;
        /// <summary>
        /// Runs once, at the latest when a Controller first reads collection.
        /// </summary>
        static Collection()
        {
            GuiModel = new GuiModel();
            MeterModel = new MeterModel();

            var c = new List<ModelExchange>();

            // The scaler exchange comes first in the list and is backed by the
            // ReactivePowerJournal scaler object. The GUI model's row decoding divides by a fixed
            // 100 and does not read this scaler.
            c.Add
            (
                new ModelExchange
                (
                    new PropertyDecorator()
                    {
                        destinationObject = GuiModel,
                        propertyName = nameof(CefReactPowerScaler),
                    },

                    new PropertyDecorator()
                    {
                        destinationObject = MeterModel,
                        propertyName = nameof(CefReactPowerScaler)
                    }
                )
                {
                    GuruxValue = new GuruxValue()
                    {
                        guruxObject = ReactivePowerJournal_CefReactPowerScaler.obj,
                        attribute = ReactivePowerJournal_CefReactPowerScaler.attribute
                    }
                }
            );
            // The raw rows here hold time, power factor and total up time, which the GUI model
            // turns into strings.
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
                        guruxObject = ExitTangentJournal_Data.obj,
                        attribute = ExitTangentJournal_Data.attribute,
                    }
                }
            );
            // The value read here becomes the total in the GUI counter.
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
                        guruxObject = ExitTangentJournal_Entries.obj,
                        attribute = ExitTangentJournal_Entries.attribute,
                    }
                }
            );
            // The value read here becomes the in-use number in the GUI counter, but only when it
            // arrives as an Int32.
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
                        guruxObject = ExitTangentJournal_EntriesInUse.obj,
                        attribute = ExitTangentJournal_EntriesInUse.attribute,
                    }
                }
            );
            // The power factor value itself is also taken from the ReactivePowerJournal object.
            c.Add
            (
                new ModelExchange
                (
                    new PropertyDecorator()
                    {
                        destinationObject = GuiModel,
                        propertyName = nameof(CefReactPower),
                    },

                    new PropertyDecorator()
                    {
                        destinationObject = MeterModel,
                        propertyName = nameof(CefReactPower)
                    }
                )
                {
                    // Only this exchange sets accessMode explicitly, to Read; the other four keep
                    // GuruxValue's default.
                    GuruxValue = new GuruxValue()
                    {
                        accessMode = Gurux.Common.GxValueAccessMode.Read,
                        guruxObject = ReactivePowerJournal_CefReactPower.obj,
                        attribute = ReactivePowerJournal_CefReactPower.attribute
                    }
                }
            );
            // Published only when all five exchanges are added.
            collection = c;
        }
    }

    public class Controller : BaseController
    {
        /// <summary>
        /// Holds a reference to the shared list, so changes made through it reach every controller
        /// of this journal.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Journals.ExitTangentJournal.Collection.collection;
        /// <summary>
        /// Carries the reset target's object and attribute from the ExitTangentJournal objects, not
        /// the ReactivePowerJournal ones.
        /// </summary>
        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = ExitTangentJournal_Reset.obj,
                attribute = ExitTangentJournal_Reset.attribute,
            },
        };

    }
}
