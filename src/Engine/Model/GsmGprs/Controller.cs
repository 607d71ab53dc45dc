/*
 * Serves the static GsmGprs list, sharing both model instances across controllers.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.GsmGprs
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = GsmGprs.Collection.collection;
    }
}
