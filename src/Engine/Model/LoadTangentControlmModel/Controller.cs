using System.Collections.Generic;
using BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.LoadTangentControlmModel
{
    /// <summary>
    /// Only syncs the pairs in Collection; no meter methods.
    /// </summary>
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } =
            LoadTangentControlmModel.Collection.collection;
    }
}
