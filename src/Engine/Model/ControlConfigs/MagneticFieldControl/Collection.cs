/*
 * Links the magnetic-field GUI model to its meter model through one exchange entry on the
 * MagneticField property. That entry is bound to the magnetic-field object and attribute from
 * Objects.
 */
using GalaSoft.MvvmLight.Messaging;
using Gurux.DLMS.Objects;
using Gurux.DLMS;
using BrareLix.Engine.Model.ControlPowerJournal;
using BrareLix.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using Gurux.DLMS.Enums;
using Gurux.Serial;
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.ControlConfigs.MagneticFieldControl
{
    public class Collection
    {
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();



        /// <summary>
        /// No accessMode is set here, unlike the integration-interval entries, so the GuruxValue
        /// default applies. The GUI side turns a null value into a disabled control instead of
        /// storing it.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange> { 
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(GuiModel.MagneticField)},
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(MeterModel.MagneticField)}) {
                    GuruxValue = new GuruxValue()
                    {
                        guruxObject = Objects.MagneticField.obj,
                        attribute = Objects.MagneticField.attribute,
                    }
            },
          
        };
    }
}
