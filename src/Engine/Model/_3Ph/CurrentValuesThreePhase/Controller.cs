/*
 * Points this controller's exchange list at the static collection of the three-phase
 * current-values model; its constructor only runs the base setup.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = global::BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase.Collection.collection;

        public Controller() : base()
        {
        }
    }
}
