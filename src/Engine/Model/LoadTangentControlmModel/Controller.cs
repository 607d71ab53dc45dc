/*
 * Hands BaseController the shared static exchange list, so all instances use the same two models.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.LoadTangentControlmModel
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } =
            LoadTangentControlmModel.Collection.collection;
    }
}
