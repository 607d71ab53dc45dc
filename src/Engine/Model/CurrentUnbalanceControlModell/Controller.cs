/*
 * Controller for unbalance-control settings whose Collection starts as the shared static list.
 */
namespace BrareLix.Engine.Model.CurrentUnbalanceControlModell
{
    class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.CurrentUnbalanceControlModell.Collection.collection;

        public Controller() : base() { }
    }
}
