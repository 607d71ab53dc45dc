/*
 * Controller for the magnetic-field page, exposing the shared static exchange list from
 * Collection.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.ControlConfigs.MagneticFieldControl
{
    class Controller: BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = ControlConfigs.MagneticFieldControl.Collection.collection;
    }
}
