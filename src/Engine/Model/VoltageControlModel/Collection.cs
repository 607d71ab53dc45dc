/*
 * Builds the shared exchange list for voltage control: seven items, each tying a Gurux object
 * attribute to the property of the same name on a static GUI model and a static meter model.
 * Surge, dip and power failure each come as a percent item and a volt item. The percent items and
 * MatchedVoltage keep the default ReadWrite mode, while the three volt items are marked Read.
 * Because the GUI model here overrides MatchedVoltage, writing that item through its work setter
 * also updates the scaled view value. Property names must match the model exactly, spelling
 * included, since reflection resolves them when a delegate runs.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.VoltageControlModel
{
    public class Collection
    {
        /// <summary>
        /// These are separate from the load profile models; each namespace keeps its own static
        /// pair.
        /// </summary>
        static public Model GuiModel = new GuiModel();
        static public Model MeterModel = new MeterModel();
        /// <summary>
        /// Every controller built on this namespace shares this one list and the two models its
        /// delegates capture.
        /// </summary>
        static public List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "MatchedVoltage" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "MatchedVoltage" })
            {
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.MatchedVoltage.obj,
                    attribute = Objects.MatchedVoltage.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "VoltageSurgePrecent" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "VoltageSurgePrecent" })
            {
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.VoltageSurgePrecent.obj,
                    attribute = Objects.VoltageSurgePrecent.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "VoltageSurgeVolt" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "VoltageSurgeVolt" })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.Read,
                    guruxObject = Objects.VoltageSurgeVolt.obj,
                    attribute = Objects.VoltageSurgeVolt.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "VoltageDipPrecent" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "VoltageDipPrecent" })
            {
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.VoltageDipPrecent.obj,
                    attribute = Objects.VoltageDipPrecent.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "VoltageDipVolt" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "VoltageDipVolt" })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.Read,
                    guruxObject = Objects.VoltageDipVolt.obj,
                    attribute = Objects.VoltageDipVolt.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "PowerFailurePrecent" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "PowerFailurePrecent" })
            {
                GuruxValue = new GuruxValue()
                {
                    guruxObject = Objects.PowerFailurePrecent.obj,
                    attribute = Objects.PowerFailurePrecent.attribute
                }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = "PowerFailureVolt" },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = "PowerFailureVolt" })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.Read,
                    guruxObject = Objects.PowerFailureVolt.obj,
                    attribute = Objects.PowerFailureVolt.attribute
                }
            },
        };
    }
}
