/*
 * Builds the static exchange table for limiter settings, shared by every Limiters Controller. Each
 * of its fifteen ModelExchange entries links a property on the shared GuiModel to the same-named
 * property on the shared MeterModel, and records the Gurux object and attribute behind it. The
 * entries cover six limiter thresholds, six matching durations and three timers, for the voltage,
 * magnetic and temperature limiters. GuiModel overrides the setters of the Power, Amperage,
 * Voltage, Temperature and Balance thresholds, so values written there also drive its scaled
 * display fields and checkbox flags. The duration and timer properties are not overridden there.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Limiters
{
    public class Collection
    {
        /// <summary>
        /// These fields are declared before collection because static initializers run top to
        /// bottom. The decorators below capture these two instances, so swapping the order would
        /// leave them null. Because they are static, the same GuiModel and MeterModel serve every
        /// controller.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        /// <summary>
        /// Entries name their properties by plain strings, so the compiler does not flag a renamed
        /// model property; it has to be changed here as well.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>() {
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "PowerLimiter"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "PowerLimiter"
                }
            ) {
                // PowerLimiter goes through the GuiModel override. That override divides the raw
                // value by 1e6 into PowerLimiterUpd and treats 0 as switched off.
                GuruxValue = new GuruxValue {
                    guruxObject = PowerLimiter.obj,
                    attribute = PowerLimiter.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "AmperageLimiter"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "AmperageLimiter"
                }
            ) {
                // AmperageLimiter lands in a GuiModel override that divides by 1000 for
                // AmperageLimiterUpd, so a raw 5000 shows as 5.
                GuruxValue = new GuruxValue {
                    guruxObject = AmperageLimiter.obj,
                    attribute = AmperageLimiter.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "VoltageLimiter"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "VoltageLimiter"
                }
            ) {
                // VoltageLimiter is divided by 1000 with integer division on the GUI side, so any
                // raw value below 1000 counts as switched off there.
                GuruxValue = new GuruxValue {
                    guruxObject = VoltageLimiter.obj,
                    attribute = VoltageLimiter.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "MagneticLimiter"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "MagneticLimiter"
                }
            ) {
                // MagneticLimiter has no setter override in GuiModel, so writing it leaves
                // IsCheckedMagneticLimiter and IsEnabledMagneticLimiter untouched. Only the
                // checkbox path changes this value, by zeroing it.
                GuruxValue = new GuruxValue {
                    guruxObject = MagneticLimiter.obj,
                    attribute = MagneticLimiter.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "TemperatureLimiter"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "TemperatureLimiter"
                }
            ) {
                // In GuiModel the base TemperatureLimiter value is stored first. A value above
                // 65535 then makes Convert.ToUInt16 throw OverflowException before the flags are
                // updated.
                GuruxValue = new GuruxValue {
                    guruxObject = TemperatureLimiter.obj,
                    attribute = TemperatureLimiter.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "BalanceLimiter"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "BalanceLimiter"
                }
            ) {
                // The GUI and meter properties are named BalanceLimiter while the Gurux object is
                // ImbalanceLimiter. The property strings must follow the model names, not the
                // object name.
                GuruxValue = new GuruxValue {
                    guruxObject = ImbalanceLimiter.obj,
                    attribute = ImbalanceLimiter.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "PowerLimiterDuration"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "PowerLimiterDuration"
                }
            ) {
                // This entry and the duration and timer entries after it pass through the base
                // Model properties on both sides; GuiModel applies no scaling to them.
                GuruxValue = new GuruxValue {
                    guruxObject = PowerLimiterDuration.obj,
                    attribute = PowerLimiterDuration.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "AmperageLimiterDuration"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "AmperageLimiterDuration"
                }
            ) {
                GuruxValue = new GuruxValue {
                    guruxObject = AmperageLimiterDuration.obj,
                    attribute = AmperageLimiterDuration.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "VoltageLimiterDuration"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "VoltageLimiterDuration"
                }
            ) {
                // Only the voltage, magnetic and temperature limiters have a Timer entry next to
                // their Duration; power, amperage and balance have durations alone.
                GuruxValue = new GuruxValue {
                    guruxObject = VoltageLimiterDuration.obj,
                    attribute = VoltageLimiterDuration.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "VoltageLimiterTimer"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "VoltageLimiterTimer"
                }
            ) {
                GuruxValue = new GuruxValue {
                    guruxObject = VoltageLimiterTimer.obj,
                    attribute = VoltageLimiterTimer.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "MagneticLimiterDuration"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "MagneticLimiterDuration"
                }
            ) {
                GuruxValue = new GuruxValue {
                    guruxObject = MagneticLimiterDuration.obj,
                    attribute = MagneticLimiterDuration.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "MagneticLimiterTimer"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "MagneticLimiterTimer"
                }
            ) {
                GuruxValue = new GuruxValue {
                    guruxObject = MagneticLimiterTimer.obj,
                    attribute = MagneticLimiterTimer.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "TemperatureLimiterDuration"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "TemperatureLimiterDuration"
                }
            ) {
                GuruxValue = new GuruxValue {
                    guruxObject = TemperatureLimiterDuration.obj,
                    attribute = TemperatureLimiterDuration.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "TemperatureLimiterTimer"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "TemperatureLimiterTimer"
                }
            ) {
                GuruxValue = new GuruxValue {
                    guruxObject = TemperatureLimiterTimer.obj,
                    attribute = TemperatureLimiterTimer.attribute
                },
            },
            new ModelExchange(
                new PropertyDecorator {
                    destinationObject = GuiModel,
                    propertyName = "BalanceLimiterDuration"
                },
                new PropertyDecorator {
                    destinationObject = MeterModel,
                    propertyName = "BalanceLimiterDuration"
                }
            ) {
                // Like the BalanceLimiter entry above, this pairs a Balance-named property with an
                // Imbalance-named Gurux object.
                GuruxValue = new GuruxValue {
                    guruxObject = ImbalanceLimiterDuration.obj,
                    attribute = ImbalanceLimiterDuration.attribute
                },
            },
        };
    }
}
