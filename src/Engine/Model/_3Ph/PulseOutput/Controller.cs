/*
 * Exposes the shared pulse-output exchange list through a BaseController subclass and adds nothing
 * else.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model._3Ph.PulseOutput
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model._3Ph.PulseOutput.Collection.collection;
    }
}
