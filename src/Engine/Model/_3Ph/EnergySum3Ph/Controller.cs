/*
 * Points this controller's Collection at the static list in Collection, so every instance shares
 * that one list and its two models.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model._3Ph.EnergySum3Ph
{
    public class Controller:BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model._3Ph.EnergySum3Ph.Collection.collection;
    }
}
