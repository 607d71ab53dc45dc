/*
 * Serves the shared static limiter exchange table through BaseController's Collection property.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Limiters
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Limiters.Collection.collection;
    }
}
