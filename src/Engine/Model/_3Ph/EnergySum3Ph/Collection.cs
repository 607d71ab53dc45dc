/*
 * Builds one static, ordered list of read-only bindings, each pairing a named property on a shared
 * GUI-side model with the same-named property on a shared meter-side model and with one object and
 * attribute pair taken from Objects. The entries come in three runs: scalers, then per-phase
 * totals for phases A, B and C, then the sum and T1–T4 tariff values. Each run covers active and
 * reactive energy, import and export. Controller hands this same list to its base class through
 * its Collection override. Both model instances must exist before the list is built, and the
 * textual order of the static initializers ensures this.
 */
using System.Collections.Generic;
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model._3Ph.EnergySum3Ph
{
    /// <summary>
    /// Holds only static members, so nothing needs an instance. Every reader, Controller included,
    /// reaches the same two model objects and the same list through the type name. These statics
    /// are initialized once, no later than the first access to any of them.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// Declared as Model but holding a GuiModel, so entries see it only through the base type.
        /// Every GUI-side decorator in the list targets this one instance. It must stay above
        /// collection: static field initializers run in textual order, and moving it below would
        /// leave each decorator's destinationObject null when the list is built.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        /// <summary>
        /// Follows the GuiModel pattern for the meter side: a single MeterModel instance, typed as
        /// Model, is the destinationObject of the second decorator in every entry. Reassigning this
        /// field later does not update decorators that are already built, because each one captured
        /// the reference the field held at initialization.
        /// </summary>
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// Built with a target-typed collection initializer, which calls Add once per entry in
        /// textual order, so an entry's index equals its position here. Scalers occupy 0–19,
        /// per-phase totals 20–31, and sums and tariffs 32–51. Each constructor receives the GUI
        /// decorator first and the meter decorator second. GuruxValue is set by the object
        /// initializer only after the constructor has returned. The list is public, static and
        /// mutable. Any Add, Remove or reorder made through this field, or through a Controller
        /// whose Collection still holds this reference, changes it for every user.
        /// </summary>
        public static List<ModelExchange> collection = new()
        {
            // The scalers of the sums and tariffs come first: once read, those registers hand their
            // values over in Wh (varh) whatever page read them before, as for the per-phase totals.
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyImportSumScaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyImportSumScaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyImportSumScaler.obj, attribute = Objects.ActiveEnergyImportSumScaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyImportT1Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyImportT1Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyImportT1Scaler.obj, attribute = Objects.ActiveEnergyImportT1Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyImportT2Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyImportT2Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyImportT2Scaler.obj, attribute = Objects.ActiveEnergyImportT2Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyImportT3Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyImportT3Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyImportT3Scaler.obj, attribute = Objects.ActiveEnergyImportT3Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyImportT4Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyImportT4Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyImportT4Scaler.obj, attribute = Objects.ActiveEnergyImportT4Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyExportSumScaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyExportSumScaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyExportSumScaler.obj, attribute = Objects.ActiveEnergyExportSumScaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyExportT1Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyExportT1Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyExportT1Scaler.obj, attribute = Objects.ActiveEnergyExportT1Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyExportT2Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyExportT2Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyExportT2Scaler.obj, attribute = Objects.ActiveEnergyExportT2Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyExportT3Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyExportT3Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyExportT3Scaler.obj, attribute = Objects.ActiveEnergyExportT3Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ActiveEnergyExportT4Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ActiveEnergyExportT4Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ActiveEnergyExportT4Scaler.obj, attribute = Objects.ActiveEnergyExportT4Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyImportSumScaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyImportSumScaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyImportSumScaler.obj, attribute = Objects.ReactiveEnergyImportSumScaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyImportT1Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyImportT1Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyImportT1Scaler.obj, attribute = Objects.ReactiveEnergyImportT1Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyImportT2Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyImportT2Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyImportT2Scaler.obj, attribute = Objects.ReactiveEnergyImportT2Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyImportT3Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyImportT3Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyImportT3Scaler.obj, attribute = Objects.ReactiveEnergyImportT3Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyImportT4Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyImportT4Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyImportT4Scaler.obj, attribute = Objects.ReactiveEnergyImportT4Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyExportSumScaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyExportSumScaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyExportSumScaler.obj, attribute = Objects.ReactiveEnergyExportSumScaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyExportT1Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyExportT1Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyExportT1Scaler.obj, attribute = Objects.ReactiveEnergyExportT1Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyExportT2Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyExportT2Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyExportT2Scaler.obj, attribute = Objects.ReactiveEnergyExportT2Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyExportT3Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyExportT3Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyExportT3Scaler.obj, attribute = Objects.ReactiveEnergyExportT3Scaler.attribute } },
            new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = "ReactiveEnergyExportT4Scaler" },
                new PropertyDecorator { destinationObject = MeterModel, propertyName = "ReactiveEnergyExportT4Scaler" })
            { GuruxValue = new GuruxValue { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = Objects.ReactiveEnergyExportT4Scaler.obj, attribute = Objects.ReactiveEnergyExportT4Scaler.attribute } },
            new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyItogPhAImport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyItogPhAImport"
        })
        {
            // This is the first per-phase entry, at index 20. Phases follow the order A, B, C
            // within each energy kind, and the kinds go active import, active export, reactive
            // import, reactive export. So phase B of reactive export lands at 20 + 3×3 + 1 = 30.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyItogPhAImport.obj,
                attribute = Objects.ActiveEnergyItogPhAImport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyItogPhBImport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyItogPhBImport"
        })
        {
            // Each entry gets its own GuruxValue object, and guruxObject and attribute both come
            // from the one Objects member whose name matches the property string, here
            // ActiveEnergyItogPhBImport. Copying or moving an entry therefore means changing all
            // four names together: the two property strings, obj and attribute.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyItogPhBImport.obj,
                attribute = Objects.ActiveEnergyItogPhBImport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyItogPhCImport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyItogPhCImport"
        })
        {
            // Closes the active-import phase group (indices 20–22). The property names are plain
            // strings, so the compiler does not check them against any member of GuiModel,
            // MeterModel or Model.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyItogPhCImport.obj,
                attribute = Objects.ActiveEnergyItogPhCImport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyItogPhAExport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyItogPhAExport"
        })
        {
            // Export counterpart of the entry at index 20: the same phase and energy kind, with
            // the direction changed. The import and export groups mirror each other, so inside the
            // per-phase run an export index is the import index plus three (20 → 23).
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyItogPhAExport.obj,
                attribute = Objects.ActiveEnergyItogPhAExport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyItogPhBExport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyItogPhBExport"
        })
        {
            // Index 24, phase B active export. Like every entry in this list, its accessMode is
            // GxValueAccessMode.Read. No entry here asks for any other access mode.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyItogPhBExport.obj,
                attribute = Objects.ActiveEnergyItogPhBExport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyItogPhCExport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyItogPhCExport"
        })
        {
            // Index 25 ends the active per-phase half. The reactive entry for the same phase and
            // direction sits six places later: phase C active export is at 25, and phase C
            // reactive export is at 31.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyItogPhCExport.obj,
                attribute = Objects.ActiveEnergyItogPhCExport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyItogPhAImport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyItogPhAImport"
        })
        {
            // Index 26 opens the reactive per-phase half, in the same A, B, C and
            // import-then-export order as the active half. Swapping the prefix Active for Reactive
            // in a per-phase name therefore moves its index by six (20 → 26).
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyItogPhAImport.obj,
                attribute = Objects.ReactiveEnergyItogPhAImport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyItogPhBImport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyItogPhBImport"
        })
        {
            // Phase B reactive import, at index 27. The word Itog is kept exactly as written, and
            // in each entry the GUI string, the meter string and the Objects member all spell it
            // the same way.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyItogPhBImport.obj,
                attribute = Objects.ReactiveEnergyItogPhBImport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyItogPhCImport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyItogPhCImport"
        })
        {
            // Index 28, phase C reactive import. Both decorators carry the same propertyName; no
            // entry in this list names different properties on its GUI and meter sides.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyItogPhCImport.obj,
                attribute = Objects.ReactiveEnergyItogPhCImport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyItogPhAExport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyItogPhAExport"
        })
        {
            // Index 29, the first of the reactive export phases. With its two siblings it forms
            // the last three-entry group, and the per-phase run ends at 31, directly before the
            // sums.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyItogPhAExport.obj,
                attribute = Objects.ReactiveEnergyItogPhAExport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyItogPhBExport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyItogPhBExport"
        })
        {
            // Index 30, phase B reactive export, the value worked out in the comment at index 20.
            // Its destinationObject fields receive the static GuiModel and MeterModel references
            // rather than new model objects. All twelve per-phase bindings therefore point at the
            // same two instances as the scalers and the sums.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyItogPhBExport.obj,
                attribute = Objects.ReactiveEnergyItogPhBExport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyItogPhCExport"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyItogPhCExport"
        })
        {
            // Index 31, the last per-phase entry. Inserting a new entry anywhere above it shifts
            // this index and every later one by one, which matters to any code that picks entries
            // by position rather than by name.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyItogPhCExport.obj,
                attribute = Objects.ReactiveEnergyItogPhCExport.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnegryImportSum"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnegryImportSum"
        })
        {
            // Index 32 opens the sum-and-tariff run. Its name uses the spelling Enegry in both
            // property strings and in the Objects member, and only the four Sum entries use that
            // spelling. The scaler entry with the matching prefix, ActiveEnergyImportSumScaler, is
            // at index 0, 32 places earlier, and is spelled Energy. A search by shared prefix will
            // not pair the two.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnegryImportSum.obj,
                attribute = Objects.ActiveEnegryImportSum.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyImportT1"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyImportT1"
        })
        {
            // Tariff T1 active import, read-only.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyImportT1.obj,
                attribute = Objects.ActiveEnergyImportT1.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyImportT2"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyImportT2"
        })
        {
            // Index 34. Adding 32 to a scaler's index gives the sum or tariff entry of the same
            // name: ActiveEnergyImportT2Scaler is at 2, and ActiveEnergyImportT2 is here at 34.
            // Keeping both runs in the same order when adding tariffs keeps this offset intact.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyImportT2.obj,
                attribute = Objects.ActiveEnergyImportT2.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyImportT3"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyImportT3"
        })
        {
            // Index 35, tariff T3 active import. Within each energy kind the order is Sum, T1, T2,
            // T3, T4, so each kind's block is five entries long and T3 is always its fourth entry.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyImportT3.obj,
                attribute = Objects.ActiveEnergyImportT3.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyImportT4"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyImportT4"
        })
        {
            // Index 36 closes the five-entry active-import block (32–36). The active-export block
            // follows at 37–41 in the same Sum, T1–T4 order.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyImportT4.obj,
                attribute = Objects.ActiveEnergyImportT4.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnegryExportSum"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnegryExportSum"
        })
        {
            // Index 37, the active export sum, again spelled Enegry in the property strings and
            // the Objects member. Its scaler-side name, ActiveEnergyExportSumScaler at index 5,
            // uses Energy, so the two are paired by position (5 + 32 = 37) or by full names, not
            // by a common prefix.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnegryExportSum.obj,
                attribute = Objects.ActiveEnegryExportSum.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyExportT1"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyExportT1"
        })
        {
            // Index 38, active export T1, whose name-matched scaler entry
            // ActiveEnergyExportT1Scaler sits at 6. Nothing in this entry refers to that scaler;
            // each ModelExchange carries only its own single object and attribute.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyExportT1.obj,
                attribute = Objects.ActiveEnergyExportT1.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyExportT2"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyExportT2"
        })
        {
            // Index 39, active export T2. This GuruxValue is a separate instance from the one in
            // the import-side T2 entry at 34, although the two differ only in the Objects member
            // they read.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyExportT2.obj,
                attribute = Objects.ActiveEnergyExportT2.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyExportT3"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyExportT3"
        })
        {
            // Index 40, active export T3. The Objects.ActiveEnergyExportT3 members are read once,
            // when the static list is built. Reassigning Objects.ActiveEnergyExportT3.obj
            // afterwards would not change what this GuruxValue holds.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyExportT3.obj,
                attribute = Objects.ActiveEnergyExportT3.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ActiveEnergyExportT4"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ActiveEnergyExportT4"
        })
        {
            // Index 41 ends the active half of the sum-and-tariff run. The reactive half, 42–51,
            // repeats the same Sum, T1–T4 pattern, first for import and then for export.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ActiveEnergyExportT4.obj,
                attribute = Objects.ActiveEnergyExportT4.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnegryImportSum"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnegryImportSum"
        })
        {
            // Index 42, reactive import sum, spelled Enegry like the other three sums. Its
            // scaler-named counterpart, ReactiveEnergyImportSumScaler, is at 10, and 10 + 32 = 42
            // as with the active entries.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnegryImportSum.obj,
                attribute = Objects.ReactiveEnegryImportSum.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyImportT1"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyImportT1"
        })
        {
            // Index 43, reactive import T1. Like each sum and tariff entry, it pairs by name with
            // the scaler 32 places above it: ReactiveEnergyImportT1Scaler is at 11.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyImportT1.obj,
                attribute = Objects.ReactiveEnergyImportT1.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyImportT2"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyImportT2"
        })
        {
            // Index 44, reactive import T2, ten places after its active counterpart at 34. In the
            // sum-and-tariff run, swapping Active for Reactive in a name adds ten to the index.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyImportT2.obj,
                attribute = Objects.ReactiveEnergyImportT2.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyImportT3"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyImportT3"
        })
        {
            // Index 45, reactive import T3. The same ten-place shift holds in the scaler run:
            // ReactiveEnergyImportT3Scaler is at 13, and ActiveEnergyImportT3Scaler is at 3.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyImportT3.obj,
                attribute = Objects.ReactiveEnergyImportT3.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyImportT4"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyImportT4"
        })
        {
            // Index 46 closes the reactive-import block (42–46). The export entries follow at
            // 47–51, five places after their import counterparts, as in the active half (34 → 39).
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyImportT4.obj,
                attribute = Objects.ReactiveEnergyImportT4.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnegryExportSum"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnegryExportSum"
        })
        {
            // Index 47, the last of the four Enegry-spelled sums. Its scaler-named entry,
            // ReactiveEnergyExportSumScaler, is at 15.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnegryExportSum.obj,
                attribute = Objects.ReactiveEnegryExportSum.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyExportT1"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyExportT1"
        })
        {
            // Index 48, reactive export T1, paired by name with ReactiveEnergyExportT1Scaler at
            // 16. Each of the four kind-and-direction blocks reaches T4, so every tariff slot from
            // T1 to T4 appears once per block.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyExportT1.obj,
                attribute = Objects.ReactiveEnergyExportT1.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyExportT2"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyExportT2"
        })
        {
            // Index 49, reactive export T2, with its scaler-named counterpart at 17. Removing any
            // entry above this point, rather than appending after the end, moves the final T4
            // entry from 51 to 50.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyExportT2.obj,
                attribute = Objects.ReactiveEnergyExportT2.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyExportT3"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyExportT3"
        })
        {
            // Index 50, reactive export T3, with ReactiveEnergyExportT3Scaler at 18. Appending new
            // entries after the next one leaves every index given in these comments unchanged.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyExportT3.obj,
                attribute = Objects.ReactiveEnergyExportT3.attribute
            }
        },
        new ModelExchange(new PropertyDecorator
        {
            destinationObject = GuiModel,
            propertyName = "ReactiveEnergyExportT4"
        }, new PropertyDecorator
        {
            destinationObject = MeterModel,
            propertyName = "ReactiveEnergyExportT4"
        })
        {
            // Tariff T4 reactive export. This is the final entry, so the list holds 52 exchanges
            // in all: 20 scalers, 12 per-phase and 20 sum or tariff.
            GuruxValue = new GuruxValue
            {
                accessMode = Gurux.Common.GxValueAccessMode.Read,
                guruxObject = Objects.ReactiveEnergyExportT4.obj,
                attribute = Objects.ReactiveEnergyExportT4.attribute
            }
        }
    };
    }
}
