/*
 * Exposes the shared Display3Ph exchange table, by reference, as this controller's Collection.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model._3Ph.Display3Ph
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = global::BrareLix.Engine.Model._3Ph.Display3Ph.Collection.collection;
    }
}
