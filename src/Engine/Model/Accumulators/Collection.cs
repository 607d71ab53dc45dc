/*
 * Builds one static table that pairs properties of two model instances by name, together with the
 * Gurux object and attribute each pair maps to. Each ModelExchange entry takes a PropertyDecorator
 * on GuiModel and another on MeterModel with the same property name. It then gets a GuruxValue
 * that holds the obj and attribute of the same-named member of the statically imported Objects
 * class. Properties whose names end in Scaler come first, followed by those without the suffix.
 * The Controller in this namespace takes this list as its Collection, so the list and both model
 * instances are shared state rather than per-controller copies.
 */
using static BrareLix.Models.SpodesObjects.Objects;

// ReSharper disable All

namespace BrareLix.Engine.Model.Accumulators
{
    /// <summary>
    /// Has only static members, so no Collection instance is ever needed. The type initializer sets
    /// its fields once, before any of them is first read, and from then on every reader gets the
    /// same objects.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// This is the one object that every entry's first decorator targets; it is typed as the
        /// base Model but built from this namespace's GuiModel, which adds no members. Static field
        /// initializers run in textual order, so this field and MeterModel must stay above
        /// collection. If they were moved below it, the decorators would capture null instead of
        /// these instances.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        /// <summary>
        /// This is the one object that every entry's second decorator targets, typed as Model but
        /// built from this namespace's empty MeterModel. Like GuiModel, it must be declared before
        /// collection so that it is already set when the list is built.
        /// </summary>
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// Public, static and mutable: each Controller starts with a reference to this same list,
        /// so adding, removing or reordering entries here changes what all of them see. Property
        /// names are plain strings that the compiler does not check against Model, so after a
        /// rename on Model these entries still compile while naming the old property. Each
        /// GuruxValue object initializer runs after the ModelExchange constructor has received both
        /// decorators. For example, the first entry pairs GuiModel.ActiveEnergyImportSumScaler with
        /// MeterModel.ActiveEnergyImportSumScaler and tags the pair with
        /// ActiveEnergyImportSumScaler.obj and ActiveEnergyImportSumScaler.attribute.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportSumScaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportSumScaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportSumScaler.obj, attribute = ActiveEnergyImportSumScaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportT1Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportT1Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportT1Scaler.obj, attribute = ActiveEnergyImportT1Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportT2Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportT2Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportT2Scaler.obj, attribute = ActiveEnergyImportT2Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportT3Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportT3Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportT3Scaler.obj, attribute = ActiveEnergyImportT3Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportT4Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportT4Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportT4Scaler.obj, attribute = ActiveEnergyImportT4Scaler.attribute } },
            
            
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportSumScaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportSumScaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportSumScaler.obj, attribute = ActiveEnergyExportSumScaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportT1Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportT1Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportT1Scaler.obj, attribute = ActiveEnergyExportT1Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportT2Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportT2Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportT2Scaler.obj, attribute = ActiveEnergyExportT2Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportT3Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportT3Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportT3Scaler.obj, attribute = ActiveEnergyExportT3Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportT4Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportT4Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportT4Scaler.obj, attribute = ActiveEnergyExportT4Scaler.attribute } },
            
            
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportSumScaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportSumScaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportSumScaler.obj, attribute = ReactiveEnergyImportSumScaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportT1Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportT1Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportT1Scaler.obj, attribute = ReactiveEnergyImportT1Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportT2Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportT2Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportT2Scaler.obj, attribute = ReactiveEnergyImportT2Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportT3Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportT3Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportT3Scaler.obj, attribute = ReactiveEnergyImportT3Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportT4Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportT4Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportT4Scaler.obj, attribute = ReactiveEnergyImportT4Scaler.attribute } },
            
            
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportSumScaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportSumScaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportSumScaler.obj, attribute = ReactiveEnergyExportSumScaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT1Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT1Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT1Scaler.obj, attribute = ReactiveEnergyExportT1Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT2Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT2Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT2Scaler.obj, attribute = ReactiveEnergyExportT2Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT3Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT3Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT3Scaler.obj, attribute = ReactiveEnergyExportT3Scaler.attribute } },
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT4Scaler"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT4Scaler"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT4Scaler.obj, attribute = ReactiveEnergyExportT4Scaler.attribute } },
            
            
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportSum"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportSum"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportSum.obj, attribute = ActiveEnergyImportSum.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportT1"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportT1"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportT1.obj, attribute = ActiveEnergyImportT1.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportT2"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportT2"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportT2.obj, attribute = ActiveEnergyImportT2.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportT3"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportT3"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportT3.obj, attribute = ActiveEnergyImportT3.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyImportT4"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyImportT4"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyImportT4.obj, attribute = ActiveEnergyImportT4.attribute } },
            
            
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportSum"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportSum"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportSum.obj, attribute = ActiveEnergyExportSum.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportT1"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportT1"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportT1.obj, attribute = ActiveEnergyExportT1.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportT2"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportT2"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportT2.obj, attribute = ActiveEnergyExportT2.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportT3"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportT3"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportT3.obj, attribute = ActiveEnergyExportT3.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ActiveEnergyExportT4"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ActiveEnergyExportT4"
                }
            ){ GuruxValue = new() { guruxObject = ActiveEnergyExportT4.obj, attribute = ActiveEnergyExportT4.attribute } },
            
            
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportSum"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportSum"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportSum.obj, attribute = ReactiveEnergyImportSum.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportT1"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportT1"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportT1.obj, attribute = ReactiveEnergyImportT1.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportT2"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportT2"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportT2.obj, attribute = ReactiveEnergyImportT2.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportT3"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportT3"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportT3.obj, attribute = ReactiveEnergyImportT3.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyImportT4"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyImportT4"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyImportT4.obj, attribute = ReactiveEnergyImportT4.attribute } },
            
            
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportSum"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportSum"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportSum.obj, attribute = ReactiveEnergyExportSum.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT1"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT1"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT1.obj, attribute = ReactiveEnergyExportT1.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT1"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT1"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT1.obj, attribute = ReactiveEnergyExportT1.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT2"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT2"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT2.obj, attribute = ReactiveEnergyExportT2.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT3"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT3"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT3.obj, attribute = ReactiveEnergyExportT3.attribute } },
            
            new ModelExchange(new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "ReactiveEnergyExportT4"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "ReactiveEnergyExportT4"
                }
            ){ GuruxValue = new() { guruxObject = ReactiveEnergyExportT4.obj, attribute = ReactiveEnergyExportT4.attribute } },
        };
    }
}
