/*
 * Builds one static table that links each read-only meter object and attribute to a property name
 * kept on two models: the GUI model and the meter model. The table holds 72 ModelExchange entries.
 * Each entry names the same property on both models and sets a GuruxValue with Read access that
 * points at an object and attribute brought in by the static import of Objects. The two model
 * instances are static fields, so every entry and every reader of the table shares the same two
 * objects. Scaler entries are listed ahead of the value entries they belong to.
 */
using static BrareLix.Models.SpodesObjects.Objects;
namespace BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase
{
    /// <summary>
    /// Holds only static state, so nothing here needs an instance: readers use
    /// Collection.collection, Collection.GuiModel and Collection.MeterModel directly, and all of
    /// them see the same objects for the life of the program.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// Both fields are declared as Model but hold instances of the GuiModel and MeterModel
        /// types. Inside the list initializer below, the name GuiModel refers to this field, while
        /// in new GuiModel() it refers to the type, because only types are looked up after new. C#
        /// runs static field initializers in textual order, so these two are assigned before
        /// collection is built. If this line were moved below the list, every destinationObject
        /// would capture null.
        /// </summary>
        public static Model GuiModel = new GuiModel(), MeterModel = new MeterModel();
        /// <summary>
        /// Each entry passes the GUI destination first and the meter destination second to the
        /// ModelExchange constructor, then sets GuruxValue through an object initializer, which C#
        /// runs after the constructor returns. Property names are plain strings, so the compiler
        /// does not check them against the model types. A renamed model property keeps compiling
        /// and simply stops matching its entry. The list is a plain static field, not readonly, so
        /// any code can add, remove or replace entries, and every reader sees the change.
        /// </summary>
        public static List<ModelExchange> collection = new()
        {
            new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "TotalPowerFactorScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "TotalPowerFactorScaler"
                }
                )
            {
            // Index 0 of 72 pairs the TotalPowerFactorScaler property on both models with the
            // TotalPowerFactorScaler object and attribute, read only. It sits one place before the
            // TotalPowerFactor entry it pairs with.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = TotalPowerFactorScaler.obj,
                attribute = TotalPowerFactorScaler.attribute
            }
            },
            new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "TotalPowerFactor"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "TotalPowerFactor"
                }
                )
            {
            // Index 1 holds the total power factor value itself. Its scaler entry sits directly
            // above at index 0, so in list order the scaler is reached before this value.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = TotalPowerFactor.obj,
                attribute = TotalPowerFactor.attribute
            }
            },
            new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "TotalReactivePowerFactorScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "TotalReactivePowerFactorScaler"
                }
                )
            {
            // Index 2 repeats the pattern of index 0 for the reactive factor: the scaler property
            // on both models is linked to TotalReactivePowerFactorScaler.obj and its attribute.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = TotalReactivePowerFactorScaler.obj,
                attribute = TotalReactivePowerFactorScaler.attribute
            }
            },
            new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "TotalReactivePowerFactor"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "TotalReactivePowerFactor"
                }
                )
            {
            // Index 3 holds the matching reactive factor value, with its scaler one entry above.
            // These first four entries alternate scaler and value, while the remaining 68 are
            // grouped as 34 scalers followed by 34 values.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = TotalReactivePowerFactor.obj,
                attribute = TotalReactivePowerFactor.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyScaler"
                }
                )
            {
            // Index 4 begins the block of 34 scaler entries, at indices 4 to 37. The value for
            // each scaler sits 34 places later, so ActiveEnergyScaler at 4 pairs with ActiveEnergy
            // at index 38. Inserting an entry in only one block breaks that fixed offset.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = ActiveEnergyScaler.obj,
                attribute = ActiveEnergyScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyScaler"
                }
                )
            {
            // Index 5 is the ReactiveEnergyScaler entry. Adding 34 gives index 39, where the
            // ReactiveEnergy value entry sits.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = ReactiveEnergyScaler.obj,
                attribute = ReactiveEnergyScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "ApparentPowerSumScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "ApparentPowerSumScaler"
                }
                )
            {
            // The property name here is ApparentPowerSumScaler, but the object is
            // ApparentPowerSum1Scaler. The link comes from these explicit references, not from
            // matching names, so renaming either side does not carry over to the other.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = ApparentPowerSum1Scaler.obj,
                attribute = ApparentPowerSum1Scaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUaScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUaScaler"
                }
                )
            {
            // The object reference voltageUaScaler starts lower-case while the property string
            // starts upper-case. Only the string has to match the model property, and the
            // identifier only has to match the member name in Objects.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUaScaler.obj,
                attribute = voltageUaScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUbScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUbScaler"
                }
                )
            {
            // Index 8 is the VoltageUbScaler entry, with its VoltageUb value 34 places later at
            // index 42. The object and attribute are both taken from the same voltageUbScaler
            // member, so they cannot come from two different members by mistake.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUbScaler.obj,
                attribute = voltageUbScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUcScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUcScaler"
                }
                )
            {
            // Index 9 is the VoltageUcScaler entry, closing the three per-phase voltage scalers.
            // Its value entry is VoltageUc at index 43.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUcScaler.obj,
                attribute = voltageUcScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AmperageIaScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AmperageIaScaler"
                }
                )
            {
            // Index 10 is the AmperageIaScaler entry. The meter model and the GUI model both
            // receive the property named AmperageIaScaler, and the source object is the lower-case
            // amperageIaScaler member.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = amperageIaScaler.obj,
                attribute = amperageIaScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AmperageIbScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AmperageIbScaler"
                }
                )
            {
            // Index 11 is the AmperageIbScaler entry. Its value counterpart is AmperageIb at index
            // 45, which is 11 plus 34.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = amperageIbScaler.obj,
                attribute = amperageIbScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AmperageIcScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AmperageIcScaler"
                }
                )
            {
            // Index 12 is the AmperageIcScaler entry, ending the current scalers. Like every
            // entry, it is Read, so this table describes only values fetched from the meter, not
            // values written to it.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = amperageIcScaler.obj,
                attribute = amperageIcScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_PowerFactorScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_PowerFactorScaler"
                }
                )
            {
            // Index 13 starts three per-phase power factor scalers for phases A, B and C, at
            // indices 13, 14 and 15. Their values are at 47, 48 and 49 in the same phase order.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_PowerFactorScaler.obj,
                attribute = PhaseA_PowerFactorScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_PowerFactorScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_PowerFactorScaler"
                }
                )
            {
            // Index 14 is the PhaseB_PowerFactorScaler entry. The property string and the object
            // member share the same name here, including the underscore, which keeps a search for
            // one name finding both.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_PowerFactorScaler.obj,
                attribute = PhaseB_PowerFactorScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_PowerFactorScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_PowerFactorScaler"
                }
                )
            {
            // Index 15 is the PhaseC_PowerFactorScaler entry. Its PhaseC_PowerFactor value entry
            // sits at index 49.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_PowerFactorScaler.obj,
                attribute = PhaseC_PowerFactorScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_ReactivePowerFactorScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_ReactivePowerFactorScaler"
                }
                )
            {
            // Index 16 starts the per-phase reactive power factor scalers, at indices 16 to 18.
            // The matching value entries are at 50 to 52.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_ReactivePowerFactorScaler.obj,
                attribute = PhaseA_ReactivePowerFactorScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_ReactivePowerFactorScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_ReactivePowerFactorScaler"
                }
                )
            {
            // Index 17 is the PhaseB_ReactivePowerFactorScaler entry, which links the same
            // property name on both models to the object and attribute of the same name.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_ReactivePowerFactorScaler.obj,
                attribute = PhaseB_ReactivePowerFactorScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_ReactivePowerFactorScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_ReactivePowerFactorScaler"
                }
                )
            {
            // Index 18 is the PhaseC_ReactivePowerFactorScaler entry. Its value partner,
            // PhaseC_ReactivePowerFactor, is the entry at index 52.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_ReactivePowerFactorScaler.obj,
                attribute = PhaseC_ReactivePowerFactorScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_ActivePowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_ActivePowerScaler"
                }
                )
            {
            // Index 19 starts the per-phase active power scalers, at indices 19 to 21. The values
            // follow at 53 to 55.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_ActivePowerScaler.obj,
                attribute = PhaseA_ActivePowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_ActivePowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_ActivePowerScaler"
                }
                )
            {
            // Index 20 is the PhaseB_ActivePowerScaler entry. Both destinations name the same
            // property, so after an exchange the GUI model and the meter model refer to the same
            // quantity under one name.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_ActivePowerScaler.obj,
                attribute = PhaseB_ActivePowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_ActivePowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_ActivePowerScaler"
                }
                )
            {
            // Index 21 is the PhaseC_ActivePowerScaler entry, paired with PhaseC_ActivePower at
            // index 55.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_ActivePowerScaler.obj,
                attribute = PhaseC_ActivePowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_ReactivePowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_ReactivePowerScaler"
                }
                )
            {
            // Index 22 starts the per-phase reactive power scalers, at indices 22 to 24. Its value
            // partner, PhaseA_ReactivePower, is at index 56.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_ReactivePowerScaler.obj,
                attribute = PhaseA_ReactivePowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_ReactivePowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_ReactivePowerScaler"
                }
                )
            {
            // Index 23 is the PhaseB_ReactivePowerScaler entry. Its object and attribute come from
            // PhaseB_ReactivePowerScaler in the statically imported Objects class.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_ReactivePowerScaler.obj,
                attribute = PhaseB_ReactivePowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_ReactivePowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_ReactivePowerScaler"
                }
                )
            {
            // Index 24 is the PhaseC_ReactivePowerScaler entry, paired with PhaseC_ReactivePower
            // at index 58.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_ReactivePowerScaler.obj,
                attribute = PhaseC_ReactivePowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_ApparentPowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_ApparentPowerScaler"
                }
                )
            {
            // Index 25 starts the per-phase apparent power scalers, at indices 25 to 27. Their
            // values are at 59 to 61.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_ApparentPowerScaler.obj,
                attribute = PhaseA_ApparentPowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_ApparentPowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_ApparentPowerScaler"
                }
                )
            {
            // Index 26 is the PhaseB_ApparentPowerScaler entry, which uses the same two shared
            // model instances as every other entry.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_ApparentPowerScaler.obj,
                attribute = PhaseB_ApparentPowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_ApparentPowerScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_ApparentPowerScaler"
                }
                )
            {
            // Index 27 is the PhaseC_ApparentPowerScaler entry. Its value entry is
            // PhaseC_ApparentPower at index 61.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_ApparentPowerScaler.obj,
                attribute = PhaseC_ApparentPowerScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUI_PhaseAScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUI_PhaseAScaler"
                }
                )
            {
            // Index 28 starts the AngleUI scalers for phases A, B and C, at indices 28 to 30.
            // Their values are at 62 to 64.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = AngleUI_PhaseAScaler.obj,
                attribute = AngleUI_PhaseAScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUI_PhaseBScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUI_PhaseBScaler"
                }
                )
            {
            // Index 29 is the AngleUI_PhaseBScaler entry. The property and the object share the
            // name exactly, with the phase letter placed before Scaler.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = AngleUI_PhaseBScaler.obj,
                attribute = AngleUI_PhaseBScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUI_PhaseCScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUI_PhaseCScaler"
                }
                )
            {
            // Index 30 is the AngleUI_PhaseCScaler entry, paired with AngleUI_PhaseC at index 64.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = AngleUI_PhaseCScaler.obj,
                attribute = AngleUI_PhaseCScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "Frequency3phaseScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "Frequency3phaseScaler"
                }
                )
            {
            // Index 31 is the only frequency scaler entry. Its Frequency3phase value is at index
            // 65.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = Frequency3phaseScaler.obj,
                attribute = Frequency3phaseScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUabScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUabScaler"
                }
                )
            {
            // Index 32 starts the VoltageUab, VoltageUbc and VoltageUca scalers, at indices 32 to
            // 34. The object members are written with a lower-case v, and their values are at 66
            // to 68.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUabScaler.obj,
                attribute = voltageUabScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUbcScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUbcScaler"
                }
                )
            {
            // Index 33 is the VoltageUbcScaler entry, linked to voltageUbcScaler.obj and its
            // attribute.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUbcScaler.obj,
                attribute = voltageUbcScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUcaScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUcaScaler"
                }
                )
            {
            // Index 34 is the VoltageUcaScaler entry, paired with VoltageUca at index 68.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUcaScaler.obj,
                attribute = voltageUcaScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUabScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUabScaler"
                }
                )
            {
            // Index 35 starts the AngleUab, AngleUbc and AngleUca scalers, at indices 35 to 37.
            // Their object members begin with a lower-case a, and the values are at 69 to 71.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = angleUabScaler.obj,
                attribute = angleUabScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUbcScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUbcScaler"
                }
                )
            {
            // Index 36 is the AngleUbcScaler entry. Its value partner, AngleUbc, is at index 70.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = angleUbcScaler.obj,
                attribute = angleUbcScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUcaScaler"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUcaScaler"
                }
                )
            {
            // Index 37 is the last scaler entry. Every later entry is a value, and its own value,
            // AngleUca, is the final entry at index 71.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = angleUcaScaler.obj,
                attribute = angleUcaScaler.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergy"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergy"
                }
                )
            {
            // Index 38 begins the block of 34 value entries, at indices 38 to 71. Subtracting 34
            // gives each entry's scaler, so ActiveEnergy here pairs with ActiveEnergyScaler at
            // index 4.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = ActiveEnergy.obj,
                attribute = ActiveEnergy.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergy"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergy"
                }
                )
            {
            // Index 39 is the ReactiveEnergy entry. Its scaler is at index 39 minus 34, which is
            // 5.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = ReactiveEnergy.obj,
                attribute = ReactiveEnergy.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "ApparentPowerSum"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "ApparentPowerSum"
                }
                )
            {
            // The property is ApparentPowerSum, but the source is ApparentPowerSum1, matching how
            // the scaler entry at index 6 links ApparentPowerSumScaler to ApparentPowerSum1Scaler.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = ApparentPowerSum1.obj,
                attribute = ApparentPowerSum1.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUa"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUa"
                }
                )
            {
            // Index 41 is the VoltageUa value entry, read from the voltageUa member. Its scaler is
            // at index 7.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUa.obj,
                attribute = voltageUa.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUb"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUb"
                }
                )
            {
            // Index 42 is the VoltageUb entry. Both model destinations are given the same property
            // name, so the string must exist on GuiModel and on MeterModel alike for both sides to
            // be filled.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUb.obj,
                attribute = voltageUb.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUc"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUc"
                }
                )
            {
            // Index 43 is the VoltageUc entry, paired with VoltageUcScaler at index 9.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUc.obj,
                attribute = voltageUc.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AmperageIa"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AmperageIa"
                }
                )
            {
            // Index 44 is the AmperageIa value entry, read from the amperageIa member. Its scaler
            // is at index 10.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = amperageIa.obj,
                attribute = amperageIa.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AmperageIb"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AmperageIb"
                }
                )
            {
            // Index 45 is the AmperageIb entry. Like every entry, its GuruxValue object and
            // attribute come from one Objects member, so changing that member in Objects changes
            // what is read here.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = amperageIb.obj,
                attribute = amperageIb.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AmperageIc"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AmperageIc"
                }
                )
            {
            // Index 46 is the AmperageIc entry, paired with AmperageIcScaler at index 12.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = amperageIc.obj,
                attribute = amperageIc.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_PowerFactor"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_PowerFactor"
                }
                )
            {
            // Index 47 starts the per-phase power factor values, at indices 47 to 49. Their
            // scalers are at 13 to 15.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_PowerFactor.obj,
                attribute = PhaseA_PowerFactor.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_PowerFactor"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_PowerFactor"
                }
                )
            {
            // Index 48 is the PhaseB_PowerFactor entry, linked to the PhaseB_PowerFactor object
            // and attribute with Read access.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_PowerFactor.obj,
                attribute = PhaseB_PowerFactor.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_PowerFactor"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_PowerFactor"
                }
                )
            {
            // Index 49 is the PhaseC_PowerFactor entry. Its scaler sits at index 15, which is 49
            // minus 34.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_PowerFactor.obj,
                attribute = PhaseC_PowerFactor.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_ReactivePowerFactor"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_ReactivePowerFactor"
                }
                )
            {
            // Index 50 starts the per-phase reactive power factor values, at indices 50 to 52.
            // Their scalers are at 16 to 18.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_ReactivePowerFactor.obj,
                attribute = PhaseA_ReactivePowerFactor.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_ReactivePowerFactor"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_ReactivePowerFactor"
                }
                )
            {
            // Index 51 is the PhaseB_ReactivePowerFactor entry. It updates the same two static
            // model instances as the scaler entry at index 17.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_ReactivePowerFactor.obj,
                attribute = PhaseB_ReactivePowerFactor.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_ReactivePowerFactor"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_ReactivePowerFactor"
                }
                )
            {
            // Index 52 is the PhaseC_ReactivePowerFactor entry, paired with its scaler at index
            // 18.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_ReactivePowerFactor.obj,
                attribute = PhaseC_ReactivePowerFactor.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_ActivePower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_ActivePower"
                }
                )
            {
            // Index 53 starts the per-phase active power values, at indices 53 to 55. Their
            // scalers are at 19 to 21.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_ActivePower.obj,
                attribute = PhaseA_ActivePower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_ActivePower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_ActivePower"
                }
                )
            {
            // Index 54 is the PhaseB_ActivePower entry, read from the PhaseB_ActivePower member in
            // Objects.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_ActivePower.obj,
                attribute = PhaseB_ActivePower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_ActivePower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_ActivePower"
                }
                )
            {
            // Index 55 is the PhaseC_ActivePower entry. Its scaler, PhaseC_ActivePowerScaler, is
            // at index 21.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_ActivePower.obj,
                attribute = PhaseC_ActivePower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_ReactivePower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_ReactivePower"
                }
                )
            {
            // Index 56 starts the per-phase reactive power values, at indices 56 to 58. Their
            // scalers are at 22 to 24.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_ReactivePower.obj,
                attribute = PhaseA_ReactivePower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_ReactivePower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_ReactivePower"
                }
                )
            {
            // Index 57 is the PhaseB_ReactivePower entry. Its property string matches the object
            // member name exactly.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_ReactivePower.obj,
                attribute = PhaseB_ReactivePower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_ReactivePower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_ReactivePower"
                }
                )
            {
            // Index 58 is the PhaseC_ReactivePower entry, paired with its scaler at index 24.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_ReactivePower.obj,
                attribute = PhaseC_ReactivePower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseA_ApparentPower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseA_ApparentPower"
                }
                )
            {
            // Index 59 starts the per-phase apparent power values, at indices 59 to 61. Their
            // scalers are at 25 to 27.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseA_ApparentPower.obj,
                attribute = PhaseA_ApparentPower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseB_ApparentPower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseB_ApparentPower"
                }
                )
            {
            // Index 60 is the PhaseB_ApparentPower entry, linked to the PhaseB_ApparentPower
            // object and attribute.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseB_ApparentPower.obj,
                attribute = PhaseB_ApparentPower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "PhaseC_ApparentPower"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "PhaseC_ApparentPower"
                }
                )
            {
            // Index 61 is the PhaseC_ApparentPower entry. Its scaler is at index 27, which is 61
            // minus 34.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = PhaseC_ApparentPower.obj,
                attribute = PhaseC_ApparentPower.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUI_PhaseA"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUI_PhaseA"
                }
                )
            {
            // Index 62 starts the AngleUI values for phases A, B and C, at indices 62 to 64. Their
            // scalers are at 28 to 30.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = AngleUI_PhaseA.obj,
                attribute = AngleUI_PhaseA.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUI_PhaseB"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUI_PhaseB"
                }
                )
            {
            // Index 63 is the AngleUI_PhaseB entry, read from the AngleUI_PhaseB member with Read
            // access.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = AngleUI_PhaseB.obj,
                attribute = AngleUI_PhaseB.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUI_PhaseC"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUI_PhaseC"
                }
                )
            {
            // Index 64 is the AngleUI_PhaseC entry, paired with AngleUI_PhaseCScaler at index 30.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = AngleUI_PhaseC.obj,
                attribute = AngleUI_PhaseC.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "Frequency3phase"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "Frequency3phase"
                }
                )
            {
            // Index 65 is the Frequency3phase value entry. Its scaler, the only frequency scaler,
            // is at index 31.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = Frequency3phase.obj,
                attribute = Frequency3phase.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUab"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUab"
                }
                )
            {
            // Index 66 starts the VoltageUab, VoltageUbc and VoltageUca values, at indices 66 to
            // 68. Their scalers are at 32 to 34.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUab.obj,
                attribute = voltageUab.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUbc"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUbc"
                }
                )
            {
            // Index 67 is the VoltageUbc entry, read from the lower-case voltageUbc member.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUbc.obj,
                attribute = voltageUbc.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "VoltageUca"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "VoltageUca"
                }
                )
            {
            // Index 68 is the VoltageUca entry, paired with VoltageUcaScaler at index 34.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = voltageUca.obj,
                attribute = voltageUca.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUab"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUab"
                }
                )
            {
            // Index 69 starts the AngleUab, AngleUbc and AngleUca values, at indices 69 to 71.
            // Their scalers are at 35 to 37.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = angleUab.obj,
                attribute = angleUab.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUbc"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUbc"
                }
                )
            {
            // Index 70 is the AngleUbc entry, read from the lower-case angleUbc member.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = angleUbc.obj,
                attribute = angleUbc.attribute
            }
            },
                new ModelExchange(
                new()
                {
                    destinationObject = GuiModel,
                    propertyName = "AngleUca"
                },
                new()
                {
                    destinationObject = MeterModel,
                    propertyName = "AngleUca"
                }
                )
            {
            // Index 71 is the last of the 72 entries, with its scaler at index 37. A new quantity
            // would need a scaler entry and a value entry to keep every value matched to its
            // scaler.
            GuruxValue = new()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = angleUca.obj,
                attribute = angleUca.attribute
            }
            },
        };
    }
}
