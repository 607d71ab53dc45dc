/*
 * Supplies BaseController with the power-control exchange list, which is read from a static
 * member, so every instance shares one list.
 */
using Gurux.DLMS.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.PowerControlModel
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = PowerControlModel.Collection.collection;

        public Controller()
        {          
        }
    }
}
