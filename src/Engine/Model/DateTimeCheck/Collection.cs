/*
 * Links the meter clock and its time-zone setting to same-named properties on a shared GUI model
 * and a shared meter model, with both entries flagged ReadWrite.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.DateTimeCheck
{
    public class Collection
    {   static Collection()
        {
        }
        /// <summary>
        /// Must precede collection, because static fields initialize in textual order and the
        /// decorators below capture these instances. The object is a DateTimeCheck.GuiModel, which
        /// adds the ClockDT and TimeZoneStr conversions.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        /// <summary>
        /// A DateTimeCheck.MeterModel, which inherits those conversions from GuiModel.
        /// </summary>
        public static Model MeterModel = new MeterModel();
        /// <summary>
        /// Inside this class GuiModel and MeterModel name the static fields of type Model, so
        /// nameof(GuiModel.Clock) resolves to Model's member and gives just "Clock".
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>
        {           
            new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(GuiModel.Clock)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(MeterModel.Clock)
                })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.ReadWrite,                    
                    guruxObject = ClockTime.obj,
                    attribute = ClockTime.attribute
                }
            },
            new ModelExchange(
                guiProperty: new PropertyDecorator()
                {
                    destinationObject = GuiModel,
                    propertyName = nameof(GuiModel.TimeZone)
                }, meterProperty: new PropertyDecorator()
                {
                    destinationObject = MeterModel,
                    propertyName = nameof(MeterModel.TimeZone)
                })
            {
                GuruxValue = new GuruxValue()
                {
                    accessMode = GxValueAccessMode.ReadWrite,
                    guruxObject = ClockTimeZone.obj,
                    attribute = ClockTimeZone.attribute
                }
            },
        };
    }
}
