/*
 * Serves the shared static Display list, so instances share its entries.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Display
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = Display.Collection.collection;
    }
}
