/*
 * Defines a fixed table that links four settings between a GUI model, a meter model and a SPODES
 * object attribute accessed through Gurux. Each ModelExchange entry names the same property on
 * both models, plus the Gurux object and attribute it corresponds to. The two models and the list
 * are static, so one instance of each is shared by every reader of the table.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model._3Ph.Display3Ph
{
    public class Collection
    {
        /// <summary>
        /// Static initializers run in textual order, so these two fields must stay above
        /// collection; if they were moved below it, every destinationObject would be captured as
        /// null.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        /// <summary>
        /// This list is the default value of Controller.Collection, which holds a reference to it
        /// rather than a copy, so changes made through either are seen by both.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange(
                new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "Jki"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "Jki"
                })
            {
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Models.SpodesObjects.Objects.jki.obj,
                    attribute = Models.SpodesObjects.Objects.jki.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "CleanPush"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "CleanPush"
                })
            {
                // This entry and DisplayObj set accessMode to Read; Jki and PeriodAutoProkrut
                // leave it unset, so GuruxValue's default applies to them.
                GuruxValue = new GuruxValue()
                {
                    accessMode = Gurux.Common.GxValueAccessMode.Read,
                    guruxObject = Models.SpodesObjects.Objects.cleanPush.obj,
                    attribute = Models.SpodesObjects.Objects.cleanPush.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "DisplayObj"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "DisplayObj"
                })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = Gurux.Common.GxValueAccessMode.Read,
                    guruxObject = Models.SpodesObjects.Objects.displayObject.obj,
                    attribute = Models.SpodesObjects.Objects.displayObject.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = "PeriodAutoProkrut"
                },
                new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = "PeriodAutoProkrut"
                })
            {
                // As in every entry, the GUI and meter property names are identical.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Models.SpodesObjects.Objects.periodAutoProkrut.obj,
                    attribute = Models.SpodesObjects.Objects.periodAutoProkrut.attribute
                }
            },
        };
    }
}
