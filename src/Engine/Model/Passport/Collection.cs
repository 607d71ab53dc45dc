/*
 * Declares the meter passport exchange table. Each entry pairs a property of the shared Passport
 * GuiModel with the same-named property of the shared MeterModel and with a DLMS object attribute
 * held in its GuruxValue. The static constructor creates both models and then the list. Each
 * Controller starts with a reference to that list, so every controller sees the same entries and
 * the same two model instances. The entries cover nominal, maximum and reference values with their
 * scalers, identification fields such as serial number and manufacturer, versions, pulse constants
 * and coefficients.
 */
using System.Collections.Generic;
using BrareLix.Models;
using BrareLix.Models.SpodesObjects;
using System.Collections.ObjectModel;
using Gurux.DLMS.Objects;
using Gurux.DLMS;

namespace BrareLix.Engine.Model.Passport
{
    /// <summary>
    /// Holds only static state: the table and the two models its entries refer to.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// Declared as Model but holding the Passport GuiModel made in the static constructor;
        /// every GUI-side decorator in the list points at this one instance.
        /// </summary>
        public static Model GuiModel;
        /// <summary>
        /// Every meter-side decorator points at this one MeterModel, so state written through one
        /// controller's entries is visible through any other's.
        /// </summary>
        public static Model MeterModel;
        /// <summary>
        /// Public and mutable; replacing this field later does not change lists already handed to
        /// controllers, which keep the old reference.
        /// </summary>
        public static List<ModelExchange> collection;
        /// <summary>
        /// Creating an instance sets up nothing; all state lives in the static fields.
        /// </summary>
        public Collection()
        {
        }

        /// <summary>
        /// Runs once, before the first read of any static member; a Controller's Collection
        /// initializer is one such read.
        /// </summary>
        static Collection()
        {
            // The models must exist before the list is built, because each PropertyDecorator
            // copies the field's current value into destinationObject; building the list first
            // would leave every decorator pointing at null.
            GuiModel = new GuiModel();
            MeterModel = new MeterModel();

            // nameof(GuiModel.X) yields just "X", so the meter side is named after the GUI
            // property and needs MeterModel to have the same property, which holds because neither
            // model adds or renames members of Model. Property names need not match DLMS object
            // names: MeterVersion uses AppMeterVersion and MetrologyVersionApp uses
            // MetrologySoftwareVersion, so the link between a property and its object is set only
            // here. No entry sets accessMode, unlike the read-only optical port entries.
            collection =
                new List<ModelExchange>()
                {
                    new ModelExchange(
                        new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.NominalVoltageScaler) },
                        new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(GuiModel.NominalVoltageScaler) }
                        ) { GuruxValue = new GuruxValue { guruxObject = Objects.NominalVoltageScaler.obj, attribute = Objects.NominalVoltageScaler.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.NominalCurrentScaler) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.NominalCurrentScaler) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.NominalCurrentScaler.obj, attribute = Objects.NominalCurrentScaler.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.NominalFrequencyScaler) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.NominalFrequencyScaler) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.NominalFrequencyScaler.obj, attribute = Objects.NominalFrequencyScaler.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.MaxCurrentScaler) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.MaxCurrentScaler) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.MaxCurrentScaler.obj, attribute = Objects.MaxCurrentScaler.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.ReferenceVoltageScaler) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.ReferenceVoltageScaler) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.ReferenceVoltageScaler.obj, attribute = Objects.ReferenceVoltageScaler.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.MeterVersion) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.MeterVersion) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.AppMeterVersion.obj, attribute = Objects.AppMeterVersion.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.SerialNumber) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.SerialNumber) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.SerialNumber.obj, attribute = Objects.SerialNumber.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.DeviceType) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.DeviceType) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.DeviceType.obj, attribute = Objects.DeviceType.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.MetrologyVersionApp) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.MetrologyVersionApp) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.MetrologySoftwareVersion.obj, attribute = Objects.MetrologySoftwareVersion.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.ManufacturerName) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.ManufacturerName) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.ManufacturerName.obj, attribute = Objects.ManufacturerName.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.DateOfProduction) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.DateOfProduction) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.DateOfProduction.obj, attribute = Objects.DateOfProduction.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.VersionSPODESSpecification) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.VersionSPODESSpecification) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.VersionSPODESSpecification.obj, attribute = Objects.VersionSPODESSpecification.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.NominalVoltage) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.NominalVoltage) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.NominalVoltage.obj, attribute = Objects.NominalVoltage.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.NominalCurrent) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.NominalCurrent) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.NominalCurrent.obj, attribute = Objects.NominalCurrent.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.NominalFrequency) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.NominalFrequency) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.NominalFrequency.obj, attribute = Objects.NominalFrequency.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.MaxCurrent) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.MaxCurrent) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.MaxCurrent.obj, attribute = Objects.MaxCurrent.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.ReferenceVoltage) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.ReferenceVoltage) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.ReferenceVoltage.obj, attribute = Objects.ReferenceVoltage.attribute } },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.PulseConstantA) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.PulseConstantA) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.PulseConstantA.obj, attribute = Objects.PulseConstantA.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.PulseConstantR) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.PulseConstantR) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.PulseConstantR.obj, attribute = Objects.PulseConstantR.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.CurrentCoefficient) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.CurrentCoefficient) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.CurrentCoefficient.obj, attribute = Objects.CurrentCoefficient.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.CurrentCoefficient) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.CurrentCoefficient) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.CurrentCoefficient.obj, attribute = Objects.CurrentCoefficient.attribute }
                    },

                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.VoltageCoefficient) },
                        new PropertyDecorator {
                            destinationObject = MeterModel,
                            propertyName = nameof(GuiModel.VoltageCoefficient) })
                    { GuruxValue = new GuruxValue { guruxObject = Objects.VoltageCoefficient.obj, attribute = Objects.VoltageCoefficient.attribute }
                    },
                }
                // Each scaler, such as NominalVoltageScaler, is its own entry with its own DLMS
                // object, apart from the entry for NominalVoltage, so changing a value's object
                // leaves its scaler's object as it is.
                ;
        }
    }


    /// <summary>
    /// Binds the passport table to BaseController by overriding its Collection; the controller adds
    /// no behaviour of its own.
    /// </summary>
    public class Controller : BaseController
    {
        /// <summary>
        /// Reading the static field here triggers the static constructor if it has not yet run.
        /// Only the reference is copied: adding or removing entries through any controller changes
        /// the shared list, while assigning a new list to this property affects only this
        /// controller.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Passport.Collection.collection;

        /// <summary>
        /// Nothing to set up; the Collection initializer above has already run when this body
        /// executes.
        /// </summary>
        public Controller()
        {
        }
    }
}
