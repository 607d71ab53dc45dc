/*
 * Builds the static list of GSM/GPRS exchanges, twelve entries each pairing a property of one
 * shared GsmGprs GUI model with the same-named property of one shared meter model and binding it
 * to a Gurux object and attribute. The two models differ only in Mode and DestinationAutoConnect,
 * which each overrides to convert between the display form and the form the meter side holds; the
 * other ten properties are overridden by neither model.
 */
using Gurux.DLMS.Enums;
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.GsmGprs
{
    public class Collection
    {
        /// <summary>
        /// Must stay above collection: static initializers run in textual order, and a model
        /// declared after it would be null inside every decorator.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.Apn) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.Apn) })
            {
                GuruxValue = new() { guruxObject = GprsSetupApn.obj, attribute = GprsSetupApn.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.User) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.User) })
            {
                // User and Password, like Apn, use the inherited Model properties in both GsmGprs
                // models, with no conversion between the two sides.
                GuruxValue = new() { guruxObject = DataUserGsm.obj , attribute = DataUserGsm.attribute}
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.Password) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.Password) })
            {
                GuruxValue = new() { guruxObject = DataPasswordGsm.obj, attribute = DataPasswordGsm.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.Mode) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.Mode) })
            {
                // Mode is text on the GUI side and an AutoConnectMode on the meter side, both
                // looked up in Data.ComboBoxGsmMode; unknown text becomes ConnectOnDemand in the
                // GUI model but stays text in the meter model.
                GuruxValue = new() { guruxObject = AutoConnectMode.obj, attribute = AutoConnectMode.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.ServerPort) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.ServerPort) })
            {
                GuruxValue = new() { guruxObject = TcpUdpPort.obj, attribute = TcpUdpPort.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.DestinationAutoConnect) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.DestinationAutoConnect) })
            {
                // The GUI side holds four address strings and spreads them over its four address
                // properties; the meter side returns them as four UTF-8 byte arrays, with an unset
                // address sent as an empty array.
                GuruxValue = new() { guruxObject = AutoConnectDestination.obj, attribute = AutoConnectDestination.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.RetryCountAutoConnect) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.RetryCountAutoConnect) })
            {
                // Retry count and delay use the inherited Model properties on both sides, with no
                // conversion in the GsmGprs models.
                GuruxValue = new() { guruxObject = AutoConnectRetryCount.obj, attribute = AutoConnectRetryCount.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.DelayRetryAutoConnect) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.DelayRetryAutoConnect) })
            {
                GuruxValue = new() { guruxObject = AutoConnectDelayRetry.obj, attribute = AutoConnectDelayRetry.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.CallingWindow) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.CallingWindow) })
            {
                // This and the three entries below are the only ones marked Read; the other eight
                // leave accessMode at its default.
                GuruxValue = new() { accessMode = GxValueAccessMode.Read, guruxObject = AutoConnectCallingWindow.obj, attribute = AutoConnectCallingWindow.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.QualitySignal) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.QualitySignal) })
            {
                GuruxValue = new() { accessMode = GxValueAccessMode.Read, guruxObject = DataQualitySignalGsm.obj, attribute = DataQualitySignalGsm.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.ICCID) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.ICCID) })
            {
                GuruxValue = new() { accessMode = GxValueAccessMode.Read, guruxObject = DataICCID.obj, attribute = DataICCID.attribute }
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject= GuiModel, propertyName = nameof(Model.IpAddress)},
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.IpAddress)})
            {
                GuruxValue = new() { accessMode = GxValueAccessMode.Read, guruxObject = DataIpAddressGsm.obj, attribute = DataIpAddressGsm.attribute }
            }
        };
    }
}
