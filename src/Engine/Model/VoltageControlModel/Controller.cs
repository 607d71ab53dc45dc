/*
 * Voltage control controller; it only binds the shared static exchange list.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.VoltageControlModel
{
    class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = VoltageControlModel.Collection.collection;
        public Controller() { }
    }
}
