/*
 * Holds one shared GUI-side model instance and one meter-side model instance for the configurator
 * state, plus a controller whose exchange list has no initial value.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection.Metadata;
using System.Runtime.Versioning;
using static System.Net.Mime.MediaTypeNames;

namespace BrareLix.Engine.Model.ConfiguratorState
{
    public class Collection
    {
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
    }
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; }
    }
}
