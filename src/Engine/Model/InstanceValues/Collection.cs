/*
 * Builds a single static table that links each single-phase measured quantity to a pair of model
 * properties and a Gurux DLMS object reference. Each ModelExchange entry pairs a PropertyDecorator
 * aimed at the shared GuiModel instance with one aimed at the shared MeterModel instance, both
 * naming the same property. Each entry also carries a GuruxValue holding an object and attribute
 * from the Objects catalogue. The 22 entries form 11 pairs, and in each pair a scaler entry sits
 * directly before the entry for its value. Controller exposes this same list through its
 * Collection property, and the two empty Model subclasses at the end give each side its own type.
 */
using GalaSoft.MvvmLight.Command;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.ManufacturerSettings;
using Objects = BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.InstanceValues
{
    #region КЛАСс Коллекции ОБМЕНА ИНФОРМАЦИИ РАЗЛИЧНЫХ СТРУКТУР ДАННЫХ
    /// <summary>
    /// Класс структуры взаимодейтвия интерфейса и счетчика
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// Static field initializers run in textual order, so both models must stay declared above
        /// collection, or every destinationObject in the list would be captured as null. Inside
        /// this class, the bare name GuiModel means this field, while new GuiModel() names the
        /// empty class declared at the end of the namespace.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        /// <summary>
        /// The one meter-side instance that every entry points to; being static, it is the same
        /// object for all code that reaches it through Collection, for the life of the process.
        /// </summary>
        public static Model MeterModel = new MeterModel();
        /// <summary>
        /// Public, static and mutable: every Controller starts with a reference to this one list,
        /// so adding or removing an entry through any of them changes it for all. Property names
        /// are plain strings, so the compiler does not check them against the model members, and
        /// the GUI and meter names must be kept aligned by hand.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange> {
            #region ТОКИ И НАПРЯЖЕНИЯ
            #region Scaler напряжения
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "VoltageScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "VoltageScaler",
                    }
                    )
                    {
                        // Voltage scaler entry: its GuruxValue points at
                        // Objects.Voltage1phaseScaler, a catalogue entry separate from the
                        // Voltage1phase entry used by the voltage value right after it.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.Voltage1phaseScaler.obj,
                            attribute = Objects.Voltage1phaseScaler.attribute
                        }
                    },
            #endregion Scaler напряжения
            #region Напряжение
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "Voltage",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "Voltage",
                    })
                    {
                        // Voltage value entry, taking its object and attribute from
                        // Objects.Voltage1phase; it follows its scaler, keeping the
                        // scaler-then-value order that every pair in the list uses.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.Voltage1phase.obj,
                            attribute = Objects.Voltage1phase.attribute
                        }
                    },
            #endregion Напряжения

            #region Scaler тока фазы А
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "CurrentAScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "CurrentAScaler",
                    }
                    )
                    {
                        // Phase A current scaler; both property names carry the CurrentA prefix,
                        // while the catalogue entry is Current1phaseScaler.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.Current1phaseScaler.obj,
                            attribute = Objects.Current1phaseScaler.attribute
                        }
                    },
            #endregion Scaler тока фазы А

            #region Ток фазы А
            new ModelExchange
                    (
                    new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "CurrentA",
                },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "CurrentA",
                    })
                    {
                        // Phase A current value from Objects.Current1phase, paired with the
                        // CurrentAScaler entry directly above it.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.Current1phase.obj,
                            attribute = Objects.Current1phase.attribute
                        }
                    },
            #endregion Ток фазы А

            #region Scaler тока фазы N
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "CurrentNScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "CurrentNScaler",
                    }
                    )
                    {
                        // Neutral current scaler; the property names use the N suffix, while the
                        // catalogue entry is CurrentNeutralScaler, with no 1phase suffix.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.CurrentNeutralScaler.obj,
                            attribute = Objects.CurrentNeutralScaler.attribute
                        }
                    },
            #endregion Scaler тока фазы N

            #region Ток фазы N
            new ModelExchange
                    (
                    new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "CurrentN",
                },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "CurrentN",
                    })
                    {
                        // Neutral current value from Objects.CurrentNeutral; this entry and the
                        // one above are the only two catalogue references without the 1phase
                        // suffix.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.CurrentNeutral.obj,
                            attribute = Objects.CurrentNeutral.attribute
                        }
                    },
            #endregion Ток фазы N

            #region мощности
            #region Scaler мощности активной
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "ActivePowerScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "ActivePowerScaler",
                    }
                    )
                    {
                        // Active power scaler, the first of three power pairs (active, reactive,
                        // apparent), which share one layout and differ only in their names.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.ActivePower1phaseScaler.obj,
                            attribute = Objects.ActivePower1phaseScaler.attribute
                        }
                    },
            #endregion Scaler мощности активной
            
            #region активная мощность
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "ActivePower",
                    },
                    new PropertyDecorator {
                        destinationObject = MeterModel,
                        propertyName = "ActivePower",
                })
                    {
                        // Active power value from Objects.ActivePower1phase, matched with the
                        // ActivePowerScaler entry directly above.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.ActivePower1phase.obj,
                            attribute = Objects.ActivePower1phase.attribute
                        }
                    },
            #endregion активная мощность
            
            #region Scaler мощности реактивной
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "ReactivePowerScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "ReactivePowerScaler",
                    }
                    )
                    {
                        // Reactive power scaler from Objects.ReactivePower1phaseScaler; both
                        // decorators use the ReactivePowerScaler property name.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.ReactivePower1phaseScaler.obj,
                            attribute = Objects.ReactivePower1phaseScaler.attribute
                        }
                    },
            #endregion Scaler мощности реактивной
            
            #region реактивная мощность
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "ReactivePower",
                    },
                    new PropertyDecorator {
                        destinationObject = MeterModel,
                        propertyName = "ReactivePower",
                    })
                    {
                        // Reactive power value from Objects.ReactivePower1phase, the second entry
                        // of the reactive power pair.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.ReactivePower1phase.obj,
                            attribute = Objects.ReactivePower1phase.attribute
                        }
                    },
            #endregion реактивная мощность
            
            #region Scaler мощности полной
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "ApparentPowerScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "ApparentPowerScaler",
                    }
                    )
                    {
                        // Apparent power scaler from Objects.ApparentPower1phaseScaler, the last
                        // scaler inside the power group.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.ApparentPower1phaseScaler.obj,
                            attribute = Objects.ApparentPower1phaseScaler.attribute
                        }
                    },
            #endregion Scaler мощности полной
            
            #region полная мощность
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "ApparentPower",
                    },
                    new PropertyDecorator {
                        destinationObject = MeterModel,
                        propertyName = "ApparentPower",
                    })
                    {
                        // Apparent power value from Objects.ApparentPower1phase; it closes the
                        // power group, and the power factor pair comes next.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.ApparentPower1phase.obj,
                            attribute = Objects.ApparentPower1phase.attribute
                        }
                    },
            #endregion полная мощность
            #endregion мощность

            #region Коэффициент мощности
            #region Scaler Коэффициента мощности
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "PowerFactorScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "PowerFactorScaler",
                    })
                    {
                        // Power factor scaler, taken from Objects.PowerFactor1phaseScaler and
                        // bound to PowerFactorScaler on both models.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.PowerFactor1phaseScaler.obj,
                            attribute = Objects.PowerFactor1phaseScaler.attribute
                        }
                    },
            #endregion Scaler Коэффициента мощности
            
            #region Коэффициент мощности
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "PowerFactor",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "PowerFactor",
                    })
                    {
                        // Power factor value from Objects.PowerFactor1phase; it ends the power
                        // factor group.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.PowerFactor1phase.obj,
                            attribute = Objects.PowerFactor1phase.attribute
                        }
                    },
            #endregion Коэффициент мощности
            #endregion Коэффициент мощности
            
            #region Онлайн параметры
            #region Scaler частоты
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "FrequencyScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "FrequencyScaler",
                    }
                    )
                    {
                        // Frequency scaler, the first entry of the online parameters group, which
                        // holds four pairs: frequency, differential current, current unbalance and
                        // TangentLoad.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.Frequency1phaseScaler.obj,
                            attribute = Objects.Frequency1phaseScaler.attribute
                        }
                    },
            #endregion Scaler частоты
            
            #region частота
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "Frequency",
                    },
                    new PropertyDecorator {
                        destinationObject = MeterModel,
                        propertyName = "Frequency",
                    })
                    {
                        // Frequency value from Objects.Frequency1phase, bound to the Frequency
                        // property on both models.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.Frequency1phase.obj,
                            attribute = Objects.Frequency1phase.attribute
                        }
                    },
            #endregion частота
            
            #region Scaler дифференциального тока
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "DifferentialCurrentScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "DifferentialCurrentScaler",
                    })
                    {
                        // Differential current scaler, taken from
                        // Objects.DifferentialCurrent1phaseScaler.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.DifferentialCurrent1phaseScaler.obj,
                            attribute = Objects.DifferentialCurrent1phaseScaler.attribute
                        }
                    },
            #endregion Scaler дифференциального тока
            
            #region дифференциальный ток
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "DifferentialCurrent",
                    },
                    new PropertyDecorator {
                        destinationObject = MeterModel,
                        propertyName = "DifferentialCurrent",
                    })
                    {
                        // Differential current value. Its property name is the scaler's name above
                        // without the Scaler suffix, and every value entry in the list follows
                        // this naming.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.DifferentialCurrent1phase.obj,
                            attribute = Objects.DifferentialCurrent1phase.attribute
                        }
                    },
            #endregion дифференциальный ток
            
            #region Scaler небаланса токов
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "UnbalanceCurrentsScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "UnbalanceCurrentsScaler",
                    })
                    {
                        // Current unbalance scaler, using the plural property name
                        // UnbalanceCurrentsScaler on both sides.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.UnbalanceCurrents1phaseScaler.obj,
                            attribute = Objects.UnbalanceCurrents1phaseScaler.attribute
                        }
                    },
            #endregion Scaler небаланса токов
            
            #region небаланс токов
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "UnbalanceCurrents",
                    },
                    new PropertyDecorator {
                        destinationObject = MeterModel,
                        propertyName = "UnbalanceCurrents",
                    })
                    {
                        // Current unbalance value from Objects.UnbalanceCurrents1phase, paired
                        // with the scaler entry above.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.UnbalanceCurrents1phase.obj,
                            attribute = Objects.UnbalanceCurrents1phase.attribute
                        }
                    },
            #endregion небаланс токов

            #region Scaler тангделен
            new ModelExchange
                    (
                    new PropertyDecorator
                    {
                        destinationObject = GuiModel,
                        propertyName = "TangentLoadScaler",
                    },
                    new PropertyDecorator
                    {
                        destinationObject = MeterModel,
                        propertyName = "TangentLoadScaler",
                    })
                    {
                        // Scaler entry for the TangentLoad quantity, taken from
                        // Objects.TangentLoad1phaseScaler.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.TangentLoad1phaseScaler.obj,
                            attribute = Objects.TangentLoad1phaseScaler.attribute
                        }
                    },
            #endregion Scaler тангделен

            #region Тангделен
            new ModelExchange
                    (
                    new PropertyDecorator {
                        destinationObject = GuiModel,
                        propertyName = "TangentLoad",
                    },
                    new PropertyDecorator {
                        destinationObject = MeterModel,
                        propertyName = "TangentLoad",
                    })
                    {
                        // TangentLoad value entry from Objects.TangentLoad1phase, the last of the
                        // 22 entries in the list.
                        GuruxValue = new GuruxValue
                        {
                            guruxObject = Objects.TangentLoad1phase.obj,
                            attribute = Objects.TangentLoad1phase.attribute
                        }
                    },
            #endregion Тангделен
            #endregion Онлайн параметры
            #endregion ТОКИ И НАПРЯЖЕНИЯ
            
        };

    }
    #endregion

    #region КЛАСС Controller
    /// <summary>
    /// Класс для доступа к коллекции в системе контроллеров
    /// </summary>
    public class Controller : BaseController
    {
        /// <summary>
        /// Each Controller gets a reference to the static list, not a copy, so changes made through
        /// one controller show up in all the others and in Collection.collection. Assigning a new
        /// list replaces it for that controller only. The InstanceValues qualifier is needed
        /// because, inside this class, the bare name Collection would resolve to this property.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = InstanceValues.Collection.collection;
    }
    #endregion

    /// <summary>
    /// Empty subclass whose only job is to give the interface side its own type; the static
    /// Collection.GuiModel field holds the instance that every entry uses.
    /// </summary>
    public class GuiModel : Model
    {
    }
    /// <summary>
    /// Empty subclass for the meter side; Collection.MeterModel holds the instance that every entry
    /// uses.
    /// </summary>
    public class MeterModel : Model
    {
    }
}
