/*
 * Binds the four power-limit properties of the PowerControl Model, the overload threshold, the
 * peak-hour threshold and the two peak-hour windows, to their Gurux objects. Unlike the
 * load-profile list, no entry here sets an access mode.
 */
using System.Collections.Generic;
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.PowerControlModel
{
    /// <summary>
    /// Entries are bound to static GuiModel/MeterModel instances, so every controller sharing this
    /// list edits the same two models. The page takes both models without a cast, so they are typed
    /// as the derived classes.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// Must stay above collection: static initializers run in textual order, and the decorators
        /// capture these instances.
        /// </summary>
        static public GuiModel GuiModel = new GuiModel();
        static public MeterModel MeterModel = new MeterModel();

        static public List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "PowerControlObj" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "PowerControlObj" })
            {
                // Overload threshold in watts. Because the setters ignore null, a read that yields
                // null keeps the previous threshold on both models.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.PowerControlObj.obj,
                    attribute = Objects.PowerControlObj.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "PowerControlHours" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "PowerControlHours" })
            {
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.PowerControlHours.obj,
                    attribute = Objects.PowerControlHours.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "OneHour" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "OneHour" })
            {
                // OneHour and TwoHour hold the two peak-hour windows, each a structure of start
                // and end hour passed through as a plain object.
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.OneHour.obj,
                    attribute = Objects.OneHour.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "TwoHour" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "TwoHour" })
            {
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.TwoHour.obj,
                    attribute = Objects.TwoHour.attribute
                }
            },
        };
    }
}
