/*
 * Takes its list from the static FrequencyControl.Collection.collection, shared by every instance.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.FrequencyControl
{
    internal class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = FrequencyControl.Collection.collection;
    }
}
