/*
 * Builds the fixed table that links each of eleven measured quantities to a same-named property on
 * the GUI-side model, a same-named property on the meter-side model, and the Gurux object and
 * attribute it maps to. Each ModelExchange pairs two PropertyDecorator targets, one on the shared
 * GuiModel instance and one on the shared MeterModel instance, with a GuruxValue naming the
 * object. Every quantity appears as two adjacent entries, its scaler first and its value second.
 * The models and the list are static, so every holder of this list reads and writes the same two
 * model objects.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;
using Gui = BrareLix.Engine.Model.CurrentValues.InstanceValues.GuiModel;
using Meter = BrareLix.Engine.Model.CurrentValues.InstanceValues.MeterModel;

namespace BrareLix.Engine.Model.CurrentValues.InstanceValues
{
    /// <summary>
    /// Holds only static members. The empty static constructor stops the type being marked
    /// beforefieldinit, so the field initializers run on first use of the class and not at an
    /// earlier time the runtime picks.
    /// </summary>
    public class Collection
    {   static Collection()
        {
        }
        /// <summary>
        /// Must stay above collection. Static initializers run in textual order, and the decorators
        /// below capture this instance and MeterModel; declared after the list, both would still be
        /// null when captured and destinationObject would be null.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        /// <summary>
        /// Typed as the base Model, like GuiModel, so both sides are reached through the same
        /// member set.
        /// </summary>
        public static Model MeterModel = new MeterModel();
        /// <summary>
        /// Each nameof yields only the member name as a string, so nameof(Gui.Voltage) is
        /// "Voltage". The object that is actually touched is set by destinationObject, not by the
        /// Gui or Meter alias. No entry sets accessMode, so each keeps GuruxValue's default, unlike
        /// the read-write clock entries in DateTimeCheck.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            new ModelExchange(
               guiProperty: new PropertyDecorator()
               {
                   destinationObject = GuiModel,
                   propertyName = nameof(Gui.VoltageScaler)
               }, meterProperty: new PropertyDecorator()
               {
                   destinationObject = MeterModel,
                   propertyName = nameof(Meter.VoltageScaler)
               })
            {
                // Voltage scaler: the property VoltageScaler on both models, with the Gurux source
                // taken from the obj and attribute members of Voltage1phaseScaler.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Voltage1phaseScaler.obj,
                    attribute = Voltage1phaseScaler.attribute
                }
            },
            new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.Voltage)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.Voltage)
                })
            {
                // Voltage value, kept directly after its scaler entry: the property Voltage on
                // both models maps to Voltage1phase.obj and its attribute.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Voltage1phase.obj,
                    attribute = Voltage1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.CurrentAScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.CurrentAScaler)
                })
            {
                // Phase current scaler: the properties are named CurrentAScaler but the Gurux
                // source is Current1phaseScaler, so a search by property name will not find the
                // object.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Current1phaseScaler.obj,
                    attribute = Current1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.CurrentA)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.CurrentA)
                })
            {
                // Phase current value: CurrentA on both models maps to Current1phase, the value
                // counterpart of the scaler entry just above.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Current1phase.obj,
                    attribute = Current1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.CurrentNScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.CurrentNScaler)
                })
            {
                // Neutral current scaler: the short property name CurrentNScaler is tied to the
                // longer object name CurrentNeutralScaler.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = CurrentNeutralScaler.obj,
                    attribute = CurrentNeutralScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.CurrentN)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.CurrentN)
                })
            {
                // Neutral current value: CurrentN on both models, with obj and attribute taken
                // from CurrentNeutral.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = CurrentNeutral.obj,
                    attribute = CurrentNeutral.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.ActivePowerScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.ActivePowerScaler)
                })
            {
                // Active power scaler: ActivePowerScaler on both models, sourced from
                // ActivePower1phaseScaler. As in every entry, obj and attribute come from the same
                // static member and are never mixed between members.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = ActivePower1phaseScaler.obj,
                    attribute = ActivePower1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.ActivePower)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.ActivePower)
                })
            {
                // Active power value: ActivePower on both models, sourced from ActivePower1phase.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = ActivePower1phase.obj,
                    attribute = ActivePower1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.ReactivePowerScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.ReactivePowerScaler)
                })
            {
                // Reactive power scaler: ReactivePowerScaler on both models, from
                // ReactivePower1phaseScaler.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = ReactivePower1phaseScaler.obj,
                    attribute = ReactivePower1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.ReactivePower)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.ReactivePower)
                })
            {
                // Reactive power value: ReactivePower on both models, from ReactivePower1phase.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = ReactivePower1phase.obj,
                    attribute = ReactivePower1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.ApparentPowerScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.ApparentPowerScaler)
                })
            {
                // Apparent power scaler: ApparentPowerScaler on both models, from
                // ApparentPower1phaseScaler.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = ApparentPower1phaseScaler.obj,
                    attribute = ApparentPower1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.ApparentPower)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.ApparentPower)
                })
            {
                // Apparent power value: ApparentPower on both models, from ApparentPower1phase.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = ApparentPower1phase.obj,
                    attribute = ApparentPower1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.PowerFactorScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.PowerFactorScaler)
                })
            {
                // Power factor scaler: PowerFactorScaler on both models, from
                // PowerFactor1phaseScaler.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = PowerFactor1phaseScaler.obj,
                    attribute = PowerFactor1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.PowerFactor)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.PowerFactor)
                })
            {
                // Power factor value: PowerFactor on both models, from PowerFactor1phase.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = PowerFactor1phase.obj,
                    attribute = PowerFactor1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.FrequencyScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.FrequencyScaler)
                })
            {
                // Frequency scaler: FrequencyScaler on both models, from Frequency1phaseScaler.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Frequency1phaseScaler.obj,
                    attribute = Frequency1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.Frequency)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.Frequency)
                })
            {
                // Frequency value: Frequency on both models, from Frequency1phase.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Frequency1phase.obj,
                    attribute = Frequency1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.DifferentialCurrentScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.DifferentialCurrentScaler)
                })
            {
                // Differential current scaler: DifferentialCurrentScaler on both models, from
                // DifferentialCurrent1phaseScaler.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = DifferentialCurrent1phaseScaler.obj,
                    attribute = DifferentialCurrent1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.DifferentialCurrent)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.DifferentialCurrent)
                })
            {
                // Differential current value: DifferentialCurrent on both models, from
                // DifferentialCurrent1phase.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = DifferentialCurrent1phase.obj,
                    attribute = DifferentialCurrent1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.UnbalanceCurrentsScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.UnbalanceCurrentsScaler)
                })
            {
                // Current unbalance scaler: UnbalanceCurrentsScaler on both models, from
                // UnbalanceCurrents1phaseScaler.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = UnbalanceCurrents1phaseScaler.obj,
                    attribute = UnbalanceCurrents1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.UnbalanceCurrents)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.UnbalanceCurrents)
                })
            {
                // Current unbalance value: UnbalanceCurrents on both models, from
                // UnbalanceCurrents1phase.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = UnbalanceCurrents1phase.obj,
                    attribute = UnbalanceCurrents1phase.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.TangentLoadScaler)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.TangentLoadScaler)
                })
            {
                // Load tangent scaler: TangentLoadScaler on both models, from
                // TangentLoad1phaseScaler. Every nameof here must name a member that exists on the
                // aliased type, or the build fails.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = TangentLoad1phaseScaler.obj,
                    attribute = TangentLoad1phaseScaler.attribute
                }
            },
             new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(Gui.TangentLoad)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(Meter.TangentLoad)
                })
            {
                // Last of the eleven scaler and value pairs: TangentLoad on both models, from
                // TangentLoad1phase. A new quantity that follows the pattern adds both a scaler
                // entry and a value entry.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = TangentLoad1phase.obj,
                    attribute = TangentLoad1phase.attribute
                }
            },
        };
    }
}
