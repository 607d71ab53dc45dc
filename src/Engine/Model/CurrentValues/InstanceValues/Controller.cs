/*
 * Gives BaseController the shared static list of measured quantities, so every Controller instance
 * starts with the very same List object.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.CurrentValues.InstanceValues
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = Engine.Model.CurrentValues.InstanceValues.Collection.collection;
    }
}
