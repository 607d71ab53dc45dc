/*
 * Builds the shared exchange list for load profile 1. Each item ties a Gurux object attribute to
 * the property of the same name on a static GUI model and a static meter model. The delegates
 * capture these two model instances, so every controller using this list reads and writes the same
 * objects. Property names are looked up by reflection only when a delegate runs, so a name missing
 * from the model fails then, not here.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;
using Gurux.DLMS.Objects;
using BrareLix.HelperClasses;
using BrareLix.Tasks;

namespace BrareLix.Engine.Model.UserLoadProfile
{
    public class Collection
    {
        /// <summary>
        /// Typed as Model but created as the concrete classes; pages cast them back to GuiModel and
        /// MeterModel.
        /// </summary>
        static public Model GuiModel = new GuiModel();
        static public Model MeterModel = new MeterModel();
        static public List<ModelExchange> collection = new List<ModelExchange>()
        {
           new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "LP1_Data" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "LP1_Data" })
            {
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.LoadProfile1_Data.obj,
                    attribute = Objects.LoadProfile1_Data.attribute,
                    accessMode = GxValueAccessMode.Read
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "LP1_Interval" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "LP1_Interval" })
            {
                // The interval is the only item here marked ReadWrite; the other three are Read.
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.ReadWrite,
                    guruxObject = Objects.LoadProfile1_Interval.obj,
                    attribute = Objects.LoadProfile1_Interval.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "LP1_Entries" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "LP1_Entries" })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.Read,
                    guruxObject = Objects.LoadProfile1_Entries.obj,
                    attribute = Objects.LoadProfile1_Entries.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "LP1_EntriesInUse" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "LP1_EntriesInUse" })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.Read,
                    guruxObject = Objects.LoadProfile1_EntriesInUse.obj,
                    attribute = Objects.LoadProfile1_EntriesInUse.attribute
                }
            },
        };
    }
}
