/*
 * Exposes the shared symmetry entry list to BaseController through its overridable Collection
 * property.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BrareLix.Engine.Model._3Ph.CheckSemmetry
{ 
    public class Controller:BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = CheckSemmetry.Collection.collection;
    }
}
