/*
 * Controller for the integration-intervals page, whose exchange list is the shared static list
 * from Collection.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.ControlConfigs.IntegrationIntervalsControl
{
    class Controller: BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = ControlConfigs.IntegrationIntervalsControl.Collection.collection;
    }
}
