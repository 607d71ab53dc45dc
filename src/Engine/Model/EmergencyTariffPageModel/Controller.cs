/*
 * Returns the static emergency tariff list, so all instances share one entry set.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.EmergencyTariffPageModel
{
    internal class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = EmergencyTariffPageModel.Collection.collection;
    }
}
