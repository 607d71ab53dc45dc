/*
 * Builds one shared table that ties each optical port setting shown in the GUI to the same setting
 * on the meter side and to the DLMS object attribute named in its GuruxValue. A static constructor
 * creates one GuiModel, one MeterModel and the list. Each Controller starts with that same list as
 * its Collection, so every controller works on the same two model instances.
 */
using System.Collections.Generic;
using BrareLix.Models;
using BrareLix.Models.SpodesObjects;
using System.Collections.ObjectModel;
using Gurux.DLMS.Objects;
using Gurux.DLMS;

namespace BrareLix.Engine.Model.OpticalPort
{
    public class Collection
    {
        /// <summary>
        /// Declared as Model but holding the OpticalPort GuiModel and MeterModel made in the static
        /// constructor, shared by all users of the class.
        /// </summary>
        public static Model GuiModel;
        public static Model MeterModel;
        public static List<ModelExchange> collection;
        public Collection()
        {
        }

        /// <summary>
        /// Runs once, before the first read of any static member, such as a Controller's Collection
        /// initializer. The models are created first because each PropertyDecorator captures the
        /// model reference at that moment; in the other order, destinationObject would be null.
        /// </summary>
        static Collection()
        {
            GuiModel = new GuiModel();
            MeterModel = new MeterModel();

            // nameof gives only the member name, such as "Timeout", so the meter side is addressed
            // by the GUI property's name and MeterModel must have a property of that name.
            // DeviceAddress, both window sizes and both maximum lengths set accessMode to Read;
            // Timeout and Baudrate leave it unset.
            collection =
                new List<ModelExchange>()
                {
                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.Timeout) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(GuiModel.Timeout) }) { GuruxValue = new GuruxValue { guruxObject = Objects.OpticalPortTimeout.obj, attribute = Objects.OpticalPortTimeout.attribute } },
                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.DeviceAddress) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(GuiModel.DeviceAddress) }) { GuruxValue = new GuruxValue { accessMode = GxValueAccessMode.Read, guruxObject = Objects.OpticalPortDevAddress.obj, attribute = Objects.OpticalPortDevAddress.attribute } },
                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.Baudrate) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(GuiModel.Baudrate) }) { GuruxValue = new GuruxValue { guruxObject = Objects.OpticalPortBaudRate.obj, attribute = Objects.OpticalPortBaudRate.attribute } },
                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.WindowSizeTx) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(GuiModel.WindowSizeTx) }) { GuruxValue = new GuruxValue { accessMode = GxValueAccessMode.Read, guruxObject = Objects.OpticalPortWindowSizeTx.obj, attribute = Objects.OpticalPortWindowSizeTx.attribute } },
                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.WindowSizeRx) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(GuiModel.WindowSizeRx) }) { GuruxValue = new GuruxValue { accessMode = GxValueAccessMode.Read, guruxObject = Objects.OpticalPortWindowSizeRx.obj, attribute = Objects.OpticalPortWindowSizeRx.attribute } },
                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.MaxLenTx) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(GuiModel.MaxLenTx) }) { GuruxValue = new GuruxValue { accessMode = GxValueAccessMode.Read, guruxObject = Objects.OpticalPortMaxLenTx.obj, attribute = Objects.OpticalPortMaxLenTx.attribute } },
                    new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.MaxLenRx) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(GuiModel.MaxLenRx) }) { GuruxValue = new GuruxValue { accessMode = GxValueAccessMode.Read, guruxObject = Objects.OpticalPortMaxLenRx.obj, attribute = Objects.OpticalPortMaxLenRx.attribute } }
                };
        }
    }


    public class Controller : BaseController
    {
        /// <summary>
        /// Only the reference is copied: adding to one controller's list changes it for all, while
        /// assigning a new list affects only this controller.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.OpticalPort.Collection.collection;

        public Controller()
        {
        }
    }
}
