/*
 * Pairs the integration-intervals GUI model with its meter model through two exchange entries, one
 * for the first recording interval and one for the second. Each entry is tied to its own object
 * and attribute from Objects, and both entries declare read-write access.
 */
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using BrareLix.Engine.Model.ControlPowerJournal;
using BrareLix.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO.Ports;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.ControlConfigs.IntegrationIntervalsControl
{
    public class Collection
    {
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// GuiModel and MeterModel are static instances, so the controller and anything else
        /// reading this list work on the same two objects. On the GUI side, the overridden
        /// RecordingIntervalFirst and RecordingIntervalSecond properties copy each incoming value
        /// into an integer for display.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange> { 
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(GuiModel.RecordingIntervalFirst)},
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(MeterModel.RecordingIntervalFirst)}) {
                    GuruxValue = new GuruxValue()
                    {
                        accessMode = GxValueAccessMode.ReadWrite,
                        guruxObject = Objects.IntegrationIntervalsControl_FirstInterval.obj,
                        attribute = Objects.IntegrationIntervalsControl_FirstInterval.attribute,
                    }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(GuiModel.RecordingIntervalSecond)},
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(MeterModel.RecordingIntervalSecond)}) {
                    GuruxValue = new GuruxValue()
                    {
                        accessMode = GxValueAccessMode.ReadWrite,
                        guruxObject = Objects.IntegrationIntervalsControl_SecondInterval.obj,
                        attribute = Objects.IntegrationIntervalsControl_SecondInterval.attribute,
                    }
            },
        };
    }
}
